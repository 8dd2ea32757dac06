/*
 * COM interface joining the service controller's methods and events; new creates
 * DrasaVikServiceControllerClass.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("630BF4AB-798E-46B4-A0FF-B8F96FB973C7")]
[CoClass(typeof(DrasaVikServiceControllerClass))]
public interface DrasaVikServiceController : IMBVpnServiceController, _IMBVpnServiceControllerEvents_Event
{
}
