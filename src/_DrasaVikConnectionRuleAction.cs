/*
 * Rule action with implicit values: Connect is 0, Disconnect is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikConnectionRuleAction
{
    Connect,
    Disconnect
}
