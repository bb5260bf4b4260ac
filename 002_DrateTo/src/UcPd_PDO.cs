using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using log4net;
using DrateTo.Util;
using DrateTo.FunUtility;

namespace DrateTo
{
    /// <summary>
    /// "Power Data Object" tab of the PD formatter: builds a PDO from its values and decodes PDOs
    /// with PdMsg, as the PD information page logs them.
    /// </summary>
    public partial class UcPd_PDO : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public UcPd_PDO()
        {
            InitializeComponent();

            CaUtil.AdjUI_ComboBox_FillEnum(PowerDataObject_Type.FixedSupply, cboBox_Type);
            CaUtil.AdjUI_ComboBox_FillEnum(FunUtility.DataMessage.Source_Capabilities, cboBox_Msg);
            CaUtil.AdjUI_ComboBox_FillEnum(FunUtility.SpecRevision.Revision30, cboBox_Spec);
        }

        /// <summary>
        /// A PDO from its values, in the layouts PdMsg decodes: B31..30 the type; Fixed: B19..10
        /// voltage (50 mV), B9..0 current (10 mA); Battery: B29..20 max and B19..10 min voltage
        /// (50 mV), B9..0 power (250 mW); Variable: as Battery with B9..0 current (10 mA);
        /// Augmented (PPS): B24..17 max and B15..8 min voltage (100 mV), B6..0 current (50 mA).
        /// Value 1 is the (max) voltage in V, value 2 the min voltage, value 3 the current in A or
        /// the power in W.
        /// </summary>
        public static uint Encode(PowerDataObject_Type type, double dValue1, double dValue2, double dValue3)
        {
            uint u32 = (uint)type << 30;
            switch (type)
            {
                case PowerDataObject_Type.FixedSupply:
                    u32 |= Units(dValue1, 0.05, 10) << 10 | Units(dValue3, 0.01, 10);
                    break;
                case PowerDataObject_Type.Battery:
                    u32 |= Units(dValue1, 0.05, 10) << 20 | Units(dValue2, 0.05, 10) << 10 | Units(dValue3, 0.25, 10);
                    break;
                case PowerDataObject_Type.VariableSupply:
                    u32 |= Units(dValue1, 0.05, 10) << 20 | Units(dValue2, 0.05, 10) << 10 | Units(dValue3, 0.01, 10);
                    break;
                case PowerDataObject_Type.AugmentedPowerDataObject:
                    u32 |= Units(dValue1, 0.1, 8) << 17 | Units(dValue2, 0.1, 8) << 8 | Units(dValue3, 0.05, 7);
                    break;
            }
            return u32;
        }

        /// <summary>
        /// The PdMsg decoding of the PDOs as a message of type msg under spec revision spec.
        /// </summary>
        public static string Decode(uint[] pdos, FunUtility.DataMessage msg, FunUtility.SpecRevision spec)
        {
            return PdMsg_Run(pdos, () =>
            {
                PdMsg.dataMsg = msg;
                PdMsg.pdSpec = spec;
                PdMsg.Decode_PDO();
            });
        }

        /// <summary>
        /// dValue in steps of dUnit, which must fit nBits.
        /// </summary>
        internal static uint Units(double dValue, double dUnit, int nBits)
        {
            uint uUnits = (uint)Math.Round(dValue / dUnit);
            if (uUnits >= (1u << nBits))
                throw new ArgumentException(string.Format("{0} does not fit {1} bits of {2} units", dValue, nBits, dUnit));
            return uUnits;
        }

        /// <summary>
        /// 32-bit objects typed as hex, separated by blanks or commas, e.g. "0A01912C 0x0002D0C8".
        /// </summary>
        internal static uint[] ParseObjects(string strText)
        {
            List<uint> list = new List<uint>();
            foreach (string str in strText.Split(new char[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(Convert.ToUInt32(str, 16));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Gives the objects to PdMsg as a message payload and runs decode with PdMsg writing into
        /// a buffer instead of its log file; returns what it wrote.
        /// </summary>
        internal static string PdMsg_Run(uint[] objects, Action decode)
        {
            List<byte> payload = new List<byte>();
            foreach (uint u32 in objects) payload.AddRange(BitConverter.GetBytes(u32));

            StreamWriter swPrev = PdMsg.swLog;
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    PdMsg.swLog = new StreamWriter(ms);
                    PdMsg.dataObj = new PdDataObjects(payload.ToArray());
                    decode();
                    PdMsg.swLog.Flush();
                }
                finally
                {
                    PdMsg.swLog = swPrev;
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private void cboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PowerDataObject_Type type = (PowerDataObject_Type)EnumUtil.GetEnumObj(typeof(PowerDataObject_Type), cboBox_Type.Text);
                lab_Value1.Text = (type == PowerDataObject_Type.FixedSupply) ? "Voltage (V)" : "Max Voltage (V)";
                numUD_Value2.Enabled = (type != PowerDataObject_Type.FixedSupply);
                lab_Value3.Text = (type == PowerDataObject_Type.Battery) ? "Power (W)" : "Current (A)";
            }
            catch (Exception err)
            {
                log.Error(err);
            }
        }

        private void btn_Encode_Click(object sender, EventArgs e)
        {
            try
            {
                PowerDataObject_Type type = (PowerDataObject_Type)EnumUtil.GetEnumObj(typeof(PowerDataObject_Type), cboBox_Type.Text);
                txtBox_Pdo.Text = Encode(type, (double)numUD_Value1.Value, (double)numUD_Value2.Value, (double)numUD_Value3.Value).ToString("X8");
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed(err.Message);
            }
        }

        private void btn_Decode_Click(object sender, EventArgs e)
        {
            try
            {
                txtBox_Result.Text = Decode(ParseObjects(txtBox_Pdo.Text),
                    (FunUtility.DataMessage)EnumUtil.GetEnumObj(typeof(FunUtility.DataMessage), cboBox_Msg.Text),
                    (FunUtility.SpecRevision)EnumUtil.GetEnumObj(typeof(FunUtility.SpecRevision), cboBox_Spec.Text));
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed(err.Message);
            }
        }
    }
}
