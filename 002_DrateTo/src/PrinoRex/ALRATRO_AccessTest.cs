using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Menu ALRATRO > Access Test: one tab for each access tool (OSD data and monitor modes, USB
    /// trace to frames, SPI frame capture and raw video view).
    /// </summary>
    public partial class ALRATRO_AccessTest : FeatureCtrl
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ALRATRO_AccessTest()
        {
            InitializeComponent();

            title = "ALRATRO- Access Test";
        }
    }
}
