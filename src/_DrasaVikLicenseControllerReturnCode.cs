/*
 * Licence call result, also sent by LicenseProcessingError: Success 0, Refused 1.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikLicenseControllerReturnCode
{
    Success,
    Refused
}
