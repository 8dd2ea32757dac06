/*
 * Address family with implicit values: IPv4 is 0, IPv6 is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikIPAddressType
{
    IPv4,
    IPv6
}
