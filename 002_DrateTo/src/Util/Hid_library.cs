/*
 * Declares plain USB hub and port enums plus a mouse-tracking struct; none of these types has any
 * behavior of its own.
 */
using System;

namespace DrateTo.Util
{
    public enum USB_HUB_NODE : uint
    {
        UsbHub,
        UsbMIParent
    };




    /// <summary>
    /// Members take implicit values from 0 upward in declaration order, so inserting or reordering
    /// one changes every later member's number.
    /// </summary>
    public enum USB_CONNECTION_STATUS
    {
        NoDeviceConnected,
        DeviceConnected,
        DeviceFailedEnumeration,
        DeviceGeneralFailure,
        DeviceCausedOvercurrent,
        DeviceNotEnoughPower,
        DeviceNotEnoughBandwidth,
        DeviceHubNestedTooDeeply,
        DeviceInLegacyHub
    }

    public enum USB_DEVICE_SPEED : byte
    {
        UsbLowSpeed = 0,
        UsbFullSpeed = 1,
        UsbHighSpeed = 2,
        UsbSuperSpeed = 3
    }

    internal struct TRACKMOUSEEVENTS
    {
        public uint cbSize;
        public uint dwFlags;
        public IntPtr hWnd;
        public uint dwHoverTime;
    }
}
