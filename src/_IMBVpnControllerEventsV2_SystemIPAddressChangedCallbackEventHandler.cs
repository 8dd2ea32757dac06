/*
 * Managed handler type whose parameters mirror SystemIPAddressChangedCallback; ComVisible(false)
 * keeps it out of COM.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler([In] _DrasaVikIPAddressType ipAddressType, [In][MarshalAs(UnmanagedType.BStr)] string newVal);
