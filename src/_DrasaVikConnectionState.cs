/*
 * New state sent by the connection-state callback, numbered Disconnected 0 to Disconnecting 3.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting
}
