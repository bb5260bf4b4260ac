using System.Windows.Forms;

namespace DrateTo.Util
{
    /// <summary>
    /// Base of every menu page FMain shows. title is the page name in the caption; a running job
    /// locks the page and unlocks it when it ends or is cancelled.
    /// </summary>
    public class FeatureCtrl : UserControl
    {
        public string title = "";

        /// <summary>
        /// Stops the page's background work; called on page switch, Cancel Task and exit.
        /// </summary>
        public virtual void CancelAllTask()
        {
        }

        public void LockControl()
        {
            Enabled = false;
        }

        public virtual void UnlockControl()
        {
            Enabled = true;
        }
    }
}
