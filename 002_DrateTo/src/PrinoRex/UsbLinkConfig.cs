namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Plain settings holder; every field is public, mutable and set inline, so callers can
    /// override any default after construction.
    /// </summary>
    public class UsbLinkConfig
    {
        public int    OS_DETECT_USB_TIMEOUT = 2000;
        public int    U3_UVC_TIMEOUT = 2000;
        /// <summary>
        /// This default is six times U3_UVC_TIMEOUT, 12000 against 2000.
        /// </summary>
        public int    U2_UVC_TIMEOUT = 12000;
        public int    U3_VDO_COMPARE_FRAME_CNT = 3;
        public int    U2_VDO_COMPARE_FRAME_CNT = 100;
        public bool   AUTO_TEST = false;
        public int    AUTO_TEST_CNT = 100;         //产线暂定
    }
}
