/*
 * COM interface joining licence controller V5 methods and licence events; it carries no CoClass,
 * so new cannot be used on it.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("DC6E7CF9-8141-4360-B589-28B8F5077763")]
public interface DrasaVikLicenseController : IMBVpnLicenseControllerV5, _IMBVpnLicenseControllerEvents_Event
{
}
