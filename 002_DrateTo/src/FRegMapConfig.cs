/*
 * Edits one register-map entry of the stored configuration: the chip type, the access interval,
 * the shared I2C address, clock and burst settings, and one access path chosen by radio button,
 * with extra fields for some paths. The constructor fills the fixed combo lists, then LoadConfig
 * reads entry RegMapIdx from CfgCyneRo and copies it into the controls. On Ok, SaveConfig checks
 * the chip and path pairing through CheckConfig, loads the configuration again, overwrites only
 * that entry with a new access-path object built from the controls, and saves it. The static
 * RegMapIdx must be set before the form is built, and the static Reload tells the caller after
 * closing whether a save happened.
 */
using log4net;
using DrateTo.FunIsp;
using DrateTo.Util;
using System;
using System.Reflection;
using System.Windows.Forms;
using XPTable.Editors;
using XPTable.Models;

namespace DrateTo
{
    public partial class FRegMapConfig : Form
    {
        /// <summary>
        /// Logger named after FRegMapConfig; every exception caught in this form is only written
        /// here, so a failed load or save shows no message to the user.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stays false until LoadConfig has run, so trackBar_AccessIntrl_ValueChanged ignores value
        /// changes made while the form is being built.
        /// </summary>
        private bool bLoadOk = false;

        /// <summary>
        /// Index into RegMapCfg.RegMap of the entry this form edits; LoadConfig and SaveConfig both
        /// read it, so it must be set before construction and kept unchanged while the form is
        /// open.
        /// </summary>
        public static int RegMapIdx = 0;

        public FRegMapConfig()
        {
            InitializeComponent();
            // The lists must be filled before LoadConfig, because LoadConfig selects combo entries
            // by their text and by index.
            InitiateUI();
            LoadConfig();
            // Set only after loading, which enables the interval label handler.
            bLoadOk = true;
            // Cleared on every open so a true left by an earlier dialog is not taken as a save by
            // this one.
            Reload = false;
        }

        /// <summary>
        /// Set true only by btnOk_Click after SaveConfig succeeds, so a caller can tell after the
        /// dialog closes whether the configuration was rewritten.
        /// </summary>
        public static bool Reload = false;

        /// <summary>
        /// Base addresses of the actuator presets; each _LEN constant below goes with the address
        /// of the same suffix in I2C_ACTUATOR_CFG.
        /// </summary>
        const UInt16 PMIO0_I2C_ADDR_9084 = 0x9084;
        const UInt16 PMIO0_I2C_ADDR_A400 = 0xA400;
        const UInt16 PMIO0_I2C_ADDR_A800 = 0xA800;
        const UInt16 PMIO0_I2C_ADDR_AC00 = 0xAC00;
        const UInt16 PMIO0_I2C_ADDR_B000 = 0xB000;
        const UInt16 PMIO0_I2C_ADDR_B010 = 0xB010;

        const int PMIO0_I2C_ADDR_9084_LEN = 1;
        const int PMIO0_I2C_ADDR_A400_LEN = 128;
        const int PMIO0_I2C_ADDR_A800_LEN = 32;
        const int PMIO0_I2C_ADDR_AC00_LEN = 32;
        const int PMIO0_I2C_ADDR_B000_LEN = 8;
        const int PMIO0_I2C_ADDR_B010_LEN = 8;

        /// <summary>
        /// Preset table with one row per actuator choice: column 0 is the base address, column 1
        /// the burst length. Row i is item i of both actuator combo boxes. Saved configs store the
        /// values rather than the row number, so a saved pair with no matching row leaves the first
        /// row selected on load.
        /// </summary>
        public static UInt16[,] I2C_ACTUATOR_CFG = new UInt16[,]
        {
            { PMIO0_I2C_ADDR_9084, PMIO0_I2C_ADDR_9084_LEN },   //BaseAddr 9084, BurstLen  1
            { PMIO0_I2C_ADDR_A400, PMIO0_I2C_ADDR_A400_LEN },   //BaseAddr A400, BurstLen 128
            { PMIO0_I2C_ADDR_A800, PMIO0_I2C_ADDR_A800_LEN },   //BaseAddr A800, BurstLen 32
            { PMIO0_I2C_ADDR_AC00, PMIO0_I2C_ADDR_AC00_LEN },   //BaseAddr AC00, BurstLen 32
            { PMIO0_I2C_ADDR_B000, PMIO0_I2C_ADDR_B000_LEN },   //BaseAddr B000, BurstLen  8
            { PMIO0_I2C_ADDR_B010, PMIO0_I2C_ADDR_B010_LEN }    //BaseAddr B010, BurstLen  8
        };

        /// <summary>
        /// Fills every fixed-choice combo box and sets defaults, so each path has a valid selection
        /// even when the loaded entry does not set it; LoadConfig then overrides only the controls
        /// of the saved path.
        /// </summary>
        private void InitiateUI()
        {
            cboBox_CyneRo_I2C_I2C_ActConfig.Items.Clear();
            cboBox_PMIO0_I2C_I2C_ActConfig.Items.Clear();
            // Length counts all 12 elements of the 6x2 array, so halving it gives the 6 rows; row
            // 1, for example, becomes "BaseAddr A400h   BurstLen 128".
            for (int i = 0; i < I2C_ACTUATOR_CFG.Length / 2; i++)
            {
                cboBox_CyneRo_I2C_I2C_ActConfig.Items.Add(string.Format("BaseAddr {0:X4}h   BurstLen {1}", I2C_ACTUATOR_CFG[i, 0], I2C_ACTUATOR_CFG[i, 1]));
                cboBox_PMIO0_I2C_I2C_ActConfig.Items.Add(string.Format("BaseAddr {0:X4}h   BurstLen {1}", I2C_ACTUATOR_CFG[i, 0], I2C_ACTUATOR_CFG[i, 1]));
            }
            // The index 0 default keeps SelectedIndex from being -1 when SaveConfig uses it to
            // index I2C_ACTUATOR_CFG.
            cboBox_CyneRo_I2C_I2C_ActConfig.SelectedIndex = 0;
            cboBox_PMIO0_I2C_I2C_ActConfig.SelectedIndex = 0;

            cboBox_PMIO0_I2C_Config.Items.Clear();
            // The displayed text of the selected entry is what SaveConfig stores as Config, and
            // LoadConfig selects by that same text.
            cboBox_PMIO0_I2C_Config.Items.Add(EJ899_AccPathCfg.PMIO_020C_80_42);
            cboBox_PMIO0_I2C_Config.Items.Add(EJ899_AccPathCfg.PMIO_020E_D0_22);
            cboBox_PMIO0_I2C_Config.SelectedIndex = 0;

            cboBox_PMIO0_I2C_I2C_Config.Items.Clear();
            cboBox_PMIO0_I2C_I2C_Config.Items.Add(EJ899_AccPathCfg.PMIO_020C_80_42);
            cboBox_PMIO0_I2C_I2C_Config.Items.Add(EJ899_AccPathCfg.PMIO_020E_D0_22);
            cboBox_PMIO0_I2C_I2C_Config.SelectedIndex = 0;

            cboBox_EC0_AccCfg.Items.Clear();
            cboBox_EC0_AccCfg.Items.Add(EJ899_AccPathCfg.PMIO_020C_80_42);
            cboBox_EC0_AccCfg.Items.Add(EJ899_AccPathCfg.PMIO_020E_D0_22);
            cboBox_EC0_AccCfg.SelectedIndex = 0;

            cboBox_EC1_AccCfg.Items.Clear();
            // EC1 starts with a single choice; LoadConfig may append a saved value that differs.
            cboBox_EC1_AccCfg.Items.Add("62_66");
            cboBox_EC1_AccCfg.SelectedIndex = 0;

            // Default SWD speed, inside the 25..50000 range set in the designer; replaced by the
            // saved Speed only when the JLink path is loaded.
            numUD_SWD_Speed.Value = 500;
        }

        /// <summary>
        /// Reads the configuration and copies entry RegMapIdx into the controls. Any exception,
        /// such as a saved value outside a control's range, is logged and stops the rest of the
        /// load, leaving later controls at their InitiateUI defaults.
        /// </summary>
        private void LoadConfig()
        {
            try
            {
                CfgCyneRo m_cfgCyneRo = CfgCyneRo.Load();

                // Rebuilt on every load; SaveConfig and CheckConfig turn the selected text back
                // into a ChipType.
                cboBox_ChipSel.Items.Clear();
                cboBox_ChipSel.Items.Add(ChipType.EJ732);
                cboBox_ChipSel.Items.Add(ChipType.EJ899);
                cboBox_ChipSel.Items.Add(ChipType.ALRATRO);
                cboBox_ChipSel.Items.Add(ChipType.RegAddr_1);
                cboBox_ChipSel.Items.Add(ChipType.RegAddr_2);
                cboBox_ChipSel.Items.Add(ChipType.RegAddr_4);
                // On a DropDownList combo, setting Text selects the item with that text, so the
                // description must equal an item's displayed text for the chip to show as
                // selected.
                cboBox_ChipSel.Text = m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].Chip.ToDescription();

                // The slider counts 100 ms steps within 1..50, so 100 to 5000 ms fit; a saved 250
                // ms becomes 2 and is written back as 200 ms on save, while a result below 1 or
                // above 50 makes TrackBar throw and ends the load.
                trackBar_AccessIntrl.Value = m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].AccInterval / 100;
                // Written here because bLoadOk is still false, so the ValueChanged handler does
                // not update the label during loading.
                lab_AccessIntrlValue.Text = $"{trackBar_AccessIntrl.Value * 100} ms";
                // Only the first byte of the stored address is shown, as two upper-case hex
                // digits, e.g. 0x40 becomes "40".
                hexEdit_I2C_SlaveAddr.Text = m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.SlaveAddr[0].ToString("X2");
                // NumericUpDown throws if the saved clock is outside 25..400, which ends the load
                // through the catch.
                numUD_I2C_Clock.Value = m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Clock;
                chkBox_Burst.Checked = m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Burst;

                // Exact type comparison chooses the radio button; an Item of any other type,
                // including a subclass of a listed one, leaves the buttons as they were, and a
                // null Item throws into the catch.
                if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EC0))
                {
                    RegAcc_EC0 item = (RegAcc_EC0)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    rdoBtn_AccPath_EC0.Checked = true;
                    // Unlike the EC1 branch below, a saved Config that is not in the list is not
                    // added, so it cannot be shown here.
                    cboBox_EC0_AccCfg.Text = item.Config;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EC1))
                {
                    RegAcc_EC1 item = (RegAcc_EC1)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    rdoBtn_AccPath_EC1.Checked = true;
                    // For backward compatibility, accept a saved config that is not in the list
                    if (!cboBox_EC1_AccCfg.Items.Contains(item.Config))
                    {
                        cboBox_EC1_AccCfg.Items.Add(item.Config);
                    }
                    cboBox_EC1_AccCfg.Text = item.Config;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB))
                {
                    rdoBtn_AccPath_EJ899_USB.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB_I2C))
                {
                    rdoBtn_AccPath_EJ899_USB_I2C.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo))
                {
                    rdoBtn_AccPath_CyneRo.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_CC))
                {
                    rdoBtn_AccPath_CyneRo_CC.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C))
                {
                    rdoBtn_AccPath_CyneRo_I2C.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Checked = true;
                    RegAcc_CyneRo_I2C_EJ899_I2C item = (RegAcc_CyneRo_I2C_EJ899_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    // Shows the actuator address and selects the preset row matching the stored
                    // base address and burst length.
                    I2C_Actuator_Init_UI(ref hexEdit_CyneRo_I2C_I2C_ActSlaveAddr,
                                         ref cboBox_CyneRo_I2C_I2C_ActConfig,
                                         item.SlaveAddr,
                                         item.BaseAddr,
                                         item.BurstLen);
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_PMIO0_EC_I2C))
                {
                    rdoBtn_AccPath_PMIO0_EC_I2C.Checked = true;
                    RegAcc_PMIO0_EC_I2C item = (RegAcc_PMIO0_EC_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    cboBox_PMIO0_I2C_Config.Text = item.Config;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
                {
                    rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Checked = true;
                    RegAcc_PMIO0_EC_I2C_EJ899_I2C item = (RegAcc_PMIO0_EC_I2C_EJ899_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    cboBox_PMIO0_I2C_I2C_Config.Text = item.Config;
                    I2C_Actuator_Init_UI(ref hexEdit_PMIO0_I2C_I2C_ActSlaveAddr,
                                         ref cboBox_PMIO0_I2C_I2C_ActConfig,
                                         item.SlaveAddr,
                                         item.BaseAddr,
                                         item.BurstLen);
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_JLink))
                {
                    rdoBtn_AccPath_JLink.Checked = true;
                    RegAcc_JLink item = (RegAcc_JLink)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    // The designer range 25..50000 applies; an out-of-range saved Speed throws and
                    // is logged.
                    numUD_SWD_Speed.Value = item.Speed;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_ALRATRO_USB))
                {
                    rdoBtn_AccPath_ALRATRO_USB.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB))
                {
                    rdoBtn_AccPath_EJ732_USB.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C))
                {
                    rdoBtn_AccPath_EJ732_USB_I2C.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
                {
                    rdoBtn_AccPath_EJ732_USB_I2C_Internal.Checked = true;
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C))
                {
                    rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Checked = true;
                    RegAcc_CyneRo_I2C_EJ732_I2C item = (RegAcc_CyneRo_I2C_EJ732_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    // This path has its own address box, separate from the shared I2C address
                    // filled above.
                    hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Text = item.SlaveAddr[0].ToString("X2");
                }
                else if (m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
                {
                    rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Checked = true;
                    RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL item = (RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Text = item.SlaveAddr[0].ToString("X2");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Shows the first byte of the actuator address and selects the I2C_ACTUATOR_CFG row whose
        /// base address and burst length both equal the stored ones. BaseAddr is parsed as hex
        /// text, e.g. "A800" with length 32 selects row 2; with no match the combo keeps its
        /// current selection, and unparsable text throws back to LoadConfig.
        /// </summary>
        private void I2C_Actuator_Init_UI(ref Util.HexEdit hexEdit_SlaveAddr, ref System.Windows.Forms.ComboBox cboBox_Cfg, Byte[] bSlaveAddr, String BaseAddr, int Len)
        {
            hexEdit_SlaveAddr.Text = bSlaveAddr[0].ToString("X2");
            // GetLength(0) is the row count, 6, unlike the halved Length used in InitiateUI.
            for (int i = 0; i < I2C_ACTUATOR_CFG.GetLength(0); i++)
            {
                if (UInt16.Parse(BaseAddr, System.Globalization.NumberStyles.HexNumber) == I2C_ACTUATOR_CFG[i, 0] &&
                    Len == I2C_ACTUATOR_CFG[i, 1])
                {
                    cboBox_Cfg.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true only after the configuration is written. It validates first, then loads a
        /// fresh copy so other RegMap entries and settings stay as stored, overwrites only entry
        /// RegMapIdx and saves; an exception is logged and returns false without a message.
        /// </summary>
        private bool SaveConfig()
        {
            try
            {
                if (!CheckConfig())
                {
                    CaUtil.ShowMsgBox_Failed("Configuration is invalid.");
                    return false;
                }

                ChipType chip = (ChipType)EnumUtil.GetEnumObj(typeof(ChipType), cboBox_ChipSel.Text); // Static So Can't use ToString

                // Loaded again rather than reused from LoadConfig, so this write starts from the
                // stored state at the moment Ok is pressed.
                CfgCyneRo m_cfgCyneRo = CfgCyneRo.Load();

                m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].Chip = chip;
                // Inverse of the load conversion: slider value 7 is stored as 700 ms.
                m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].AccInterval = trackBar_AccessIntrl.Value * 100;
                m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.SlaveAddr = CaConverter.HexToByteArray(hexEdit_I2C_SlaveAddr.Text);
                m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Clock = (int)numUD_I2C_Clock.Value;
                m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Burst = chkBox_Burst.Checked;

                // Each branch replaces Item with a new object of the checked path's type, so
                // settings held by the previous path object are dropped; if no radio button is
                // checked, the loaded Item is kept. The branch order follows LoadConfig.
                if (rdoBtn_AccPath_EC0.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EC0();
                    RegAcc_EC0 item = (RegAcc_EC0)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.Config = cboBox_EC0_AccCfg.Text;
                }
                else if (rdoBtn_AccPath_EC1.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EC1();
                    RegAcc_EC1 item = (RegAcc_EC1)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.Config = cboBox_EC1_AccCfg.Text;
                }
                else if (rdoBtn_AccPath_EJ899_USB.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EJ899_USB();
                }
                else if (rdoBtn_AccPath_EJ899_USB_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EJ899_USB_I2C();
                }
                else if (rdoBtn_AccPath_CyneRo.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo();
                }
                else if (rdoBtn_AccPath_CyneRo_CC.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo_CC();
                }
                else if (rdoBtn_AccPath_CyneRo_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo_I2C();
                }
                else if (rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo_I2C_EJ899_I2C();
                    RegAcc_CyneRo_I2C_EJ899_I2C item = (RegAcc_CyneRo_I2C_EJ899_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.SlaveAddr = CaConverter.HexToByteArray(hexEdit_CyneRo_I2C_I2C_ActSlaveAddr.Text);
                    // SelectedIndex picks the preset row; the base address is stored as four hex
                    // digits, e.g. row 3 gives "AC00" with BurstLen 32, which I2C_Actuator_Init_UI
                    // parses back on load.
                    item.BaseAddr = I2C_ACTUATOR_CFG[cboBox_CyneRo_I2C_I2C_ActConfig.SelectedIndex, 0].ToString("X4");
                    item.BurstLen = I2C_ACTUATOR_CFG[cboBox_CyneRo_I2C_I2C_ActConfig.SelectedIndex, 1];
                }
                else if (rdoBtn_AccPath_PMIO0_EC_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_PMIO0_EC_I2C();
                    RegAcc_PMIO0_EC_I2C item = (RegAcc_PMIO0_EC_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.Config = cboBox_PMIO0_I2C_Config.Text;
                }
                else if (rdoBtn_AccPath_PMIO0_EC_I2C_EJ899_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_PMIO0_EC_I2C_EJ899_I2C();
                    RegAcc_PMIO0_EC_I2C_EJ899_I2C item = (RegAcc_PMIO0_EC_I2C_EJ899_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.Config = cboBox_PMIO0_I2C_I2C_Config.Text;
                    item.SlaveAddr = CaConverter.HexToByteArray(hexEdit_PMIO0_I2C_I2C_ActSlaveAddr.Text);
                    item.BaseAddr = I2C_ACTUATOR_CFG[cboBox_PMIO0_I2C_I2C_ActConfig.SelectedIndex, 0].ToString("X4");
                    item.BurstLen = I2C_ACTUATOR_CFG[cboBox_PMIO0_I2C_I2C_ActConfig.SelectedIndex, 1];
                }
                else if (rdoBtn_AccPath_JLink.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_JLink();
                    RegAcc_JLink item = (RegAcc_JLink)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    // The control limits the value to 25..50000, so the cast to uint is never
                    // given a negative number.
                    item.Speed = (uint)numUD_SWD_Speed.Value;
                }
                else if (rdoBtn_AccPath_ALRATRO_USB.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_ALRATRO_USB();
                }
                else if (rdoBtn_AccPath_EJ732_USB.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EJ732_USB();
                }
                else if (rdoBtn_AccPath_EJ732_USB_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EJ732_USB_I2C();
                }
                else if (rdoBtn_AccPath_EJ732_USB_I2C_Internal.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_EJ732_USB_I2C_INTERNAL();
                }
                else if (rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo_I2C_EJ732_I2C();
                    RegAcc_CyneRo_I2C_EJ732_I2C item = (RegAcc_CyneRo_I2C_EJ732_I2C)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.SlaveAddr = CaConverter.HexToByteArray(hexEdit_CyneRo_I2C_EJ732_I2C_SlaveAddr.Text);
                }
                else if (rdoBtn_AccPath_CyneRo_I2C_EJ732_I2C_Internal.Checked)
                {
                    m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item = new RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL();
                    RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL item = (RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)m_cfgCyneRo.RegMapCfg.RegMap[RegMapIdx].RegMap_AccPath.Item;
                    item.SlaveAddr = CaConverter.HexToByteArray(hexEdit_CyneRo_I2C_EJ732_I2C_Internal_SlaveAddr.Text);
                }

                // Writes the whole configuration, not only the edited entry.
                m_cfgCyneRo.Save();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Rejects chip and access-path pairs outside the allowed lists; EJ732, EJ899 and any chip
        /// type without a case accept every path. If the chip text cannot be turned into a
        /// ChipType, the exception is logged and the check fails.
        /// </summary>
        private bool CheckConfig()
        {
            try
            {
                ChipType chip = (ChipType)EnumUtil.GetEnumObj(typeof(ChipType), cboBox_ChipSel.Text); // Static So Can't use ToString

                switch (chip) // Check Invalid Configuration
                {
                    case ChipType.EJ732:
                    case ChipType.EJ899:
                        break;
                    case ChipType.ALRATRO:
                        // ALRATRO accepts only the CyneRo_I2C, JLink or ALRATRO_USB path.
                        if (!rdoBtn_AccPath_CyneRo_I2C.Checked && !rdoBtn_AccPath_JLink.Checked && !rdoBtn_AccPath_ALRATRO_USB.Checked)
                        {
                            return false;
                        }
                        break;
                    case ChipType.RegAddr_1:
                        // RegAddr_1 accepts only the EJ899 USB I2C path, the plain CyneRo I2C path
                        // or the CyneRo I2C to EJ899 I2C path.
                        if (!rdoBtn_AccPath_EJ899_USB_I2C.Checked && !rdoBtn_AccPath_CyneRo_I2C.Checked && !rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Checked)
                        {
                            return false;
                        }
                        break;
                    case ChipType.RegAddr_2:
                    // RegAddr_2 and RegAddr_4 are allowed the same three paths as ALRATRO.
                    case ChipType.RegAddr_4:
                        if (!rdoBtn_AccPath_CyneRo_I2C.Checked && !rdoBtn_AccPath_JLink.Checked && !rdoBtn_AccPath_ALRATRO_USB.Checked)
                        {
                            return false;
                        }
                        break;
                    case ChipType.Saturn:
                        // Saturn accepts the same three paths as RegAddr_1.
                        if (!rdoBtn_AccPath_EJ899_USB_I2C.Checked && !rdoBtn_AccPath_CyneRo_I2C.Checked && !rdoBtn_AccPath_CyneRo_I2C_EJ899_I2C.Checked)
                        {
                            return false;
                        }
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Keeps the label in 100 ms units, e.g. slider value 12 shows "1200 ms"; skipped until
        /// loading finishes.
        /// </summary>
        private void trackBar_AccessIntrl_ValueChanged(object sender, EventArgs e)
        {
            if (!bLoadOk) return;
            lab_AccessIntrlValue.Text = $"{trackBar_AccessIntrl.Value * 100} ms";
        }

        /// <summary>
        /// The dialog stays open when saving fails so the choice can be corrected; Reload is set
        /// only on success.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!SaveConfig()) return;
            Reload = true;
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything; Reload keeps the false set in the constructor.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
