/*
 * Package named in each update callback: Product is 0, Definitions 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikUpdatePackageType
{
    Product,
    Definitions
}
