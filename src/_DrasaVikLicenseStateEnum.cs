/*
 * Licence state sent by LicenseStateChanged: Unlicensed is 0, Licensed is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikLicenseStateEnum
{
    Unlicensed,
    Licensed
}
