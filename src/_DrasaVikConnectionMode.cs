/*
 * Two connection modes with implicit values: SingleHop 0, MultiHop 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikConnectionMode
{
    SingleHop,
    MultiHop
}
