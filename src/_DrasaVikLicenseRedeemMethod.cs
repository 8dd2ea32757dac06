/*
 * Single redeem method, Key, which takes the implicit value 0.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikLicenseRedeemMethod
{
    Key
}
