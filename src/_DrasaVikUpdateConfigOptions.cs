/*
 * Names the option in update ConfigurationChanged callbacks; AutoUpdate is 0.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikUpdateConfigOptions
{
    AutoUpdate
}
