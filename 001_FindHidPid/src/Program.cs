/*
 * Checks whether a HID device with a fixed vendor ID and one of four product IDs is present,
 * trying the product IDs in a fixed order and stopping at the first match. Main reports the result
 * through the process exit code. FindDevice walks the present HID interfaces with SetupAPI and
 * gets each interface's device path from GetDevicePath. It matches a device when that path
 * contains the VID/PID text, ignoring case, and it destroys the device info set on both return
 * paths.
 */
using System;
using DrateTo.Util;
// 注意相依性：必須額外＋入 Win32.cs 這個 Source File，或是在 VS-IDE 中用滑氏，或是在 VS-Code 中編輯 *.csproj，或是用指令列方式指定。

namespace FindHidPid
{
	class Program : Win32
	{
		public static int DEV_VID = 0x1E4E;
		public static int DEV_PID = 0x7204;
		public static int DEV_PID_EJ899_HID = 0x720B;
		public static int DEV_PID_EJ899_HID_Billboard = 0x720C;
		public static int DEV_PID_CYNERO = 0x720D;
		
		static void Main(string[] args)
		{
			try
			{
				int nDEV_PID;
				bool bFind = false;
				nDEV_PID = DEV_PID;
				bFind = FindDevice(DEV_VID, nDEV_PID);
				Console.WriteLine("HID {0:X4}-{1:X4} {2}", DEV_VID, nDEV_PID, bFind ? "found" : "not found");
				// The exit code is the matched product ID itself; for example, finding 0x720B
				// exits with 29195. Callers cannot tell a missing device from an exception,
				// because both exit with -1.
				if (bFind) { Environment.ExitCode = nDEV_PID; return; }

				nDEV_PID = DEV_PID_EJ899_HID;
				bFind = FindDevice(DEV_VID, nDEV_PID);
				Console.WriteLine("HID {0:X4}-{1:X4} {2}", DEV_VID, nDEV_PID, bFind ? "found" : "not found");
				if (bFind) { Environment.ExitCode = nDEV_PID; return; }

				nDEV_PID = DEV_PID_EJ899_HID_Billboard;
				bFind = FindDevice(DEV_VID, nDEV_PID);
				Console.WriteLine("HID {0:X4}-{1:X4} {2}", DEV_VID, nDEV_PID, bFind ? "found" : "not found");
				if (bFind) { Environment.ExitCode = nDEV_PID; return; }
				
				nDEV_PID = DEV_PID_CYNERO;
				bFind = FindDevice(DEV_VID, nDEV_PID);
				Console.WriteLine("HID {0:X4}-{1:X4} {2}", DEV_VID, nDEV_PID, bFind ? "found" : "not found");
				if (bFind) { Environment.ExitCode = nDEV_PID; return; }
				
				Environment.ExitCode = -1; return;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				Environment.ExitCode = -1; return;
			}
		}
		
		public static bool FindDevice(int nDEV_VID, int nDEV_PID)
		{
			Guid HidGuid;        //GUID structure 
			IntPtr hDeviceInfoSet;    // handle 
			int nMemberIndex = 0;    // device’s index number 
			string sDevVidPid;

			// With 0x1E4E and 0x7204 this gives "VID_1E4E&PID_7204"; the device path is
			// upper-cased as well, so the match is case-insensitive.
			sDevVidPid = String.Format("vid_{0:x4}&pid_{1:x4}", nDEV_VID, nDEV_PID).ToUpper();

			HidGuid = HIDGuid;         // get HID GUID. 

			hDeviceInfoSet = SetupDiGetClassDevs( // get device collection 
						   ref HidGuid,
						   null,
						   IntPtr.Zero,
						   Win32.DIGCF_PRESENT | Win32.DIGCF_DEVICEINTERFACE);
			Win32.DeviceInterfaceData deviceInfoData = new Win32.DeviceInterfaceData();
			// SetupAPI checks this size field, so it must be set before enumeration starts.
			deviceInfoData.Size = System.Runtime.InteropServices.Marshal.SizeOf(deviceInfoData);

			// The call returns false once the index passes the last interface, which ends the
			// loop.
			while (SetupDiEnumDeviceInterfaces(
			   hDeviceInfoSet,
			   0,
			   ref HidGuid,
			   (uint)nMemberIndex,
			   ref deviceInfoData))
			{
				string devicePath = GetDevicePath(hDeviceInfoSet, ref deviceInfoData);
				if (devicePath != null && devicePath.ToUpper().IndexOf(sDevVidPid) >= 0)
				{
					SetupDiDestroyDeviceInfoList(hDeviceInfoSet);
					return true;
				}
				nMemberIndex = nMemberIndex + 1;

			} //  while (SetupDiEnumDeviceInterfaces(

			SetupDiDestroyDeviceInfoList(hDeviceInfoSet);
			return false;
		}

		private static string GetDevicePath(IntPtr hInfoSet, ref Win32.DeviceInterfaceData oInterface)
		{
			uint dwRequiredSize = 0;

			// This first call has no buffer, so it is expected to fail; its purpose is to fill
			// dwRequiredSize. If it succeeds instead, the method returns null.
			if (!SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface,
				IntPtr.Zero, 0, ref dwRequiredSize, IntPtr.Zero))
			{
				Win32.DeviceInterfaceDetailData detailData = new Win32.DeviceInterfaceDetailData();

				// Size holds the native header size for the process's pointer width, not the size
				// of the managed struct.
				if (IntPtr.Size == 8) //for 64 bit operating systems
					detailData.Size = 8;
				else
					detailData.Size = 5; //for 32 bit systems

				// On failure, null is returned and FindDevice moves on to the next interface.
				if (SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface,
					ref detailData, dwRequiredSize, ref dwRequiredSize, IntPtr.Zero))
					return detailData.DevicePath;
				// else - skip it 
			}

			// ignore errors - just return null 
			return null;
		} //  private string GetDevicePath(IntPtr hInfoSet, ref Win32.DeviceInterfaceData oInterface)
	} // class Program
} // namespace FindHidPid
