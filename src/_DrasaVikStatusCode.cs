/*
 * Status sent with each connection-state change: Success 0, Error 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikStatusCode
{
    Success,
    Error
}
