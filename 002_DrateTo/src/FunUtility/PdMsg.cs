/*
 * Turns raw 32-bit USB Power Delivery data objects into a bit-by-bit text report. Each field goes
 * to a log file as a labelled line, and section banners are also sent to the on-screen message
 * view. All state is static: a caller sets strLogFile, strModel, dataMsg, IsDFP and dataObj, and
 * calls Initiate to open the log. Because Initiate resets pdSpec, any pdSpec the caller wants must
 * be set after it. The caller then runs Decode_PDO for power data objects or
 * DataMessage_VendorDefined for a vendor-defined message, and ends with Finalize, which closes the
 * writer. In vendor-defined decoding, the header fields saved in the svdm_ statics choose the
 * follow-up decoder, and the product type read from the ID Header VDO decides how later Product
 * Type VDOs are laid out.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using DrateTo.Util;

namespace DrateTo.FunUtility
{
    /// <summary>
    /// Every piece of decoder state is a static field, so all callers share one log writer and one
    /// set of decoded header values. Each method reads fields that earlier calls set rather than
    /// taking them as parameters.
    /// </summary>
    public class PdMsg
    {
        /// <summary>
        /// 型號名稱
        /// </summary>
        public static string strModel = "";
        /// <summary>
        /// 輸出Log檔名
        /// </summary>
        public static string strLogFile = "";

        /// <summary>
        /// 命令
        /// </summary>
        public static PdAction action = PdAction.None;
        /// <summary>
        /// PD版本
        /// </summary>
        public static SpecRevision pdSpec = SpecRevision.Revision20;
        /// <summary>
        /// 訊息型態
        /// </summary>
        public static DataMessage dataMsg = DataMessage.Source_Capabilities;
        /// <summary>
        /// 引數model物件
        /// </summary>
        public static PdDataObjects dataObj = null;

        /// <summary>
        /// Log物件
        /// </summary>
        public static StreamWriter swLog = null;

        /// <summary>
        /// Shared scratch slot: each decoder stores the field it has just extracted here before
        /// formatting it, so after a call it holds whatever field was read last. The DisplayPort
        /// and HDMI parsers declare a local with the same name, which hides this field inside them.
        /// </summary>
        public static uint u32Tmp = 0;
        /// <summary>
        /// Chooses which side's product type field drives the ID Header decode. When false, bits
        /// 29..27 are read as the UFP product type, where 5 (and, under SVDM 2.0, 6) picks a
        /// layout. When true, the SVDM 2.0 DFP field at bits 25..23 is used, where 4 picks the
        /// Alternate Mode Adapter layout.
        /// </summary>
        public static bool IsDFP = true;

        /// <summary>
        /// VDM SVID (Standard or vendor ID, Byte[2:3], 16 MSB bits)
        /// </summary>
        public static uint vdm_SVID = 0;
        /// <summary>
        /// VDM Type (Byte[1], bit7, for PD3.0 VDM format)
        /// </summary>
        public static uint vdm_VdmType = 0;
        /// <summary>
        /// VDM for vendor used (Byte[1][0:6, MSB to LSB] and Byte[2], 15' Bits)
        /// </summary>
        public static uint vdm_VendorUsed = 0;
        /// <summary> Structured VDM Version (2'b)</summary>
        public static uint svdm_StructuredVdmVersion = 0;
        /// <summary> Object Position (3'b)</summary>
        public static uint svdm_ObjectPosition = 0;
        /// <summary> Command Type (2'b: 00(0x00) REQ, 01(0x01) ACK, 10(0x02) NAK,11(0x03) BUSY)    </summary>
        public static uint svdm_CommandType = 0;
        /// <summary> Command (5'b)</summary>
        public static uint svdm_Command = 0;
        /// <summary>
        /// Layout used for Product Type VDOs in a Discover Identity ACK. It is written while the ID
        /// Header VDO (object 1) is decoded and read for objects 4 onward, so the header has to be
        /// decoded first in the same pass.
        /// </summary>
        public static Svdm_ProductTypeVdo productTypeVdo = Svdm_ProductTypeVdo.Unknown;

        /// <summary>
        /// svdm_Versions
        /// </summary>
        public static Structured_VDM_Version svdm_Version;
        /// <summary>
        /// svdm_Command
        /// </summary>
        public static Svdm_Command svdm_Cmd;
        /// <summary>
        /// svdm_CommandType
        /// </summary>
        public static Svdm_CommandType svdm_CmdType;

        #region ### 輸出Log內容 ###

        /// <summary>
        /// Starts a decode session. It records the action, creates the log writer and writes a
        /// three-line heading. Every logging method below writes through the writer created here,
        /// so none of them can run before this call.
        /// </summary>
        public static void Initiate(PdAction act)
        {
            action = act;
            // Passing false truncates any existing file at strLogFile, so each session starts with
            // an empty log. An invalid path makes the constructor throw before anything is logged.
            swLog = new StreamWriter(strLogFile, false);
            // With AutoFlush on, each line reaches the file as soon as it is written, so a run
            // that stops on an exception still leaves its output up to that point.
            swLog.AutoFlush = true;

            // The heading records the action's description, the model name and the local time in
            // yyyy-MM-dd HH:mm:ss form.
            WriteLog("<< {0} >>", act.ToDescription());
            WriteLog("Model: {0}", strModel);
            WriteLog("DateTime: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // Resets the shared PdInfo flags for the new session: PD support is cleared, the
            // version goes back to 1 and bDoAction is raised.
            PdInfo.Attr_SupportPD = false;
            PdInfo.Attr_PD_Ver = 1;
            PdInfo.bDoAction = true;
            // Reserved matches neither revision branch in Pdo_FixedSupply, so the bits 24..20
            // lines are skipped until a caller sets pdSpec to Revision20 or Revision30 after this
            // call.
            pdSpec = SpecRevision.Reserved;
        }

        /// <summary>
        /// Ends the session. It clears the action, writes an END banner through OutInfo (so the
        /// banner also reaches the message view), then flushes and closes the log. Initiate must
        /// have run first. Once the writer is closed, any further logging call fails until the next
        /// Initiate.
        /// </summary>
        public static void Finalize(bool bResult)
        {
            string strInfo = "";

            action = PdAction.None;

            // bResult only changes the banner wording between finished and error occurred; the log
            // is closed either way.
            strInfo = string.Format("------END------ {0}", bResult ? "finished" : "error occurred");
            OutInfo(strInfo);
            swLog.Flush();
            if (swLog != null) swLog.Close();
        }

        /// <summary>
        /// 輸出Info
        /// </summary>
        /// <param name="format"></param>
        /// <param name="arg"></param>
        public static void OutInfo(string format, params object[] arg)
        {
            // Formats the text once, then sends the same string both to the on-screen view and,
            // framed by dashed rules, to the log. The leading \n in the first rule leaves a blank
            // line before each banner.
            string strInfo = string.Format(format, arg);

            // Only these banner lines reach MsgView; the plain field lines written through
            // WriteLog go to the file alone.
            MsgView.LogMsg(strInfo);

            swLog.WriteLine("\n-------------------------------------------------------------------------------------------------------------");
            WriteLog(strInfo);
            swLog.WriteLine("-------------------------------------------------------------------------------------------------------------");
        }

        public static void Write_PD_Message(string strMessage)
        {
            // Writes a bracketed message-name marker straight to the file; unlike OutInfo, it does
            // not reach the message view.
            swLog.WriteLine("[---------- Message: {0} ----------]", strMessage);
        }

        /// <summary>
        /// 直接輸出至Log檔
        /// </summary>
        /// <param name="format"></param>
        /// <param name="arg"></param>
        public static void WriteLog(string format, params object[] arg)
        {
            // Every log line passes through here. format is always parsed as a composite format
            // string, even when no arguments follow, so a literal { or } in it must be written as
            // {{ or }}.
            swLog.WriteLine(format, arg);
        }

        /// <summary>
        /// 加入資料
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="newLine"></param>
        public static void Add_Data(string strData, bool newLine = false)
        {
            // strData is used as the format string, so the pre-formatted field lines callers build
            // must not contain single braces. newLine adds an empty line after it, which callers
            // use to close off one data object's fields.
            WriteLog(strData);
            if (newLine) WriteLog("");
        }

        /// <summary>
        /// 顯示帶有Hex格式的Desc
        /// </summary>
        /// <param name="strDesc"></param>
        /// <param name="u32"></param>
        /// <param name="newLine"></param>
        public static void Add_DataObject(string strDesc, uint u32, bool newLine = false)
        {
            // Prints the whole 32-bit object as four underscore-separated hex bytes, most
            // significant first, after the description; for example, 0x1234ABCD becomes
            // 12_34_AB_CD.
            WriteLog(strDesc + " " + string.Format("{0:X2}_{1:X2}_{2:X2}_{3:X2}", (u32 >> 24) & 0xFF, (u32 >> 16) & 0xFF, (u32 >> 8) & 0xFF, u32 & 0xFF));
            if (newLine) WriteLog("");
        }

        /// <summary>
        /// 加入標題
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="newLine"></param>
        public static void Add_Title(string strData, bool newLine = false)
        {
            // A null title is written as an empty line instead of being passed on as a null format
            // string, which string.Format would reject with ArgumentNullException.
            WriteLog(strData ?? "");
            if (newLine) WriteLog("");
        }

        #endregion ### 輸出Log內容 ###

        #region ### Decode PD Message ###

        /// <summary>
        /// 執行解析工作
        /// </summary>
        public static void Decode_PDO()
        {
            // Decodes objects 0 through ObjCnt-1 in order. dataObj must be set and ObjCnt must not
            // exceed valueList.Count; an ObjCnt of zero writes nothing.
            for (int oIdx = 0; oIdx < dataObj.ObjCnt; oIdx++)
            {
                DecodeDo_PowerDataObject(oIdx);
            }
        }

        /// <summary>
        /// Picks the decoder for object oIdx from its type field in bits 31..30. A value matching
        /// none of the four cases writes nothing for that object.
        /// </summary>
        public static void DecodeDo_PowerDataObject(int oIdx)
        {
            PowerDataObject_Type type = (PowerDataObject_Type)CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
            switch (type)
            {
                case PowerDataObject_Type.FixedSupply:
                    Pdo_FixedSupply(oIdx);
                    break;
                case PowerDataObject_Type.Battery:
                    Pdo_Battery(oIdx);
                    break;
                case PowerDataObject_Type.VariableSupply:
                    Pdo_VariableSupply(oIdx);
                    break;
                case PowerDataObject_Type.AugmentedPowerDataObject:
                    Pdo_AugmentedPowerDataObject(oIdx);
                    break;
            }
        }

        /// <summary>
        /// Writes one Fixed Supply object. The layout of bits 29..0 depends on dataMsg:
        /// Source_Capabilities uses the first layout, and every other message type falls to the
        /// else branch, which has Higher Capability at bit 28 and Operational Current in the low
        /// bits. Within each layout, pdSpec decides how bits 24..20 are split.
        /// </summary>
        public static void Pdo_FixedSupply(int oIdx)
        {
            // The type field is repeated so that every object in the log starts with its bits
            // 31..30 line.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
            Add_Data(string.Format("B31...30  {0, -40} {1}", "Fixed supply", u32Tmp));

            // Bits 29..25 are five one-bit capability flags, printed as raw 0 or 1.
            if (dataMsg == DataMessage.Source_Capabilities)
            {
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 29, 1);
                Add_Data(string.Format("B29       {0, -40} {1}", "Dual-Role Power", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 1);
                Add_Data(string.Format("B28       {0, -40} {1}", "USB Suspend Supported", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 27, 1);
                Add_Data(string.Format("B27       {0, -40} {1}", "Unconstrained Power", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 26, 1);
                Add_Data(string.Format("B26       {0, -40} {1}", "USB Communications Capable", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 25, 1);
                Add_Data(string.Format("B25       {0, -40} {1}", "Dual-Role Data", u32Tmp));
                // Revision 2.0 treats bits 24..22 as one reserved field, while Revision 3.0 splits
                // off bit 24 as its own flag and leaves 23..22 reserved. Any other pdSpec,
                // including the Reserved value Initiate sets, writes neither.
                if (pdSpec == SpecRevision.Revision20)
                {
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 22, 3);
                    Add_Data(string.Format("B24...22  {0, -40} {1}", "Reserved - Shall be set to zero", u32Tmp));
                }
                else if (pdSpec == SpecRevision.Revision30)
                {
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 1);
                    Add_Data(string.Format("B24       {0, -40} {1}", "Unchunked Extended Messages Supported", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 22, 2);
                    Add_Data(string.Format("B23...22  {0, -40} {1}", "Reserved - Shall be set to zero", u32Tmp));
                }
                // Peak Current is printed only as its raw 2-bit code, with no description.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 2);
                Add_Data(string.Format("B21...20  {0, -40} {1}", "Peak Current", u32Tmp));
                // Voltage is 10 bits in 50 mV steps: a raw 100 is logged as 100 (5 V).
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                // Current is 10 bits in 10 mA steps, so a raw 300 is logged as 300 (3 A). The
                // trailing true adds a blank line to close the object.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} A)", "Maximum Current in 10mA units", u32Tmp, u32Tmp * 0.01), true);
            }
            else
            {
                // This layout replaces USB Suspend Supported at bit 28 with Higher Capability and
                // has no Peak Current field, so bits 24..20 run straight into the voltage field.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 29, 1);
                Add_Data(string.Format("B29       {0, -40} {1}", "Dual-Role Power", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 1);
                Add_Data(string.Format("B28       {0, -40} {1}", "Higher Capability", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 27, 1);
                Add_Data(string.Format("B27       {0, -40} {1}", "Unconstrained Power", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 26, 1);
                Add_Data(string.Format("B26       {0, -40} {1}", "USB Communications Capable", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 25, 1);
                Add_Data(string.Format("B25       {0, -40} {1}", "Dual-Role Data", u32Tmp));
                // Revision 2.0 treats bits 24..20 as reserved. Revision 3.0 reads 24..23 as the
                // Fast Role Swap current code, printed with its enum description, and leaves
                // 22..20 reserved.
                if (pdSpec == SpecRevision.Revision20)
                {
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 5);
                    Add_Data(string.Format("B24...20  {0, -40} {1}", "Reserved - Shall be set to zero.", u32Tmp));
                }
                else if (pdSpec == SpecRevision.Revision30)
                {
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 23, 2);
                    Add_Data(string.Format("B24...23  {0, -40} {1} ({2})", "Fast Role Swap required USB Type-C Current (see also [USB Type-C 1.2]):", u32Tmp, ((FastRoleSwap_RequiredUsbTypeCCurrent)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 3);
                    Add_Data(string.Format("B22...20  {0, -40} {1}", "Reserved - Shall be set to zero.", u32Tmp));
                }
                // Voltage and current use the same scaling as the first layout; only the current
                // field's label differs.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} A)", "Operational Current in 10mA units", u32Tmp, u32Tmp * 0.01), true);
            }
        }

        /// <summary>
        /// Writes one Battery object. Both branches read the same fields (maximum voltage at
        /// 29..20, minimum voltage at 19..10, power at 9..0), and dataMsg changes only the label of
        /// the power field.
        /// </summary>
        public static void Pdo_Battery(int oIdx)
        {
            if (dataMsg == DataMessage.Source_Capabilities)
            {
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
                Add_Data(string.Format("B31...30  {0, -40} {1}", "Battery", u32Tmp));
                // Both voltages use 50 mV steps, so a raw 400 is logged as 20 V.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 10);
                Add_Data(string.Format("B29...20  {0, -40} {1} ({2} V)", "Maximum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Minimum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                // Power uses 250 mW steps, so a raw 60 is logged as 15 W.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} W)", "Maximum Allowable Power in 250mW units", u32Tmp, u32Tmp * 0.25), true);
            }
            else
            {
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
                Add_Data(string.Format("B31...30  {0, -40} {1}", "Battery", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 10);
                Add_Data(string.Format("B29...20  {0, -40} {1} ({2} V)", "Maximum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Minimum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} W)", "Operational Power in 250mW units", u32Tmp, u32Tmp * 0.25), true);
            }
        }

        /// <summary>
        /// Writes one Variable Supply object. As with Battery, both branches read identical bit
        /// positions, and dataMsg changes only the wording of the current field (Maximum or
        /// Operational).
        /// </summary>
        public static void Pdo_VariableSupply(int oIdx)
        {
            if (dataMsg == DataMessage.Source_Capabilities)
            {
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
                Add_Data(string.Format("B31...30  {0, -40} {1}", "Variable Supply (non-Battery)", u32Tmp));
                // Both voltage fields are 10 bits in 50 mV steps, and the low 10 bits are current
                // in 10 mA steps, so raw 300 there gives 3 A.
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 10);
                Add_Data(string.Format("B29...20  {0, -40} {1} ({2} V)", "Maximum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Minimum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} A)", "Maximum Current in 10mA units", u32Tmp, u32Tmp * 0.01), true);
            }
            else
            {
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
                Add_Data(string.Format("B31...30  {0, -40} {1}", "Variable Supply (non-Battery)", u32Tmp));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 10);
                Add_Data(string.Format("B29...20  {0, -40} {1} ({2} V)", "Maximum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 10);
                Add_Data(string.Format("B19...10  {0, -40} {1} ({2} V)", "Minimum Voltage in 50mV units", u32Tmp, u32Tmp * 0.05));
                u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 10);
                Add_Data(string.Format("B9...0    {0, -40} {1} ({2} A)", "Operational Current in 10mA units", u32Tmp, u32Tmp * 0.01), true);
            }
        }

        /// <summary>
        /// Writes one Augmented Power Data Object with the same layout whatever dataMsg is.
        /// </summary>
        public static void Pdo_AugmentedPowerDataObject(int oIdx)
        {
            string strDesc = "";
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 2);
            Add_Data(string.Format("B31...30  {0, -40} {1}", "Augmented Power Data Object", u32Tmp));

            // Bits 29..28 select the augmented subtype. Only 0 is named (Programmable Power
            // Supply), and 1 to 3 share the reserved text. The remaining fields are decoded with
            // the same layout whatever this value is.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 2);
            if (u32Tmp == 0)
                strDesc = "00b - Programmable Power Supply";
            else
                strDesc = "01b...11b - Reserved, Shall Not be used";
            Add_Data(string.Format("B29...28  {0, -40} {1} ({2})", "", u32Tmp, strDesc));

            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 25, 3);
            Add_Data(string.Format("B27...25  {0, -40} {1}", "Reserved - Shall be set to zero", u32Tmp));
            // Maximum Voltage is 8 bits in 100 mV steps: a raw 50 is logged as 5 V.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 8);
            Add_Data(string.Format("B24...17  {0, -40} {1} ({2} V)", "Maximum Voltage in 100mV increments", u32Tmp, u32Tmp * 0.1));

            // Bits 16 and 7 are single reserved bits that separate the two voltage fields and the
            // current field.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 16, 1);
            Add_Data(string.Format("B16       {0, -40} {1}", "Reserved - Shall be set to zero", u32Tmp));
            // Minimum Voltage is also 8 bits in 100 mV steps, sitting at 15..8 below the reserved
            // bit 16.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 8, 8);
            Add_Data(string.Format("B15...8   {0, -40} {1} ({2} V)", "Minimum Voltage in 100mV increments", u32Tmp, u32Tmp * 0.1));

            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 1);
            Add_Data(string.Format("B7        {0, -40} {1}", "Reserved - Shall be set to zero", u32Tmp));

            // Maximum Current is 7 bits in 50 mA steps, so a raw 60 is logged as 3 A. The true
            // ends the object with a blank line.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 7);
            Add_Data(string.Format("B6...0    {0, -40} {1} ({2} A)", "Maximum Current in 50mA increments", u32Tmp, u32Tmp * 0.05), true);
        }
        #endregion ### Decode PD Message ###

        /// <summary>
        /// Decodes a Vendor Defined message. Object 0 is the VDM header, and its bit 15 picks the
        /// unstructured or structured layout. For a structured header, the decoded fields are
        /// stored in the svdm_ statics, then the command and SVID choose a follow-up decoder for
        /// objects 1 onward. An empty valueList writes nothing.
        /// </summary>
        public static void DataMessage_VendorDefined()
        {
            if (dataObj.valueList.Count == 0)
                return;

            // SVID is the upper 16 bits, VDM Type is bit 15 and the vendor bits are 14..0. All
            // three are kept in the shared vdm_ fields, so they stay readable after this method
            // returns.
            vdm_SVID = CaConverter.GetBitsValue(dataObj.valueList[0], 16, 16);
            vdm_VdmType = CaConverter.GetBitsValue(dataObj.valueList[0], 15, 1);
            vdm_VendorUsed = CaConverter.GetBitsValue(dataObj.valueList[0], 0, 15);

            if (vdm_VdmType == 0)
            {
                // Unstructured VDM Header
                Add_Title("[Unstructured VDM Header]");
                // In the unstructured case, the hex VID is printed with its looked-up vendor name,
                // then the vendor bits in hex. No object after index 0 is decoded in this branch.
                Add_Data(string.Format("B31...16  {0, -30} {1:X2}h ({2}]", "Vendor ID (VID)", vdm_SVID, Util.Usb.FindName_SVID(vdm_SVID)));
                Add_Data(string.Format("B15       {0, -30} {1}", "VDM Type", "0 = Unstructured VDM"));
                Add_Data(string.Format("B14...0   {0, -30} {1:X2}h", "Available for Vendor Use", vdm_VendorUsed));
                Add_Data("");
            }
            else
            {
                // Structured VDM Header
                svdm_StructuredVdmVersion = CaConverter.GetBitsValue(dataObj.valueList[0], 13, 2);
                // Besides the version at 14..13, the structured header holds the object position
                // at 10..8, the command type at 7..6 and the command at 4..0. Example: a header of
                // 0xFF008041 gives SVID FF00h, VDM Type 1, version 0, position 0, command type 1
                // and command 1.
                svdm_ObjectPosition = CaConverter.GetBitsValue(dataObj.valueList[0], 8, 3);
                svdm_CommandType = CaConverter.GetBitsValue(dataObj.valueList[0], 6, 2);
                svdm_Command = CaConverter.GetBitsValue(dataObj.valueList[0], 0, 5);

                // The typed copies are what the rest of the class reads. The switch below uses
                // svdm_Cmd and svdm_CmdType, and the Discover Identity decoders use svdm_Version
                // to pick the SVDM 1.0 or 2.0 layout.
                svdm_Cmd = (Svdm_Command)svdm_Command;
                svdm_CmdType = (Svdm_CommandType)svdm_CommandType;
                svdm_Version = (Structured_VDM_Version)svdm_StructuredVdmVersion;

                // The whole header is logged as hex bytes first, then one line per field. Reserved
                // bits 12..11 and 5 are printed but not stored.
                Add_DataObject("[Structured VDM Header]", dataObj.valueList[0]);
                Add_Data(string.Format("B31...16  {0, -30} {1:X4}h ({2})", "Standard or Vendor ID (SVID)", vdm_SVID, Util.Usb.FindName_SVID(vdm_SVID)));
                Add_Data(string.Format("B15       {0, -30} {1}", "VDM Type", "1 = Structured VDM"));
                Add_Data(string.Format("B14...13  {0, -30} {1} ({2})", "Structured VDM Version", svdm_StructuredVdmVersion, ((Structured_VDM_Version)svdm_StructuredVdmVersion).ToDescription()));
                Add_Data(string.Format("B12...11  {0, -30} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[0], 11, 2)));
                Add_Data(string.Format("B10...8   {0, -30} {1}", "Object Position", svdm_ObjectPosition));
                Add_Data(string.Format("B7...6    {0, -30} {1} ({2})", "Command Type", svdm_CommandType, ((Svdm_CommandType)svdm_CommandType).ToDescription()));
                Add_Data(string.Format("B5        {0, -30} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[0], 5, 1)));
                Add_Data(string.Format("B4...0    {0, -30} {1} ({2})", "Command", svdm_Command, ((Svdm_Command)svdm_Command).ToDescription()), true);

                // Discover Identity and Discover SVIDs are decoded further only when the command
                // type is ACK; any other command type writes nothing beyond the header.
                switch (svdm_Cmd)
                {
                    case Svdm_Command.Discover_Identity:
                        if (svdm_CmdType == Svdm_CommandType.ACK)
                            PD_SID_DiscoverIdentity_ACK();
                        break;
                    case Svdm_Command.Discover_SVIDs:
                        if (svdm_CmdType == Svdm_CommandType.ACK)
                            PD_SID_DiscoverSvids_ACK();
                        break;
                    // Any other command is handed on by SVID, with the raw 5-bit command cast to
                    // that standard's command enum. An SVID outside the four cases writes nothing
                    // more.
                    default:
                        // VDO R.0.94 p.169
                        switch ((SVID)vdm_SVID)
                        {
                            case SVID.DisplayPort:
                                Svdm_DisplayPort((Svdm_Command_DisplayPort)svdm_Command);
                                break;
                            case SVID.MHL:
                                Svdm_MHL((Svdm_Command_MHL)svdm_Command);
                                break;
                            case SVID.Thunderbolt3:
                                Svdm_Thunderbolt3((Svdm_Command_Thunderbolt3)svdm_Command);
                                break;
                            case SVID.HDMI:
                                Svdm_HDMI((Svdm_Command_HDMI)svdm_Command);
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// SVDM Command Verification(Discover Identity ACK)
        /// </summary>
        public static void PD_SID_DiscoverIdentity_ACK()
        {
            // Objects are walked from 1 to ObjCnt-1 by position, because a Discover Identity ACK
            // fixes the meaning of each slot: 1 is the ID Header, 2 the Cert Stat VDO, 3 the
            // Product VDO, and 4 onward the Product Type VDOs.
            for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
            {
                switch (oIdx)
                {
                    case 1: // ID Header
                        Add_DataObject("[ID Header VDO]", dataObj.valueList[oIdx]);
                        // The ID Header is split field by field only for SVDM 1.0 or 2.0; for any
                        // other svdm_Version, only its hex line is written.
                        if (svdm_Version == Structured_VDM_Version.Version_10)
                        {
                            Show_IdHeaderVdo_Svdm10(oIdx);
                        }
                        else if (svdm_Version == Structured_VDM_Version.Version_20)
                        {
                            Show_IdHeaderVdo_Svdm20(oIdx);
                        }
                        break;
                    case 2: // Cert.Stat.VDO
                        Add_DataObject("[Cert Stat VDO]", dataObj.valueList[oIdx]);
                        // The XID is printed as the full 32-bit value in 8 hex digits.
                        Add_Data(string.Format("B31...0   {0, -44} {1:X8}h", "32-bit unsigned integer, XID", dataObj.valueList[oIdx]));        // 32-bit unsigned integer, XID
                        break;
                    case 3: // Product VDO
                        Add_DataObject("[Product VDO]", dataObj.valueList[oIdx]);

                        // The upper half is the USB Product ID and the lower half is bcdDevice,
                        // each shown as 4 hex digits.
                        u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 16, 16);
                        Add_Data(string.Format("B31...16  {0, -44} {1:X4}h", "16-bit unsigned integer. USB Product ID", u32Tmp));      // 16-bit unsigned integer.    USB Product ID
                        u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 16);
                        Add_Data(string.Format("B16...0   {0, -44} {1:X4}h", "16-bit unsigned integer. bcdDevice", u32Tmp));        // 16-bit unsigned integer.    bcdDevice
                        break;
                    default:
                        // The Product Type VDO heading is written once, before object 4, and later
                        // objects are listed under it.
                        if (oIdx == 4)
                        {
                            Add_Title("[Product Type VDO(s)]");
                        }
                        // productTypeVdo is set while index 1 (the ID Header) is decoded earlier
                        // in this loop.
                        Add_DataObject(string.Format("{0}", productTypeVdo.ToDescription()), dataObj.valueList[oIdx]);
                        // The fields that follow depend on both productTypeVdo and svdm_Version. A
                        // layout the chosen method has no case for leaves only the hex line above.
                        if (svdm_Version == Structured_VDM_Version.Version_10)
                        {
                            Show_ProductTypeVdo_Svdm10(oIdx);
                        }
                        else if (svdm_Version == Structured_VDM_Version.Version_20)
                        {
                            Show_ProductTypeVdo_Svdm20(oIdx);
                        }
                        break;
                }
                // A blank separator follows every object, whatever its slot.
                Add_Data("");
            }
        }

        /// <summary>
        /// Decodes an SVDM 1.0 ID Header VDO and sets productTypeVdo for the Product Type VDOs that
        /// follow. Bits 31 and 30 are host and device capability flags, 29..27 the product type, 26
        /// modal operation, 25..16 reserved, and 15..0 the USB Vendor ID.
        /// </summary>
        public static void Show_IdHeaderVdo_Svdm10(int oIdx)
        {
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 31, 1);
            Add_Data(string.Format("B31       {0, -44} {1}", "USB Communications Capable as USB Host", u32Tmp));
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 1);
            Add_Data(string.Format("B30       {0, -44} {1}", "USB Communications Capable as a USB Device", u32Tmp));
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 27, 3);
            // A cable plug reports 3 (passive) or 4 (active) here; any other value starts from
            // Unknown.
            productTypeVdo = (u32Tmp == 3) ? Svdm_ProductTypeVdo.Passive_Cable : (u32Tmp == 4) ? Svdm_ProductTypeVdo.Active_Cable : Svdm_ProductTypeVdo.Unknown;
            // Only on the UFP side is the product type printed with its enum description, and only
            // there can value 5 replace the cable result. Example: with IsDFP false and a product
            // type of 5, productTypeVdo ends as Alternate_Mode_Adapter.
            if (!IsDFP)
            {
                Add_Data(string.Format("B29...27  {0, -44} {1} ({2})", "Product Type (UFP)", u32Tmp, ((Svdm_ProductType_UFP)u32Tmp).ToDescription()));
                if (u32Tmp == 5)
                    productTypeVdo = Svdm_ProductTypeVdo.Alternate_Mode_Adapter;
            }
            else
            {
                // On the DFP side only the raw number is shown, though the cable mapping above
                // still applies.
                Add_Data(string.Format("B29...27  {0, -44} {1}", "Product Type", u32Tmp));
            }
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 26, 1);
            Add_Data(string.Format("B26       {0, -44} {1}", "Modal Operation Supported", u32Tmp));
            Add_Data(string.Format("B25...16  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 16, 10)));
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 16);
            // The Vendor ID is printed as 4 hex digits with the name looked up for it.
            Add_Data(string.Format("B15...0   {0, -44} {1:X4}h ({2})", "16-bit unsigned integer. USB Vendor ID", u32Tmp, Util.Usb.FindName_SVID(u32Tmp)));
        }

        /// <summary>
        /// Decodes an SVDM 2.0 ID Header VDO. It shares the 1.0 bit positions for 31..26 and 15..0,
        /// but reserves only 22..16 and adds a DFP product type at 25..23, so productTypeVdo can be
        /// set from either side's field.
        /// </summary>
        public static void Show_IdHeaderVdo_Svdm20(int oIdx)
        {
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 31, 1);
            Add_Data(string.Format("B31       {0, -44} {1}", "USB Communications Capable as USB Host", u32Tmp));
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 30, 1);
            Add_Data(string.Format("B30       {0, -44} {1}", "USB Communications Capable as a USB Device", u32Tmp));

            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 27, 3);
            // The first guess is the same as for SVDM 1.0: 3 selects the passive cable layout, 4
            // the active cable layout, and anything else Unknown.
            productTypeVdo = (u32Tmp == 3) ? Svdm_ProductTypeVdo.Passive_Cable : (u32Tmp == 4) ? Svdm_ProductTypeVdo.Active_Cable : Svdm_ProductTypeVdo.Unknown;
            if (!IsDFP)
            {
                Add_Data(string.Format("B29...27  {0, -44} {1} ({2})", "Product Type (UFP)", u32Tmp, ((Svdm_ProductType_UFP)u32Tmp).ToDescription()));
                // UFP type 5 selects the Alternate Mode Adapter layout and type 6 selects the
                // VCONN-powered device layout, in place of the cable layouts set above.
                if (u32Tmp == 5)
                    productTypeVdo = Svdm_ProductTypeVdo.Alternate_Mode_Adapter;
                else if (u32Tmp == 6)
                    productTypeVdo = Svdm_ProductTypeVdo.Vconn_Powered_USB_Device;
            }
            else
            {
                Add_Data(string.Format("B29...27  {0, -44} {1}", "Product Type", u32Tmp));
            }
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 26, 1);
            Add_Data(string.Format("B26       {0, -44} {1}", "Modal Operation Supported", u32Tmp));

            // The DFP product type at 25..23 is applied after the UFP field, so when IsDFP is true
            // a 4 here overrides whatever 29..27 chose. Example: with IsDFP true, bits 29..27 = 3
            // and bits 25..23 = 4 end with Alternate_Mode_Adapter, not Passive_Cable.
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 23, 3);
            if (IsDFP)
            {
                if (u32Tmp == 4)
                    productTypeVdo = Svdm_ProductTypeVdo.Alternate_Mode_Adapter;
                Add_Data(string.Format("B25...23  {0, -44} {1} ({2})", "Product Type (DFP)", u32Tmp, ((Svdm20_ProductType_DFP)u32Tmp).ToDescription()));
            }
            else
            {
                // When IsDFP is false, this field is shown raw and does not change productTypeVdo.
                Add_Data(string.Format("B25...23  {0, -44} {1}", "Product Type", u32Tmp));
            }

            // Only bits 22..16 are reserved here, three fewer than in SVDM 1.0, because the DFP
            // field takes the top of that range.
            Add_Data(string.Format("B22...16  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 16, 7)));
            u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 16);
            Add_Data(string.Format("B15...0   {0, -44} {1:X4}h ({2})", "16-bit unsigned integer. USB Vendor ID", u32Tmp, Util.Usb.FindName_SVID(u32Tmp)));
        }

        /// <summary>
        /// Prints the fields of one SVDM 1.0 Product Type VDO using the layout productTypeVdo
        /// names. Passive and active cables share bits 31..4 apart from the enums used for latency
        /// and termination, while the adapter layout differs from bit 23 down. Unknown and the
        /// VCONN-powered value have no case here, so only the caller's hex line is written for
        /// them.
        /// </summary>
        public static void Show_ProductTypeVdo_Svdm10(int oIdx)
        {
            switch (productTypeVdo)
            {
                case Svdm_ProductTypeVdo.Passive_Cable:
                    // Hardware and firmware versions are 4-bit numbers in the top byte, printed
                    // without a description.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    Add_Data(string.Format("B23...20  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 4)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 18, 2);
                    // The plug type at 19..18 is described with the enum that covers Type-A,
                    // Type-B, Type-C and captive plugs; SVDM 2.0 uses a Type-C-only enum instead.
                    Add_Data(string.Format("B19...18  {0, -44} {1} ({2})", "USB Type-C plug to USB Type-A/B/C/Captive", u32Tmp, ((Svdm_Usb_TypeC_Plug_To_Usb_TypeABC_Captive)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B17       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 13, 4);
                    // Latency at 16..13 and termination at 12..11 use the passive-cable enums here
                    // and the active-cable enums in the next case.
                    Add_Data(string.Format("B16...13  {0, -44} {1} ({2})", "Cable Latency", u32Tmp, ((Svdm_Passive_CableLatency)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 11, 2);
                    Add_Data(string.Format("B12...11  {0, -44} {1} ({2})", "Cable Termination Type", u32Tmp, ((Svdm_Passive_CableTerminationType)u32Tmp).ToDescription()));
                    // The four SuperSpeed directionality bits are single flags printed with a
                    // fixed 0=Fixed, 1=Configurable legend.
                    Add_Data(string.Format("B10       {0, -44} {1} ({2})", "SSTX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B9        {0, -44} {1} ({2})", "SSTX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 9, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B8        {0, -44} {1} ({2})", "SSRX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 8, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B7        {0, -44} {1} ({2})", "SSRX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 1), "0=Fixed, 1=Configurable"));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 2);
                    Add_Data(string.Format("B6...5    {0, -44} {1} ({2})", "VBUS Current Handling Capability", u32Tmp, ((Svdm_VbusCurrentHandlingCapability)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B4        {0, -44} {1} ({2})", "VBUS through cable", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 4, 1), "0=No, 1=Yes"));
                    Add_Data(string.Format("B3        {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    break;
                case Svdm_ProductTypeVdo.Active_Cable:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    Add_Data(string.Format("B23...20  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 4)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 18, 2);
                    Add_Data(string.Format("B19...18  {0, -44} {1} ({2})", "USB Type-C plug to USB Type-A/B/C/Captive", u32Tmp, ((Svdm_Usb_TypeC_Plug_To_Usb_TypeABC_Captive)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B17       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 13, 4);
                    Add_Data(string.Format("B16...13  {0, -44} {1} ({2})", "Cable Latency", u32Tmp, ((Svdm_Active_CableLatency)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 11, 2);
                    Add_Data(string.Format("B12...11  {0, -44} {1} ({2})", "Cable Termination Type", u32Tmp, ((Svdm_Active_CableTerminationType)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B10       {0, -44} {1} ({2})", "SSTX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B9        {0, -44} {1} ({2})", "SSTX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 9, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B8        {0, -44} {1} ({2})", "SSRX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 8, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B7        {0, -44} {1} ({2})", "SSRX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 1), "0=Fixed, 1=Configurable"));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 2);
                    Add_Data(string.Format("B6...5    {0, -44} {1} ({2})", "VBUS Current Handling Capability", u32Tmp, ((Svdm_VbusCurrentHandlingCapability)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B4        {0, -44} {1} ({2})", "VBUS Through Cable", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 4, 1), "0=No, 1=Yes"));
                    // In the active layout, bit 3 is the SOP" controller flag and bits 2..0 are
                    // the SuperSpeed signaling code, both shown through their enum descriptions.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 1);
                    Add_Data(string.Format("B3        {0, -44} {1} ({2})", "SOP\" Controller Present", u32Tmp, ((Svdm_SopDpControllerPresent)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    Add_Data(string.Format("B2...0    {0, -44} {1} ({2})", "USB SuperSpeed Signaling Support", u32Tmp, ((Svdm_ActiveCable_UsbSuperSpeedSignalingSupport)u32Tmp).ToDescription()));
                    break;
                case Svdm_ProductTypeVdo.Alternate_Mode_Adapter:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    // For an Alternate Mode Adapter, bits 23..12 are one reserved block, and the
                    // directionality flags sit one position higher, at bits 11..8.
                    Add_Data(string.Format("B23...12  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 12, 12)));
                    Add_Data(string.Format("B11       {0, -44} {1} ({2})", "SSTX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 11, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B10       {0, -44} {1} ({2})", "SSTX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 10, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B9        {0, -44} {1} ({2})", "SSRX1 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 9, 1), "0=Fixed, 1=Configurable"));
                    Add_Data(string.Format("B8        {0, -44} {1} ({2})", "SSRX2 Directionality Support", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 8, 1), "0=Fixed, 1=Configurable"));
                    // VCONN power is a 3-bit code at 7..5, followed by the VCONN-required and
                    // VBUS-required flags at bits 4 and 3.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 3);
                    Add_Data(string.Format("B7...5    {0, -44} {1} ({2})", "VCONN power", u32Tmp, ((Svdm_VconnPower)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B4        {0, -44} {1} ({2})", "VCONN required", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 4, 1), "0=No, 1=Yes"));
                    Add_Data(string.Format("B3        {0, -44} {1} ({2})", "VBUS required", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 1), "0=No, 1=Yes"));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    Add_Data(string.Format("B2...0    {0, -44} {1} ({2})", "USB SuperSpeed Signaling Support", u32Tmp, ((Svdm_AMA_UsbSuperSpeedSignalingSupport)u32Tmp).ToDescription()));
                    break;
            }
        }

        /// <summary>
        /// Prints one SVDM 2.0 Product Type VDO. Compared with 1.0, every layout adds a VDO Version
        /// at 23..21, and the cable layouts add Maximum VBUS Voltage at 10..9 and use the
        /// Type-C-only plug enum. A fourth case decodes the VCONN-powered USB device layout.
        /// </summary>
        public static void Show_ProductTypeVdo_Svdm20(int oIdx)
        {
            switch (productTypeVdo)
            {
                case Svdm_ProductTypeVdo.Passive_Cable:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    // VDO Version takes 23..21, which leaves only bit 20 reserved before the plug
                    // field.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 21, 3);
                    Add_Data(string.Format("B23...21  {0, -44} {1} ({2})", "VDO Version", u32Tmp, ((Svdm_VdoVersion)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B20       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 18, 2);
                    Add_Data(string.Format("B19...18  {0, -44} {1} ({2})", "USB Type-C plug to USB Type-C/Captive", u32Tmp, ((Svdm_Usb_TypeC_Plug_To_Usb_TypeC_Captive)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B17       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 13, 4);
                    Add_Data(string.Format("B16...13  {0, -44} {1} ({2})", "Cable Latency", u32Tmp, ((Svdm_Passive_CableLatency)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 11, 2);
                    Add_Data(string.Format("B12...11  {0, -44} {1} ({2})", "Cable Termination Type", u32Tmp, ((Svdm_Passive_CableTerminationType)u32Tmp).ToDescription()));
                    // Maximum VBUS Voltage is the 2-bit code at 10..9, which leaves 8..7 reserved;
                    // the SVDM 1.0 directionality flags have no place in this layout.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 9, 2);
                    Add_Data(string.Format("B10...9   {0, -44} {1} ({2})", "Maximum VBUS Voltage", u32Tmp, ((Svdm_MaximumVbusVoltage)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B8...7    {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 2)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 2);
                    Add_Data(string.Format("B6...5    {0, -44} {1} ({2})", "VBUS Current Handling Capability", u32Tmp, ((Svdm_VbusCurrentHandlingCapability)u32Tmp).ToDescription()));
                    // In the passive layout, bits 4..3 are reserved and 2..0 use the passive-cable
                    // SuperSpeed enum rather than the active one.
                    Add_Data(string.Format("B4...3    {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 2)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    Add_Data(string.Format("B2...0    {0, -44} {1} ({2})", "USB SuperSpeed Signaling Support", u32Tmp, ((Svdm_PassiveCable_UsbSuperSpeedSignalingSupport)u32Tmp).ToDescription()));
                    break;
                case Svdm_ProductTypeVdo.Active_Cable:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 21, 3);
                    Add_Data(string.Format("B23...21  {0, -44} {1} ({2})", "VDO Version", u32Tmp, ((Svdm_VdoVersion)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B20       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 20, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 18, 2);
                    Add_Data(string.Format("B19...18  {0, -44} {1} ({2})", "USB Type-C plug to USB Type-C/Captive", u32Tmp, ((Svdm_Usb_TypeC_Plug_To_Usb_TypeC_Captive)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B17       {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 1)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 13, 4);
                    Add_Data(string.Format("B16...13  {0, -44} {1} ({2})", "Cable Latency", u32Tmp, ((Svdm_Active_CableLatency)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 11, 2);
                    Add_Data(string.Format("B12...11  {0, -44} {1} ({2})", "Cable Termination Type", u32Tmp, ((Svdm_Active_CableTerminationType)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 9, 2);
                    Add_Data(string.Format("B10...9   {0, -44} {1} ({2})", "Maximum VBUS Voltage", u32Tmp, ((Svdm_MaximumVbusVoltage)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B8...7    {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 2)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 2);
                    Add_Data(string.Format("B6...5    {0, -44} {1} ({2})", "VBUS Current Handling Capability", u32Tmp, ((Svdm_VbusCurrentHandlingCapability)u32Tmp).ToDescription()));
                    // The active layout keeps VBUS Through Cable and the SOP" controller flag at
                    // bits 4 and 3, where the passive layout has reserved bits.
                    Add_Data(string.Format("B4        {0, -44} {1} ({2})", "VBUS Through Cable", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 4, 1), "0=No, 1=Yes"));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 1);
                    Add_Data(string.Format("B3        {0, -44} {1} ({2})", "SOP\" Controller Present", u32Tmp, ((Svdm_SopDpControllerPresent)u32Tmp).ToDescription()));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    Add_Data(string.Format("B2...0    {0, -44} {1} ({2})", "USB SuperSpeed Signaling Support", u32Tmp, ((Svdm_ActiveCable_UsbSuperSpeedSignalingSupport)u32Tmp).ToDescription()));
                    break;
                case Svdm_ProductTypeVdo.Alternate_Mode_Adapter:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 21, 3);
                    Add_Data(string.Format("B23...21  {0, -44} {1} ({2})", "VDO Version", u32Tmp, ((Svdm_VdoVersion)u32Tmp).ToDescription()));
                    // In SVDM 2.0, adapter bits 20..8 form a single 13-bit reserved field.
                    Add_Data(string.Format("B20...8   {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 8, 13)));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 5, 3);
                    Add_Data(string.Format("B7...5    {0, -44} {1} ({2})", "VCONN power", u32Tmp, ((Svdm_VconnPower)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B4        {0, -44} {1} ({2})", "VCONN required", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 4, 1), "0=No, 1=Yes"));
                    Add_Data(string.Format("B3        {0, -44} {1} ({2})", "VBUS required", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 3, 1), "0=No, 1=Yes"));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 3);
                    Add_Data(string.Format("B2...0    {0, -44} {1} ({2})", "USB SuperSpeed Signaling Support", u32Tmp, ((Svdm_AMA_UsbSuperSpeedSignalingSupport)u32Tmp).ToDescription()));
                    break;
                // The VCONN-powered USB device layout is reached only when the SVDM 2.0 ID Header
                // decode saw UFP product type 6.
                case Svdm_ProductTypeVdo.Vconn_Powered_USB_Device:
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 28, 4);
                    Add_Data(string.Format("B31...28  {0, -44} {1}", "HW Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 24, 4);
                    Add_Data(string.Format("B27...24  {0, -44} {1}", "Firmware Version", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 21, 3);
                    Add_Data(string.Format("B23...21  {0, -44} {1} ({2})", "VDO Version", u32Tmp, ((Svdm_VdoVersion)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B20...17  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 17, 4)));
                    // Here Maximum VBUS Voltage sits at 16..15, not at 10..9 as in the cable
                    // layouts.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 15, 2);
                    Add_Data(string.Format("B16...15  {0, -44} {1} ({2})", "Maximum VBUS Voltage", u32Tmp, ((Svdm_MaximumVbusVoltage)u32Tmp).ToDescription()));
                    Add_Data(string.Format("B14...13  {0, -44} {1}", "Reserved", CaConverter.GetBitsValue(dataObj.valueList[oIdx], 13, 2)));
                    // VBUS and ground impedance are raw 6-bit values at 12..7 and 6..1, printed
                    // without units; bit 0 is the charge-through flag.
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 7, 6);
                    Add_Data(string.Format("B12...7   {0, -44} {1}", "VBUS Impedance", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 1, 6);
                    Add_Data(string.Format("B6...1    {0, -44} {1}", "Ground Impedance", u32Tmp));
                    u32Tmp = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 1);
                    Add_Data(string.Format("B0        {0, -44} {1} ({2})", "Charge Through Support", u32Tmp, ((Svdm_ChargeThroughSupport)u32Tmp).ToDescription()));
                    break;
            }
        }

        /// <summary>
        /// Each object after the header carries two 16-bit SVIDs, upper half first, and each SVID
        /// is printed with the name looked up for it. Example: an object of 0x12345678 logs 1234h
        /// and then 5678h.
        /// </summary>
        public static void PD_SID_DiscoverSvids_ACK()
        {
            // This local hides the SVID enum type inside this method, so the name here always
            // means the extracted number.
            uint SVID = 0;

            for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
            {
                // Every object gets its own [SVID] heading and, through the true on the second
                // line, a blank line after it.
                Add_Title("[SVID]");
                SVID = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 16, 16);
                Add_Data(string.Format("B31...16  {0, -10} {1:X4}h ({2})", "SVID", SVID, Util.Usb.FindName_SVID(SVID)));
                SVID = CaConverter.GetBitsValue(dataObj.valueList[oIdx], 0, 16);
                Add_Data(string.Format("B15...0   {0, -10} {1:X4}h ({2})", "SVID", SVID, Util.Usb.FindName_SVID(SVID)), true);
            }
        }

        /// <summary>
        /// Handles a DisplayPort structured VDM. The command is matched twice: first as a generic
        /// Svdm_Command for the standard commands, then as a DisplayPort command for Status Update
        /// and Configure. The VDOs start at index 1.
        /// </summary>
        public static void Svdm_DisplayPort(Svdm_Command_DisplayPort cmd)
        {
            switch ((Svdm_Command)cmd)
            {
                // Discover Modes carries capability VDOs only in a response, so any command type
                // other than REQ is parsed.
                case Svdm_Command.Discover_Modes:
                    if (svdm_CmdType != Svdm_CommandType.REQ)
                    {
                        for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                        {
                            Svdm_DisplayPort_ParseVdo_Capabilities(oIdx);
                        }
                    }
                    break;
                // Enter and Exit Mode print nothing beyond the header.
                case Svdm_Command.Enter_Mode:
                case Svdm_Command.Exit_Mode:
                    break;
                // Attention carries DisplayPort Status VDOs, so it uses the same parser as Status
                // Update.
                case Svdm_Command.Attention:
                    for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                        Svdm_DisplayPort_ParseVdo_Status(oIdx);
                    break;
            }
            switch (cmd)
            {
                // Status Update VDOs are parsed for every command type.
                case Svdm_Command_DisplayPort.Status_Update:
                    for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                        Svdm_DisplayPort_ParseVdo_Status(oIdx);
                    break;
                // Configure VDOs are parsed only for REQ; responses write nothing further.
                case Svdm_Command_DisplayPort.Configure:
                    if (svdm_CmdType == Svdm_CommandType.REQ)
                    {
                        for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                        {
                            Svdm_DisplayPort_ParseVdo_Configure(oIdx);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Prints one DisplayPort Capabilities VDO. It reads the object into a local and uses a
        /// local u32Tmp, so the shared static is left untouched.
        /// </summary>
        public static void Svdm_DisplayPort_ParseVdo_Capabilities(int oIdx)
        {
            string strDesc = "";
            uint u32Tmp = 0;
            uint u32Vdo = dataObj.valueList[oIdx];

            // DisplayPort Capabilities
            Add_DataObject("DisplayPort Capabilities", u32Vdo);
            Add_Data(string.Format("B31...24  {0, -48} {1}", "Reserved", CaConverter.GetBitsValue(u32Vdo, 24, 8)));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 16, 8);
            // The else-if chain for pin assignments stops at the lowest set bit, so only one
            // assignment is named even when several are supported. For example, 0x0C (C and D) is
            // logged as 0Ch with only the Pin Assignment C text. A zero value gets the
            // not-supported text.
            if (u32Tmp == 0)
                strDesc = string.Format("00000000 = UFP_D pin assignments are not supported.");
            else if ((u32Tmp & CaConverter.MaskBit(0)) != 0)
                strDesc = string.Format("xxxxxxx1 = Pin Assignment A is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(1)) != 0)
                strDesc = string.Format("xxxxxx1x = Pin Assignment B is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(2)) != 0)
                strDesc = string.Format("xxxxx1xx = Pin Assignment C is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(3)) != 0)
                strDesc = string.Format("xxxx1xxx = Pin Assignment D is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(4)) != 0)
                strDesc = string.Format("xxx1xxxx = Pin Assignment E is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(5)) != 0)
                strDesc = string.Format("xx1xxxxx = RESERVED.");
            else if ((u32Tmp & CaConverter.MaskBit(6)) != 0)
                strDesc = string.Format("x1xxxxxx = RESERVED.");
            else if ((u32Tmp & CaConverter.MaskBit(7)) != 0)
                strDesc = string.Format("1xxxxxxx = RESERVED.");
            else
                strDesc = "";
            Add_Data(string.Format("B23...16  {0, -48} {1:X2}h ({2})", "UFP_D Pin Assignments Supported", u32Tmp, strDesc));

            // The DFP_D field follows the same lowest-bit rule, but here bit 5 names Pin
            // Assignment F, which the UFP_D list treats as reserved.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 8, 8);
            strDesc = "";
            if (u32Tmp == 0)
                strDesc = string.Format("00000000 = DFP_D pin assignments are not supported.");
            else if ((u32Tmp & CaConverter.MaskBit(0)) != 0)
                strDesc = string.Format("xxxxxxx1 = Pin Assignment A is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(1)) != 0)
                strDesc = string.Format("xxxxxx1x = Pin Assignment B is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(2)) != 0)
                strDesc = string.Format("xxxxx1xx = Pin Assignment C is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(3)) != 0)
                strDesc = string.Format("xxxx1xxx = Pin Assignment D is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(4)) != 0)
                strDesc = string.Format("xxx1xxxx = Pin Assignment E is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(5)) != 0)
                strDesc = string.Format("xx1xxxxx = Pin Assignment F is supported.");
            else if ((u32Tmp & CaConverter.MaskBit(6)) != 0)
                strDesc = string.Format("x1xxxxxx = RESERVED.");
            else if ((u32Tmp & CaConverter.MaskBit(7)) != 0)
                strDesc = string.Format("1xxxxxxx = RESERVED.");
            else
                strDesc = "";
            Add_Data(string.Format("B15...8   {0, -48} {1:X2}h ({2})", "DFP_D Pin Assignments Supported", u32Tmp, strDesc));

            // Bits 7 and 6 are single flags, each printed with the full meaning of its current
            // value.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 7, 1);
            if (u32Tmp == 0)
                strDesc = "0 = USB r2.0 signaling may be required on A6 - A7 or B6 - B7 while in DisplayPort Configuration.";
            else
                strDesc = "1 = USB r2.0 signaling is not required on A6 - A7 or B6 - B7 while in DisplayPort Configuration.";
            Add_Data(string.Format("B7        {0, -48} {1} ({2})", "USB r2.0 Signaling Not Used", u32Tmp, strDesc));

            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 6, 1);
            if (u32Tmp == 0)
                strDesc = "0 = DisplayPort interface is presented on a USB Type-C Plug.";
            else
                strDesc = "1 = DisplayPort interface is presented on a USB Type-C Receptacle.";
            Add_Data(string.Format("B6        {0, -48} {1} ({2})", "Receptacle Indication", u32Tmp, strDesc));

            // Signaling bits 5..2 follow the same first-match rule from bit 0 up; a zero field
            // leaves the description empty.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 2, 4);
            if ((u32Tmp & CaConverter.MaskBit(0)) != 0)
                strDesc = string.Format("xxx1 = Supports DP v1.3 signaling rates and electrical specification (shall always be set apart from diagnostic purposes).");
            else if ((u32Tmp & CaConverter.MaskBit(1)) != 0)
                strDesc = string.Format("xx1x = Supports USB Gen 2 signaling rate and electrical specification.");
            else if ((u32Tmp & CaConverter.MaskBit(2)) != 0)
                strDesc = string.Format("x1xx = RESERVED.");
            else if ((u32Tmp & CaConverter.MaskBit(3)) != 0)
                strDesc = string.Format("1xxx = RESERVED.");
            else
                strDesc = "";
            Add_Data(string.Format("B5...2    {0, -48} {1} ({2})", "Signaling for Transport of DisplayPort Protocol", u32Tmp, strDesc));

            // Port capability is a plain 2-bit code, so all four values have text.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 2);
            if (u32Tmp == 0)
                strDesc = "00 = RESERVED.";
            else if (u32Tmp == 1)
                strDesc = "01 = UFP_D-capable (including Branch device).";
            else if (u32Tmp == 2)
                strDesc = "10 = DFP_D-capable (including Branch device).";
            else if (u32Tmp == 3)
                strDesc = "11 = Both DFP_D and UFP_D-capable.";
            Add_Data(string.Format("B1...0    {0, -48} {1} ({2})", "Port Capability", u32Tmp, strDesc));
        }

        /// <summary>
        /// Prints one DisplayPort Status VDO: bits 31..9 are reserved, followed by seven one-bit
        /// flags, each with its 0 and 1 meaning, and a 2-bit connection code in 1..0.
        /// </summary>
        public static void Svdm_DisplayPort_ParseVdo_Status(int oIdx)
        {
            string strDesc = "";
            uint u32Tmp = 0;
            uint u32Vdo = dataObj.valueList[oIdx];

            Add_DataObject("DisplayPort Status", u32Vdo);
            Add_Data(string.Format("B31...9   {0, -30} {1}", "Reserved", CaConverter.GetBitsValue(u32Vdo, 9, 23)));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 8, 1);
            Add_Data(string.Format("B8        {0, -30} {1} ({2})", "IRQ_HPD", u32Tmp, u32Tmp == 0 ? "0 = No IRQ_HPD since last status message." : "1 = IRQ_HPD."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 7, 1);
            Add_Data(string.Format("B7        {0, -30} {1} ({2})", "HPD State", u32Tmp, u32Tmp == 0 ? "0 = HPD_Low." : "1 = HPD_High."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 6, 1);
            Add_Data(string.Format("B6        {0, -30} {1} ({2})", "Exit DisplayPort Mode Request", u32Tmp, u32Tmp == 0 ? "0 = Maintain current mode." : "1 = Request exit from DisplayPort Mode (if in DisplayPort Mode)."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 5, 1);
            Add_Data(string.Format("B5        {0, -30} {1} ({2})", "USB Configuration Request", u32Tmp, u32Tmp == 0 ? "0 = Maintain current configuration." : "1 = Request switch to USB Configuration (if in DisplayPort Configuration)."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 4, 1);
            Add_Data(string.Format("B4        {0, -30} {1} ({2})", "Multi-function Preferred", u32Tmp, u32Tmp == 0 ? "0 = No preference for Multi-function." : "1 = Multi-function preferred."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 3, 1);
            Add_Data(string.Format("B3        {0, -30} {1} ({2})", "Enabled", u32Tmp, u32Tmp == 0 ? "0 = Adaptor DisplayPort functionality is disabled." : "1 = Adaptor DisplayPort functionality is enabled and operational."));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 2, 1);
            Add_Data(string.Format("B2        {0, -30} {1} ({2})", "Power Low", u32Tmp, u32Tmp == 0 ? "0 = Adaptor is functioning normally or is disabled." : "1 = Adaptor has detected low power and disabled DisplayPort support."));
            // All four values of the 2-bit connection field are covered, so strDesc is always set
            // before it is printed.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 2);
            if (u32Tmp == 0)
                strDesc = "00 = Neither DFP_D nor UFP_D is connected, or adaptor is disabled.";
            else if (u32Tmp == 1)
                strDesc = "01 = DFP_D is connected.";
            else if (u32Tmp == 2)
                strDesc = "10 = UFP_D is connected.";
            else if (u32Tmp == 3)
                strDesc = "11 = Both DFP_D and UFP_D are connected.";
            Add_Data(string.Format("B1...0    {0, -30} {1} ({2})", "DFP_D/UFP_D Connected", u32Tmp, strDesc));
        }

        /// <summary>
        /// Prints one DisplayPort Configure VDO. Unlike the capability fields, the pin assignment
        /// fields are matched by exact value: 0x04 gives Select Pin Assignment C, while 0x0C has
        /// two bits set and falls to the reserved text.
        /// </summary>
        public static void Svdm_DisplayPort_ParseVdo_Configure(int oIdx)
        {
            string strDesc = "";
            uint u32Tmp = 0;
            uint u32Vdo = dataObj.valueList[oIdx];

            Add_DataObject("DisplayPort Configurations", u32Vdo);
            Add_Data(string.Format("B31...24  {0, -48} {1}", "Reserved", CaConverter.GetBitsValue(u32Vdo, 24, 8)));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 16, 8);
            if (u32Tmp == 0)
                strDesc = "00000000 = De-select UFP_D pin assignments";
            else if (u32Tmp == 1)
                strDesc = "00000001 = Select Pin Assignment A.";
            else if (u32Tmp == 2)
                strDesc = "00000010 = Select Pin Assignment B.";
            else if (u32Tmp == 4)
                strDesc = "00000100 = Select Pin Assignment C.";
            else if (u32Tmp == 8)
                strDesc = "00001000 = Select Pin Assignment D.";
            else if (u32Tmp == 16)
                strDesc = "00010000 = Select Pin Assignment E.";
            else
                strDesc = "All other values are RESERVED.";
            Add_Data(string.Format("B23...16  {0, -48} {1:X2}h ({2})", "Configure UFP_U with UFP_D Pin Assignment", u32Tmp, strDesc));

            // The DFP_D field accepts one more value than the UFP_D field: 32, for Pin Assignment
            // F.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 8, 8);
            if (u32Tmp == 0)
                strDesc = "00000000 = De-select DFP_D pin assignment.";
            else if (u32Tmp == 1)
                strDesc = "00000001 = Select Pin Assignment A.";
            else if (u32Tmp == 2)
                strDesc = "00000010 = Select Pin Assignment B.";
            else if (u32Tmp == 4)
                strDesc = "00000100 = Select Pin Assignment C.";
            else if (u32Tmp == 8)
                strDesc = "00001000 = Select Pin Assignment D.";
            else if (u32Tmp == 16)
                strDesc = "00010000 = Select Pin Assignment E.";
            else if (u32Tmp == 32)
                strDesc = "00100000 = Select Pin Assignment F.";
            else
                strDesc = "All other values are RESERVED.";
            Add_Data(string.Format("B15...8   {0, -48} {1:X2}h ({2})", "Configure UFP_U with DFP_D Pin Assignment", u32Tmp, strDesc));

            Add_Data(string.Format("B7...6    {0, -48} {1}", "Reserved", CaConverter.GetBitsValue(u32Vdo, 6, 2)));
            // A signaling value of 0 is unspecified, 1 and 2 each pick a signaling set, and 3 to
            // 15 print as reserved.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 2, 4);
            if (u32Tmp == 0)
                strDesc = "0000 = Signaling unspecified (used only when Select Configuration field is set for USB Configuration).";
            else if (u32Tmp == 1)
                strDesc = "0001 = Select DP v1.3 signaling rates and electrical settings.";
            else if (u32Tmp == 2)
                strDesc = "0010 = Select Gen 2 signaling rates and electrical specifications.";
            else
                strDesc = "All other values are RESERVED.";
            Add_Data(string.Format("B5...2    {0, -48} {1} ({2})", "Signaling for Transport of DisplayPort Protocol", u32Tmp, strDesc));

            // Select Configuration is a 2-bit code in which 3 is reserved.
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 2);
            if (u32Tmp == 0)
                strDesc = "00 = Set configuration for USB.";
            else if (u32Tmp == 1)
                strDesc = "01 = Set configuration for UFP_U as DFP_D.";
            else if (u32Tmp == 2)
                strDesc = "10 = Set configuration for UFP_U as UFP_D.";
            else
                strDesc = "11 = RESERVED.";
            Add_Data(string.Format("B1...0    {0, -48} {1} ({2})", "Select Configuration", u32Tmp, strDesc));
        }

        public static void Svdm_MHL(Svdm_Command_MHL cmd)
        {

        }

        public static void Svdm_Thunderbolt3(Svdm_Command_Thunderbolt3 cmd)
        {

        }

        /// <summary>
        /// Handles an HDMI structured VDM with the same two-pass matching as the DisplayPort
        /// handler. Discover Modes responses carry capability VDOs and Status Update carries status
        /// VDOs, both from index 1 on; other commands print nothing more.
        /// </summary>
        public static void Svdm_HDMI(Svdm_Command_HDMI cmd)
        {
            switch ((Svdm_Command)cmd)
            {
                case Svdm_Command.Discover_Modes:
                    if (svdm_CmdType != Svdm_CommandType.REQ)
                    {
                        for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                        {
                            Svdm_HDMI_ParseVdo_Capabilities(dataObj.valueList[oIdx]);
                        }
                    }
                    break;
            }
            switch (cmd)
            {
                case Svdm_Command_HDMI.Status_Update:
                    for (int oIdx = 1; oIdx < dataObj.ObjCnt; oIdx++)
                    {
                        Svdm_HDMI_ParseVdo_StatusUpdate(dataObj.valueList[oIdx]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Prints one HDMI Capabilities VDO. Only the 3-bit device type at 2..0 has a meaning: 1 is
        /// named as an HDMI cable adapter and every other value is reserved.
        /// </summary>
        public static void Svdm_HDMI_ParseVdo_Capabilities(uint u32Vdo)
        {
            uint u32Tmp = 0;
            string strDesc = "";

            Add_Title("HDMI Capabilities");
            Add_Data(string.Format("B31...3   {0, -15} {1}", "Reserved", CaConverter.GetBitsValue(u32Vdo, 3, 29)));
            u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 3);
            if (u32Tmp == 0)
                strDesc = "000 = RESERVED.";
            else if (u32Tmp == 1)
                strDesc = "001 = HDMI Cable Adapter (HDMI 1.4b)";
            else
                strDesc = "010..111 = RESERVED";
            Add_Data(string.Format("B2...0    {0, -15} {1} ({2})", "Device Type", u32Tmp, strDesc));
        }

        /// <summary>
        /// Prints one HDMI Status Update VDO, with the layout chosen by the shared svdm_CmdType. A
        /// REQ is read as the source's request, with a 2-bit request type; any other command type
        /// is read as the adapter's reply, with CEC, EDID and HPD flags in bits 2..0.
        /// </summary>
        public static void Svdm_HDMI_ParseVdo_StatusUpdate(uint u32Vdo)
        {
            uint u32Tmp = 0;
            string strDesc = "";

            if (svdm_CmdType == Svdm_CommandType.REQ)
            {
                Add_Title("HDMI Source Status Update Message");
                Add_Data(string.Format("B31...2   {0, -20} {1}", "RESERVED", CaConverter.GetBitsValue(u32Vdo, 2, 30)));
                // In a request, only request type 0 (a cable adapter status request) is named; 1
                // to 3 share the reserved text.
                u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 2);
                if (u32Tmp == 0)
                    strDesc = "00b = Cable Adapter Status Request.";
                else
                    strDesc = "01-11b = RESERVED";
                Add_Data(string.Format("B1...0    {0, -20} {1} ({2})", "Request Type", u32Tmp, strDesc));
            }
            else
            {
                Add_Title("HDMI Cable Adapter Status Update Message");
                Add_Data(string.Format("B31...3   {0, -20} {1}", "RESERVED", CaConverter.GetBitsValue(u32Vdo, 3, 29)));
                // In a reply, each of the three flags is printed with the meaning of its current
                // value.
                u32Tmp = CaConverter.GetBitsValue(u32Vdo, 2, 1);
                Add_Data(string.Format("B2        {0, -20} {1} ({2})", "CEC Message Status", u32Tmp, u32Tmp == 0 ? "0b = CEC Message is not yet ready" : "1b = CEC message is ready to be write"));
                u32Tmp = CaConverter.GetBitsValue(u32Vdo, 1, 1);
                Add_Data(string.Format("B1        {0, -20} {1} ({2})", "EDID Availability", u32Tmp, u32Tmp == 0 ? "0b = EDID data is not yet ready" : "1b = EDID data is ready to be read"));
                u32Tmp = CaConverter.GetBitsValue(u32Vdo, 0, 1);
                Add_Data(string.Format("B0        {0, -20} {1} ({2})", "HPD Status", u32Tmp, u32Tmp == 0 ? "0b = HPD is LOW" : "1b = HPD is HIGH"));
            }
        }
    }
}
