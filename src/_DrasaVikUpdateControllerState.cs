/*
 * State sent by the update ControllerState callback, numbered Stopped 0 to Updating 2.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikUpdateControllerState
{
    Stopped,
    Idle,
    Updating
}
