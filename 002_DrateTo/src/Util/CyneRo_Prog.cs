using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace DrateTo.Util
{
    /// <summary>
    /// Entry point of CyneRo.exe: logging from Log.config beside the exe, CaUtil and ErrCode set
    /// up, one instance only when BasicConfig.Singleton is on, then the main window.
    /// </summary>
    public static class CyneRo_Prog
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string strRestartWaitVar = "CYNERO_RESTART_WAIT";

        /// <summary>
        /// Set by Options ▸ Restart before Application.Restart, which starts the new process while
        /// this one is still closing. The flag reaches the new process through the environment it
        /// inherits, so it waits for this one to end instead of refusing to run as a second
        /// instance.
        /// </summary>
        public static bool bRestartWait
        {
            get { return Environment.GetEnvironmentVariable(strRestartWaitVar) == "1"; }
            set { Environment.SetEnvironmentVariable(strRestartWaitVar, value ? "1" : null); }
        }

        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(CaUtil.InstallPath + "Log.config"));
            log.Info("================================================================================ CyneRo Start");

            try
            {
                CaUtil.Initiate();
                ErrCode.Initiate();

                FileStream fsInstance = null;
                if (CaUtil.CfgCyneRo.BasicConfig.Singleton)
                {
                    fsInstance = LockInstance(bRestartWait ? 10000 : 0);
                    if (fsInstance == null)
                    {
                        MessageBox.Show("CyneRo is already running.", "CyneRo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                bRestartWait = false;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FMain());

                CaUtil.Final();
                if (fsInstance != null) fsInstance.Close();
            }
            catch (Exception err)
            {
                log.Error(err);
            }
            log.Info("================================================================================ CyneRo End");
        }

        /// <summary>
        /// Locks Tmp/CyneRo.lock of this installation for as long as the process runs (the lock
        /// goes with the process), waiting up to nWaitMs for another instance to let it go. Null
        /// when another instance still holds it.
        /// </summary>
        private static FileStream LockInstance(int nWaitMs)
        {
            FileStream fs = new FileStream(CaUtil.TmpDirectory + "CyneRo.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            for (int nWaited = 0; ; nWaited += 200)
            {
                try
                {
                    fs.Lock(0, 1);
                    return fs;
                }
                catch (IOException)
                {
                    if (nWaited >= nWaitMs) break;
                    Thread.Sleep(200);
                }
            }
            fs.Close();
            return null;
        }
    }
}
