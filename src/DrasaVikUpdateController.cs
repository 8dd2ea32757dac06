/*
 * COM interface joining the update controller's methods and events; new creates
 * DrasaVikUpdateControllerClass.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("3C7A3F67-C74B-42C0-AB67-9287284850AB")]
[CoClass(typeof(DrasaVikUpdateControllerClass))]
public interface DrasaVikUpdateController : IMBVpnUpdateController, _IMBVpnUpdateControllerEvents_Event
{
}
