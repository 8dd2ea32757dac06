/*
 * Dispatch source interface of the service controller, with four callbacks matched by DispId 1 to
 * 4: service stopping, log level change, log file change and a request to shut the UI. The service
 * controller stub raises ServiceStopping from Stop and ShutdownUI from PrepareForUninstall.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("742DC641-82F8-4804-9188-0C15DA41D3E5")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface _IMBVpnServiceControllerEvents
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ServiceStopping();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void LogLevelChanged(_DrasaVikSCLogLevel level);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void LogFileChanged([MarshalAs(UnmanagedType.BStr)] string LogFile);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void ShutdownUI();
}
