/*
 * Level sent by LogLevelChanged, numbered Error 0 to Debug 3.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikSCLogLevel
{
    Error,
    Warning,
    Info,
    Debug
}
