/*
 * Builds USB PD Request Data Objects from form fields and decodes typed hex words back into
 * labelled bit fields. Encode packs position, flags and two scaled values with UcPd_PDO.Units,
 * which throws when a value does not fit its field. Decode passes the parsed words to
 * UcPd_PDO.PdMsg_Run, which loads them into PdMsg.dataObj and captures the lines Add_Field writes
 * through PdMsg.Add_Data. The type combo picks the layout in both directions, and its change
 * handler relabels the value boxes and disables GiveBack for Programmable.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using DrateTo.Util;
using DrateTo.FunUtility;

namespace DrateTo
{
    /// <summary>
    /// "Request Data Object" tab of the PD formatter: builds an RDO from its fields and decodes
    /// RDOs into PdMsg's bit-by-bit lines. The layout depends on the kind of PDO the request
    /// answers (RequestDataObject_Type).
    /// </summary>
    public partial class UcPd_RDO : UserControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public UcPd_RDO()
        {
            InitializeComponent();

            CaUtil.AdjUI_ComboBox_FillEnum(RequestDataObject_Type.FixedAndVar, cboBox_Type);
        }

        /// <summary>
        /// An RDO: B30..28 the object position, the flag bits of uFlags (B27 GiveBack, B26
        /// Capability Mismatch, B25 USB Communications Capable, B24 No USB Suspend, B23 Unchunked
        /// Extended Messages), then Fixed/Variable: B19..10 operating and B9..0 max (min with
        /// GiveBack) current in A (10 mA units); Battery: the same as power in W (250 mW units);
        /// Programmable: B19..9 output voltage in V (20 mV units), B6..0 operating current in A
        /// (50 mA units).
        /// </summary>
        public static uint Encode(RequestDataObject_Type type, int nObjPos, uint uFlags, double dValue1, double dValue2)
        {
            // The position keeps only its low 3 bits, so 8 encodes as 0. The mask 0x0F800000 keeps
            // bits 27..23 of uFlags and drops all others. Example for FixedAndVar: position 1 with
            // no flags, 1.5 A and 3.0 A gives 150 (0x96) << 10 | 300 (0x12C), which is 0x1002592C.
            uint u32 = ((uint)nObjPos & 0x7) << 28 | (uFlags & 0x0F800000);
            // A type with no case here, such as None, gets only the position and flag bits.
            switch (type)
            {
                case RequestDataObject_Type.FixedAndVar:
                    u32 |= UcPd_PDO.Units(dValue1, 0.01, 10) << 10 | UcPd_PDO.Units(dValue2, 0.01, 10);
                    break;
                case RequestDataObject_Type.Battery:
                    u32 |= UcPd_PDO.Units(dValue1, 0.25, 10) << 10 | UcPd_PDO.Units(dValue2, 0.25, 10);
                    break;
                case RequestDataObject_Type.Programmable:
                    // Eleven bits of 20 mV allow up to 2047 units (40.94 V), and seven bits of 50
                    // mA allow up to 6.35 A. Units rounds first, so 1.234 A becomes 25 units (1.25
                    // A), and a current that rounds to 128 units throws.
                    u32 |= UcPd_PDO.Units(dValue1, 0.02, 11) << 9 | UcPd_PDO.Units(dValue2, 0.05, 7);
                    break;
            }
            return u32;
        }

        /// <summary>
        /// Each RDO bit field by field; with type None only the fields common to all kinds.
        /// </summary>
        public static string Decode(uint[] rdos, RequestDataObject_Type type)
        {
            return UcPd_PDO.PdMsg_Run(rdos, () =>
            {
                // These are the values PdMsg_Run placed in PdMsg.dataObj from rdos before it ran
                // this delegate.
                foreach (uint u32 in PdMsg.dataObj.valueList)
                {
                    // GiveBack is read before the fields are written because it picks the wording
                    // of the B9..0 line for the Fixed/Variable and Battery kinds.
                    bool bGiveBack = CaConverter.GetBitsValue(u32, 27, 1) != 0;
                    Add_Field(u32, 31, 1, "B31", "Reserved - Shall be set to zero");
                    Add_Field(u32, 28, 3, "B30...28", "Object position");
                    Add_Field(u32, 27, 1, "B27", (type == RequestDataObject_Type.Programmable) ? "Reserved - Shall be set to zero" : "GiveBack flag");
                    Add_Field(u32, 26, 1, "B26", "Capability Mismatch");
                    Add_Field(u32, 25, 1, "B25", "USB Communications Capable");
                    Add_Field(u32, 24, 1, "B24", "No USB Suspend");
                    Add_Field(u32, 23, 1, "B23", "Unchunked Extended Messages Supported");
                    switch (type)
                    {
                        case RequestDataObject_Type.FixedAndVar:
                            Add_Field(u32, 20, 3, "B22...20", "Reserved - Shall be set to zero");
                            Add_Field(u32, 10, 10, "B19...10", "Operating current in 10mA units", 0.01, "A");
                            Add_Field(u32, 0, 10, "B9...0", bGiveBack ? "Minimum Operating Current 10mA units" : "Maximum Operating Current 10mA units", 0.01, "A");
                            break;
                        case RequestDataObject_Type.Battery:
                            Add_Field(u32, 20, 3, "B22...20", "Reserved - Shall be set to zero");
                            Add_Field(u32, 10, 10, "B19...10", "Operating Power in 250mW units", 0.25, "W");
                            Add_Field(u32, 0, 10, "B9...0", bGiveBack ? "Minimum Operating Power in 250mW units" : "Maximum Operating Power in 250mW units", 0.25, "W");
                            break;
                        case RequestDataObject_Type.Programmable:
                            Add_Field(u32, 20, 3, "B22...20", "Reserved - Shall be set to zero");
                            Add_Field(u32, 9, 11, "B19...9", "Output Voltage in 20mV units", 0.02, "V");
                            Add_Field(u32, 7, 2, "B8...7", "Reserved - Shall be set to zero");
                            Add_Field(u32, 0, 7, "B6...0", "Operating Current 50mA units", 0.05, "A");
                            break;
                    }
                    // The empty line separates one object's fields from the next.
                    PdMsg.Add_Data("");
                }
            });
        }

        /// <summary>
        /// One PdMsg line "Bn...m  description  value", with the value in dUnit steps of strUnit
        /// when dUnit is given.
        /// </summary>
        private static void Add_Field(uint u32, int nStart, int nSize, string strBits, string strDesc, double dUnit = 0, string strUnit = "")
        {
            // This takes nSize bits from bit nStart. For 0x1002592C with start 10 and size 10 the
            // result is 150, printed as "150 (1.5 A)" when dUnit is 0.01.
            uint uVal = CaConverter.GetBitsValue(u32, nStart, nSize);
            // A dUnit of 0 is the default and marks a field that has no physical unit, such as a
            // flag or the position. Only the raw value is printed.
            if (dUnit == 0)
                PdMsg.Add_Data(string.Format("{0,-9} {1, -40} {2}", strBits, strDesc, uVal));
            else
                PdMsg.Add_Data(string.Format("{0,-9} {1, -40} {2} ({3} {4})", strBits, strDesc, uVal, uVal * dUnit, strUnit));
        }

        private void cboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                RequestDataObject_Type type = (RequestDataObject_Type)EnumUtil.GetEnumObj(typeof(RequestDataObject_Type), cboBox_Type.Text);
                // Encode's handler also checks Enabled, so a GiveBack box left checked under
                // another type is not encoded for Programmable.
                chkBox_GiveBack.Enabled = (type != RequestDataObject_Type.Programmable);
                if (type == RequestDataObject_Type.Battery)
                {
                    lab_Value1.Text = "Operating Power (W)";
                    lab_Value2.Text = "Max/Min Power (W)";
                }
                else if (type == RequestDataObject_Type.Programmable)
                {
                    lab_Value1.Text = "Output Voltage (V)";
                    lab_Value2.Text = "Operating Current (A)";
                }
                else
                {
                    lab_Value1.Text = "Operating Current (A)";
                    lab_Value2.Text = "Max/Min Current (A)";
                }
            }
            catch (Exception err)
            {
                // Failures in this handler are only logged. The labels keep their previous text.
                log.Error(err);
            }
        }

        private void btn_Encode_Click(object sender, EventArgs e)
        {
            try
            {
                RequestDataObject_Type type = (RequestDataObject_Type)EnumUtil.GetEnumObj(typeof(RequestDataObject_Type), cboBox_Type.Text);
                // Each box sets the same bit that Encode's mask keeps.
                uint uFlags = (chkBox_GiveBack.Enabled && chkBox_GiveBack.Checked ? 1u << 27 : 0)
                            | (chkBox_CapMismatch.Checked ? 1u << 26 : 0)
                            | (chkBox_UsbComm.Checked ? 1u << 25 : 0)
                            | (chkBox_NoSuspend.Checked ? 1u << 24 : 0)
                            | (chkBox_Unchunked.Checked ? 1u << 23 : 0);
                // The decimal object position is cast to int, and Encode keeps only its low 3
                // bits.
                txtBox_Rdo.Text = Encode(type, (int)numUD_ObjPos.Value, uFlags, (double)numUD_Value1.Value, (double)numUD_Value2.Value).ToString("X8");
            }
            catch (Exception err)
            {
                log.Error(err);
                // This shows Units' "does not fit" message or a parse error. The result box keeps
                // its previous text.
                CaUtil.ShowMsgBox_Failed(err.Message);
            }
        }

        private void btn_Decode_Click(object sender, EventArgs e)
        {
            try
            {
                // The layout comes from the combo selection and not from the words, so the same
                // hex decodes differently for each type.
                txtBox_Result.Text = Decode(UcPd_PDO.ParseObjects(txtBox_Rdo.Text),
                    (RequestDataObject_Type)EnumUtil.GetEnumObj(typeof(RequestDataObject_Type), cboBox_Type.Text));
            }
            catch (Exception err)
            {
                log.Error(err);
                CaUtil.ShowMsgBox_Failed(err.Message);
            }
        }
    }
}
