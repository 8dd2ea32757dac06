/*
 * Declares a one-method COM dispatch interface, under its own GUID, whose only argument is a BSTR
 * marshalled to a managed string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("C764FB0B-3D3D-4E51-9CC0-6813D60C6750")]
public interface IMBVpnControllerEventsV3
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void DNSServerOverrideChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string newVal);
}
