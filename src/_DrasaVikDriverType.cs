/*
 * Driver choice with implicit values: WireGuard is 0, OpenVpn is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikDriverType
{
    WireGuard,
    OpenVpn
}
