/*
 * Declares a one-method COM dispatch interface, under its own GUID, whose only argument is a
 * driver-type enum passed by value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("C94960B6-2041-40B7-B6CC-BAEA7DA10013")]
public interface IMBVpnControllerEventsV7
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNDriverTypeChangedCallback([In] _DrasaVikDriverType driverType);
}
