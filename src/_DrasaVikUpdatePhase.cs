/*
 * Phase sent with UpdateProgress callbacks: Download is 0, Install is 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikUpdatePhase
{
    Download,
    Install
}
