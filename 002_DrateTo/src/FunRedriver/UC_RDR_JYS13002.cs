using System;
using System.Reflection;
using log4net;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// Settings of a JYS13002 redriver: B0..B7, the values RdrUtil writes to registers 0..7.
    /// </summary>
    public partial class UC_RDR_JYS13002 : UC_RDR_itf
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private CFG_JYS13002 cfg = new CFG_JYS13002();
        private bool bLoadOk = false;

        public UC_RDR_JYS13002()
        {
            InitializeComponent();

            cfgType = typeof(CFG_JYS13002);
            cfgObj = cfg;
            bLoadOk = true;
        }

        /// <summary>
        /// Takes the profile's entry (CFG_JYS, the form RdrUtil writes from) or a settings file
        /// saved from this panel (CFG_JYS13002); null keeps the zero defaults.
        /// </summary>
        public override void ConfigLoad(object obj)
        {
            try
            {
                CFG_JYS jys = obj as CFG_JYS;
                if (jys != null)
                    cfg = new CFG_JYS13002 { B0 = jys.B0, B1 = jys.B1, B2 = jys.B2, B3 = jys.B3, B4 = jys.B4, B5 = jys.B5, B6 = jys.B6, B7 = jys.B7 };
                else if (obj is CFG_JYS13002)
                    cfg = (CFG_JYS13002)obj;
                cfgObj = cfg;

                bLoadOk = false;
                numUD_B0.Value = cfg.B0;
                numUD_B1.Value = cfg.B1;
                numUD_B2.Value = cfg.B2;
                numUD_B3.Value = cfg.B3;
                numUD_B4.Value = cfg.B4;
                numUD_B5.Value = cfg.B5;
                numUD_B6.Value = cfg.B6;
                numUD_B7.Value = cfg.B7;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            bLoadOk = true;
        }

        public override void ConfigSave(RdrSetting setting)
        {
            setting.Sel = Redriver_Sel.JYS13002;
            setting.RedriverCfg = new CFG_JYS { B0 = cfg.B0, B1 = cfg.B1, B2 = cfg.B2, B3 = cfg.B3, B4 = cfg.B4, B5 = cfg.B5, B6 = cfg.B6, B7 = cfg.B7 };
        }

        private void numUD_B_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            try
            {
                cfg.B0 = (byte)numUD_B0.Value;
                cfg.B1 = (byte)numUD_B1.Value;
                cfg.B2 = (byte)numUD_B2.Value;
                cfg.B3 = (byte)numUD_B3.Value;
                cfg.B4 = (byte)numUD_B4.Value;
                cfg.B5 = (byte)numUD_B5.Value;
                cfg.B6 = (byte)numUD_B6.Value;
                cfg.B7 = (byte)numUD_B7.Value;

                OnValueChanged();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
