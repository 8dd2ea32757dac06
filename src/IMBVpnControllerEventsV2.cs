/*
 * Declares a one-method COM dispatch interface, under its own GUID, that carries an address-type
 * enum and a BSTR string as in-parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("BA5A37C2-3A4C-4599-805E-ED52A04321CB")]
public interface IMBVpnControllerEventsV2
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void SystemIPAddressChangedCallback([In] _DrasaVikIPAddressType ipAddressType, [In][MarshalAs(UnmanagedType.BStr)] string newVal);
}
