/*
 * Names the option in licence LicenseConfigChanged callbacks; Key is 0.
 */
namespace Draberia.Vpn.Interop;

public enum _DrasaVikLicenseConfigOptionName
{
    Key
}
