// Stands in for the WinUSB helper classes (namespace WinUsbCommunications) that Hardware/DevUsb.cs
// uses to bulk-write images to the ALRATRO device: only the members DevUsb calls, over winusb.dll
// and kernel32.dll (mapped to stubs/winstub under Mono).
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace WinUsbCommunications
{
    /// <summary>
    /// Opens a WinUSB interface by its device path, finds its bulk pipes and moves data over them.
    /// </summary>
    public class WinUsbCommunications
    {
        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_READ_WRITE = 0x03;
        private const uint OPEN_EXISTING = 3;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
        private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        private const int UsbdPipeTypeBulk = 2;
        private const uint PIPE_TRANSFER_TIMEOUT = 3;

        [StructLayout(LayoutKind.Sequential)]
        private struct USB_INTERFACE_DESCRIPTOR
        {
            public byte bLength;
            public byte bDescriptorType;
            public byte bInterfaceNumber;
            public byte bAlternateSetting;
            public byte bNumEndpoints;
            public byte bInterfaceClass;
            public byte bInterfaceSubClass;
            public byte bInterfaceProtocol;
            public byte iInterface;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WINUSB_PIPE_INFORMATION
        {
            public int PipeType;
            public byte PipeId;
            public ushort MaximumPacketSize;
            public byte Interval;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_Initialize(SafeFileHandle DeviceHandle, out SafeWinUsbHandle InterfaceHandle);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_QueryInterfaceSettings(SafeWinUsbHandle InterfaceHandle, byte AlternateInterfaceNumber, out USB_INTERFACE_DESCRIPTOR UsbAltInterfaceDescriptor);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_QueryPipe(SafeWinUsbHandle InterfaceHandle, byte AlternateInterfaceNumber, byte PipeIndex, out WINUSB_PIPE_INFORMATION PipeInformation);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_SetPipePolicy(SafeWinUsbHandle InterfaceHandle, byte PipeID, uint PolicyType, uint ValueLength, ref uint Value);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_WritePipe(SafeWinUsbHandle InterfaceHandle, byte PipeID, ref byte Buffer, uint BufferLength, ref uint LengthTransferred, IntPtr Overlapped);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_WritePipe(SafeWinUsbHandle InterfaceHandle, byte PipeID, byte[] Buffer, uint BufferLength, ref uint LengthTransferred, IntPtr Overlapped);

        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_ReadPipe(SafeWinUsbHandle InterfaceHandle, byte PipeID, byte[] Buffer, uint BufferLength, ref uint LengthTransferred, IntPtr Overlapped);

        public SafeFileHandle GetDeviceHandle(string devicePathName)
        {
            return CreateFile(devicePathName, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL | FILE_FLAG_OVERLAPPED, IntPtr.Zero);
        }

        /// <summary>
        /// Takes the bulk IN and OUT pipes of interface setting 0 into myDeviceInfo and gives every
        /// pipe the transfer timeout pipeTimeout (ms).
        /// </summary>
        public bool InitializeDevice(SafeFileHandle deviceHandle, ref SafeWinUsbHandle winUsbHandle, ref DeviceInfo myDeviceInfo, uint pipeTimeout)
        {
            USB_INTERFACE_DESCRIPTOR ifaceDescriptor;
            WINUSB_PIPE_INFORMATION pipeInfo;

            if (!WinUsb_Initialize(deviceHandle, out winUsbHandle)) return false;
            if (!WinUsb_QueryInterfaceSettings(winUsbHandle, 0, out ifaceDescriptor)) return false;
            for (byte i = 0; i < ifaceDescriptor.bNumEndpoints; i++)
            {
                if (!WinUsb_QueryPipe(winUsbHandle, 0, i, out pipeInfo)) return false;
                if (pipeInfo.PipeType == UsbdPipeTypeBulk)
                {
                    if ((pipeInfo.PipeId & 0x80) != 0)
                        myDeviceInfo.BulkInPipe = pipeInfo.PipeId;
                    else
                        myDeviceInfo.BulkOutPipe = pipeInfo.PipeId;
                }
                WinUsb_SetPipePolicy(winUsbHandle, pipeInfo.PipeId, PIPE_TRANSFER_TIMEOUT, 4, ref pipeTimeout);
            }
            return true;
        }

        public void CloseDeviceHandle(SafeFileHandle deviceHandle, SafeWinUsbHandle winUsbHandle)
        {
            winUsbHandle.Close();
            deviceHandle.Close();
        }

        public void SendDataViaBulkTransfer(SafeWinUsbHandle winUsbHandle, DeviceInfo myDeviceInfo, uint bytesToWrite, ref byte dataBuffer, ref uint bytesWritten, ref bool success)
        {
            success = WinUsb_WritePipe(winUsbHandle, myDeviceInfo.BulkOutPipe, ref dataBuffer, bytesToWrite, ref bytesWritten, IntPtr.Zero);
        }

        public void SendDataViaBulkTransfer(SafeWinUsbHandle winUsbHandle, DeviceInfo myDeviceInfo, uint bytesToWrite, byte[] dataBuffer, ref uint bytesWritten, ref bool success)
        {
            success = WinUsb_WritePipe(winUsbHandle, myDeviceInfo.BulkOutPipe, dataBuffer, bytesToWrite, ref bytesWritten, IntPtr.Zero);
        }

        public void ReceiveDataViaBulkTransfer(SafeWinUsbHandle winUsbHandle, DeviceInfo myDeviceInfo, uint bytesToRead, ref byte[] dataBuffer, ref uint bytesRead, ref bool success)
        {
            success = WinUsb_ReadPipe(winUsbHandle, myDeviceInfo.BulkInPipe, dataBuffer, bytesToRead, ref bytesRead, IntPtr.Zero);
        }
    }

    /// <summary>
    /// The pipes found by InitializeDevice.
    /// </summary>
    public class DeviceInfo
    {
        public byte BulkInPipe;
        public byte BulkOutPipe;
    }

    /// <summary>
    /// DevUsb only constructs it.
    /// </summary>
    public class DeviceManagement
    {
    }

    /// <summary>
    /// A WinUSB interface handle, freed with WinUsb_Free.
    /// </summary>
    public class SafeWinUsbHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("winusb.dll", SetLastError = true)]
        private static extern bool WinUsb_Free(IntPtr InterfaceHandle);

        public SafeWinUsbHandle() : base(true)
        {
        }

        protected override bool ReleaseHandle()
        {
            return WinUsb_Free(handle);
        }
    }
}
