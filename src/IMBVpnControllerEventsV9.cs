/*
 * Declares a one-method COM dispatch interface whose only argument is an unsigned 64-bit value
 * passed in, so it can never be negative.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("154C521F-2823-4460-BD54-3131A8415588")]
public interface IMBVpnControllerEventsV9
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ReconnectScheduledCallback([In] ulong tickCountScheduled);
}
