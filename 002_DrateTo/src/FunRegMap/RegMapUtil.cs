/*
 * Reads and writes chip registers over USB, I2C, EC and JLink paths. Each operation dispatches on
 * the runtime type of regMap.RegMap_AccPath.Item and on regMap.Chip to pick one of the static
 * device handles and an address width. The public entry points are the CLI dump, file dumps,
 * command scripts, list and table reads and writes, and the MTP helpers; where needed they call
 * AccessPath_Setup first, then go through RegList_Read, RegRead_Burst, Single_RegRead and
 * Single_RegWrite. Those low-level methods build frames in the static I2C_ExecTask_WBuf and read
 * into I2C_ExecTask_RBuf, so two accesses must not interleave; the methods that take objLock
 * serialize that use. The CLI path finds the device before dumping and closes the CyneRo and EJ899
 * handles afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.FunHwSetting;
using log4net;
using System.Globalization;
using System.Drawing;

namespace DrateTo.FunRegMap
{
    /// <summary>
    /// RegMapUtil provides register dump and register write functions.
    /// </summary>
    public class RegMapUtil
    {
        //for debug,print log use
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        //===============================================================================

        public static DevCyneRo dev_CyneRo = new DevCyneRo();
        /// <summary>
        /// Each handle is a separate DevCyneRo instance that lives for the whole process. The
        /// dispatch code below selects dev_CyneRo, dev_EJ899, dev_EJ732 or dev_ALRATRO by
        /// access-path type, so a handle must be opened by the matching Connect or FindDevice
        /// method before its paths are used.
        /// </summary>
        public static DevCyneRo dev_EJ899 = new DevCyneRo();
        public static DevCyneRo dev_EJ732 = new DevCyneRo();
        public static DevCyneRo dev_ALRATRO = new DevCyneRo();

        /// <summary>
        /// Used by the EC0, EC1 and both PMIO0 paths. AccessPath_Setup initiates it with the path's
        /// Config string and slave address, and GetBurstLen reads its buffer and burst lengths from
        /// it.
        /// </summary>
        public static I2CM_Dev mcuI2CM = new I2CM_Dev();       
        
        //================================================================
        public static JLink dev_JLink = new JLink();
        public static int JLinkSpeed = 100;

        //===============================================================================

        //lock mutual access to fun
        private static object objLock = new object();

        /// <summary>
        /// Scratch frame for outgoing bytes. The address comes first (1, 2 or 4 bytes, as written
        /// by GetRegWidth or the SetAddress helpers) and any write data follows it. Every
        /// single-register access and every I2C burst overwrites this buffer. RegWrite_Burst copies
        /// data after four address bytes, so its payload can be at most 296 bytes before Array.Copy
        /// throws.
        /// </summary>
        public static byte[] I2C_ExecTask_WBuf = new byte[300];
        /// <summary>
        /// Receive buffer for single-byte reads and for the four bytes of ALRATRO_RegRead. Callers
        /// take their result from index 0 onward right after the access, before another call can
        /// overwrite it.
        /// </summary>
        public static byte[] I2C_ExecTask_RBuf = new byte[300];
        /// <summary>
        /// Used only by ALRATRO_RegOp. All other paths take their slave address and clock from
        /// regMap.RegMap_AccPath.
        /// </summary>
        public static byte I2C_SlaveAddr = 0;
        public static ushort I2C_SlaveClock = 100;

        /// <summary>
        /// Verify_MTP loads the reference image into bDataCompare only while this is true and then
        /// clears it. The file is therefore read once per process, and later calls reuse the cached
        /// bytes.
        /// </summary>
        static bool bReadCompareFile = true;
        /// <summary>
        /// Both buffers hold exactly the 8192 bytes that Verify_MTP reads from 0xC000 and compares.
        /// bDataRead is overwritten on every verification.
        /// </summary>
        static byte[] bDataRead = new byte[8192];
        static byte[] bDataCompare = new byte[8192];
        //================================================================

        //------------------------------------------------------
        //CLI Area
        //------------------------------------------------------

        /// <summary>
        /// CLI - Dump Register
        /// Parameter : DumpReg [-encode] -chip <ChipType> -path <AccPath> <ChipAddr> <FileName>
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public const string EncodeMessage_Prefix = "_ENR20042_";
        /// <summary>
        /// Parses the arguments positionally. The output file name is always the last argument,
        /// -chip is followed by a ChipType name, and -path by an access-path class name resolved by
        /// reflection. Further positional values after the path name depend on the path type. After
        /// finding the device, the method hands off to DumpRegister and then closes the handles. It
        /// returns false with an ErrCode set on bad parameters, unsupported paths, device lookup
        /// failure or any exception.
        /// </summary>
        public static bool CLI_DumpRegister(string[] args)
        {
            try
            {
                int nIndex = 0;
                object o = null;
                Type objType = null;

                bool bEncode = false;

                string str = "";
                string strFnOut = "";
                string strFnECproject = "";

                RegMap regMap = new RegMap();
                // This is read before any option parsing. An empty args array therefore throws
                // IndexOutOfRangeException, which the catch block turns into an error result.
                strFnOut = args[args.Length - 1];

                CaUtil.StdOut_Title("DumpRegister");

                if ((nIndex = CaUtil.Args_Find_Options(args, "-chip")) == -1) goto Error_Parameter;

                //chip
                nIndex++;
                // nIndex now points at the option's value, and the post-increment leaves it on the
                // token after the value. The positional values for -path are later read from that
                // position.
                str = args[nIndex++];

                // The chip text must match a ChipType member. A null result from GetEnumObj sends
                // control to Error_Parameter.
                o = EnumUtil.GetEnumObj(typeof(ChipType), str, false);
                if (o == null) goto Error_Parameter;
                regMap.Chip = (ChipType)o;

                CaUtil.StdOut_Content(1, string.Format("Chip: {0}", regMap.Chip.ToString()));

                //path
                if ((nIndex = CaUtil.Args_Find_Options(args, "-path")) == -1) goto Error_Parameter;

                nIndex++;
                str = args[nIndex++];

                // The -path value is a simple class name such as RegAcc_CyneRo_I2C, prefixed here
                // with the namespace of RegMap_AccPath. If no such type exists, Type.GetType
                // returns null and Activator.CreateInstance throws, so the catch block reports the
                // exception message.
                objType = Type.GetType(typeof(RegMap_AccPath).Namespace + "." + str);
                regMap.RegMap_AccPath = new RegMap_AccPath();
                regMap.RegMap_AccPath.Item = Activator.CreateInstance(objType);

                // These five paths need a chip slave address, read as a hex byte from the argument
                // right after the path name. The clock is fixed at 100 on this CLI path.
                if (objType == typeof(RegAcc_EJ899_USB_I2C) ||
                    objType == typeof(RegAcc_CyneRo_I2C) ||
                    objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C) ||
                    objType == typeof(RegAcc_EC0) ||
                    objType == typeof(RegAcc_EC1))
                {
                    regMap.RegMap_AccPath.SlaveAddr = new byte[1];
                    regMap.RegMap_AccPath.Clock = 100;

                    //chip slave address
                    if (!CaUtil.Args_Find_Options_HexByte(args, nIndex++, ref regMap.RegMap_AccPath.SlaveAddr[0])) goto Error_Parameter;
                }

                // This path takes a second hex byte after the chip slave address and stores it on
                // the item's own SlaveAddr. For example, -path RegAcc_CyneRo_I2C_EJ899_I2C 2A 3C
                // puts 2A in RegMap_AccPath.SlaveAddr[0] and 3C in the item's SlaveAddr[0].
                if (objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    RegAcc_CyneRo_I2C_EJ899_I2C o1 = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;
                    o1.SlaveAddr = new byte[1];

                    //bypass address - ej899 slave address
                    if (!CaUtil.Args_Find_Options_HexByte(args, nIndex++, ref o1.SlaveAddr[0])) goto Error_Parameter;
                }

                // EC0 and EC1 also read a config string from the next positional argument, after
                // the slave address. It is stored in the item's Config, which AccessPath_Setup
                // later passes to mcuI2CM.Initiate.
                if (objType == typeof(RegAcc_EC0))
                {
                    RegAcc_EC0 o2 = (RegAcc_EC0)regMap.RegMap_AccPath.Item;

                    if (!CaUtil.Args_Find_Options_String(args, nIndex++, ref str)) goto Error_Parameter;

                    o2.Config = str;
                }

                if (objType == typeof(RegAcc_EC1))
                {
                    RegAcc_EC1 o3 = (RegAcc_EC1)regMap.RegMap_AccPath.Item;

                    if (!CaUtil.Args_Find_Options_String(args, nIndex++, ref str)) goto Error_Parameter;

                    o3.Config = str;
                }

                CaUtil.StdOut_Content(1, string.Format("Path: {0}", objType.Name));

                // When -ec_usb is given, its value names an EC project that is passed to
                // EcIf.EC_EnableUSB with true before the dump and with false after it. Otherwise
                // strFnECproject stays empty, and that empty value is what skips the cleanup step
                // later.
                if ((nIndex = CaUtil.Args_Find_Options(args, "-ec_usb")) != -1)
                {
                    nIndex++;
                    strFnECproject = args[nIndex++];

                    //续断EC程序和USB
                    EcIf.EC_EnableUSB(strFnECproject, true);
                }

                // Only the presence of -encode matters. It makes DumpRegister write the plaintext
                // and Base64 sections instead of the plain dump.
                if ((nIndex = CaUtil.Args_Find_Options(args, "-encode")) != -1)
                {
                    bEncode = true;
                }

                CaUtil.StdOut_Content(1, string.Format("Output FileName: {0}", strFnOut));

                // Only CyneRo and EJ899 USB paths can be dumped from the CLI. The EC paths can be
                // parsed above but are rejected here.
                if (objType == typeof(RegAcc_CyneRo) ||
                    objType == typeof(RegAcc_CyneRo_CC) ||
                    objType == typeof(RegAcc_CyneRo_I2C) ||
                    objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    //Find Device
                    if (!RegMapUtil.FindDevice(true, true))
                    {
                        ErrCode.SetError("FindDevice fail", 200);
                        return false;
                    }
                }
                else if (objType == typeof(RegAcc_EJ899_USB) ||
                         objType == typeof(RegAcc_EJ899_USB_I2C))
                {
                    //Find Device
                    if (!RegMapUtil.FindDevice(false, true))
                    {
                        // FindDevice(false, ...) searches for the EJ899 product IDs, while the
                        // CyneRo paths above search with true. Both failures use error code 200.
                        ErrCode.SetError("FindDevice fail", 200);
                        return false;
                    }
                }
                else
                {
                    ErrCode.SetError("Not Support CLI Dump", 1);
                    return false;
                }
                
                // DumpRegister reports every failure by throwing, so a failed dump goes straight
                // to the catch block below.
                RegMapUtil.DumpRegister(regMap, strFnOut, bEncode);

                RegMapUtil.CloseDevice();

                //EC
                if (strFnECproject.Length > 0)
                {
                    //停止EC程序和USB
                    EcIf.EC_EnableUSB(strFnECproject, false);
                }

                CaUtil.StdOut_Content(1, "--- Get Register Done.");

                return true;
                
            // Reached only by goto from the parameter checks; the successful path returns before
            // this label.
            Error_Parameter:
                ErrCode.SetError(2, "Parameter Invalid.");
                log.Error("CLI_DumpRegister failed: " + String.Join(" ", args));
                return false;
            }
            catch (Exception e)
            {
                ErrCode.SetError(e.Message, 1);
                log.Error("CLI_DumpRegister failed: " + String.Join(" ", args));
                log.Error(e);
                return false;
            }
        }

        //Get AccessPath description
        public static string Get_AccessPath_Desc(RegMap regMap)
        {
            // Maps the exact runtime type of the path item to the label written in the dump
            // header. GetType is compared for equality, so a subclass of a listed type does not
            // match, and any unlisted type yields an empty string.
            string strRst = "";

            if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EC0)) strRst = "EC0";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EC1)) strRst = "EC1";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB)) strRst = "EJ899_USB";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ899_USB_I2C)) strRst = "EJ899_USB_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB)) strRst = "EJ732_USB";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C)) strRst = "EJ732_USB_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_EJ732_USB_I2C_INTERNAL)) strRst = "EJ732_USB_I2C_Internal";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo)) strRst = "CyneRo";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_CC)) strRst = "CyneRo_CC";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C)) strRst = "CyneRo_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ899_I2C)) strRst = "CyneRo_I2C_EJ899_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C)) strRst = "CyneRo_I2C_EJ732_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)) strRst = "CyneRo_I2C_EJ732_I2C_Internal";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_PMIO0_EC_I2C)) strRst = "PMIO0_EC_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C)) strRst = "PMIO0_EC_I2C_EJ899_I2C";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_JLink)) strRst = "JLink";
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_ALRATRO_USB)) strRst = "ALRATRO_USB";

            return strRst;
        }

        //----------------------------------------

        public static bool ConnectALRATRO(string strDevicePath)
        {
            // Opens the ALRATRO handle at an explicit device path instead of searching by product
            // ID.
            return dev_ALRATRO.FindDevice(true, strDevicePath);
        }
        /// <summary>
        /// IsKit selects which handle opens the given device path: dev_CyneRo when true, dev_EJ899
        /// otherwise. FindDevice below gives the flag the same meaning.
        /// </summary>
        public static bool ConnectDevice(bool IsKit, string strDevicePath)
        {
            //USB
            if (IsKit)
            {
                return dev_CyneRo.FindDevice(true, strDevicePath);
            }
            else
            {
                return dev_EJ899.FindDevice(true, strDevicePath);
            }
        }
        public static bool ConnectEJ732(string strDevicePath)
        {
            return dev_EJ732.FindDevice(true, strDevicePath);
        }

        /// <summary>
        /// Searches for the EJ732, passing 0 as the second argument. A failed search records error
        /// 201 only when IsInit is true, so callers that poll with IsInit false leave no error
        /// entry.
        /// </summary>
        public static bool FindDevice_EJ732_NoWait(bool IsInit)
        {
            bool bRst = dev_EJ732.FindDevice_EJ732(IsInit, 0);

            if (!bRst && IsInit)
            {
                ErrCode.SetError(201, "USB failed");
            }

            return bRst;
        }

        /// <summary>
        /// Builds the product-ID list for the selected handle and lets DevCyneRo.FindDevice search
        /// for a match. Any exception is logged and reported as false without setting an ErrCode.
        /// </summary>
        public static bool FindDevice(bool IsKit, bool IsInit)
        {
            try
            {
                List<ushort> pidIf0List = new List<ushort>();

                if (IsKit)
                {
                    // The CyneRo is matched by product ID 0x720D, and the EJ899 by 0x720B or
                    // 0x720C.
                    pidIf0List.Add(0x720D);

                    return dev_CyneRo.FindDevice(pidIf0List, IsInit);
                }
                else
                {
                    pidIf0List.Add(0x720B);
                    pidIf0List.Add(0x720C);

                    return dev_EJ899.FindDevice(pidIf0List, IsInit);
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }

        }

        /// <summary>
        /// Same pattern as FindDevice_EJ732_NoWait, but for the ALRATRO handle.
        /// </summary>
        public static bool FindDevice_ALRATRO_NoWait(bool IsInit)
        {
            bool bRst = dev_ALRATRO.FindDevice_ALRATRO(IsInit, 0);

            if (!bRst && IsInit)
            {
                ErrCode.SetError(201, "USB failed");
            }

            return bRst;
        }

        /// <summary>
        /// Only the CyneRo and EJ899 handles are closed. EJ732, ALRATRO and JLink stay open.
        /// </summary>
        public static void CloseDevice()
        {
            //Close Device
            dev_CyneRo.Close();
            dev_EJ899.Close();
        }

        /// <summary>
        /// Sets the EJ899 clock divider and clock selection by read-modify-write, then reads the
        /// result back to check it. It returns false on the first failed access or on a mismatch.
        /// Div goes into bits 1..0 of 0xF005 and Clock into bits 1..0 of 0xF004. Both are OR-ed in
        /// unmasked, so only values 0 to 3 stay inside their two-bit fields.
        /// </summary>
        public static bool EJ899_ClockUpdate_T1(RegMap regMap, byte Clock, byte Div)
        {
            byte B_Divider = 0;
            byte B_Clock = 0;

            //Read Clock Divider
            if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF005, ref B_Divider)) return false;
            // Bits 7..2 are kept. Example: the register reads 0xA7 and Div is 1, giving (0xA7 &
            // 0xFC) | 1 = 0xA5.
            B_Divider = (byte)((B_Divider & 0xFC) | Div);
            //Write Clock Divider
            if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF005, B_Divider)) return false;

            //Read HOS_SDOE
            if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF004, ref B_Clock)) return false;

            //Write HOS_SDOE - Clear
            B_Clock = (byte)((B_Clock & 0xEF));
            //Write HOS_SDOE - Bit 5 is FOSC_ON
            B_Clock = (byte)((B_Clock | 0x20));
            // This first write keeps the old selection in bits 1..0, with bit 5 set and bit 4
            // clear. The selection itself changes only in the next write.
            if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF004, B_Clock)) return false;
            
            //Write HOS_SDOE 
            B_Clock = (byte)((B_Clock & 0xFC) | 0x10 | Clock);
            // Bits 1..0 are replaced by Clock and bit 4 is set, while bit 5 from the previous step
            // is kept. Example: 0x23 with Clock 2 gives (0x23 & 0xFC) | 0x10 | 2 = 0x32.
            if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF004, B_Clock)) return false;

            //Read HOS_SDOE
            if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF004, ref B_Clock)) return false;

            //Check Result
            B_Divider = (byte)(B_Clock & 0x0F);
            // The read-back low nibble must repeat Clock in bits 3..2 as well as in bits 1..0. For
            // Clock 2 the expected nibble is 2 | 8 = 0x0A, so a read of 0x3A passes and 0x32
            // fails.
            if (B_Divider != (byte)(Clock | (Clock << 2)))  
            {
                log.ErrorFormat("clock err {0:X2} {1:X2}", Clock, B_Clock);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the divider and a three-step clock sequence without checking the write result,
        /// then reads 0xF004 and 0xF005 back and logs a decoded description through MsgView. If the
        /// read-back fails, it returns without logging anything.
        /// </summary>
        public static void EJ899_ClockUpdate(RegMap regMap, byte Clock, byte Div)
        {
            Color color = Color.Black;

            byte B_Divider = 0;
            string strMsg = "";

            //----------------------------------------

            List<RegItem> regList = new List<RegItem>();

            // The order matters. The divider is written first, then 0xF004 receives Clock alone,
            // Clock with bits 5 and 4 set, and finally Clock with bit 4 only. Write_RegList stops
            // at the first failed write.
            regList.Add(new RegItem(0xF005, Div));                  //Clock divider
            regList.Add(new RegItem(0xF004, (byte)(0x00 | Clock)));   //Clock sel
            regList.Add(new RegItem(0xF004, (byte)(0x30 | Clock)));   //Clock
            regList.Add(new RegItem(0xF004, (byte)(0x10 | Clock)));   //Clock stable
            
            //Update
            RegMapUtil.Write_RegList(regMap, regList, false);

            //----------------------------------------

            regList.Clear();
            // The zero values are placeholders. Read_RegList overwrites each item's Value in
            // place, and each address is then located with Find.
            regList.Add(new RegItem(0xF004, 0x00));
            regList.Add(new RegItem(0xF005, 0x00));

            //Verify
            if (!RegMapUtil.Read_RegList(regMap, regList)) return;
            
            //HOS_SDOE
            RegItem regItem = regList.Find(r => (r.Addr == 0xF004));
            B_Divider = regItem.Value;
            
            strMsg += string.Format("\n[F004] {0:X2} Main Clock= ", regItem.Value);
            // GetBitsValue(x, 2, 2) extracts bits 3..2. For example, 0x1A gives 2, which is shown
            // as 24 MHz.
            B_Divider = CaConverter.GetBitsValue(B_Divider, 2, 2);
            if (B_Divider == 0) strMsg += string.Format("FRUN_CLK (6MHz)");
            else if (B_Divider == 1) strMsg += string.Format("120 MHz");
            else if (B_Divider == 2) strMsg += string.Format("24 MHz");
            else if (B_Divider == 3) strMsg += string.Format("12 MHz");

            //Clock Divider
            regItem = regList.Find(r => (r.Addr == 0xF005));
            B_Divider = regItem.Value;

            strMsg += string.Format("\n[F005] {0:X2} Main Clock Division Selection= ", regItem.Value);
            // Bits 1..0 of 0xF005 select the division: 0 means none, and 1 to 3 mean Div2 to Div4.
            B_Divider = CaConverter.GetBitsValue(B_Divider, 0, 2);
            if (B_Divider == 0) strMsg += string.Format("No Division");
            else if (B_Divider == 1) strMsg += string.Format("Div2");
            else if (B_Divider == 2) strMsg += string.Format("Div3");
            else if (B_Divider == 3) strMsg += string.Format("Div4");

            MsgView.LogMsg(strMsg);
        }
        
        /// <summary>
        /// Copies 8192 bytes starting at 0xC000 into a .bin file under CaUtil.LogDirectory and
        /// shows the first 256 bytes as hex lines. The file name is strFilePrefix, then EJ899_MTP_,
        /// then a yyyyMMdd_HHmmss stamp. Any failed register access jumps to Read_Fail, which logs
        /// Error in red. The whole sequence runs under objLock.
        /// </summary>
        public static void Dump_EJ899_MTP(RegMap regMap, string strFilePrefix = "")
        {
            lock (objLock)
            {
                string strData = "";

                byte B_Data = 0;
                ushort Addr_page = 16;    //0x10
                ushort Addr_cur = 0xC000;
                byte[] bBurstData = new byte[Addr_page];

                string strFn = string.Format("{0}EJ899_MTP_{1}.bin", strFilePrefix, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                // FileMode.Create replaces an existing file with the same name.
                // FileShare.ReadWrite lets other readers open the file while it is being written.
                Stream m_OutStreamFile = File.Open(CaUtil.LogDirectory + strFn, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                //Check Failed Code
                if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, ref B_Data)) goto Read_Fail;
                // Bit 0 of 0xF0F5 is set while the block is read, and the saved B_Data is written
                // back to 0xF0F5 after the loop.
                if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, (byte)(B_Data | 0x01))) goto Read_Fail;

                //Set CPU read extrom
                if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF130, 0x07)) goto Read_Fail;

                //Read Data
                for (int len = 0; len < (8192 / Addr_page); len++)
                {
                    // 8192 / 16 gives 512 bursts of 16 bytes, and Addr_cur advances from 0xC000 to
                    // 0xE000, which fits in a ushort. Each burst is written to the file before the
                    // next read.
                    if (!RegRead_Burst(regMap, Addr_cur, Addr_page, bBurstData)) goto Read_Fail;

                    m_OutStreamFile.Write(bBurstData, 0, bBurstData.Length);

                    Addr_cur += Addr_page;

                    // Only bursts 0 to 15, that is 0xC000..0xC0FF, are added to the on-screen
                    // text, one 16-byte line per burst.
                    if (len < 16)
                    {
                        strData += CaConverter.ToHexStringWithSpace(bBurstData);             
                        strData += "\n";
                    }
                }

                if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, B_Data)) goto Read_Fail;


                m_OutStreamFile.Close();
                MsgView.LogMsg(Color.Black, UC_RegMap.font, strData);

                return;

            Read_Fail:
                MsgView.LogMsg(Color.Red, UC_RegMap.font, "Error");
            }
        }

        /// <summary>
        /// Checks the chip ID, clock, status bits and the 8192-byte block at 0xC000 against a
        /// reference image, building a text report that is returned. bRst is set true at the start
        /// and false on any failed access, wrong ID or data mismatch. An exception yields the
        /// string Error with bRst false. The reference image is read from disk on the first call
        /// only and cached in bDataCompare.
        /// </summary>
        public static string Verify_MTP(RegMap regMap, ref bool bRst)
        {
            try
            {
                lock (objLock)
                {
                    bRst = true;

                    if(bReadCompareFile)
                    {
                        Stream m_OutStreamFile = File.OpenRead(@"E:\renlalorCyneRo\_Rel\OfflineISP\Offline_ISP_20200629_01_E30C\SOLBETIX_SOLBETIX-01_P1_200515_0E010A000000.bin");
                        // Fills bDataCompare from the start of the file. If the file holds fewer
                        // than 8192 bytes, the remaining entries keep their previous contents.
                        m_OutStreamFile.Read(bDataCompare, 0, 8192);
                        m_OutStreamFile.Close();
                        bReadCompareFile = false;
                    }

                    string strRst = "";
                    byte B_Data = 0;
                    byte B_Data_st = 0;
                    ushort nBurstLen = 128;
                    ushort Addr_cur = 0xC000;
                    byte[] bBurstData = new byte[nBurstLen];

                    B_Data = 0;

                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF000, ref B_Data)) goto Read_Fail;
                    // 0xF000 is read twice with a 10 ms pause, and only the second value is
                    // reported and checked.
                    Thread.Sleep(10);

                    B_Data = 0;
                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF000, ref B_Data)) goto Read_Fail;

                    strRst += string.Format("\n[F000] {0:X2}", B_Data);

                    // Any ID other than 0xA2 ends the check here, returning the report with bRst
                    // false.
                    if (B_Data != 0xa2)
                    {
                        strRst += "\nChip ID Error";
                        goto Chip_ID_Error;
                    }
                    // temp solution: MTP check cant return 0x82 but actually fix on 0xa2



                    //----------------------------------------

                    B_Data = 0;
                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF004, ref B_Data)) goto Read_Fail;

                    strRst += string.Format("\n[F004] {0:X2}  Main Clock= ", B_Data);
                    // Uses the same bits 3..2 decoding as EJ899_ClockUpdate. The raw register
                    // value is printed before the extraction.
                    B_Data = CaConverter.GetBitsValue(B_Data, 2, 2);
                    if (B_Data == 0) strRst += string.Format("FRUN_CLK (6MHz)");
                    else if (B_Data == 1) strRst += string.Format("120 MHz");
                    else if (B_Data == 2) strRst += string.Format("24 MHz");
                    else if (B_Data == 3) strRst += string.Format("12 MHz");



                    B_Data = 0;
                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF005, ref B_Data)) goto Read_Fail;

                    // Unlike 0xF004, the value printed for 0xF005 is the extracted bits 1..0, and
                    // only the 0 case gets a label.
                    B_Data = CaConverter.GetBitsValue(B_Data, 0, 2);
                    strRst += string.Format("\n[F005] {0:X2}  ", B_Data);
                    if (B_Data == 0) strRst += string.Format("No Division");



                    B_Data = 0;
                    // Bits 2..0 and bits 6..4 of 0xF120 are each reported as OK only when zero.
                    // For example, 0x10 gives MTP OK and EXTROM Fail.
                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF120, ref B_Data)) goto Read_Fail;
                    strRst += string.Format("\n[F120] {0:X2}  B[2-0] {1},  B[6-4] {2}",
                                            B_Data,
                                            CaConverter.GetBitsValue(B_Data, 0, 3) == 0  ? "MTP OK" : "MTP Fail",
                                            CaConverter.GetBitsValue(B_Data, 4, 3) == 0 ? "EXTROM OK" : "EXTROM Fail");

                    //----------------------------------------

                    B_Data_st = 0;
                    // Uses the same save, set bit 0 and restore sequence on 0xF0F5 as
                    // Dump_EJ899_MTP.
                    if (!Single_RegRead(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, ref B_Data_st)) goto Read_Fail;
                    if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, (byte)(B_Data_st | 0x01))) goto Read_Fail;

                    //Set CPU read extrom
                    if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF130, 0x07)) goto Read_Fail;

                    //Read Data
                    for (int len = 0; len < (8192 / nBurstLen); len++)
                    {
                        // Reads 64 bursts of 128 bytes. Burst number len lands at offset len * 128
                        // in bDataRead, so the buffer fills in address order.
                        if (!RegRead_Burst(regMap, Addr_cur, nBurstLen, bBurstData)) goto Read_Fail;

                        Array.Copy(bBurstData, 0, bDataRead, len * nBurstLen, nBurstLen);

                        Addr_cur += nBurstLen;
                    }

                    if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, B_Data_st)) goto Read_Fail;

                    // Compares bytes 0 to 8183; the last eight bytes are not compared. The first
                    // difference is reported with its index, the read value and the expected
                    // value, and it ends the check.
                    for (int i = 0; i < 8192 - 8; i++)
                    {
                        if (bDataRead[i] != bDataCompare[i])
                        {
                            strRst += string.Format("\nMTP Error {0} R-{1:X2} W-{2:X2}", i, bDataRead[i], bDataCompare[i]);
                            goto Chip_ID_Error;
                        }
                    }

                    strRst += "\nOK";

                    return strRst;

                    // Both failure labels share this exit. The report gathered so far is still
                    // returned, so the caller sees which step stopped the check.
                    Read_Fail:
                    Chip_ID_Error:
                    bRst = false;
                    return strRst;
                }
            }
            catch (Exception e)
            {
                bRst = false;
                log.Error(e);
                return "Error";
            }
        }

        /// <summary>
        /// Reads an image file into a 10 KB buffer and writes its first 704 bytes one register at a
        /// time from 0xC000 upward. Before that it writes 0x05 to 0xF0F5 and 0 to 0xF158. It
        /// returns silently at a short read or at the first failed write, and it does not take
        /// objLock.
        /// </summary>
        public static void Test_WriteMTP(RegMap regMap)
        {
            Stream m_OutStreamFile = File.Open(@"D:\___MTP\EJ899_MTP_No2_A.bin", FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bBurstData = new byte[10 * 1024];

            // The whole file must come back in one Read call; a short read returns before any
            // register is touched.
            if (m_OutStreamFile.Length != m_OutStreamFile.Read(bBurstData, 0, (int)m_OutStreamFile.Length)) return;

            if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF0F5, 0x05)) return;

            if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), 0xF158, 0)) return;

            for (int i = 0; i < (704); i++)
            {
                if (!Single_RegWrite(regMap, regMap.RegMap_AccPath.Item.GetType(), (ushort)(0xc000 + i), bBurstData[i])) 
                {
                    return;
                }
            }

            m_OutStreamFile.Close();
        }

        /// <summary>
        /// Writes a text dump: a header line with the chip, the path label and the time, then one
        /// hex grid per register-category list. The chip is checked only after the output file has
        /// been created, so an unsupported chip throws after the file already exists. Every failure
        /// is an exception, and objLock is held throughout.
        /// </summary>
        public static void DumpRegister(RegMap regMap, string strFileName, bool Encode)
        {
            lock (objLock)
            {
                //Access Path Setup
                if (!AccessPath_Setup(regMap)) throw new Exception("Access Path Init Failed.");

                //File I/O
                StreamWriter streamWriter = new StreamWriter(strFileName);
                // The format string gets an extra NewLine appended, so a blank line follows the
                // header.
                streamWriter.WriteLine(string.Format("{0}  AccessPath-{1}  {2}" + streamWriter.NewLine,
                                                     regMap.Chip.ToString(),
                                                     Get_AccessPath_Desc(regMap),
                                                     DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

                //Chip
                if (regMap.Chip != ChipType.EJ899 && 
                    regMap.Chip != ChipType.EJ732) throw new Exception("Not Support this chip.");

                //Encode - EJ899
                if (Encode)
                {
                    //Plaintext
                    if (regMap.Chip == ChipType.EJ899)
                    {                     
                        // RegCatList_Plaintext is dumped as readable text. RegCatList_Ciphertext
                        // is then dumped, UTF-8 encoded, passed through CaUtil.Base64_Encode and
                        // written on one line after EncodeMessage_Prefix. With Encode set, only
                        // EJ899 gets register content, so an EJ732 dump holds just the header.
                        streamWriter.WriteLine(DumpReg_GetRegList(regMap, EJ899.RegCatList_Plaintext));

                        //Ciphertext
                        streamWriter.WriteLine(EncodeMessage_Prefix + CaUtil.Base64_Encode(Encoding.GetEncoding("utf-8").GetBytes(DumpReg_GetRegList(regMap, EJ899.RegCatList_Ciphertext)), 2));
                    }    
                }
                else
                {
                    if (regMap.Chip == ChipType.EJ732)
                    {
                        // Without encoding, EJ732 uses its RegCatList_Dump list and EJ899 uses its
                        // full RegCatList.
                        streamWriter.WriteLine(DumpReg_GetRegList(regMap, EJ732.RegCatList_Dump));
                    }
                    else if (regMap.Chip == ChipType.EJ899)
                    {
                        streamWriter.WriteLine(DumpReg_GetRegList(regMap, EJ899.RegCatList));
                    }
                }


                streamWriter.Close();
            }
        }
                
        //Dump Register List
        private static string DumpReg_GetRegList(RegMap regMap, RegCategory[] regCat)
        {
            // Expands each category range from nStart to nEnd inclusive into one RegItem per
            // address, preset to 0xFF. It sorts the items by address, reads them with
            // RegList_Read, and prints 256-address pages as 16 rows of 16 cells. Addresses not in
            // any category print as --. An item whose burst failed still prints its last value,
            // and a failure reported by RegList_Read throws.
            string strDump = "";

            List<RegItem> regList = new List<RegItem>();

            //List
            int i = 0;
            int AddrBegin = 0;
            int AddrEnd = 0;
            string strLine = "";

            for (; i < regCat.Length; i++)
            {
                for (ushort usAddr = (ushort)regCat[i].nStart; usAddr <= regCat[i].nEnd; usAddr++)
                {
                    RegItem regItem = new RegItem();

                    regItem.Addr = usAddr;
                    regItem.Value = 0xFF;

                    regList.Add(regItem);
                }
            }

            // The formatting pass below walks the list once with a single cursor i. The items must
            // therefore be in ascending address order for each one to land in its grid cell.
            regList.Sort(delegate (RegItem r1, RegItem r2)
            {
                return (int)(r1.Addr - r2.Addr);
            });

            if (!RegMapUtil.RegList_Read(regMap, regList)) 
            {
                throw new Exception("Get Register Error.");
            }

            i = 0;
            AddrBegin = 0;
            AddrEnd = 0;
            strLine = "";

            // j is the page number: page j covers AddrBegin = j * 256 up to AddrEnd = (j + 1) *
            // 256, for j from 0 to 0xFE. A page is printed only when the next unprinted item falls
            // inside it. For example, with items only at 0x0010 and 0x0300, pages 0x0000 and
            // 0x0300 are printed, and pages 0x0100 and 0x0200 are skipped by the continue.
            for (int j = 0; j < 0x0ff; j++)
            {
                AddrBegin = j << 8;
                AddrEnd = ((j + 1) << 8);

                // Once every item has been printed, the loop stops, so no trailing empty pages are
                // emitted.
                if (i >= regList.Count) break;
                if (regList[i].Addr >= AddrEnd) continue;

                strDump += string.Format("      00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
                strDump += Environment.NewLine;
                strDump += string.Format("------------------------------------------------------");
                strDump += Environment.NewLine;

                //Register Value
                for (int k = 0; k < 0x010; k++)
                {
                    // AddrBegin doubles as the running address. Each row label is the address of
                    // its first cell and each cell increments it, so after 16 rows it has advanced
                    // by 256 to the next page start.
                    strLine = string.Format("{0:X4}:", AddrBegin);

                    for (int k1 = 0; k1 < 0x010; k1++)
                    {
                        if (i >= regList.Count)
                        {
                            strLine += string.Format(" --");
                        }
                        else if (regList[i].Addr == AddrBegin)
                        {
                            // The cursor moves only when the current cell's address matches the
                            // next item. Gaps therefore show as -- without consuming any item.
                            strLine += string.Format(" {0:X2}", regList[i].Value);
                            i++;
                        }
                        else
                        {
                            strLine += string.Format(" --");
                        }

                        AddrBegin++;
                    }

                    strDump += string.Format(strLine);
                    strDump += Environment.NewLine;
                }

                strDump += Environment.NewLine;
            }

            strDump += Environment.NewLine;

            return strDump;
        }

        /// <summary>
        /// Parses a hex token into uiValue and returns it as text padded to the width in
        /// addrNibble: 2 or 4 digits explicitly, 8 for any other width. For example, token b5ad at
        /// width 4 gives 0xB5AD and B5AD, and token 7 at width 2 gives 07. Invalid hex throws
        /// FormatException, and a value above 32 bits throws OverflowException.
        /// </summary>
        private static void Cmd_GetValue(ref uint uiValue, ref string strValue, string strItem, int addrNibble)
        {
            uiValue = uint.Parse(strItem, NumberStyles.HexNumber);

            switch (addrNibble)
            {
                case 2: strValue = string.Format("{0:X2}", uiValue); break;
                case 4: strValue = string.Format("{0:X4}", uiValue); break;
                default: strValue = string.Format("{0:X8}", uiValue); break;
            }
        }

        /// <summary>
        /// Appends a non-empty result to both the list and the newline-joined text, then clears
        /// strRst so the same result cannot be added twice. An empty result adds nothing, which is
        /// how unrecognized lines stay out of the output.
        /// </summary>
        private static void Cmd_UpdateResult(ref string strRst, ref string strAllRst, List<string> rstList)
        {
            if (strRst.Length == 0) return;

            rstList.Add(strRst);

            strAllRst += (strRst + Environment.NewLine);
            strRst = "";
        }
        
        /// <summary>
        /// Runs a newline-separated script of register commands under objLock: r, w, wm and d, plus
        /// W1 or WA7D9 depending on the width. Each recognized line adds one result, or two for a
        /// mask write (the read and the write), with * appended when the access fails. Unrecognized
        /// lines are skipped. An exception from parsing or access is logged and stops the script,
        /// returning the results gathered so far. A failed path setup returns an empty string.
        /// </summary>
        public static string CmdList(RegMap regMap, string strCmdList, List<string> rstList)
        {
            bool bRst = false;

            int nTemp = 0;
            int nAddrNibble = 0;
            byte B_Data = 0;
            byte[] B_Data_buf = new byte[10];

            // Both \r and \n split lines and empty entries are removed, so blank lines vanish and
            // CRLF and LF scripts behave the same.
            string[] strList = strCmdList.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] strParameter = null;

            Type objType = regMap.RegMap_AccPath.Item.GetType();


            uint u32Addr = 0;
            uint u32Mask = 0;
            uint u32Value = 0;
            string strValue_Addr = "";
            string strValue_Mask = "";
            string strValue_Value = "";           
             
            string strRst = "";
            string strRstAll = "";


            string regexp_Read = "";
            string regexp_Read_Param = "";
            string regexp_Write = "";
            string regexp_Write_Param = "";
            string regexp_Write_Mask = "";
            string regexp_Write_Mask_Param = "";
            string regexp_Write_Data1 = "";
            string regexp_Write_Data1_Param = "";
            string regexp_Nine_data = "";
            string regexp_Nine_data_Param = "";

            // d takes a decimal count of milliseconds. As with every _Param pattern, the second
            // form also accepts trailing tokens, which are ignored.
            string regexp_Delay = @"^([d|D]){1}\s+([0-9])+$";
            string regexp_Delay_Parameter = @"^([d|D]){1}\s+([0-9])+\s+";


            try
            {
                lock (objLock)
                {
                    // Only RegAddr_1 uses 2-digit addresses. ALRATRO and RegAddr_4 use 8 digits, and
                    // every other chip uses 4.
                    nAddrNibble = 4;
                    if (regMap.Chip == ChipType.RegAddr_1) nAddrNibble = 2;
                    else if (regMap.Chip == ChipType.ALRATRO) nAddrNibble = 8;
                    else if (regMap.Chip == ChipType.RegAddr_4) nAddrNibble = 8;

                    //disabled unless set below
                    regexp_Write_Data1 = "^NN+$";
                    regexp_Write_Data1_Param = "^NN+\\s+";
                    regexp_Nine_data = "^NN+$";
                    regexp_Nine_data_Param = "^NN+\\s+";

                    //2 digit operation
                    if (nAddrNibble == 2)
                    {
                        // In 2-digit mode the values are also two hex digits. The WA7D9 form is
                        // enabled only in this mode.
                        regexp_Read = @"^([r|R]){1}\s+([0-9a-fA-F]){2}$";
                        regexp_Read_Param = @"^([r|R]){1}\s+([0-9a-fA-F]){2}\s+";
                        regexp_Write = @"^([w|W]){1}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}$";
                        regexp_Write_Param = @"^([w|W]){1}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}\s+";
                        regexp_Write_Mask = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}$";
                        regexp_Write_Mask_Param = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}\s+";
                        regexp_Nine_data = @"^([WA7D9]){5}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){3}$";
                        regexp_Nine_data_Param = @"^([WA7D9]){5}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){3}\s+";
                    }
                    //4 digit operation
                    else if (nAddrNibble == 4)
                    {
                        regexp_Read = @"^([r|R]){1}\s+([0-9a-fA-F]){4}$";                             //input: r b5ad
                        // Each _Param pattern matches its plain pattern followed by more
                        // whitespace-separated tokens. Only the tokens at fixed positions in
                        // strParameter are used.
                        regexp_Read_Param = @"^([r|R]){1}\s+([0-9a-fA-F]){4}\s+";
                        regexp_Write = @"^([w|W]){1}\s+([0-9a-fA-F]){4}\s+([0-9a-fA-F]){2}$";               //input: w b5ae 00
                        regexp_Write_Param = @"^([w|W]){1}\s+([0-9a-fA-F]){4}\s+([0-9a-fA-F]){2}\s+";
                        regexp_Write_Mask = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){4}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}$"; //input:wm b5ae 07 07
                        regexp_Write_Mask_Param = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){4}\s+([0-9a-fA-F]){2}\s+([0-9a-fA-F]){2}\s+";
                    }
                    //8 digit operation
                    else if (nAddrNibble == 8)
                    {
                        regexp_Read = @"^([r|R]){1}\s+([0-9a-fA-F]){8}$";
                        regexp_Read_Param = @"^([r|R]){1}\s+([0-9a-fA-F]){8}\s+";
                        // In 8-digit mode the write data and masks are also 8 hex digits, matching
                        // the 32-bit ALRATRO writes. W1 writes a 2-digit byte to an 8-digit
                        // address.
                        regexp_Write = @"^([w|W]){1}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}$";
                        regexp_Write_Param = @"^([w|W]){1}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}\s+";
                        regexp_Write_Mask = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}$";
                        regexp_Write_Mask_Param = @"^([wm|wM|Wm|WM]){2}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){8}\s+";
                        regexp_Write_Data1 = @"^([w1|W1]){2}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){2}$";
                        regexp_Write_Data1_Param = @"^([w1|W1]){2}\s+([0-9a-fA-F]){8}\s+([0-9a-fA-F]){2}\s+";
                    }

                    // Setup runs once for the whole script; if it fails, no line is executed.
                    if (!AccessPath_Setup(regMap)) goto Error_End;

                    for (int i = 0; i < strList.Length; i++)
                    {
                        bRst = false;
                        strRst = "";

                        //Trim
                        strList[i] = strList[i].Trim();

                        //Split
                        strParameter = strList[i].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        // Read command
                        if (Regex.IsMatch(strList[i], regexp_Read, RegexOptions.IgnoreCase) ||
                            Regex.IsMatch(strList[i], regexp_Read_Param, RegexOptions.IgnoreCase))
                        {
                            //Address
                            Cmd_GetValue(ref u32Addr, ref strValue_Addr, strParameter[1], nAddrNibble);

                            // ALRATRO reads a full 32-bit register as a 4-byte burst and prints it
                            // with U32Buf_To_Hex; other chips read one byte.
                            if (regMap.Chip == ChipType.ALRATRO)
                            {
                                if (bRst = RegRead_Burst(regMap, u32Addr, 4, B_Data_buf))
                                    strRst = string.Format("{0} {1}  {2}", "R", strValue_Addr, CaConverter.U32Buf_To_Hex(B_Data_buf, 0));

                            }
                            else
                            {
                                // The assignment inside the condition records the outcome, so the
                                // shared failure line below can replace the result text.
                                if (bRst = Single_RegRead(regMap, objType, u32Addr, ref B_Data))
                                    strRst = string.Format("{0} {1}  {2:X2}", "R", strValue_Addr, B_Data);

                            }

                            if (!bRst)
                                strRst = string.Format("{0} {1} *", "R", strValue_Addr);
                        }

                        //Write command
                        else if (Regex.IsMatch(strList[i], regexp_Write, RegexOptions.IgnoreCase) ||
                                 Regex.IsMatch(strList[i], regexp_Write_Param, RegexOptions.IgnoreCase))
                        {

                            //Address
                            Cmd_GetValue(ref u32Addr, ref strValue_Addr, strParameter[1], nAddrNibble);
                            // The ALRATRO write takes an 8-digit value, most significant byte first,
                            // and stores it in B_Data_buf little-endian before a 4-byte burst.
                            if (regMap.Chip == ChipType.ALRATRO)
                            {
                                // Example: w 00001000 12345678 stores 0x78, 0x56, 0x34 and 0x12 in
                                // B_Data_buf[0] to B_Data_buf[3].
                                B_Data_buf[3] = Byte.Parse(strParameter[2].Substring(0, 2), NumberStyles.HexNumber);
                                B_Data_buf[2] = Byte.Parse(strParameter[2].Substring(2, 2), NumberStyles.HexNumber);
                                B_Data_buf[1] = Byte.Parse(strParameter[2].Substring(4, 2), NumberStyles.HexNumber);
                                B_Data_buf[0] = Byte.Parse(strParameter[2].Substring(6, 2), NumberStyles.HexNumber);
                                if (bRst = RegWrite_Burst(regMap, u32Addr, 4, B_Data_buf))
                                    strRst = string.Format("{0} {1}  {2}", "W", strValue_Addr, CaConverter.U32Buf_To_Hex(B_Data_buf, 0));

                            }
                            else
                            {
                                // Only the first two characters of the data token are parsed; the
                                // regex fixes the token at two hex digits in 2- and 4-digit modes.
                                B_Data = Byte.Parse(strParameter[2].Substring(0, 2), NumberStyles.HexNumber);

                                if (bRst = Single_RegWrite(regMap, objType, u32Addr, B_Data))
                                    strRst = string.Format("{0} {1} {2:X2}", "W", strValue_Addr, B_Data);

                            }

                            if (!bRst)
                                strRst = string.Format("{0} {1} {2:X2} *", "W", strValue_Addr, B_Data);
                        }
                        // Write command same as W
                        else if (Regex.IsMatch(strList[i], regexp_Write_Data1, RegexOptions.IgnoreCase) ||
                                 Regex.IsMatch(strList[i], regexp_Write_Data1_Param, RegexOptions.IgnoreCase))
                        {
                            //Address
                            Cmd_GetValue(ref u32Addr, ref strValue_Addr, strParameter[1], nAddrNibble);
                            // W1 exists only in 8-digit mode. Unlike w in that mode, it writes a
                            // single byte through Single_RegWrite, even on ALRATRO, and its
                            // results are labeled W1.
                            B_Data = Byte.Parse(strParameter[2].Substring(0, 2), NumberStyles.HexNumber);

                            if (bRst = Single_RegWrite(regMap, objType, u32Addr, B_Data))
                                strRst = string.Format("{0} {1} {2:X2}", "W1", strValue_Addr, B_Data);

                            if (!bRst)
                                strRst = string.Format("{0} {1} {2:X2} *", "W1", strValue_Addr, B_Data);
                        }
                        //Zen special 9th
                        else if (Regex.IsMatch(strList[i], regexp_Nine_data, RegexOptions.IgnoreCase) ||
                                 Regex.IsMatch(strList[i], regexp_Nine_data_Param, RegexOptions.IgnoreCase))
                        {

                            //Address
                            byte strValue_Addr_16bit = Byte.Parse(strParameter[1], NumberStyles.HexNumber);
                            ushort b_Value = UInt16.Parse(strParameter[2], NumberStyles.HexNumber);

                            // The two-digit operand and the three-digit value are merged. The
                            // address is the operand shifted left by one, with value bit 8 in bit
                            // 0, truncated to a byte, and the data is the value's low byte.
                            // Example: WA7D9 12 1AB gives address 0x24 | 0x01 = 0x25 and data
                            // 0xAB.
                            u32Addr = (byte)((strValue_Addr_16bit << 1) | (b_Value >> 8));  //[8:15]=[0:7]<<1  [0:7]= [B8:B15]
                            B_Data = (byte)(b_Value & 0xff);

                            if (bRst = Single_RegWrite(regMap, objType, u32Addr, B_Data))
                                strRst = string.Format("{0} {1:X2} {2:X2}", "WA7D9", u32Addr, B_Data);

                            if (!bRst)
                                strRst = string.Format("{0} {1:X2} {2:X2} *", "WA7D9", u32Addr, B_Data);
                        }

                        // Write command Mask
                        else if (Regex.IsMatch(strList[i], regexp_Write_Mask, RegexOptions.IgnoreCase) ||
                                 Regex.IsMatch(strList[i], regexp_Write_Mask_Param, RegexOptions.IgnoreCase))
                        {
                            //Address
                            Cmd_GetValue(ref u32Addr, ref strValue_Addr, strParameter[1], nAddrNibble);
                            //Mask
                            if (regMap.Chip == ChipType.ALRATRO)
                            {
                                // A mask write reads first. A failed read reports R-M with * and
                                // skips the write.
                                if (bRst = RegRead_Burst(regMap, u32Addr, 4, B_Data_buf))
                                    strRst = string.Format("{0} {1}  {2}", "R-M", strValue_Addr, CaConverter.U32Buf_To_Hex(B_Data_buf, 0));

                            }
                            else
                            {
                                if (bRst = Single_RegRead(regMap, objType, u32Addr, ref B_Data))
                                    strRst = string.Format("{0} {1}  {2:X2}", "R-M", strValue_Addr, B_Data);
                            }

                            if (!bRst)
                            {
                                strRst = string.Format("{0} {1} *", "R-M", strValue_Addr);
                            }
                            else
                            {
                                // The successful read is recorded now, so the later write result
                                // becomes a second entry for the same script line.
                                Cmd_UpdateResult(ref strRst, ref strRstAll, rstList);

                                // Mask and value are parsed at the address width. Only their low 8
                                // bits affect single-byte chips, because of the byte cast below.
                                Cmd_GetValue(ref u32Mask, ref strValue_Mask, strParameter[2], nAddrNibble);
                                Cmd_GetValue(ref u32Value, ref strValue_Value, strParameter[3], nAddrNibble);
                                if (regMap.Chip == ChipType.ALRATRO)
                                {

                                    // Bits inside the mask come from the value, and the rest come
                                    // from the current register. ToUInt32 and U32Data_GetBytes
                                    // convert between the 4-byte buffer and the 32-bit value.
                                    u32Value = ((CaConverter.ToUInt32(B_Data_buf, 0, true) & ~u32Mask) | (u32Value & u32Mask));
                                    CaConverter.U32Data_GetBytes(u32Value, B_Data_buf, 0);
                                    if (bRst = RegWrite_Burst(regMap, u32Addr, 4, B_Data_buf))
                                        strRst = string.Format("{0} {1}  {2}", "W-M", strValue_Addr, CaConverter.U32Buf_To_Hex(B_Data_buf, 0));

                                }
                                else
                                {
                                    // Example: current 0x5A, mask 07 and value 03 give (0x5A &
                                    // ~0x07) | (0x03 & 0x07) = 0x58 | 0x03 = 0x5B.
                                    B_Data = (byte)((B_Data & ~u32Mask) | (u32Value & u32Mask));
                                    if (bRst = Single_RegWrite(regMap, objType, u32Addr, B_Data))
                                        strRst = string.Format("{0} {1} {2:X2}", "W-M", strValue_Addr, B_Data);

                                }

                                if (!bRst)
                                {
                                    strRst = string.Format("{0} {1} *", "W-M", strValue_Addr);
                                }
                            }
                        }

                        //Delay command
                        else if (Regex.IsMatch(strList[i], regexp_Delay, RegexOptions.IgnoreCase) ||
                                 Regex.IsMatch(strList[i], regexp_Delay_Parameter, RegexOptions.IgnoreCase))
                        {
                            // The regex allows only decimal digits, but any number of them; a
                            // count beyond the int range throws and ends the script.
                            nTemp = int.Parse(strParameter[1]);
                            if (nTemp > 10000) nTemp = 10000;   // Maximum time is 10s

                            Thread.Sleep(nTemp);
                            strRst = string.Format("{0} {1}", "D", nTemp);
                        }

                        // Runs for every line. For an unrecognized line strRst is still empty, so
                        // nothing is recorded.
                        Cmd_UpdateResult(ref strRst, ref strRstAll, rstList);
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            // Reached by the failed-setup goto, after the last line, or after a caught exception.
            Error_End:
            return strRstAll;
        }

        /// <summary>
        /// Reads nLen bytes starting at nAddr into bData at nOffset, in bursts no longer than
        /// GetBurstLen. For example, a burst length of 64 and nLen of 150 give reads of 64, 64 and
        /// 22 bytes at nAddr, nAddr+64 and nAddr+128. A zero or negative nLen returns true without
        /// any access. The first failed burst returns false, with earlier bytes already copied.
        /// bData must hold at least nOffset + nLen bytes.
        /// </summary>
        public static bool GetTableData(RegMap regMap, uint nAddr, int nLen, byte[] bData, int nOffset)
        {
            lock (objLock)
            {
                int nLenDone = 0;

                if (!AccessPath_Setup(regMap)) return false;

                int nBurstLen = GetBurstLen(regMap);
                byte[] bDateBuf = new byte[nBurstLen];

                Type objType = regMap.RegMap_AccPath.Item.GetType();

                while (nLen > 0)
                {
                    if (nLen > nBurstLen)
                    {
                        nLenDone = nBurstLen;
                    }
                    else
                    {
                        nLenDone = nLen;
                    }

                    nLen -= nLenDone;

                    if (!RegRead_Burst(regMap, nAddr, nLenDone, bDateBuf)) return false;

                    for (int i = 0; i < nLenDone; i++) bData[nOffset + i] = bDateBuf[i];

                    nAddr += (uint)nLenDone;
                    nOffset += nLenDone;
                }

                return true;
            }
        }

        public static bool Write_RegList(RegMap regMap, List<RegItem> regList, bool IsTableUpdate = false)
        {
            lock (objLock)
            {
                //Access Path Setup
                if (!AccessPath_Setup(regMap)) return false;

                //Type Handle
                Type objType = regMap.RegMap_AccPath.Item.GetType();


                // Writes the items in list order under objLock and returns false at the first
                // failure. Writes that already succeeded are not undone.
                for (int i = 0; i < regList.Count; i++)
                {
                    // ALRATRO registers are written as 4-byte bursts from u32Value, in little-endian
                    // order from BitConverter. A table update instead writes the 8-bit Value one
                    // register at a time.
                    if (regMap.Chip == ChipType.ALRATRO && !IsTableUpdate)
                    {
                        if (!RegWrite_Burst(regMap, regList[i].Addr, 4, BitConverter.GetBytes(regList[i].u32Value))) return false;
                    }
                    else
                    {
                        if (!Single_RegWrite(regMap, objType, regList[i].Addr, regList[i].Value)) return false;
                    }
                }

                return true;
            }
        }

        public static bool Read_RegList(RegMap regMap, List<RegItem> regList)
        {
            lock (objLock)
            {
                byte[] B_Data = new byte[4];

                //Access Path Setup
                if (!AccessPath_Setup(regMap)) return false;

                //Type Handle
                Type objType = regMap.RegMap_AccPath.Item.GetType();

                // Fills each item in place under objLock and stops at the first failed read; later
                // items keep their old values. ALRATRO items get u32Value from a 4-byte burst in
                // BitConverter byte order, and other chips get the 8-bit Value.
                for (int i = 0; i < regList.Count; i++)
                {
                    if (regMap.Chip == ChipType.ALRATRO)
                    {
                        if (!RegRead_Burst(regMap, regList[i].Addr, 4, B_Data)) return false;

                        regList[i].u32Value = BitConverter.ToUInt32(B_Data, 0);
                    }
                    else
                    {
                        // The address is cast to ushort on this path, so any bits above 16 are
                        // dropped for non-ALRATRO chips.
                        if (!Single_RegRead(regMap, objType, (ushort)regList[i].Addr, ref regList[i].Value)) return false;
                    }
                }

                return true;
            }
        }

        public static bool Update_Reg(RegMap regMap, uint addr, uint mask, uint value)
        {
            List<RegItem> regList = new List<RegItem>();

            // Read-modify-write of one register through Read_RegList and Write_RegList; a failure
            // in either returns false.
            regList.Add(new RegItem(addr, 0));

            if (!RegMapUtil.Read_RegList(regMap, regList)) return false;

            // The mask clears bits, but value is OR-ed in unmasked, so any bits of value outside
            // the mask are set as well. Through Write_RegList, an ALRATRO write uses u32Value, while
            // other chips write Value, which this method does not change.
            regList[0].u32Value &= ~mask;
            regList[0].u32Value |= value;

            if (!RegMapUtil.Write_RegList(regMap, regList)) return false;

            return true;
        }

        /// <summary>
        /// 8-bit counterpart of Update_Reg, working on Value. As there, value is OR-ed in whole:
        /// current 0xF0, mask 0x0F and value 0x05 give (0xF0 &amp; 0xF0) | 0x05 = 0xF5. On ALRATRO,
        /// Write_RegList writes u32Value, which this method leaves as read.
        /// </summary>
        public static bool Update_RegU8(RegMap regMap, UInt16 addr, byte mask, byte value)
        {
            List<RegItem> regList = new List<RegItem>();

            regList.Add(new RegItem(addr, 0));

            if (!RegMapUtil.Read_RegList(regMap, regList)) return false;

            regList[0].Value &= (byte)~mask;
            regList[0].Value |= value;

            if (!RegMapUtil.Write_RegList(regMap, regList)) return false;

            return true;
        }

        //----------------------------------------

        /// <summary>
        /// Set access path information.
        /// </summary>
        /// <param name="pRegMap_AccPath"></param>
        /// <returns></returns>
        private static bool AccessPath_Setup(RegMap regMap)
        {
            bool bRst = true;

            // The EC0, EC1 and both PMIO0 paths return mcuI2CM's Initiate result directly, so a
            // failure there never reaches the log message at the end. The I2C paths store the
            // slave address and clock on the device handle. Paths with nothing to prepare, and any
            // unlisted type, return true.
            Type type = regMap.RegMap_AccPath.Item.GetType();

            if (type == typeof(RegAcc_EC0))
            {
                RegAcc_EC0 o0 = (RegAcc_EC0)regMap.RegMap_AccPath.Item;

                // EC0 and EC1 differ only in the third argument to Initiate: false for EC0 and
                // true for EC1.
                return mcuI2CM.Initiate(o0.Config, regMap.RegMap_AccPath.SlaveAddr[0], false);
            }
            else if (type == typeof(RegAcc_EC1))
            {
                RegAcc_EC1 o1 = (RegAcc_EC1)regMap.RegMap_AccPath.Item;

                return mcuI2CM.Initiate(o1.Config, regMap.RegMap_AccPath.SlaveAddr[0], true);
            }
            else if (type == typeof(RegAcc_EJ899_USB))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_EJ899_USB_I2C))
            {
                // The clock is cast to ushort; the CLI sets it to 100 for this path.
                bRst = RegMapUtil.dev_EJ899.I2CM_SetInfo(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock);
            }
            else if (type == typeof(RegAcc_EJ732_USB))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_EJ732_USB_I2C) ||
                     type == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_CyneRo))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_CyneRo_CC))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_CyneRo_I2C))
            {
                bRst = RegMapUtil.dev_CyneRo.I2CM_SetInfo(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock);
            }
            else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
            {
                RegAcc_CyneRo_I2C_EJ899_I2C o1 = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                // The I2C master is given the item's own SlaveAddr here, while the path-level
                // SlaveAddr is passed as the second actuator argument on each access.
                bRst = RegMapUtil.dev_CyneRo.I2CM_SetInfo(o1.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock);
                // BaseAddr is a hex string parsed on every setup; text that is not hex throws
                // FormatException out of this method.
                RegMapUtil.dev_CyneRo.I2CM_Actuator_SetInfo(UInt16.Parse(o1.BaseAddr, NumberStyles.HexNumber));             
            }
            else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C))
            {
                RegAcc_CyneRo_I2C_EJ732_I2C o1 = (RegAcc_CyneRo_I2C_EJ732_I2C)regMap.RegMap_AccPath.Item;

                // The two EJ732 bridge paths take the clock from the item's own Clock, unlike the
                // EJ899 and CyneRo I2C setups above, and set a fixed actuator value of 0x85f0.
                bRst = RegMapUtil.dev_CyneRo.I2CM_SetInfo(o1.SlaveAddr[0], (ushort)o1.Clock);
                RegMapUtil.dev_CyneRo.I2CM_Actuator_SetInfo(0x85f0);
            }
            else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
            {
                RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL o = (RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)regMap.RegMap_AccPath.Item;

                bRst = RegMapUtil.dev_CyneRo.I2CM_SetInfo(o.SlaveAddr[0], (ushort)o.Clock);
                RegMapUtil.dev_CyneRo.I2CM_Actuator_SetInfo(0x85f0);
            }
            else if (type == typeof(RegAcc_PMIO0_EC_I2C))
            {
                RegAcc_PMIO0_EC_I2C o0 = (RegAcc_PMIO0_EC_I2C)regMap.RegMap_AccPath.Item;

                return mcuI2CM.Initiate(o0.Config, regMap.RegMap_AccPath.SlaveAddr[0], false);
            }
            else if (type == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
            {
                RegAcc_PMIO0_EC_I2C_EJ899_I2C o1 = (RegAcc_PMIO0_EC_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                // This path passes both slave addresses, plus the item's base address and burst
                // length, to Initiate_Actuator.
                return mcuI2CM.Initiate_Actuator(o1.Config, regMap.RegMap_AccPath.SlaveAddr[0], o1.SlaveAddr[0], o1.BaseAddr, o1.BurstLen);
            }            
            else if (type == typeof(RegAcc_JLink))
            {
                //do nothing
            }
            else if (type == typeof(RegAcc_ALRATRO_USB))
            {
                //do nothing
            }

            // Only paths that did not return early reach this check.
            if (!bRst) MsgView.LogMsg("Access Path Initiate Failed.");

            return bRst;
        }

        private static int GetBurstLen(RegMap regMap)
        {
            Type type = regMap.RegMap_AccPath.Item.GetType();

            // For ALRATRO the burst length depends only on the access path, ignoring the Burst flag.
            // Paths not listed fall back to 1.
            if (regMap.Chip == ChipType.ALRATRO)
            {
                if (type == typeof(RegAcc_CyneRo_I2C)) return DevCyneRo.RegBurst_MaxLen;
                else if (type == typeof(RegAcc_JLink)) return 1024;
                else if (type == typeof(RegAcc_ALRATRO_USB)) return DevCyneRo.ALRATRO_RegBurst_MaxLen;
                else return 1;
            }
            else
            {
                // Without the Burst flag, every non-ALRATRO path reads one byte at a time. EC1,
                // CyneRo_CC and unlisted paths also read one byte at a time even with the flag
                // set.
                if (regMap.RegMap_AccPath.Burst)
                {
                    // For EC0 the length is the largest multiple of 8 not above PMIO0_BufferLength
                    // - 2. For example, a buffer length of 64 gives 62 / 8 = 7.75, floored to 7,
                    // so the length is 56.
                    if (type == typeof(RegAcc_EC0)) return 8 * (int)Math.Floor((decimal)(mcuI2CM.PMIO0_BufferLength - 2) / 8);
                    else if (type == typeof(RegAcc_EC1)) return 1;
                    else if (type == typeof(RegAcc_EJ899_USB)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_EJ899_USB_I2C)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_EJ732_USB)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_EJ732_USB_I2C)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_EJ732_USB_I2C_INTERNAL)) return DevCyneRo.RegBurst_MaxLen;                    
                    else if (type == typeof(RegAcc_CyneRo)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_CyneRo_CC)) return 1;
                    else if (type == typeof(RegAcc_CyneRo_I2C)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C)) return ((RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item).BurstLen;
                    else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C)) return DevCyneRo.RegBurst_MaxLen;
                    else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)) return DevCyneRo.RegBurst_MaxLen;                    
                    else if (type == typeof(RegAcc_PMIO0_EC_I2C)) return mcuI2CM.BurstLen;
                    else if (type == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C)) return ((RegAcc_PMIO0_EC_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item).BurstLen;
                }
            }

            // Reached when Burst is off or the type is unlisted. A length of 1 makes RegList_Read
            // and GetTableData read byte by byte.
            return 1;
        }
        
        private static bool RegList_Read(RegMap regMap, List<RegItem> regList)
        {
            // Groups runs of consecutive addresses into bursts of at most GetBurstLen items and
            // reads each burst with RegRead_Burst, copying the bytes into the items' Value in
            // order. The list is expected sorted by address. A failed burst is not retried, and
            // its items keep their previous values. Ten failed bursts in a row return false, as do
            // an empty list and a zero burst length.
            int i = 0;
            int j = 0;
            int k = 0;

            uint usAddrStart = 0;
            bool bBurstDone;
            bool bDisplayProgress = false;
            int nTryCount = 0;
            DateTime timeCur = DateTime.Now;

            if (regList.Count == 0) return false;

            int nBurstLen = GetBurstLen(regMap);
            if (nBurstLen == 0) return false;

            byte[] B_Data_Buf = new byte[nBurstLen];

            // j is -1 between bursts and otherwise counts the items in the current burst.
            // usAddrStart is the address of the most recently added item, not of the first.
            j = -1;

            for (i = 0; i < regList.Count; ++i)
            {
                // Progress is logged at most once per second. If any progress was shown, a final
                // 100% line is logged at the end.
                if (DateTime.Now.Subtract(timeCur).TotalMilliseconds > 1000)
                {
                    timeCur = DateTime.Now;
                    bDisplayProgress = true;

                    MsgView.LogMsgTime("progress {0}%", (int)(((float)i) / regList.Count * 100));
                }

                bBurstDone = false;

                if (j == -1)
                {
                    k = i;
                    j = 1;
                    usAddrStart = regList[i].Addr;
                }

                // A burst closes at the last item, when it holds nBurstLen items, or when the next
                // item's address does not follow the current one.
                if ((i == regList.Count - 1) || (j == nBurstLen))
                {
                    bBurstDone = true;
                }

                // Example with burst length 16 and addresses 0x10, 0x11, 0x12, 0x20: items 0 to 2
                // form one burst, and the gap before 0x20 closes it. A 3-byte read then starts at
                // 0x12 - 3 + 1 = 0x10. The item at 0x20 forms a one-item burst, closed because it
                // is last.
                k = i + 1;
                if (k < regList.Count)
                {
                    if (regList[k].Addr != (usAddrStart + 1))
                    {
                        bBurstDone = true;
                    }
                }

                if (bBurstDone)
                {
                    //data == 0xFF is not read successfully
                    for (int i1 = 0; i1 < B_Data_Buf.Length; i1++)
                    {
                        B_Data_Buf[i1] = 0xFF;
                    }

                    // The read starts at usAddrStart - j + 1, the first item's address. On success
                    // k equals i + 1, so k - j indexes the burst's first item, and the loop fills
                    // items i - j + 1 through i.
                    if (RegMapUtil.RegRead_Burst(regMap, (uint)(usAddrStart - j + 1), j, B_Data_Buf))
                    {
                        for (int nx = 0; nx < j; nx++)
                        {
                            regList[k - j].Value = B_Data_Buf[nx];
                            k++;
                        }
                        // The counter resets on success, so only consecutive failures count toward
                        // the limit of 10.
                        nTryCount = 0;
                    }
                    else
                    {
                        nTryCount++;
                        if (nTryCount >= 10) return false;
                    }
                    j = -1;
                }
                else
                {
                    j++;
                    usAddrStart++;
                }
            }

            if (bDisplayProgress) MsgView.LogMsgTime("progress 100%");

            return true;
        }
        
        //---------------------------------------- Single Register Access Area


        /// <summary>
        /// Get register addressing width through address.        
        /// </summary>
        /// <param name="chipSel"></param>
        /// <param name="usAddr"></param>
        /// <returns></returns>
        private static int GetRegWidth(ChipType chipSel, uint usAddr)
        {
            // Maps the chip to an address width in bytes, defaulting to 1 for chips not listed. As
            // a side effect it writes the address into the first 1, 2 or 4 bytes of
            // I2C_ExecTask_WBuf. Single_RegWrite depends on both: it places the data right after
            // that address. The EJ732 branches of RegRead_Burst send this buffer as built.
            int nWidth = 1;

            switch (chipSel)
            {
                case ChipType.EJ899: nWidth = 2; break;
                case ChipType.EJ732: nWidth = 2; break;
                case ChipType.EJPD: nWidth = 2; break;
                case ChipType.Saturn: nWidth = 2; break;
                case ChipType.ALRATRO: nWidth = 4; break;
                case ChipType.RegAddr_1: nWidth = 1; break;
                case ChipType.RegAddr_2: nWidth = 2; break;
                case ChipType.RegAddr_4: nWidth = 4; break;
            }

            if (nWidth == 1) SetAddress_8(usAddr);
            else if (nWidth == 2) SetAddress_16(usAddr);
            else if (nWidth == 4) SetAddress_32(usAddr);

            return nWidth;
        }

        private static void SetAddress_8(uint usAddr)
        {
            // Only the low 8 bits are kept; for example, 0x1234 is sent as 0x34.
            I2C_ExecTask_WBuf[0] = (byte)(usAddr & 0xFF);
        }

        private static void SetAddress_16(uint usAddr)
        {
            // Two bytes, from CaConverter.Msb and then Lsb, of the address cast to ushort, so any
            // bits above 16 are dropped.
            I2C_ExecTask_WBuf[0] = CaConverter.Msb((ushort)usAddr);
            I2C_ExecTask_WBuf[1] = CaConverter.Lsb((ushort)usAddr);
        }

        private static void SetAddress_32(uint usAddr)
        {
            // Four bytes in the order given by CaConverter's MM, ML, LM and LL helpers.
            I2C_ExecTask_WBuf[0] = CaConverter.GetData_MM(usAddr);
            I2C_ExecTask_WBuf[1] = CaConverter.GetData_ML(usAddr);
            I2C_ExecTask_WBuf[2] = CaConverter.GetData_LM(usAddr);
            I2C_ExecTask_WBuf[3] = CaConverter.GetData_LL(usAddr);
        }

        /// <summary>
        /// Write burst data through 32BIT addressing. 
        /// </summary>
        /// <param name="usAddr"></param>
        /// <param name="nLen"></param>
        /// <param name="bDataBuf"></param>
        /// <returns></returns>
        private static bool RegWrite_Burst(RegMap regMap, uint usAddr, int nLen, byte[] bDataBuf)
        {
            // Burst writes are supported only for ALRATRO. Any other chip returns false without
            // touching the hardware.
            if (regMap.Chip != ChipType.ALRATRO) return false;

            SetAddress_32(usAddr);
            // The data starts at index 4, after the address. Array.Copy throws if nLen exceeds the
            // 296 bytes left in the 300-byte buffer. Over CyneRo I2C the frame is 4 + nLen bytes
            // with no read. JLink and ALRATRO USB take the address and the caller's buffer
            // directly.
            Array.Copy(bDataBuf, 0, I2C_ExecTask_WBuf, 4, nLen);

            if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_CyneRo_I2C))
            {
                return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, (ushort)(4 + nLen), 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf);
            }
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_JLink))
            {
                return dev_JLink.Write(usAddr, (uint)nLen, bDataBuf);
            }
            else if (regMap.RegMap_AccPath.Item.GetType() == typeof(RegAcc_ALRATRO_USB))
            {
                return dev_ALRATRO.R32_Local_BufWrite(usAddr, bDataBuf, 0, nLen);
            }
            else return false;
        }

        /// <summary>
        /// Read burst data through access path and chip type.
        /// </summary>
        /// <param name="pRegMap_AccPath"></param>
        /// <param name="usAddr"></param>
        /// <param name="nLen"></param>
        /// <param name="bDataBuf"></param>
        /// <returns></returns>
        private static bool RegRead_Burst(RegMap regMap, uint usAddr, int nLen, byte[] bDataBuf)
        {
            // This call also fills I2C_ExecTask_WBuf with the address. The EJ732 branches below
            // send regWidth bytes from that buffer.
            int regWidth = GetRegWidth(regMap.Chip, usAddr);

            Type objType = regMap.RegMap_AccPath.Item.GetType();

            // The four EJ732 paths are matched before any chip check, so they apply to every chip
            // type. The trailing boolean is true only for the INTERNAL variants.
            if (objType == typeof(RegAcc_EJ732_USB_I2C))
            {
                return dev_EJ732.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, (ushort)regWidth, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf, false);
            }
            else if (objType == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
            {
                return dev_EJ732.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, (ushort)regWidth, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf, true);
            }
            else if (objType == typeof(RegAcc_CyneRo_I2C_EJ732_I2C))
            {
                return dev_CyneRo.I2CM_Actuator_ExecTask(((RegAcc_CyneRo_I2C_EJ732_I2C)regMap.RegMap_AccPath.Item).SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], (byte)regWidth, (byte)nLen, I2C_ExecTask_WBuf, bDataBuf, false, false);
            }
            else if (objType == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
            {
                return dev_CyneRo.I2CM_Actuator_ExecTask(((RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)regMap.RegMap_AccPath.Item).SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], (byte)regWidth, (byte)nLen, I2C_ExecTask_WBuf, bDataBuf, false, true);
            }
            else if (regMap.Chip == ChipType.RegAddr_1)
            {
                // RegAddr_1 chips are reachable only through these three I2C paths; any other path
                // falls through to return false.
                if (objType == typeof(RegAcc_EJ899_USB_I2C) ||
                    objType == typeof(RegAcc_CyneRo_I2C) ||
                    objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    I2C_ExecTask_WBuf[0] = (byte)(usAddr & 0xFF);

                    if (objType == typeof(RegAcc_EJ899_USB_I2C))
                    {
                        return dev_EJ899.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 1, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf);
                    }
                    else if (objType == typeof(RegAcc_CyneRo_I2C))
                    {
                        return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 1, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf);
                    }
                    else if (objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                    {
                        RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                        return dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 1, (byte)nLen, I2C_ExecTask_WBuf, bDataBuf, false, false);
                    }
                }
            }
            else if (regMap.Chip == ChipType.RegAddr_2)
            {
                // RegAddr_2 bursts use a 2-byte address and work only over CyneRo I2C.
                SetAddress_16(usAddr);
                if(objType == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 2, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf);
                }
            }
            else if (regMap.Chip == ChipType.ALRATRO || regMap.Chip == ChipType.RegAddr_4)
            {
                // ALRATRO and RegAddr_4 send a 4-byte address over CyneRo I2C, while JLink and
                // ALRATRO USB receive usAddr directly.
                SetAddress_32(usAddr);

                if (objType == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 4, (ushort)nLen, I2C_ExecTask_WBuf, bDataBuf);
                }
                else if (objType == typeof(RegAcc_JLink))
                {
                    return dev_JLink.Read(usAddr, (uint)nLen, bDataBuf);
                }
                else if (objType == typeof(RegAcc_ALRATRO_USB))
                {
                    return dev_ALRATRO.R32_Local_BufRead(usAddr, bDataBuf, 0, nLen);
                }
            }
            else
            {
                if (objType == typeof(RegAcc_EJ899_USB))
                {
                    // All remaining chips use 16-bit addresses: usAddr is cast to ushort and its
                    // upper bits are dropped. The USB paths choose the target through an
                    // RB_UP_SELECT value, and the EJ899 bridge builds its two address bytes
                    // itself.
                    return dev_EJ899.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_EJ899_USB_I2C))
                {
                    return dev_EJ899.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_EJ732_USB))
                {
                    return dev_EJ732.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_CyneRo))
                {
                    return dev_CyneRo.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_CyneRo_CC))
                {
                    return dev_CyneRo.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_HW_CC, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.RegRead_Burst((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, bDataBuf, 0, nLen);
                }
                else if (objType == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                    I2C_ExecTask_WBuf[0] = CaConverter.Msb((ushort)usAddr);
                    I2C_ExecTask_WBuf[1] = CaConverter.Lsb((ushort)usAddr);

                    return dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 2, (byte)nLen, I2C_ExecTask_WBuf, bDataBuf, false, false);
                }
                else if (objType == typeof(RegAcc_PMIO0_EC_I2C) ||
                         objType == typeof(RegAcc_EC0) ||
                         objType == typeof(RegAcc_EC1))
                {
                    // The final argument to mcuI2CM is true only for
                    // RegAcc_PMIO0_EC_I2C_EJ899_I2C.
                    return mcuI2CM.RegRead_Burst((ushort)usAddr, bDataBuf, 0, nLen, false);
                }
                else if (objType == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
                {
                    return mcuI2CM.RegRead_Burst((ushort)usAddr, bDataBuf, 0, nLen, true);
                }
            }

            // Reached by any chip and path pair not handled above.
            return false;
        }

        /// <summary>
        /// Read register and return a 8bit data through usAddr. The data width is decided by access path set in regMap.
        /// </summary>
        /// <param name="regMap"></param>
        /// <param name="usAddr"></param>
        /// <param name="bData"></param>
        /// <returns></returns>
        private static bool Single_RegRead(RegMap regMap, Type type, uint usAddr, ref byte bData)
        {
            //Burst
            if (type == typeof(RegAcc_EJ732_USB_I2C) ||
                type == typeof(RegAcc_EJ732_USB_I2C_INTERNAL) ||
                type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C) ||
                type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
            {
                // EJ732 paths reuse RegRead_Burst with a length of 1 instead of a separate
                // single-byte routine.
                byte[] regs = new byte[1];

                if (RegRead_Burst(regMap, usAddr, 1, regs))
                {
                    bData = regs[0];
                    return true;
                }
                else
                    return false;
            }
            else if (regMap.Chip == ChipType.RegAddr_1)
            {
                if (type == typeof(RegAcc_EJ899_USB_I2C) ||
                    type == typeof(RegAcc_CyneRo_I2C) ||
                    type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    // Sends one address byte, then reads one byte into I2C_ExecTask_RBuf over
                    // whichever of the three paths matched.
                    I2C_ExecTask_WBuf[0] = (byte)(usAddr & 0xFF);

                    if (type == typeof(RegAcc_EJ899_USB_I2C))
                    {
                        if (!dev_EJ899.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 1, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf)) return false;
                    }
                    else if (type == typeof(RegAcc_CyneRo_I2C))
                    {
                        if (!dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 1, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf)) return false;
                    }
                    else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                    {
                        RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                        if (!dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 1, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, false)) return false;
                    }

                    bData = I2C_ExecTask_RBuf[0];
                }
                else return false;

                return true;
            }
            else if (regMap.Chip == ChipType.RegAddr_2)
            {
                // RegAddr_2 uses a 2-byte address and a single-byte read over CyneRo I2C only; any
                // other path returns false.
                SetAddress_16(usAddr);
                
                if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    if (!dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 2, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf)) return false;
                }
                else return false;

                bData = I2C_ExecTask_RBuf[0];
                return true;
            }
            else if (regMap.Chip == ChipType.ALRATRO || regMap.Chip == ChipType.RegAddr_4)
            {
                // CyneRo I2C sends the 4-byte address, while JLink and ALRATRO USB take usAddr
                // directly. In all three cases the result is taken from I2C_ExecTask_RBuf[0].
                SetAddress_32(usAddr);

                if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    if (!dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 4, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf)) return false;
                }
                else if (type == typeof(RegAcc_JLink))
                {
                    if (!dev_JLink.Read(usAddr, 1, I2C_ExecTask_RBuf)) return false;
                }
                else if (type == typeof(RegAcc_ALRATRO_USB))
                {
                    if (!dev_ALRATRO.R32_Local_BufRead(usAddr, I2C_ExecTask_RBuf, 0, 1)) return false;
                }
                else return false;

                bData = I2C_ExecTask_RBuf[0];
                return true;
            }
            else
            {
                if (type == typeof(RegAcc_EJ899_USB))
                {
                    // These USB paths read straight into bData through the handle's RegRead,
                    // without using the shared buffers.
                    return dev_EJ899.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_EJ899_USB_I2C))
                {
                    return dev_EJ899.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_EJ732_USB))
                {
                    return dev_EJ732.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_CyneRo))
                {
                    return dev_CyneRo.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_CyneRo_CC))
                {
                    return dev_CyneRo.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_HW_CC, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.RegRead((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, ref bData);
                }
                else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                    I2C_ExecTask_WBuf[0] = CaConverter.Msb((ushort)usAddr);
                    I2C_ExecTask_WBuf[1] = CaConverter.Lsb((ushort)usAddr);

                    // If the bridge access fails, this branch falls through to the final return
                    // false.
                    if (dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 2, 1, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, false))
                    {
                        bData = I2C_ExecTask_RBuf[0];
                        return true;
                    }
                }
                else if (type == typeof(RegAcc_PMIO0_EC_I2C) ||
                         type == typeof(RegAcc_EC0) ||
                         type == typeof(RegAcc_EC1))
                {
                    return mcuI2CM.RegRead((ushort)usAddr, ref bData, false);
                }
                else if (type == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
                {
                    return mcuI2CM.RegRead((ushort)usAddr, ref bData, true);
                }
            }

            return false;
        }

        /// <summary>
        /// Write register and return a 8bit data through usAddr. The data width is decided by access path set in regMap.
        /// </summary>
        /// <param name="regMap"></param>
        /// <param name="usAddr"></param>
        /// <param name="bData"></param>
        /// <returns></returns>
        private static bool Single_RegWrite(RegMap regMap, Type type, uint usAddr, byte bData)
        {
            // Besides getting the width, this fills the address bytes in I2C_ExecTask_WBuf. The
            // EJ732 branches send nWidth + 1 bytes from that buffer, the data at index nWidth.
            int nWidth = GetRegWidth(regMap.Chip, usAddr);
            I2C_ExecTask_WBuf[nWidth] = bData;

            if (type == typeof(RegAcc_EJ732_USB_I2C))
            {
                return dev_EJ732.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, (ushort)(nWidth+1), 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false);
            }
            else if (type == typeof(RegAcc_EJ732_USB_I2C_INTERNAL))
            {
                return dev_EJ732.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, (ushort)(nWidth + 1), 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, true);
            }
            else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C))
            {
                return dev_CyneRo.I2CM_Actuator_ExecTask(((RegAcc_CyneRo_I2C_EJ732_I2C)regMap.RegMap_AccPath.Item).SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], (byte)(nWidth + 1), 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, false);
            }
            else if (type == typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))
            {
                return dev_CyneRo.I2CM_Actuator_ExecTask(((RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL)regMap.RegMap_AccPath.Item).SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], (byte)(nWidth + 1), 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, true);
            }
            else if (regMap.Chip == ChipType.RegAddr_1)
            {
                if (type == typeof(RegAcc_EJ899_USB_I2C) || 
                    type == typeof(RegAcc_CyneRo_I2C) ||
                    type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    // RegAddr_1 writes a 2-byte frame of address then data, overwriting what
                    // GetRegWidth stored. Paths not listed return false at the end.
                    I2C_ExecTask_WBuf[0] = (byte)(usAddr & 0xFF);
                    I2C_ExecTask_WBuf[1] = bData;

                    if (type == typeof(RegAcc_EJ899_USB_I2C))
                    {
                        return dev_EJ899.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 2, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false);
                    }
                    else if (type == typeof(RegAcc_CyneRo_I2C))
                    {
                        return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 2, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false);
                    }
                    else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                    {
                        RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                        return dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 2, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, false);
                    }
                }
            }
            else if (regMap.Chip == ChipType.RegAddr_2)
            {
                // 3-byte frame of two address bytes and then the data, sent only over CyneRo I2C.
                SetAddress_16(usAddr);
                I2C_ExecTask_WBuf[2] = bData;

                if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 3, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false);
                }
            }
            else if (regMap.Chip == ChipType.ALRATRO || regMap.Chip == ChipType.RegAddr_4)
            {
                SetAddress_32(usAddr);
                // 5-byte frame over CyneRo I2C: four address bytes, then the data byte at index 4.
                I2C_ExecTask_WBuf[4] = bData;

                if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.I2CM_ExecTask(regMap.RegMap_AccPath.SlaveAddr[0], (ushort)regMap.RegMap_AccPath.Clock, 5, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false);
                }
                else if (type == typeof(RegAcc_JLink))
                {
                    // JLink and ALRATRO USB take the address separately, so the data byte is moved
                    // to index 0, overwriting the address bytes set above.
                    I2C_ExecTask_WBuf[0] = bData;
                    return dev_JLink.Write(usAddr, 1, I2C_ExecTask_WBuf);

                }
                else if (type == typeof(RegAcc_ALRATRO_USB))
                {
                    I2C_ExecTask_WBuf[0] = bData;
                    return dev_ALRATRO.R32_Local_BufWrite(usAddr, I2C_ExecTask_WBuf, 0, 1);

                }
            }
            else
            {
                if (type == typeof(RegAcc_EJ899_USB))
                {
                    // Uses the same path-to-handle mapping as the 16-bit branch of Single_RegRead,
                    // calling RegWrite instead of RegRead.
                    return dev_EJ899.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_EJ899_USB_I2C))
                {
                    return dev_EJ899.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_EJ732_USB))
                {
                    return dev_EJ732.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_CyneRo))
                {
                    return dev_CyneRo.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG1B, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_CyneRo_CC))
                {
                    return dev_CyneRo.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_HW_CC, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_CyneRo_I2C))
                {
                    return dev_CyneRo.RegWrite((int)DevCyneRo.RB_UP_SELECT.RB_UP_REG3B, (ushort)usAddr, bData);
                }
                else if (type == typeof(RegAcc_CyneRo_I2C_EJ899_I2C))
                {
                    RegAcc_CyneRo_I2C_EJ899_I2C regAccPath = (RegAcc_CyneRo_I2C_EJ899_I2C)regMap.RegMap_AccPath.Item;

                    I2C_ExecTask_WBuf[0] = CaConverter.Msb((ushort)usAddr);
                    I2C_ExecTask_WBuf[1] = CaConverter.Lsb((ushort)usAddr);
                    // 3-byte frame for the EJ899 bridge, sent with no bytes read back.
                    I2C_ExecTask_WBuf[2] = bData;

                    return dev_CyneRo.I2CM_Actuator_ExecTask(regAccPath.SlaveAddr[0], regMap.RegMap_AccPath.SlaveAddr[0], 3, 0, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf, false, false);
                }
                else if (type == typeof(RegAcc_PMIO0_EC_I2C) ||
                         type == typeof(RegAcc_EC0) ||
                         type == typeof(RegAcc_EC1))
                {
                    return mcuI2CM.RegWrite((ushort)usAddr, bData, false);
                }
                else if (type == typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))
                {
                    return mcuI2CM.RegWrite((ushort)usAddr, bData, true);
                }
            }

            return false;
        }

        /// <summary>
        /// Update ALRATRO register. 
        /// </summary>
        /// <param name="uiAddr"></param>
        /// <param name="bMask"></param>
        /// <param name="bData"></param>
        /// <returns></returns>
        public static bool ALRATRO_RegUpdate(uint uiAddr, uint bMask, uint bData)
        {
            // Read-modify-write of a 32-bit ALRATRO register using the static slave settings.
            // bMask clears bits, but bData is OR-ed in whole: current 0x000000FF, mask 0x0F and
            // data 0x05 give 0xF0 | 0x05 = 0x000000F5. A failed read skips the write.
            uint u32Data = 0;
            if (!ALRATRO_RegRead(uiAddr, ref u32Data))
                return false;
            else
            {
                u32Data = (u32Data & ~bMask) | bData;
                return ALRATRO_RegWrite(uiAddr, u32Data);
            }

        }

        /// <summary>
        /// Read ALRATRO register.
        /// </summary>
        /// <param name="uiAddr"></param>
        /// <param name="u32Data"></param>
        /// <returns></returns>
        public static bool ALRATRO_RegRead(uint uiAddr, ref uint u32Data)
        {

            // The address is stored in byte order chosen by the final flag (true here), while the
            // data in ALRATRO_RegWrite uses false. Both share the I2C_SlaveAddr and I2C_SlaveClock
            // statics, which must be set before these calls.
            CaConverter.U32Data_GetBytes(uiAddr, I2C_ExecTask_WBuf, 0, true);
            // Sends four address bytes and reads four data bytes into I2C_ExecTask_RBuf, then
            // decodes them in BitConverter byte order.
            if (!ALRATRO_RegOp(4, 4))
                return false;

            u32Data = BitConverter.ToUInt32(I2C_ExecTask_RBuf, 0);

            return true;
        }

        /// <summary>
        /// Write ALRATRO register.
        /// </summary>
        /// <param name="uiAddr"></param>
        /// <param name="u32Data"></param>
        /// <returns></returns>
        public static bool ALRATRO_RegWrite(uint uiAddr, uint u32Data)
        {
            // 8-byte frame with the address at indexes 0 to 3 and the data at 4 to 7; nothing is
            // read back.
            CaConverter.U32Data_GetBytes(uiAddr, I2C_ExecTask_WBuf, 0, true);
            CaConverter.U32Data_GetBytes(u32Data, I2C_ExecTask_WBuf, 4, false);
            return ALRATRO_RegOp(8, 0);
        }

        /// <summary>
        /// Execute command for ALRATRO through CyneRo.
        /// </summary>
        /// <param name="nWrLen">write length</param>
        /// <param name="nRdLen">read length</param>
        /// <returns></returns>
        public static bool ALRATRO_RegOp(ushort nWrLen, ushort nRdLen)
        {
            // Every ALRATRO_Reg* helper ends here, always on dev_CyneRo, using the static slave
            // address and clock instead of a RegMap.
            return dev_CyneRo.I2CM_ExecTask(I2C_SlaveAddr, I2C_SlaveClock, nWrLen, nRdLen, I2C_ExecTask_WBuf, I2C_ExecTask_RBuf);
        }

        //----------------------------------------

        /// <summary>
        /// Execute EJ899 command.
        /// </summary>
        /// <param name="Cmd"></param>
        /// <returns></returns>
        public static bool EJ899_SendCmd(Action_EJ899 cmd)
        {
            // Neither listed case does anything, so the method returns false for every command.
            switch (cmd)
            {
                case Action_EJ899.Send_DR_Swap: break;
                case Action_EJ899.Send_Get_Country_Codes: break;
            } 

            return false;
        }
        
    }

}
