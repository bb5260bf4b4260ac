// Stand-in for AForge.Video.DirectShow (FilterCategory, FilterInfo, FilterInfoCollection,
// VideoCaptureDevice): the video capture devices, simulated. Like the device stand-in, the setting
// CYNERO_DEVICES (comma list of kit, ej899, ej732, alratro, camera; unset or "all" = all plugged in,
// "none" = nothing) says whether a camera is plugged in. If so, the ALRATRO's two UVC outputs are listed,
// and a started one raises NewFrame on a worker thread, every 100 ms until stopped, with a plain frame:
// "ALRATRO Video _P" 3840 x 2160, "ALRATRO Video _S" 1792 x 482, both 24 bpp RGB, every pixel
// R,G,B = 32,64,128 (_P) or 128,64,32 (_S). Only what PrinoRex/ALRATRO_UsbLinkTest uses.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        internal FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; }
        public string MonikerString { get; }
    }

    /// <summary>
    /// The devices of a category plugged in now: the simulated cameras for VideoInputDevice when the
    /// setting plugs in "camera", else none.
    /// </summary>
    public class FilterInfoCollection : CollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
            if (category != FilterCategory.VideoInputDevice || !SimCamera.IsPluggedIn()) return;
            for (int i = 0; i < SimCamera.Names.Length; i++) InnerList.Add(new FilterInfo(SimCamera.Names[i], SimCamera.Moniker(i)));
        }

        public FilterInfo this[int index]
        {
            get { return (FilterInfo)InnerList[index]; }
        }
    }

    public class VideoCaptureDevice
    {
        private const int FRAME_INTERVAL_MS = 100;

        private readonly int nCamera;
        private Thread thread;
        private ManualResetEvent stopEvent;

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker)
        {
            nCamera = -1;
            for (int i = 0; i < SimCamera.Names.Length; i++)
            {
                if (SimCamera.Moniker(i) == deviceMoniker) nCamera = i;
            }
        }

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        /// <summary>Starts the frames; a moniker of no plugged-in camera gives none.</summary>
        public void Start()
        {
            if (IsRunning || nCamera < 0 || !SimCamera.IsPluggedIn()) return;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(WorkerThread) { IsBackground = true, Name = SimCamera.Names[nCamera] };
            thread.Start();
        }

        /// <summary>Asks the worker to stop after the current frame, without waiting (handlers call it).</summary>
        public void SignalToStop()
        {
            if (thread != null) stopEvent.Set();
        }

        /// <summary>Stops and waits until the worker has ended.</summary>
        public void Stop()
        {
            SignalToStop();
            if (thread != null && thread != Thread.CurrentThread) thread.Join();
        }

        private void WorkerThread()
        {
            using (Bitmap frame = SimCamera.Frame(nCamera))
            {
                do
                {
                    NewFrameEventHandler handler = NewFrame;
                    if (handler != null) handler(this, new NewFrameEventArgs(frame));
                }
                while (!stopEvent.WaitOne(FRAME_INTERVAL_MS));
            }
        }
    }

    internal static class SimCamera
    {
        internal static readonly string[] Names = { "ALRATRO Video _P", "ALRATRO Video _S" };
        private static readonly Size[] sizes = { new Size(3840, 2160), new Size(1792, 482) };
        private static readonly Color[] colors = { Color.FromArgb(32, 64, 128), Color.FromArgb(128, 64, 32) };

        internal static string Moniker(int n)
        {
            return "sim:camera:" + n;
        }

        internal static bool IsPluggedIn()
        {
            string strSetting = Environment.GetEnvironmentVariable("CYNERO_DEVICES");
            if (string.IsNullOrWhiteSpace(strSetting)) return true;
            foreach (string s in strSetting.Split(','))
            {
                string name = s.Trim().ToLowerInvariant();
                if (name == "all" || name == "camera") return true;
            }
            return false;
        }

        /// <summary>A 24 bpp frame of the camera's size, every pixel its colour.</summary>
        internal static Bitmap Frame(int n)
        {
            Bitmap bmp = new Bitmap(sizes[n].Width, sizes[n].Height, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, sizes[n]), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] row = new byte[data.Stride];
            for (int x = 0; x < data.Width; x++)
            {
                row[x * 3] = colors[n].B;
                row[x * 3 + 1] = colors[n].G;
                row[x * 3 + 2] = colors[n].R;
            }
            for (int y = 0; y < data.Height; y++) Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
