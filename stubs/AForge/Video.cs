// Stand-in for AForge.Video (NewFrameEventHandler, NewFrameEventArgs): the frame event of a video
// source. Only what PrinoRex/ALRATRO_UsbLinkTest uses.
using System;
using System.Drawing;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        /// <summary>The source's own bitmap, valid during the event only; handlers clone it.</summary>
        public Bitmap Frame { get; }
    }
}
