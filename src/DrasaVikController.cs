/*
 * COM interface joining the VPN controller's methods and events; new creates
 * DrasaVikControllerClass.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("5CDCB85C-2F3B-4426-82D1-AFB54C6BFFD2")]
[CoClass(typeof(DrasaVikControllerClass))]
public interface DrasaVikController : IMBVpnController, _IMBVpnControllerEvents_Event
{
}
