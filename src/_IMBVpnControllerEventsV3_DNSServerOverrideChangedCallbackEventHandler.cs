/*
 * Handler type mirroring the single BSTR parameter of DNSServerOverrideChangedCallback; hidden
 * from COM.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler([In][MarshalAs(UnmanagedType.BStr)] string newVal);
