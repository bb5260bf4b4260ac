using System.Windows.Forms;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// Base of the per-project panels (UC_P001, UC_P003) on the AVCapture page; the page calls
    /// Start/Stop when its engine starts or stops.
    /// </summary>
    public class ProjectCtrl : UserControl
    {
        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }

        public virtual void Action()
        {
        }
    }
}
