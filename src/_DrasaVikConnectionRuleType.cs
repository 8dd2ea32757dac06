/*
 * Rule kind with implicit values: Application is 0, Network is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikConnectionRuleType
{
    Application,
    Network
}
