using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public delegate void _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler([In] ulong tickCountScheduled);
