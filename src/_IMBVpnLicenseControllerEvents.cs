/*
 * Dispatch source interface through which the licence controller reports state changes, option
 * changes and processing errors. Because it is IDispatch-based, calls are matched by DispId 1 to
 * 3, not by member order. The _Event interface and its delegates mirror these three methods one
 * for one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("9B80521E-12A0-494B-833E-46988E097D4F")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface _IMBVpnLicenseControllerEvents
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void LicenseStateChanged([In] _DrasaVikLicenseStateEnum state);
    /// <summary>
    /// value is marshalled as a VARIANT, so its .NET type depends on what the sender packs; the
    /// stub sends the new Key string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void LicenseConfigChanged([In] _DrasaVikLicenseConfigOptionName optionName, [In][MarshalAs(UnmanagedType.Struct)] object value);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void LicenseProcessingError([In] _DrasaVikLicenseControllerReturnCode returnCode);
}
