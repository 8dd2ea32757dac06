/*
 * Enum with one member; Startup takes the implicit value 0.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikAutoConnectReason
{
    Startup
}
