using System;
using System.Reflection;
using log4net;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// Settings of a JYS redriver: B0..B7, the values RdrUtil writes to registers 0..7. The
    /// profile entry holds them as CFG_JYS (the form RdrUtil writes from); a settings file saved
    /// from the panel is the chip's own CFG_ class (cfgType).
    /// </summary>
    public partial class UC_RDR_JYS13002 : UC_RDR_itf
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Redriver_Sel sel;
        private CFG_JYS cfg = new CFG_JYS();
        private bool bLoadOk = false;

        public UC_RDR_JYS13002() : this(Redriver_Sel.JYS13002, typeof(CFG_JYS13002))
        {
        }

        protected UC_RDR_JYS13002(Redriver_Sel sel, Type type)
        {
            InitializeComponent();

            this.sel = sel;
            grpBox_Reg.Text = sel.ToString();
            cfgType = type;
            bLoadOk = true;
        }

        /// <summary>
        /// The CFG_ classes hold the same fields B0..B7 under different names.
        /// </summary>
        private static object CopyCfg(object src, Type type)
        {
            object dst = Activator.CreateInstance(type);
            foreach (FieldInfo fi in type.GetFields())
                fi.SetValue(dst, src.GetType().GetField(fi.Name).GetValue(src));
            return dst;
        }

        public override object cfgObj
        {
            get { return CopyCfg(cfg, cfgType); }
        }

        /// <summary>
        /// Takes the profile's entry or a settings file saved from this panel; null keeps the
        /// zero defaults.
        /// </summary>
        public override void ConfigLoad(object obj)
        {
            try
            {
                if (obj != null)
                    cfg = (CFG_JYS)CopyCfg(obj, typeof(CFG_JYS));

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
            setting.Sel = sel;
            setting.RedriverCfg = CopyCfg(cfg, typeof(CFG_JYS));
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
