/*
 * Handler type matching ReconnectScheduledCallback, receiving the 64-bit unsigned value unchanged;
 * not COM-visible.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler([In] ulong tickCountScheduled);
