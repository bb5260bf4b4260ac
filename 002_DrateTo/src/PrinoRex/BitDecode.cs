/*
 * Loads a file into memory and splits it into H.264/HEVC NAL units at Annex B start codes, or into
 * JPEG marker segments. Each unit becomes a table row, and the selected row is decoded field by
 * field into the rich text box. Decode reads the file into bData, fills tableModel with rows whose
 * first-cell Tag holds a NAL or JpegTag, selects row 0 and calls ShowSelected. NAL fields come
 * from a '0'/'1' string built by GetBitData. Every Out_Item_* reader advances the shared cursor
 * posNal, so nal must be set and posNal reset to 0 before fields are read in bitstream order.
 */
using log4net;
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;

namespace DrateTo.PrinoRex
{
    public partial class BitDecode : FeatureCtrl
    {
        const uint NAL_DATA_DECODE_MAX_LEN = 1000;
        private bool bLoadOk = false;
        /// <summary>
        /// Used by the catch blocks in OutMsg, ShowSelected, Decode and the selection handler,
        /// which log exceptions instead of letting them escape the UI event.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static reference set by the constructor, so it always points at the most recently
        /// constructed instance.
        /// </summary>
        private static BitDecode instance = null;
        /// <summary>
        /// Whole file contents. NAL and JpegTag offsets are indexes into this array, so it must
        /// remain the file the current table rows were built from.
        /// </summary>
        byte[] bData = null;
        /// <summary>
        /// Set by the toolbar button that started the last load. ShowSelected and the selection
        /// handler use it to choose whether a row's Tag is cast to NAL or JpegTag.
        /// </summary>
        VideoFormat videoFormat;
        /// <summary>
        /// Bit cursor into nal.strBitData, one character per bit. Every Out_Item_* reader and the
        /// SEI byte loops move it forward.
        /// </summary>
        int posNal;
        /// <summary>
        /// Unit currently being decoded; all bit readers take their characters from its strBitData.
        /// </summary>
        NAL nal;
        /// <summary>
        /// Segment last passed to JPEG_Decode; JPEG_COM reads its length to size the comment text.
        /// </summary>
        JpegTag jTag;
        public BitDecode()
        {
            InitializeComponent();
            instance = this;

            // The header renderer is applied after InitializeComponent because the table only
            // exists once the designer code has run.
            table.HeaderRenderer = CaUI.GetHeaderRenderer(CaUI.TableColor_Gray0);
            title = "ALRATRO- Bitstream Decode";
            bLoadOk = true;
        }

        /// <summary>
        /// Scans bData for 0xFF-prefixed marker codes and adds one table row per recognised marker,
        /// storing the JpegTag in the row's first cell. Decode clears the rows first, so the
        /// sequence column starts at 0.
        /// </summary>
        private void Decode_MJPEG(string strFile)
        {
            int pos = 0;
            List<JpegTag> lstJpegTag = new List<JpegTag>();
            tsTxt_File.Text = strFile;
            //----------------------------------------------------------
            // make jpegTag
            //----------------------------------------------------------
            while (pos < bData.Length)
            {
                // A non-0xFF byte is skipped. For 0xFF 0xFF only the first byte is skipped, so the
                // second 0xFF can still be tested as a marker prefix on the next pass.
                if (bData[pos] != 0xff) pos++;
                else if (bData[pos + 1] == 0xff) pos++;
                else
                {
                    JpegMarker marker = (JpegMarker)bData[pos + 1];
                    // Codes not defined in JpegMarker are stepped over one byte at a time. This is
                    // how the scan walks through entropy-coded bytes between segments.
                    if (!Enum.IsDefined(typeof(JpegMarker), marker))
                    {
                        pos++;
                        continue;
                    }
                    switch (marker)
                    {
                        // SOI and EOI are two-byte markers with no length field. They are recorded
                        // with length 0, and the scan moves past the marker only.
                        case JpegMarker.SOI:
                        case JpegMarker.EOI:
                            {
                                JpegTag tag = new JpegTag(marker, bData[pos + 1], (uint)pos, 0);
                                lstJpegTag.Add(tag);
                                pos += 2;
                                break;
                            }
                        default:
                            {
                                // The big-endian segment length counts its own two bytes but not
                                // the marker, so the next marker is len + 2 bytes on. Example: FF
                                // E0 00 10 gives len 16, and pos advances 18 bytes.
                                int len = (bData[pos + 2] << 8) + bData[pos + 3];
                                JpegTag tag = new JpegTag(marker, bData[pos + 1], (uint)pos, (uint)len);
                                lstJpegTag.Add(tag);
                                pos += (len + 2);
                                break;
                            }
                    }
                }
            }
            //----------------------------------------------------------
            // JPEG Tag View
            //----------------------------------------------------------
            foreach (JpegTag tag in lstJpegTag)
            {
                // Row cells match the designer columns: row number, decimal offset, six-digit hex
                // offset, segment length, and marker byte with its enum name.
                tableModel.Rows.Add
                (
                    new Row(new Cell[] {
                         new Cell(tableModel.Rows.Count.ToString())
                        ,new Cell(tag.offset.ToString())
                        ,new Cell("0x" + tag.offset.ToString("X6"))
                        ,new Cell(tag.length.ToString())
                        ,new Cell(tag.tag.ToString("X2") + ", " + tag.marker.ToString()) })
                );
                // Keeping the tag in cell 0 lets ShowSelected and the selection handler recover
                // which segment a row describes.
                tableModel.Rows[tableModel.Rows.Count - 1].Cells[0].Tag = tag;
            }
        }
        /// <summary>
        /// Left-aligns the name in a 30-character field and appends " : ", so values line up in the
        /// monospaced output. Example: "Length" becomes "Length" followed by 24 spaces and " : ".
        /// </summary>
        private string JPEG_Field(string strName)
        {
            return string.Format("{0, -30} : ", strName);
        }

        /// <summary>
        /// Shows one segment: heading, marker code, hex dump, marker and length fields, then extra
        /// fields for APP0, COM, SOF0 and SOS only. Other markers stop after the length.
        /// </summary>
        private void JPEG_Decode(JpegTag tag)
        {
            jTag = tag;
            posNal = 0;
            richTxtBox_Out.Clear();
            Out_H0(jTag.marker.ToDescription());
            Out_H1(string.Format("tag FF{0:X2}", jTag.tag));                
            Out_Line();
            // Dumps the marker plus the whole segment, length + 2 bytes from the marker. For SOI
            // or EOI (length 0) that is just the two marker bytes.
            Out_Detail(0, CaConverter.ToHexStringWithSpace(bData, (int)tag.offset, (int)jTag.length+2));
            Out_Line();

            Out_Detail(0, JPEG_Field("Marker") + string.Format("{0:X2}{1:X2}", bData[jTag.offset], bData[jTag.offset + 1]));
            // Only segments that carry a length field print one. The value is re-read from the two
            // bytes after the marker rather than taken from jTag.
            if (jTag.length != 0)
            {
                int len = (bData[jTag.offset + 2] << 8) + bData[jTag.offset + 3];
                Out_Detail(0, JPEG_Field("Length") + string.Format("{0}", len));
            }
            // Segment fields begin after the two marker bytes and the two length bytes.
            int pos = (int)jTag.offset + 4;
            //-------------------------------------------------
            // case ~
            //-------------------------------------------------
            if (tag.marker == JpegMarker.APP0) JPEG_APP0(pos);
            else if (tag.marker == JpegMarker.COM) JPEG_COM(pos);
            else if(tag.marker == JpegMarker.SOF0) JPEG_SOF0(pos);
            else if(tag.marker == JpegMarker.SOS) JPEG_SOS(pos);
        }

        private void JPEG_APP0(int pos)
        {
            // APP0 layout read here in order: 5 identifier bytes (shown as hex and as
            // default-encoding text), 2 version bytes, 1 density-unit byte, two big-endian 16-bit
            // densities, 1-byte thumbnail width and height, then the thumbnail bytes.
            Out_Detail(0, JPEG_Field("Identifier") + string.Format("{0}", CaConverter.ToHexStringWithSpace(bData, pos, 5)));
            Out_Detail(0, JPEG_Field("") + string.Format("{0}", Encoding.Default.GetString(bData, pos, 5)));
            pos += 5;
            Out_Line();
            Out_Detail(0, JPEG_Field("JFIF Version") + string.Format("{0}", CaConverter.ToHexStringWithSpace(bData, pos, 2)));
            pos += 2;
            Out_Detail(0, JPEG_Field("Density Units") + string.Format("{0:X2}", bData[pos]));
            pos += 1;
            int len = (bData[pos] << 8) + bData[pos+1];
            Out_Detail(0, JPEG_Field("Xdensity") + string.Format("{0}", len));
            pos += 2;
            len = (bData[pos] << 8) + bData[pos + 1];
            Out_Detail(0, JPEG_Field("Ydensity") + string.Format("{0}", len));
            pos += 2;
            // Thumbnail data is 3 bytes per pixel and starts after the two size bytes. Example: a
            // 4x3 thumbnail gives 3*4*3 = 36 bytes dumped from pos+2.
            len = 3 * bData[pos] * bData[pos+1];            
            Out_Detail(0, JPEG_Field("Xthumbnail") + string.Format("{0}", bData[pos]));
            Out_Detail(0, JPEG_Field("Ythumbnail") + string.Format("{0}", bData[pos+1]));
            Out_Detail(0, JPEG_Field("Thumbnail Data") + string.Format("{0}", CaConverter.ToHexStringWithSpace(bData, pos+2, len)));
            pos += len;
        }

        private void JPEG_COM(int pos)
        {
            // The comment text is the segment length minus its own two length bytes. It is shown
            // as hex and then decoded with the platform default encoding.
            int len = (int)jTag.length - 2;
            Out_Detail(0, JPEG_Field("comment") + string.Format("{0}", CaConverter.ToHexStringWithSpace(bData, pos, len)));
            Out_Detail(0, JPEG_Field("") + Encoding.Default.GetString(bData, pos, len));
            pos += len;
        }

        /// <summary>
        /// SOF0 layout: 1-byte precision, big-endian height, then width, a component count, then 3
        /// bytes per component. Example: a count of 3 prints three 3-byte groups, 9 bytes in all.
        /// </summary>
        private void JPEG_SOF0(int pos)
        {
            Out_Detail(0, JPEG_Field("Data Precision") + string.Format("{0:X2}", bData[pos]));
            pos += 1;
            int height = (bData[pos] << 8) + bData[pos + 1];
            Out_Detail(0, JPEG_Field("Image Height") + string.Format("{0}", height));
            pos += 2;
            int width = (bData[pos] << 8) + bData[pos + 1];
            Out_Detail(0, JPEG_Field("Image Width") + string.Format("{0}", width));            
            pos += 2;
            int cnt = (int)bData[pos];
            Out_Detail(0, JPEG_Field("Number of Components") + string.Format("{0:X2}", bData[pos]));
            pos++;
            for (int i = 0; i < cnt; i++)
            {
                Out_Detail(0, JPEG_Field($"Component {i}") + CaConverter.ToHexStringWithSpace(bData, pos, 3));
                pos += 3;
            }
        }

        /// <summary>
        /// SOS header: a component count, 2 bytes per component, then three single-byte spectral
        /// and approximation fields.
        /// </summary>
        private void JPEG_SOS(int pos)
        {
            int cnt = (int)bData[pos];
            Out_Detail(0, JPEG_Field("Number of Components") + string.Format("{0:X2}", bData[pos]));
            pos++;
            for (int i = 0; i < cnt; i++)
            {
                Out_Detail(0, JPEG_Field($"Component {i}") + CaConverter.ToHexStringWithSpace(bData, pos, 2));
                pos += 2;
            }
            Out_Detail(0, JPEG_Field("Start of spectral selection or predictor selection") + string.Format("{0:X2}", bData[pos]));
            pos += 1;
            Out_Detail(0, JPEG_Field("End of spectral selection") + string.Format("{0:X2}", bData[pos]));
            pos += 1;
            Out_Detail(0, JPEG_Field("Successive approximation bit position or point transform") + string.Format("{0:X2}", bData[pos]));
            pos += 1;
        }

        #region [HEVC]

        /// <summary>
        /// Serves both H.264 (IsH264) and HEVC, which share Annex B start codes and differ only in
        /// header layout. It finds start codes, derives lengths from neighbouring offsets, then
        /// reads each unit's type and adds a row.
        /// </summary>
        private void Decode_HEVC(string strFile, bool IsH264 = false)
        {
            int pos = 0;
            List<NAL> lstNal = new List<NAL>();
            tsTxt_File.Text = strFile;

            //----------------------------------------------------------
            // make List<NAL>
            //----------------------------------------------------------
            while (pos < bData.Length)
            {
                // The 4-byte code is tested first, so 00 00 00 01 becomes one unit at pos rather
                // than a 3-byte code found at pos+1. The bounds tests keep the comparisons inside
                // the array near its end.
                if(pos + 4 <= bData.Length && bData[pos] == 0 && bData[pos+1] == 0 && bData[pos+2] == 0 && bData[pos+3] == 1)
                {
                    // Length is filled in by the next pass. The start-code flag tells GetBitData
                    // whether to skip 3 or 4 bytes.
                    lstNal.Add( new NAL(false, (uint)pos, 0));
                    pos += 4;
                    continue;
                }
                if(pos + 3 <= bData.Length && bData[pos] == 0 && bData[pos+1] == 0 && bData[pos+2] == 1)
                {
                    lstNal.Add( new NAL(true, (uint)pos, 0));
                    pos += 3;
                    continue;
                }
                pos++;
            }
            //-------------------------------------
            // align length
            //-------------------------------------
            for(int i = 1; i < lstNal.Count; i++)
            {
                // Each length runs from a unit's start code to the next start code, so it includes
                // the start code bytes. Example: offsets 0, 30 and 100 in a 250-byte file give
                // lengths 30, 70 and 150.
                lstNal[i - 1].length = lstNal[i].offset - lstNal[i - 1].offset;
            }
            // The last unit runs to the end of the file. With no start codes the list stays empty
            // and no rows are added.
            if (lstNal.Count >= 1) lstNal[lstNal.Count - 1].length = (uint)bData.Length - lstNal[lstNal.Count - 1].offset;

            //-------------------------------------
            // make NAL Header
            //-------------------------------------
            string strItem = "";
            foreach (var nal in lstNal)
            {
                pos = 0;
                // Bits are built once here, using the limit value current at load time. Later
                // changes to the limit only affect whether the hex and binary dumps are printed,
                // not these bits.
                nal.strBitData = GetBitData(nal);
                if (IsH264)
                {
                    // The H.264 header is a forbidden_zero_bit, a 2-bit nal_ref_idc and a 5-bit
                    // type, so the type is bit characters 3 to 7. Example: first byte 0x67 =
                    // 01100111 gives 00111 = 7.
                    nal.nal_unit_type_264 = (NAL_UNIT_Type_H264)Convert.ToByte(nal.strBitData.Substring(3, 5), 2);
                    strItem = nal.nal_unit_type_264.ToString();
                    if (nal.nal_unit_type_264 == NAL_UNIT_Type_H264.SLICE_IDR)
                    {
                        // cntFrameCnt restarts at each IDR slice and counts the non-IDR slices
                        // after it, logging each one through MsgView. Example: IDR, non-IDR,
                        // non-IDR logs SLICE_IDR, 1_SLICE_NON_IDR, 2_SLICE_NON_IDR.
                        cntFrameCnt = 0;
                        MsgView.LogMsg("SLICE_IDR");
                    }
                    if (nal.nal_unit_type_264 == NAL_UNIT_Type_H264.SLICE_NON_IDR)
                    {
                        cntFrameCnt++;
                        MsgView.LogMsg($"{cntFrameCnt}_SLICE_NON_IDR");
                    }
                }
                else
                {
                    // The HEVC header starts with a forbidden_zero_bit and a 6-bit type, so the
                    // type is bit characters 1 to 6. Example: first byte 0x40 = 01000000 gives
                    // 100000 = 32.
                    nal.nal_unit_type = (NAL_UNIT_Type)Convert.ToByte(nal.strBitData.Substring(1, 6), 2);
                    strItem = nal.nal_unit_type.ToString();
                    if (nal.nal_unit_type == NAL_UNIT_Type.IDR_W_RADL) MsgView.LogMsg("IDR_W_RADL");
                    if (nal.nal_unit_type == NAL_UNIT_Type.TRAIL_R) MsgView.LogMsg("TRAIL_R");
                }

                // The row number is Rows.Count before the add, so rows are numbered from 0 in file
                // order.
                tableModel.Rows.Add
                (
                    new Row(new Cell[] {
                          new Cell(tableModel.Rows.Count.ToString())
                        , new Cell(nal.offset.ToString())
                        , new Cell("0x" + nal.offset.ToString("X6"))
                        , new Cell(nal.length.ToString())
                        , new Cell(strItem) })
                );
                // The NAL object rides in cell 0's Tag; selecting the row passes it back to the
                // decoders.
                tableModel.Rows[tableModel.Rows.Count - 1].Cells[0].Tag = nal;
            }
        }

        /// <summary>
        /// Stores the unit in the shared nal field and resets posNal to 0 before any bit reader
        /// runs. It prints the header, then decodes SPS and PPS bodies; other types stop after the
        /// header.
        /// </summary>
        private void H264_Nal_Decode(NAL nal)
        {
            this.nal = nal;
            posNal = 0;
            richTxtBox_Out.Clear();

            H264_Out_NAL_Header();
            switch (nal.nal_unit_type_264)
            {
                case NAL_UNIT_Type_H264.SPS: H264_SPS(); break;
                case NAL_UNIT_Type_H264.PPS: H264_PPS(); break;
            }
        }

        private void H264_Out_NAL_Header()
        {
            Out_H0(nal.nal_unit_type_264.ToDescription());
            // The hex dump appears only when Hex is checked and the unit's length, start code
            // included, is within the limit. uint.Parse throws on non-numeric limit text, and the
            // caller's catch logs it.
            if (tsBtn_ShowHex.Checked) { if (nal.length <= uint.Parse(tsTxt_LimitByteCnt.Text)) Out_Detail(0, CaConverter.ToHexStringWithSpace(bData, (int)nal.offset, (int)nal.length) + "\n"); }
            Out_H1("nal_unit");
            // These three reads consume exactly 8 bits, leaving posNal on the first body bit.
            Out_Item_U8(0, "forbidden_zero_bit", "f(1)", 1);
            Out_Item_U8(0, "nal_ref_idc", "u(2)", 2);
            Out_Item_U8(0, "nal_unit_type", "u(5)", 5);
            // The bit string printed here has start code and emulation-prevention bytes already
            // removed by GetBitData.
            if (tsBtn_ShowBin.Checked) { if (nal.length <= uint.Parse(tsTxt_LimitByteCnt.Text)) Out_Detail(0, "\n" + nal.strBitData); }
            Out_Line();
        }

        private void H264_SPS()
        {
            Out_H1("sps");
            // profile_idc is kept because it decides whether the chroma and bit-depth block below
            // is present.
            Byte profile_idc = Out_Item_U8(0, "profile_idc", "u(8)", 8);
            Out_Item_Flag(0, "constraint_set0_flag");
            Out_Item_Flag(0, "constraint_set1_flag");
            Out_Item_Flag(0, "constraint_set2_flag");
            Out_Item_Flag(0, "constraint_set3_flag");
            Out_Item_Flag(0, "constraint_set4_flag");
            Out_Item_Flag(0, "constraint_set5_flag");
            Out_Item_U8(0, "reserved_zero_2bits", "u(2)", 2);
            Out_Item_U8(0, "level_idc", "u(8)", 8);
            Out_Item_UnsignedInt(0, "seq_parameter_set_id");

            Out_Desc(0, "if( profile_idc == 100 || profile_idc == 110 || profile_idc == 122 || profile_idc == 244 || profile_idc == 44 || profile_idc == 83 || profile_idc == 86 || profile_idc == 118 || profile_idc == 128 || profile_idc == 138 || profile_idc == 139 || profile_idc == 134 || profile_idc == 135) {");
            // For these profile values the SPS carries chroma format, bit depths and the
            // scaling-matrix flag before log2_max_frame_num_minus4. For any other profile, reading
            // goes straight on.
            if (profile_idc == 100 || profile_idc == 110 || profile_idc == 122 || profile_idc == 244 || profile_idc == 44 || profile_idc == 83 || profile_idc == 86 || profile_idc == 118 || profile_idc == 128 || profile_idc == 138 || profile_idc == 139 || profile_idc == 134 || profile_idc == 135 )
            {
                int chroma_format_idc = Out_Item_UnsignedInt(1, "chroma_format_idc");
                Out_Desc(1, "if( chroma_format_idc == 3 )");
                // separate_colour_plane_flag is coded only when chroma_format_idc is 3.
                if (chroma_format_idc == 3)
                {
                    Out_Item_Flag(2, "separate_colour_plane_flag");                    
                }
                Out_Item_UnsignedInt(1, "bit_depth_luma_minus8");
                Out_Item_UnsignedInt(1, "bit_depth_chroma_minus8");
                Out_Item_Flag(1, "qpprime_y_zero_transform_bypass_flag");
                bool seq_scaling_matrix_present_flag = Out_Item_Flag(1, "seq_scaling_matrix_present_flag");
                
                Out_Desc(1, "if( seq_scaling_matrix_present_flag )");
                if (seq_scaling_matrix_present_flag)
                {
                }
            }
            Out_Item_UnsignedInt(0, "log2_max_frame_num_minus4");
            // pic_order_cnt_type is kept because type 0 adds one more ue(v) field before
            // max_num_ref_frames.
            int pic_order_cnt_type = Out_Item_UnsignedInt(0, "pic_order_cnt_type");
            Out_Desc(0, "if( pic_order_cnt_type == 0 )");
            if (pic_order_cnt_type == 0)
            {
                Out_Item_UnsignedInt(1, "log2_max_pic_order_cnt_lsb_minus4");
            }
            Out_Desc(0, "else if( pic_order_cnt_type == 1 ) {");
            Out_Item_UnsignedInt(0, "max_num_ref_frames");
            Out_Item_Flag(0, "gaps_in_frame_num_value_allowed_flag");
            Out_Item_UnsignedInt(0, "pic_width_in_mbs_minus1");
            Out_Item_UnsignedInt(0, "pic_height_in_map_units_minus1");
            // When frame_mbs_only_flag is 0, one extra flag follows before
            // direct_8x8_inference_flag.
            bool frame_mbs_only_flag = Out_Item_Flag(0, "frame_mbs_only_flag");
            Out_Desc(0, "if( !frame_mbs_only_flag )");
            if(!frame_mbs_only_flag)
            {
                Out_Item_Flag(1, "mb_adaptive_frame_field_flag");
            }
            Out_Item_Flag(0, "direct_8x8_inference_flag");
            // The four ue(v) cropping offsets are present only when this flag is 1.
            bool frame_cropping_flag = Out_Item_Flag(0, "frame_cropping_flag");
            Out_Desc(0, "if( frame_cropping_flag ) {");
            if(frame_cropping_flag)
            {
                Out_Item_UnsignedInt(1, "frame_crop_left_offset");
                Out_Item_UnsignedInt(1, "frame_crop_right_offset");
                Out_Item_UnsignedInt(1, "frame_crop_top_offset");
                Out_Item_UnsignedInt(1, "frame_crop_bottom_offset");
            }
            bool vui_parameters_present_flag = Out_Item_Flag(0, "vui_parameters_present_flag");
            Out_Desc(0, "if( vui_parameters_present_flag )");
            if(vui_parameters_present_flag)
            {
                // The VUI is read from the current posNal, so it must run before the trailing-bit
                // check.
                H264_VUI();
            }
            // Prints whatever bits are left after the last field and reports an error if more than
            // a byte remains.
            rbsp_trailing_bits();

        }

        /// <summary>
        /// Reads the H.264 VUI in syntax order, each group only when its presence flag is 1. It
        /// continues from the shared posNal left by H264_SPS.
        /// </summary>
        private void H264_VUI()
        {
            Out_H1("vui");
            bool aspect_ratio_info_present_flag = Out_Item_Flag(0, "aspect_ratio_info_present_flag");
            if (aspect_ratio_info_present_flag)
            {
                byte aspect_ratio_idc = Out_Item_U8(1, "aspect_ratio_idc", "u(8)", 8);
                // The value 255 means an explicit 16-bit SAR width and height follow; any other
                // value reads nothing more here.
                if (aspect_ratio_idc == 255)
                {
                    Out_Item_U16(2, "sar_width");
                    Out_Item_U16(2, "sar_height");
                }
            }
            bool overscan_info_present_flag = Out_Item_Flag(0, "overscan_info_present_flag");
            if (overscan_info_present_flag)
            {
                Out_Item_Flag(1, "overscan_appropriate_flag");
            }
            bool video_signal_type_present_flag = Out_Item_Flag(0, "video_signal_type_present_flag");
            if (video_signal_type_present_flag)
            {
                Out_Item_U8(1, "video_format", "u(3)", 3);
                Out_Item_Flag(1, "video_full_range_flag");
                bool colour_description_present_flag = Out_Item_Flag(1, "colour_description_present_flag");
                if (colour_description_present_flag)
                {
                    Out_Item_U8(2, "colour_primaries", "u(8)", 8);
                    Out_Item_U8(2, "transfer_characteristics", "u(8)", 8);
                    Out_Item_U8(2, "matrix_coefficients", "u(8)", 8);
                }
            }
            bool chroma_loc_info_present_flag = Out_Item_Flag(0, "chroma_loc_info_present_flag");
            if (chroma_loc_info_present_flag)
            {
                Out_Item_UnsignedInt(1, "chroma_sample_loc_type_top_field");
                Out_Item_UnsignedInt(1, "chroma_sample_loc_type_bottom_field");
            }
            bool timing_info_present_flag = Out_Item_Flag(0, "timing_info_present_flag");
            Out_Desc(0, "if( timing_info_present_flag ) {");
            if (timing_info_present_flag)
            {
                // The timing values are full 32-bit fields, read with Out_Item_U32 and shown in
                // hex and decimal.
                Out_Item_U32(1, "num_units_in_tick");
                Out_Item_U32(1, "time_scale");
                Out_Item_Flag(1, "fixed_frame_rate_flag");
            }
            bool nal_hrd_parameters_present_flag = Out_Item_Flag(0, "nal_hrd_parameters_present_flag");
            if (nal_hrd_parameters_present_flag)
            {
            }
            bool vcl_hrd_parameters_present_flag = Out_Item_Flag(0, "vcl_hrd_parameters_present_flag");
            if (vcl_hrd_parameters_present_flag)
            {
            }
            if (nal_hrd_parameters_present_flag || vcl_hrd_parameters_present_flag)
            {
            }
            Out_Item_Flag(0, "pic_struct_present_flag");
            bool bitstream_restriction_flag = Out_Item_Flag(0, "bitstream_restriction_flag");
            Out_Desc(0, "if( bitstream_restriction_flag ) {");
            if (bitstream_restriction_flag)
            {
                Out_Item_Flag(1, "motion_vectors_over_pic_boundaries_flag");
                Out_Item_UnsignedInt(1, "max_bytes_per_pic_denom");
                Out_Item_UnsignedInt(1, "max_bits_per_mb_denom");
                Out_Item_UnsignedInt(1, "log2_max_mv_length_horizontal");
                Out_Item_UnsignedInt(1, "log2_max_mv_length_vertical");
                Out_Item_UnsignedInt(1, "max_num_reorder_frames");
                Out_Item_UnsignedInt(1, "max_dec_frame_buffering");
            }
        }

        /// <summary>
        /// Reads the H.264 PPS from the bit after the header, in syntax order. It mixes ue(v),
        /// se(v), single flags and one 2-bit field.
        /// </summary>
        private void H264_PPS()
        {
            Out_H1("pps");
            Out_Item_UnsignedInt(0, "pic_parameter_set_id");
            Out_Item_UnsignedInt(0, "seq_parameter_set_id");
            Out_Item_Flag(0, "entropy_coding_mode_flag");
            Out_Item_Flag(0, "bottom_field_pic_order_in_frame_present_flag");
            int num_slice_groups_minus1 = Out_Item_UnsignedInt(0, "num_slice_groups_minus1");
            if (num_slice_groups_minus1 > 0)
            {
            }
            Out_Item_UnsignedInt(0, "num_ref_idx_l0_default_active_minus1");
            Out_Item_UnsignedInt(0, "num_ref_idx_l1_default_active_minus1");
            Out_Item_Flag(0, "weighted_pred_flag");
            Out_Item_U8(0, "weighted_bipred_idc", "u(2)", 2);
            // The QP and chroma offsets are signed Exp-Golomb values and can decode to negative
            // numbers.
            Out_Item_SignedInt(0, "pic_init_qp_minus26");
            Out_Item_SignedInt(0, "pic_init_qs_minus26");
            Out_Item_SignedInt(0, "chroma_qp_index_offset");
            Out_Item_Flag(0, "deblocking_filter_control_present_flag");
            Out_Item_Flag(0, "constrained_intra_pred_flag");
            Out_Item_Flag(0, "redundant_pic_cnt_present_flag");
            Out_Desc(0, "if( more_rbsp_data( ) ) {");
            // This stands in for more_rbsp_data by trimming trailing '0' characters from the
            // unread bits. If more than the single stop bit '1' remains, optional fields follow.
            // Example: 10000000 trims to 1 (no more data); 0110000000 trims to 011, so the fields
            // are read.
            if (nal.strBitData.Substring(posNal).TrimEnd('0').Length > 1)
            {
                Out_Item_Flag(1, "transform_8x8_mode_flag");
                bool pic_scaling_matrix_present_flag = Out_Item_Flag(1, "pic_scaling_matrix_present_flag");
                Out_Desc(1, "if( pic_scaling_matrix_present_flag )");
                if (pic_scaling_matrix_present_flag)
                {
                }
                Out_Item_SignedInt(1, "second_chroma_qp_index_offset");
            }

            rbsp_trailing_bits();
        }
        /// <summary>
        /// Like H264_Nal_Decode, it sets nal and resets posNal before reading. It decodes VPS, SPS,
        /// PPS and prefix SEI bodies after the two-byte header.
        /// </summary>
        private void Hevc_Nal_Decode(NAL nal)
        {
            this.nal = nal;
            posNal = 0;
            richTxtBox_Out.Clear();
            
            Hevc_Out_NAL_Header();
            switch(nal.nal_unit_type)
            {
                case NAL_UNIT_Type.VPS_NUT: Hevc_VPS(); break;
                case NAL_UNIT_Type.SPS_NUT: Hevc_SPS(); break;
                case NAL_UNIT_Type.PPS_NUT: Hevc_PPS(); break;
                case NAL_UNIT_Type.PREFIX_SEI_NUT: Hevc_SEI(); break;
            }
        }

        private void Hevc_Out_NAL_Header()
        {
            Out_H0(nal.nal_unit_type.ToDescription());
            // Hex and binary dumps follow the same toggle and limit rules as the H.264 header.
            if(tsBtn_ShowHex.Checked) { if (nal.length <= uint.Parse(tsTxt_LimitByteCnt.Text)) Out_Detail(0, CaConverter.ToHexStringWithSpace(bData, (int)nal.offset, (int)nal.length) + "\n"); }
            Out_H1("nal_unit_header");

            // The header fields total 1 + 6 + 6 + 3 = 16 bits, so the body starts at posNal 16.
            Out_Item_U8(0, "forbidden_zero_bit", "f(1)", 1);
            Out_Item_U8(0, "nal_unit_type", "u(6)", 6);
            Out_Item_U8(0, "nuh_layer_id", "u(6)", 6);
            Out_Item_U8(0, "nuh_temporal_id_plus1", "u(3)", 3);
            if (tsBtn_ShowBin.Checked) { if (nal.length <= uint.Parse(tsTxt_LimitByteCnt.Text)) Out_Detail(0, "\n" + nal.strBitData); }
            Out_Line();
        }

        /// <summary>
        /// Reads the HEVC VPS in syntax order. The sub-layer count read here sizes both the
        /// profile_tier_level call and the ordering-info loop.
        /// </summary>
        private void Hevc_VPS()
        {
            Out_H1("vps");
            Out_Item_U8(0, "vps_video_parameter_set_id", "u(4)", 4);
            Out_Item_U8(0, "vps_base_layer_internal_flag", "u(1)", 1);
            Out_Item_U8(0, "vps_base_layer_available_flag", "u(1)", 1);
            Out_Item_U8(0, "vps_max_layers_minus1", "u(6)", 6);
            Byte vps_max_sub_layers_minus1 = Out_Item_U8(0, "vps_max_sub_layers_minus1", "u(3)", 3);
            Out_Item_U8(0, "vps_temporal_id_nesting_flag", "u(1)", 1);
            // The 16 reserved bits are read as one u(16) so the cursor stays aligned for
            // profile_tier_level.
            Out_Item_U16(0, "vps_reserved_0xffff_16bits");

            Hevc_profile_tier_level(vps_max_sub_layers_minus1);

            bool vps_sub_layer_ordering_info_present_flag = Out_Item_Flag(0, "vps_sub_layer_ordering_info_present_flag");
            uint i = 0;
            Out_Desc(0, "for (int i = (vps_sub_layer_ordering_info_present_flag ? 0 : vps_max_sub_layers_minus1); i <= vps_max_sub_layers_minus1; i++)");
            // When the ordering-info flag is 0, only the last sub-layer's values are coded.
            // Example: vps_max_sub_layers_minus1 = 2 runs i = 2 only with the flag at 0, or i = 0,
            // 1, 2 with it at 1.
            i = vps_sub_layer_ordering_info_present_flag ? 0u : vps_max_sub_layers_minus1;
            for (; i <= vps_max_sub_layers_minus1; i++)
            {
                Out_Item_UnsignedInt(1, $"vps_max_dec_pic_buffering_minus1[{i}]");
                Out_Item_UnsignedInt(1, $"vps_max_num_reorder_pics[{i}]");
                Out_Item_UnsignedInt(1, $"vps_max_latency_increase_plus1[{i}]");
            }
            Out_Item_U8(0, "vps_max_layer_id", "u(6)", 6);
            int vps_num_layer_sets_minus1 = Out_Item_UnsignedInt(0, "vps_num_layer_sets_minus1");
            Out_Desc(0, "for( i = 1; i <= vps_num_layer_sets_minus1; i++ )");
            for (i = 1; i <= vps_num_layer_sets_minus1; i++)
            {
                Out_Error("TODO: for( i = 1; i <= vps_num_layer_sets_minus1; i++ )");
            }
            bool vps_timing_info_present_flag = Out_Item_Flag(0, "vps_timing_info_present_flag");
            Out_Desc(0, "if( vps_timing_info_present_flag ) {");
            if (vps_timing_info_present_flag)
            {
                Out_Error("TODO: if( vps_timing_info_present_flag ) {");
            }
            bool vps_extension_flag = Out_Item_Flag(0, "vps_extension_flag");
            Out_Desc(0, "if( vps_extension_flag )");
            if (vps_extension_flag)
            {
                Out_Error("TODO: if( vps_extension_flag )");
            }
            rbsp_trailing_bits();
        }

        /// <summary>
        /// Reads the general profile part: 2 + 1 + 5 bits, 32 compatibility flags, 4 source and
        /// constraint flags, 43 profile-dependent bits, 1 more bit, then the 8-bit level. The
        /// sub-layer loops run zero times when maxNumSubLayersMinus1 is 0.
        /// </summary>
        private void Hevc_profile_tier_level(byte maxNumSubLayersMinus1)
        {
            Out_H1("profile_tier_level ------------------------------------");

            Out_Item_U8(1, "general_profile_space", "u(2)", 2);
            Out_Item_U8(1, "general_tier_flag", "u(1)", 1);
            byte general_profile_idc = Out_Item_U8(1, "general_profile_idc", "u(5)", 5);
            Out_Desc(1, "general_profile_compatibility_flag");
            // The 32 compatibility flags are read as 4 rows of 8 and printed one row per line.
            // Element j of the array is flag j.
            bool[] general_profile_compatibility_flag = Out_Item_FlagList(2, 4, 8);
            Out_Item_U8(1, "general_progressive_source_flag", "u(1)", 1);
            Out_Item_U8(1, "general_interlaced_source_flag", "u(1)", 1);
            Out_Item_U8(1, "general_non_packed_constraint_flag", "u(1)", 1);
            Out_Item_U8(1, "general_frame_only_constraint_flag", "u(1)", 1);
            Out_Desc(1, "if (general_profile_idc == 4~11 or flag) cond-1");
            Out_Desc(1, "else if (general_profile_idc == 2 or flag) cond-2");
            Out_Desc(1, "else cond-3");
            // cond-1 applies when general_profile_idc is 4 to 11 or any of compatibility flags 4
            // to 11 is set. Every branch consumes 43 bits (9+1+33, 9+34, 7+1+35, or 43), so the
            // next field starts at the same bit. Example: idc 1 with only flags 1 and 2 set fails
            // here and takes cond-2.
            if (!(general_profile_idc != 4 && general_profile_compatibility_flag[4] == false &&
                general_profile_idc != 5 && general_profile_compatibility_flag[5] == false &&
                general_profile_idc != 6 && general_profile_compatibility_flag[6] == false &&
                general_profile_idc != 7 && general_profile_compatibility_flag[7] == false &&
                general_profile_idc != 8 && general_profile_compatibility_flag[8] == false &&
                general_profile_idc != 9 && general_profile_compatibility_flag[9] == false &&
                general_profile_idc != 10 && general_profile_compatibility_flag[10] == false &&
                general_profile_idc != 11 && general_profile_compatibility_flag[11] == false) ||
                general_profile_compatibility_flag[11] == true)
            {
                Out_Cond(1, "[cond-1]");
                Out_Item_U8(2, "general_max_12bit_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_max_10bit_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_max_8bit_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_max_422chroma_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_max_420chroma_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_max_monochrome_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_intra_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_one_picture_only_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_lower_bit_rate_constraint_flag", "u(1)", 1);
                Out_Desc(2, "if (general_profile_idc == 5/9/10/11 or flag)");
                Out_Desc(2, "else");
                // Within cond-1, profiles 5, 9, 10 or 11 (by idc or flag) add
                // general_max_14bit_constraint_flag before the reserved bits; otherwise one 34-bit
                // reserved field follows.
                if (!(general_profile_idc != 5 && general_profile_compatibility_flag[5] == false &&
                    general_profile_idc != 9 && general_profile_compatibility_flag[9] == false &&
                    general_profile_idc != 10 && general_profile_compatibility_flag[10] == false &&
                    general_profile_idc != 11 && general_profile_compatibility_flag[11] == false) ||
                    general_profile_compatibility_flag[11] == true)
                {
                    Out_Item_U8(3, "general_max_14bit_constraint_flag", "u(1)", 1);
                    Out_Item_U8(3, "general_reserved_zero_33bits", "u(33)", 33);
                }
                else
                {
                    Out_Item_U8(3, "general_reserved_zero_34bits", "u(34)", 34);
                }
            }
            else if (general_profile_idc == 2 || general_profile_compatibility_flag[2] == true)
            {
                Out_Cond(1, "[cond-2]");
                Out_Item_U8(2, "general_reserved_zero_7bits", "u(7)", 7);
                Out_Item_U8(2, "general_one_picture_only_constraint_flag", "u(1)", 1);
                Out_Item_U8(2, "general_reserved_zero_35bits", "u(35)", 35);
            }
            else
            {
                Out_Cond(1, "[cond-3]");
                Out_Item_U8(2, "general_reserved_zero_43bits", "u(43)", 43);
            }
            Out_Desc(1, "if (general_profile_idc == 1/2/3/4/5/9/11 or flag) cond-1");
            Out_Desc(1, "else cond-2");
            // This test covers profiles 1, 2, 3, 4, 5, 9 and 11 by idc or flag. Either branch
            // reads exactly one bit and only changes how it is labelled.
            if (!(general_profile_idc != 1  && general_profile_compatibility_flag[1]  == false &&
                general_profile_idc != 2  && general_profile_compatibility_flag[2]  == false &&
                general_profile_idc != 3  && general_profile_compatibility_flag[3]  == false &&
                general_profile_idc != 4  && general_profile_compatibility_flag[4]  == false &&
                general_profile_idc != 5  && general_profile_compatibility_flag[5]  == false &&
                general_profile_idc != 9  && general_profile_compatibility_flag[9]  == false &&
                general_profile_idc != 11 && general_profile_compatibility_flag[11] == false) ||
                general_profile_compatibility_flag[11] == true)
            {
                Out_Cond(1, "[cond-1]");
                Out_Item_U8(2, "general_inbld_flag", "u(1)", 1);
            }
            else
            {
                Out_Cond(1, "[cond-2]");
                Out_Item_U8(2, "!(general_profile_idc == 1/2/3/4/5/9/11 or flag)", "u(1)", 1);
            }
            Out_Desc(1, "for (int i = 0; i < maxNumSubLayersMinus1; i++) {");
            for(int i = 0; i < maxNumSubLayersMinus1; i++)
            {
                Out_Error("TODO: for (int i = 0; i < maxNumSubLayersMinus1; i++)");
            }
            // The level is read after the first sub-layer loop and before the remaining sub-layer
            // sections.
            Out_Item_U8(1, "general_level_idc", "u(8)", 8);
            Out_Desc(1, "for( i = 0; i < maxNumSubLayersMinus1; i++ ) {");
            for (int i = 0; i < maxNumSubLayersMinus1; i++)
            {
                Out_Error("TODO: for( i = 0; i < maxNumSubLayersMinus1; i++ ) {");
            }
            Out_Desc(1, "if( maxNumSubLayersMinus1 > 0 )");
            if (maxNumSubLayersMinus1 > 0)
            {
                Out_Error("TODO: if( maxNumSubLayersMinus1 > 0 )");
            }
            Out_Desc(1, "for( i = 0; i < maxNumSubLayersMinus1; i++ ) {");
            for (int i = 0; i < maxNumSubLayersMinus1; i++) 
            {
                Out_Error("TODO: for( i = 0; i < maxNumSubLayersMinus1; i++ ) {");
            }

            Out_H1("end::profile_tier_level ------------------------------------");
        }
        /// <summary>
        /// Reads the HEVC SPS in syntax order from bit 16. It reuses profile_tier_level and
        /// st_ref_pic_set, which advance the same posNal.
        /// </summary>
        private void Hevc_SPS()
        {
            Out_H1("sps");
            Out_Item_U8(0, "sps_video_parameter_set_id", "u(4)", 4);
            Byte sps_max_sub_layers_minus1 = Out_Item_U8(0, "sps_max_sub_layers_minus1", "u(3)", 3);
            Out_Item_Flag(0, "sps_temporal_id_nesting_flag");

            // profile_tier_level gets the SPS sub-layer count, which sizes its sub-layer loops.
            Hevc_profile_tier_level(sps_max_sub_layers_minus1);

            Out_Item_UnsignedInt(0, "sps_seq_parameter_set_id");
            int chroma_format_idc = Out_Item_UnsignedInt(0, "chroma_format_idc");
            // separate_colour_plane_flag is coded only for chroma_format_idc 3.
            if(chroma_format_idc == 3)
            {
                Out_Item_Flag(1, "separate_colour_plane_flag");
            }
            Out_Item_UnsignedInt(0, "pic_width_in_luma_samples");
            Out_Item_UnsignedInt(0, "pic_height_in_luma_samples");
            bool conformance_window_flag = Out_Item_Flag(0, "conformance_window_flag");
            // The four conformance-window offsets are present only when this flag is 1.
            if(conformance_window_flag)
            {
                Out_Item_UnsignedInt(1, "conf_win_left_offset");
                Out_Item_UnsignedInt(1, "conf_win_right_offset");
                Out_Item_UnsignedInt(1, "conf_win_top_offset");
                Out_Item_UnsignedInt(1, "conf_win_bottom_offset");
            }
            Out_Item_UnsignedInt(0, "bit_depth_luma_minus8");
            Out_Item_UnsignedInt(0, "bit_depth_chroma_minus8");
            Out_Item_UnsignedInt(0, "log2_max_pic_order_cnt_lsb_minus4");
            bool sps_sub_layer_ordering_info_present_flag = Out_Item_Flag(0, "sps_sub_layer_ordering_info_present_flag");
            Out_Desc(0, "for( i = ( sps_sub_layer_ordering_info_present_flag ? 0 : sps_max_sub_layers_minus1 ); i <= sps_max_sub_layers_minus1; i++ ) {");
            // The loop start follows the same rule as in the VPS: 0 when ordering info is present,
            // otherwise only the last sub-layer.
            int i = sps_sub_layer_ordering_info_present_flag ? 0 : sps_max_sub_layers_minus1;
            for (; i <= sps_max_sub_layers_minus1; i++)
            {
                Out_Item_UnsignedInt(1, $"sps_max_dec_pic_buffering_minus1[{i}]");
                Out_Item_UnsignedInt(1, $"sps_max_num_reorder_pics[{i}]");
                Out_Item_UnsignedInt(1, $"sps_max_latency_increase_plus1[{i}]");
            }

            Out_Item_UnsignedInt(0, "log2_min_luma_coding_block_size_minus3");
            Out_Item_UnsignedInt(0, "log2_diff_max_min_luma_coding_block_size");
            Out_Item_UnsignedInt(0, "log2_min_luma_transform_block_size_minus2");
            Out_Item_UnsignedInt(0, "log2_diff_max_min_luma_transform_block_size");
            Out_Item_UnsignedInt(0, "max_transform_hierarchy_depth_inter");
            Out_Item_UnsignedInt(0, "max_transform_hierarchy_depth_intra");
            bool scaling_list_enabled_flag = Out_Item_Flag(0, "scaling_list_enabled_flag");
            Out_Desc(0, "if( scaling_list_enabled_flag ) {");
            if (scaling_list_enabled_flag)
            {
                bool sps_scaling_list_data_present_flag = Out_Item_Flag(1, "sps_scaling_list_data_present_flag");
                Out_Desc(1, "if( sps_scaling_list_data_present_flag )");
                if (sps_scaling_list_data_present_flag)
                {
                    Out_Error("TODO: if( sps_scaling_list_data_present_flag )");
                }
            }
            Out_Item_Flag(0, "amp_enabled_flag");
            Out_Item_Flag(0, "sample_adaptive_offset_enabled_flag");
            bool pcm_enabled_flag = Out_Item_Flag(0, "pcm_enabled_flag");
            Out_Desc(0, "if( pcm_enabled_flag ) {");
            if(pcm_enabled_flag)
            {
                // The PCM bit depths are fixed 4-bit fields; the block sizes after them are ue(v).
                Out_Item_U8(1, "pcm_sample_bit_depth_luma_minus1", "u(4)", 4);
                Out_Item_U8(1, "pcm_sample_bit_depth_chroma_minus1", "u(4)", 4);
                Out_Item_UnsignedInt(1, "log2_min_pcm_luma_coding_block_size_minus3");
                Out_Item_UnsignedInt(1, "log2_diff_max_min_pcm_luma_coding_block_size");
                Out_Item_Flag(1, "pcm_loop_filter_disabled_flag");
            }
            int num_short_term_ref_pic_sets = Out_Item_UnsignedInt(0, "num_short_term_ref_pic_sets");
            Out_Desc(0, "for( i = 0; i < num_short_term_ref_pic_sets; i++)");
            // Each short-term reference picture set is parsed with its own index, because index 0
            // is coded differently from the rest.
            for (int k = 0; k < num_short_term_ref_pic_sets; k++)
            {
                st_ref_pic_set(k);
            }
            bool long_term_ref_pics_present_flag = Out_Item_Flag(0, "long_term_ref_pics_present_flag");
            Out_Desc(0, "if( long_term_ref_pics_present_flag ) {");
            if (long_term_ref_pics_present_flag)
            {
                Out_Error("TODO: if( long_term_ref_pics_present_flag ) {");
            }
            Out_Item_Flag(0, "sps_temporal_mvp_enabled_flag");
            Out_Item_Flag(0, "strong_intra_smoothing_enabled_flag");
            bool vui_parameters_present_flag = Out_Item_Flag(0, "vui_parameters_present_flag");
            Out_Desc(0, "if (vui_parameters_present_flag)");
            if(vui_parameters_present_flag)
            {
                // The VUI continues from the current posNal and has to finish before the extension
                // flag is read.
                Hevc_VUI();
            }
            bool sps_extension_present_flag = Out_Item_Flag(0, "sps_extension_present_flag");
            Out_Desc(0, "if (sps_extension_present_flag)");
            if (sps_extension_present_flag)
            {
                Out_Error("TODO: sps_extension_present_flag");
            }
            rbsp_trailing_bits();
        }
        /// <summary>
        /// Reads the HEVC VUI in syntax order, one indent level deeper than the SPS. Each optional
        /// group is read only when its presence flag is 1.
        /// </summary>
        private void Hevc_VUI()
        {
            Out_H1("vui");
            bool aspect_ratio_info_present_flag = Out_Item_Flag(1, "aspect_ratio_info_present_flag");
            Out_Desc(1, "if( aspect_ratio_info_present_flag ) {");
            if(aspect_ratio_info_present_flag)
            {
                byte aspect_ratio_idc = Out_Item_U8(2, "aspect_ratio_idc", "u(8)", 8);
                Out_Desc(2, "if( aspect_ratio_idc = = EXTENDED_SAR ) {");
                // 255 is the EXTENDED_SAR value shown in the description line; it is followed by
                // explicit 16-bit SAR width and height.
                if (aspect_ratio_idc == 255)
                {
                    Out_Item_U16(3, "sar_width");
                    Out_Item_U16(3, "sar_height");
                }
            }
            bool overscan_info_present_flag = Out_Item_Flag(1, "overscan_info_present_flag");
            Out_Desc(1, "if( overscan_info_present_flag )");
            if(overscan_info_present_flag)
            {
                Out_Item_Flag(2, "overscan_appropriate_flag");
            }
            bool video_signal_type_present_flag = Out_Item_Flag(1, "video_signal_type_present_flag");
            Out_Desc(1, "if (video_signal_type_present_flag)");
            if (video_signal_type_present_flag)
            {
                Out_Item_U8(2, "video_format", "u(3)", 3);
                Out_Item_Flag(2, "video_full_range_flag");
                bool colour_description_present_flag = Out_Item_Flag(2, "colour_description_present_flag");
                Out_Desc(2, "if( colour_description_present_flag ) {");
                if(colour_description_present_flag)
                {
                    Out_Item_U8(3, "colour_primaries", "u(8)", 8);
                    Out_Item_U8(3, "transfer_characteristics", "u(8)", 8);
                    Out_Item_U8(3, "matrix_coeffs", "u(8)", 8);
                }
            }
            bool chroma_loc_info_present_flag = Out_Item_Flag(1, "chroma_loc_info_present_flag");
            Out_Desc(1, "if( chroma_loc_info_present_flag ) {");
            if(chroma_loc_info_present_flag)
            {
                Out_Item_UnsignedInt(2, "chroma_sample_loc_type_top_field");
                Out_Item_UnsignedInt(2, "chroma_sample_loc_type_bottom_field");
            }
            // These three flags are always present, whatever the earlier flags were.
            Out_Item_Flag(1, "neutral_chroma_indication_flag");
            Out_Item_Flag(1, "field_seq_flag");
            Out_Item_Flag(1, "frame_field_info_present_flag");
            bool default_display_window_flag = Out_Item_Flag(1, "default_display_window_flag");
            Out_Desc(1, "if( default_display_window_flag ) {");
            if(default_display_window_flag)
            {
                Out_Item_UnsignedInt(2, "def_disp_win_left_offset");
                Out_Item_UnsignedInt(2, "def_disp_win_right_offset");
                Out_Item_UnsignedInt(2, "def_disp_win_top_offset");
                Out_Item_UnsignedInt(2, "def_disp_win_bottom_offset");
            }
            bool vui_timing_info_present_flag = Out_Item_Flag(1, "vui_timing_info_present_flag");
            Out_Desc(1, "if( vui_timing_info_present_flag ) {");
            if(vui_timing_info_present_flag)
            {
                // The tick and time-scale values are 32-bit fields, read in full with
                // Out_Item_U32.
                Out_Item_U32(2, "vui_num_units_in_tick");
                Out_Item_U32(2, "vui_time_scale");
                bool vui_poc_proportional_to_timing_flag = Out_Item_Flag(2, "vui_poc_proportional_to_timing_flag");
                Out_Desc(2, "if( vui_poc_proportional_to_timing_flag )");
                if (vui_poc_proportional_to_timing_flag)
                {
                    Out_Item_UnsignedInt(3, "vui_num_ticks_poc_diff_one_minus1");
                }
                bool vui_hrd_parameters_present_flag = Out_Item_Flag(2, "vui_hrd_parameters_present_flag");
                Out_Desc(2, "if( vui_hrd_parameters_present_flag )");
                if(vui_hrd_parameters_present_flag)
                {
                    Out_Error("TODO: if( vui_hrd_parameters_present_flag )");
                }
            }
            bool bitstream_restriction_flag = Out_Item_Flag(1, "bitstream_restriction_flag");
            Out_Desc(1, "if( bitstream_restriction_flag ) {");
            if(bitstream_restriction_flag)
            {
                Out_Item_Flag(2, "tiles_fixed_structure_flag");
                Out_Item_Flag(2, "motion_vectors_over_pic_boundaries_flag");
                Out_Item_Flag(2, "restricted_ref_pic_lists_flag");
                // Segmentation and motion-vector limits are ue(v), so each one consumes a variable
                // number of bits.
                Out_Item_UnsignedInt(2, "min_spatial_segmentation_idc");
                Out_Item_UnsignedInt(2, "max_bytes_per_pic_denom");
                Out_Item_UnsignedInt(2, "max_bits_per_min_cu_denom");
                Out_Item_UnsignedInt(2, "log2_max_mv_length_horizontal");
                Out_Item_UnsignedInt(2, "log2_max_mv_length_vertical");
            }
            Out_H1("end::vui");
        }
        /// <summary>
        /// Reads the HEVC PPS in syntax order, mixing ue(v), se(v), flags and one 3-bit field.
        /// </summary>
        private void Hevc_PPS()
        {
            Out_H1("pps");
            Out_Item_UnsignedInt(0, "pps_pic_parameter_set_id");
            Out_Item_UnsignedInt(0, "pps_seq_parameter_set_id");
            Out_Item_Flag(0, "dependent_slice_segments_enabled_flag");
            Out_Item_Flag(0, "output_flag_present_flag");
            Out_Item_U8(0, "num_extra_slice_header_bits", "(u3)", 3);
            Out_Item_Flag(0, "sign_data_hiding_enabled_flag");
            Out_Item_Flag(0, "cabac_init_present_flag");
            Out_Item_UnsignedInt(0, "num_ref_idx_l0_default_active_minus1");
            Out_Item_UnsignedInt(0, "num_ref_idx_l1_default_active_minus1");
            // init_qp_minus26 is signed, so it can decode to a negative value.
            Out_Item_SignedInt(0, "init_qp_minus26");
            Out_Item_Flag(0, "constrained_intra_pred_flag");
            Out_Item_Flag(0, "transform_skip_enabled_flag");
            bool cu_qp_delta_enabled_flag = Out_Item_Flag(0, "cu_qp_delta_enabled_flag");
            Out_Desc(0, "if( cu_qp_delta_enabled_flag )");
            if (cu_qp_delta_enabled_flag)
            {
                Out_Desc(0, "if (cu_qp_delta_enabled_flag)");
                Out_Item_UnsignedInt(1, "diff_cu_qp_delta_depth");
            }
            Out_Item_SignedInt(0, "pps_cb_qp_offset");
            Out_Item_SignedInt(0, "pps_cr_qp_offset");
            Out_Item_Flag(0, "pps_slice_chroma_qp_offsets_present_flag");
            Out_Item_Flag(0, "weighted_pred_flag");
            Out_Item_Flag(0, "weighted_bipred_flag");
            Out_Item_Flag(0, "transquant_bypass_enabled_flag");
            bool tiles_enabled_flag = Out_Item_Flag(0, "tiles_enabled_flag");
            // entropy_coding_sync_enabled_flag comes before the tiles block, so both flags are
            // read before the tiles_enabled_flag branch.
            Out_Item_Flag(0, "entropy_coding_sync_enabled_flag");
            Out_Desc(0, "if( tiles_enabled_flag ) {");
            if (tiles_enabled_flag)
            {
                Out_Desc(0, "if (tiles_enabled_flag)");
                Out_Error("TODO: if( tiles_enabled_flag ) {");
            }
            Out_Item_Flag(0, "pps_loop_filter_across_slices_enabled_flag");
            bool deblocking_filter_control_present_flag = Out_Item_Flag(0, "deblocking_filter_control_present_flag");
            Out_Desc(0, "if (deblocking_filter_control_present_flag)");
            // The override and disable flags are coded only when deblocking control is present.
            // The two offsets are read only when deblocking is not disabled.
            if (deblocking_filter_control_present_flag)
            {
                Out_Item_Flag(1, "deblocking_filter_override_enabled_flag");
                bool pps_deblocking_filter_disabled_flag = Out_Item_Flag(1, "pps_deblocking_filter_disabled_flag");
                Out_Desc(1, "if( !pps_deblocking_filter_disabled_flag ) {");
                if(!pps_deblocking_filter_disabled_flag)
                {
                    Out_Item_SignedInt(2, "pps_beta_offset_div2");
                    Out_Item_SignedInt(2, "pps_tc_offset_div2");
                }
            }
            bool pps_scaling_list_data_present_flag = Out_Item_Flag(0, "pps_scaling_list_data_present_flag");
            Out_Desc(0, "if( pps_scaling_list_data_present_flag )");
            if (pps_scaling_list_data_present_flag)
            {
                Out_Error("TODO: if( pps_scaling_list_data_present_flag )");
            }
            Out_Item_Flag(0, "lists_modification_present_flag");
            // log2_parallel_merge_level_minus2 is ue(v) and is read after the lists flag.
            Out_Item_UnsignedInt(0, "log2_parallel_merge_level_minus2");
            Out_Item_Flag(0, "slice_segment_header_extension_present_flag");
            bool pps_extension_present_flag = Out_Item_Flag(0, "pps_extension_present_flag");
            Out_Desc(0, "if( pps_scaling_list_data_present_flag )");
            if (pps_scaling_list_data_present_flag)
            {
                Out_Error("TODO: if( pps_scaling_list_data_present_flag )");
            }
            rbsp_trailing_bits();
        }
        /// <summary>
        /// Reads one short-term reference picture set. In the explicit form it reads the negative
        /// and positive picture counts, then one (delta, used-flag) pair per picture. Example:
        /// num_negative_pics 2 and num_positive_pics 0 read two pairs.
        /// </summary>
        private void st_ref_pic_set(int stRpsIdx)
        {
            Out_H1($@"st_ref_pic_set :: stRpsIdx={stRpsIdx} ------------------------------------", 1);
            bool inter_ref_pic_set_prediction_flag = false;
            Out_Desc(1, "if( stRpsIdx != 0 )");
            // For index 0 the prediction flag is not coded and stays false, so the first set
            // always uses the explicit form.
            if (stRpsIdx != 0)
            {
                inter_ref_pic_set_prediction_flag = Out_Item_Flag(2, "inter_ref_pic_set_prediction_flag");
            }
            Out_Desc(1, "if( inter_ref_pic_set_prediction_flag ) { cond-1");
            Out_Desc(1, "} else { cond-2");
            if (inter_ref_pic_set_prediction_flag)
            {
                Out_Cond(1, "[cond-1]");
                Out_Error("TODO: if( inter_ref_pic_set_prediction_flag ) {");
            }
            else 
            {
                Out_Cond(1, "[cond-2]");
                int num_negative_pics = Out_Item_UnsignedInt(2, "num_negative_pics");
                int num_positive_pics = Out_Item_UnsignedInt(2, "num_positive_pics");
                Out_Desc(2, "for( i = 0; i < num_negative_pics; i++ ) {");
                for(int i = 0; i < num_negative_pics; i++)
                {
                    Out_Item_UnsignedInt(3, $@"delta_poc_s0_minus1[{i}]");
                    Out_Item_Flag(3, $@"used_by_curr_pic_s0_flag[{i}]");
                }
                Out_Desc(2, "for( i = 0; i < num_positive_pics; i++ ) {");
                for (int i = 0; i < num_positive_pics; i++)
                {
                    Out_Item_UnsignedInt(3, $@"delta_poc_s1_minus1[{i}]");
                    Out_Item_Flag(3, $@"used_by_curr_pic_s1_flag[{i}]");
                }
            }
            Out_H1($@"end::st_ref_pic_set ------------------------------------", 1);

        }
        /// <summary>
        /// Reads SEI messages one after another, each as a type, a size and a payload. It keeps
        /// going while more than 8 bits remain, then treats the rest as trailing bits.
        /// </summary>
        private void Hevc_SEI()
        {
            Out_H1("sei");
            int payloadType;
            int payloadSize;

            do
            {
                payloadType = 0;
                // Each 0xFF byte adds 255, and the first byte that is not 0xFF completes the
                // value. Example: FF FF 05 gives 255 + 255 + 5 = 515.
                while (nal.strBitData.Substring(posNal, 8) == "11111111")
                {
                    payloadType += 255;
                    posNal += 8;
                }
                byte last_payload_type_byte = Out_Item_U8(0, "last_payload_type_byte", "u(8)", 8);
                payloadType += last_payload_type_byte;

                payloadSize = 0;
                // The payload size uses the same 0xFF-extension encoding as the type.
                while (nal.strBitData.Substring(posNal, 8) == "11111111")
                {
                    payloadSize += 255;
                    posNal += 8;
                }
                byte last_payload_size_byte = Out_Item_U8(0, "last_payload_size_byte", "u(8)", 8);
                payloadSize += last_payload_size_byte;

                // sei_payload must leave posNal at the end of this payload, so the next message's
                // type bytes line up.
                sei_payload(payloadType, payloadSize);
            } while (nal.strBitData.Length - posNal > 8);
            rbsp_trailing_bits();
        }

        /// <summary>
        /// Routes the payload by type for prefix SEI. Afterwards it reads the payload extension and
        /// alignment bits when the cursor is unaligned or short of the payload's declared size.
        /// </summary>
        private void sei_payload(int payloadType, int payloadSize)
        {
            Out_Line();
            // payloadStart is used to compare the bits consumed against payloadSize * 8.
            int payloadStart = posNal;

            if (nal.nal_unit_type == NAL_UNIT_Type.PREFIX_SEI_NUT)
            {
                switch (payloadType)
                {
                    case 5: SEI_5_user_data_unregistered(payloadSize); break;
                    case 6: SEI_6_recovery_point(payloadSize); break;
                    case 137: SET_137_mastering_display_colour_volume(payloadSize); break;
                    case 144: SEI_144_content_light_level_info(payloadSize); break;
                    default:                        
                        Out_Error($"TODO: PREFIX_SEI_NUT sei_payload {payloadType}");
                        break;
                }
            }
            else if (nal.nal_unit_type == NAL_UNIT_Type.SUFFIX_SEI_NUT)
            {
                Out_Error($"TODO: SUFFIX_SEI_NUT sei_payload");
            }
            // The payload has more data when the position is not byte aligned or has not reached
            // the end of its payloadSize bytes. An extension
            // value is read when the next bit is 0, then a one bit and zero bits up to the byte
            // boundary.
            if (posNal % 8 != 0 || posNal - payloadStart < payloadSize * 8)
            {
                Out_Desc(0, "if( more_data_in_payload( ) )");
                if (nal.strBitData.Substring(posNal, 1) == "0")
                {
                    Out_Desc(0, "if( payload_extension_present( ) )");
                    Out_Item_UnsignedInt(1, "reserved_payload_extension_data");
                }
                // The stop bit and then the zero bits run up to the next multiple of 8. Example:
                // posNal 45 reads the one at 45 and zeros at 46 and 47, ending at 48.
                Out_Item_Flag(1, "payload_bit_equal_to_one");
                while (posNal % 8 != 0)
                {
                    Out_Item_Flag(1, "payload_bit_equal_to_zero");
                }
            }

        }

        /// <summary>
        /// Reads a 16-byte UUID, then prints the remaining payloadSize - 16 bytes as hex. Example:
        /// payloadSize 20 prints 4 data bytes.
        /// </summary>
        private void SEI_5_user_data_unregistered(int payloadSize)
        {
            string strData = "";
            Out_H1("user_data_unregistered");
            Out_Item_UUID(0, "uuid_iso_iec_11578", "u(128)", 128);
            Out_Detail(0, $"user_data_payload_byte = ");
            for (int i = 16; i < payloadSize; i++)
            {
                strData += Convert.ToByte(nal.strBitData.Substring(posNal, 8), 2).ToString("X2");
                strData += " ";
                posNal += 8;
            }
            Out_Detail(0, strData);
        }
        private void SEI_6_recovery_point(int payloadSize)
        {
            Out_H1("recovery_point");
            // recovery_poc_cnt is signed Exp-Golomb, and the two flags follow it directly.
            Out_Item_SignedInt(0, "recovery_poc_cnt");
            Out_Item_Flag(0, "exact_match_flag");
            Out_Item_Flag(0, "broken_link_flag");
        }
        /// <summary>
        /// Reads three 16-bit primary x/y pairs, a 16-bit white point pair and two 32-bit
        /// luminances: 12 + 4 + 8 = 24 bytes.
        /// </summary>
        private void SET_137_mastering_display_colour_volume(int payloadSize)
        {
            Out_H1("mastering_display_colour_volume");
            for (int c = 0; c < 3; c++) {
                Out_Desc(0, "for( c = 0; c < 3; c++ ) {");
                Out_Item_U16(1, $"display_primaries_x[{c}]");
                Out_Item_U16(1, $"display_primaries_y[{c}]");
            }
            Out_Item_U16(0, "white_point_x");
            Out_Item_U16(0, "white_point_y");
            Out_Item_U32(0, "max_display_mastering_luminance");
            Out_Item_U32(0, "min_display_mastering_luminance");
        }
        /// <summary>
        /// Reads two 16-bit light levels, 4 bytes in all.
        /// </summary>
        private void SEI_144_content_light_level_info(int payloadSize)
        {
            Out_H1("content_light_level_info");
            Out_Item_U16(0, "max_content_light_level");
            Out_Item_U16(0, "max_pic_average_light_level");
        }
        #endregion

        /// <summary>
        /// Builds the bit string for a unit: it skips the 3- or 4-byte start code, drops
        /// emulation-prevention bytes and turns each kept byte into 8 characters. Only the first
        /// min(length, limit) bytes are used, counted from the start code.
        /// </summary>
        private string GetBitData(NAL nal)
        {            
            int cnt = 0;
            string strBit = "";
            uint limitData = uint.Parse(tsTxt_LimitByteCnt.Text);
            // Example: a 5000-byte unit with limit 10000 is fully converted; a 20000-byte unit
            // only up to byte 10000, start code included.
            uint limitOffset = (nal.length <= limitData)? nal.length: limitData;
            uint posPktData = (uint)(nal.IsStartCode3B ? 3 : 4);
            while (posPktData < limitOffset)
            {
                cnt++;
                // A 0x03 byte preceded by two 0x00 bytes is dropped. cnt counts bytes since the
                // start or the last drop, and requiring 3 keeps both zeros inside the current run.
                // Example: 00 00 03 01 yields the bits of 00 00 01.
                if (bData[nal.offset + posPktData] == 3 && cnt >= 3)
                {
                    if (bData[nal.offset + posPktData - 1] == 0 && bData[nal.offset + posPktData - 2] == 0)
                    {
                        cnt = 0;
                        posPktData++;
                        continue;
                    }
                }
                // Each kept byte becomes 8 characters, most significant bit first, zero padded.
                // Example: 0x05 becomes 00000101.
                strBit += Convert.ToString(bData[nal.offset + posPktData], 2).PadLeft(8, '0');
                posPktData++;
            }
            return strBit;
        }

        private void rbsp_trailing_bits()
        {
            // Everything from posNal to the end is printed. More than 8 unread bits means fields
            // were left unread, and Out_Error reports it.
            string data = nal.strBitData.Substring(posNal);
            Out_H1($@"------------------------------------------------------------ rbsp_trailing_bits = {data}");
            if (data.Length > 8) Out_Error("rbsp_trailing_bits error");
        }

        private void Out_H0(string strData, int level = 0)
        {
            // Red bold heading for a unit's type description.
            OutMsg(Color.Red, strData, true);
        }
        private void Out_H1(string strData, int level = 0)
        {
            // Blue bold section heading in brackets, indented three spaces per level.
            strData = $"[{strData}]";
            for (int i = 0; i < level; i++) { strData = "   " + strData; }
            OutMsg(Color.Blue, strData, true);
        }
        /// <summary>
        /// Prints the message in red and then throws, which aborts the whole decode. The caller's
        /// catch logs it, and the output printed so far stays visible.
        /// </summary>
        private void Out_Error(string strData)
        {
            OutMsg(Color.Red, $"[{strData}]", true);
            throw new Exception(strData);
        }

        /// <summary>
        /// Decodes ue(v) Exp-Golomb: it counts leading '0's, then reads that many + 1 bits starting
        /// at the first '1' and subtracts 1. Example: 00101 has 2 zeros, reads 101 = 5, returns 4,
        /// and advances posNal by 5.
        /// </summary>
        private int Out_Item_UnsignedInt(int level, string desc)
        {
            int val = 0;
            int leadingZeroBits = 0;
            while(true)
            {
                if (nal.strBitData.Substring(posNal++, 1) == "0")
                    leadingZeroBits++;
                else
                    break;
            }
            // The loop stepped past the first '1', so posNal backs up onto it; that bit is the
            // leading bit of the value read next.
            posNal--;
            leadingZeroBits++;

            val = Convert.ToInt32(nal.strBitData.Substring(posNal, leadingZeroBits), 2) - 1;
            posNal += leadingZeroBits;
            Out_Detail(level, $"{desc} ue(v) = {val}");
            return val;
        }
        /// <summary>
        /// Decodes se(v) from the same bit pattern as ue(v), kept as codeNum + 1. An even value
        /// maps to value / 2 and an odd one to -(value / 2). Example: 00100 (value 4) gives 2;
        /// 00101 (value 5) gives -2.
        /// </summary>
        private int Out_Item_SignedInt(int level, string desc)
        {
            int val = 0;
            int leadingZeroBits = 0;
            while (true)
            {
                if (nal.strBitData.Substring(posNal++, 1) == "0")
                    leadingZeroBits++;
                else
                    break;
            }
            posNal--;
            leadingZeroBits++;

            val = Convert.ToInt32(nal.strBitData.Substring(posNal, leadingZeroBits), 2);
            if (val % 2 == 0)
            {
                val /= 2;
            }
            else
            {
                val /= -2;
            }
            posNal += leadingZeroBits;
            Out_Detail(level, $"{desc} se(v) = {val}");
            return val;
        }
        private bool Out_Item_Flag(int level, string desc)
        {
            // Reads one bit character; any bit other than 0 returns true.
            Byte flag = Convert.ToByte(nal.strBitData.Substring(posNal, 1), 2);
            ++posNal;
            Out_Detail(level, $"{desc} u(1) = {flag}");
            if (flag == 0) return false;
            else return true;
        }
        /// <summary>
        /// Reads w * h bits row by row, printing each row of h bits on its own line. Bit (i, j) is
        /// stored at i * h + j, so a 4 x 8 call returns flags 0 to 31 in stream order.
        /// </summary>
        private bool[] Out_Item_FlagList(int level, int w, int h)
        {
            string str = "";
            bool[] flag = new bool[w * h];
            for(int i = 0; i < w; i++)
            {
                str = "";
                for(int j = 0; j < h; j++)
                {
                    if (nal.strBitData.Substring(posNal, 1) == "0") flag[i * h + j] = false;
                    else flag[i * h + j] = true;

                    str += nal.strBitData.Substring(posNal, 1) + " ";
                    ++posNal;
                }
                Out_Detail(level, str);
            }
            return flag;
        }

        /// <summary>
        /// Converts len / 8 bytes to two hex digits each. The 32-digit string is parsed by Guid and
        /// printed uppercase with hyphens, in stream byte order.
        /// </summary>
        private void Out_Item_UUID(int level, string desc, string type, int len)
        {
            string strUUID = "";
            len /= 8;
            for (int i = 0; i < len; i++)
            {
                strUUID += Convert.ToByte(nal.strBitData.Substring(posNal, 8), 2).ToString("X2");
                posNal += 8;
            }
            Guid guid = new Guid(strUUID);
            Out_Detail(level, $"{desc} {type} = {guid.ToString().ToUpper()}");
        }

        /// <summary>
        /// Reads len bits as an unsigned number that Convert.ToByte must fit in a byte. The type
        /// text is only printed, not used for reading.
        /// </summary>
        private Byte Out_Item_U8(int level, string desc, string type, int len)
        {
            Byte val = Convert.ToByte(nal.strBitData.Substring(posNal, len), 2);
            posNal += len;
            Out_Detail(level, $"{desc} {type} = {val}");
            return val;
        }
        private UInt16 Out_Item_U16(int level, string desc)
        {
            // Reads 16 bits and prints hex then decimal. Example: 0000000100000000 prints 0100
            // (256).
            UInt16 val = Convert.ToUInt16(nal.strBitData.Substring(posNal, 16), 2);
            posNal += 16;
            Out_Detail(level, $"{desc} u(16) = {val:X4} ({val})");
            return val;
        }
        private UInt32 Out_Item_U32(int level, string desc)
        {
            // Reads 32 bits and prints eight hex digits then decimal.
            UInt32 val = Convert.ToUInt32(nal.strBitData.Substring(posNal, 32), 2);
            posNal += 32;
            Out_Detail(level, $"{desc} u(32) = {val:X8} ({val})");
            return val;
        }

        private void Out_Desc(int level, string strData)
        {
            // Violet bold syntax line showing which condition or loop the fields below belong to,
            // indented three spaces per level.
            for (int i = 0; i < level; i++) { strData = "   " + strData; }            
            OutMsg(Color.DarkViolet, strData, true);
        }
        private void Out_Cond(int level, string strData)
        {
            // Green bold marker naming the branch actually taken.
            for (int i = 0; i < level; i++) { strData = "   " + strData; }
            OutMsg(Color.Green, strData, true);
        }
        private void Out_Detail(int level, string strData)
        {
            // Black, non-bold field line, indented three spaces per level.
            for (int i = 0; i < level; i++) { strData = "   " + strData; }
            OutMsg(Color.Black, strData);
        }
        private void Out_Line()
        {
            // Prints an empty line as a separator.
            OutMsg(Color.Black, "", false);
        }

        

        private void OutMsg(System.Drawing.Color color, string strData, bool IsBold = false)
        {
            try
            {
                // The newline is added before appending, so the selected range below covers it as
                // well.
                strData += "\n";
                richTxtBox_Out.AppendText(strData);
                // Selects exactly the text just appended: it starts at the total length minus the
                // appended length. Example: a total of 120 and a 10-character append select from
                // 110 for 10 characters.
                richTxtBox_Out.Select(richTxtBox_Out.Text.Length - strData.Length, strData.Length);
                richTxtBox_Out.SelectionColor = color;
                if (IsBold)
                {
                    // The bold font is built from the current selection font, so the face and size
                    // set in the designer are kept.
                    Font bold = new Font(richTxtBox_Out.SelectionFont, FontStyle.Bold);
                    richTxtBox_Out.SelectionFont = bold;
                }
                // The caret moves to the end with an empty selection, so the styled range is not
                // left selected.
                richTxtBox_Out.Select(richTxtBox_Out.Text.Length, 0);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Decodes the first selected row using videoFormat to choose the decoder. It returns
        /// without output when nothing is selected, and exceptions from parsing or Out_Error are
        /// logged.
        /// </summary>
        private void ShowSelected()
        {
            try
            {
                if (tableModel.Selections.SelectedItems.Length == 0) return;
                // The decoders rely on the unit object stored in cell 0's Tag when the row was
                // added.
                object tag = tableModel.Selections.SelectedItems[0].Cells[0].Tag;
                if (videoFormat == VideoFormat.H264) H264_Nal_Decode((NAL)tag);
                else if (videoFormat == VideoFormat.HEVC) Hevc_Nal_Decode((NAL)tag);
                else if (videoFormat == VideoFormat.MJPEG) JPEG_Decode((JpegTag)tag);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        /// <summary>
        /// Reads the chosen file fully into bData, clears the output and the table, and builds rows
        /// with the matching decoder. It then selects the first row and decodes it.
        /// </summary>
        private void Decode(VideoFormat format)
        {
            try
            {
                videoFormat = format;
                string strFile = CaUtil.File_GetOpenFileName("files All files (*.*)|*.*");
                // An empty file name returns before anything is loaded or cleared.
                if (strFile.Length == 0) return;
                Stream stream = File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                bData = new byte[stream.Length];
                stream.Read(bData, 0, (int)stream.Length);
                stream.Close();

                richTxtBox_Out.Clear();
                richTxtBox_Out.Update();
                richTxtBox_Out.Refresh();
                // Rows are cleared before the decoders add new ones, so sequence numbers start at
                // 0.
                tableModel.Rows.Clear();

                if (format == VideoFormat.HEVC)Decode_HEVC(strFile);
                else if(format == VideoFormat.H264)Decode_HEVC(strFile, true);
                else if(format == VideoFormat.MJPEG) Decode_MJPEG(strFile);
                tableModel.Selections.Clear();
                // The first cell is selected and scrolled into view so the table shows which unit
                // the output below describes.
                tableModel.Selections.AddCell(0, 0);
                table.EnsureVisible(0, 0);
                table.Focus();
                // Decodes the first row straight after loading.
                ShowSelected();
                
            }
            catch (Exception e)
            {
                log.Error(e);
            }
        }

        #region [Form event]
        private void tsTxt_LimitByteCnt_TextChanged(object sender, EventArgs e)
        {
            // Re-decodes the current row so the dump visibility follows the new limit. Text that
            // is not a number makes uint.Parse throw, and ShowSelected logs it.
            ShowSelected();
        }
        private void tsBtn_ShowHex_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling Hex re-decodes the current row so the hex dump appears or disappears.
            ShowSelected();
        }
        private void tsBtn_ShowBin_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling Bin re-decodes the current row so the bit string appears or disappears.
            ShowSelected();
        }
        /// <summary>
        /// Shared between loads; Decode does not reset it, so counting carries on from the previous
        /// file until the next IDR slice.
        /// </summary>
        int cntFrameCnt = 0;
        private void tsBtn_Hevc_Click(object sender, EventArgs e)
        {
            Decode(VideoFormat.HEVC);
        }
        private void tsBtn_H264_Click(object sender, EventArgs e)
        {
            Decode(VideoFormat.H264);
        }
        private void tsBtn_JPEG_Click(object sender, EventArgs e)
        {
            Decode(VideoFormat.MJPEG);
        }
        private void tsBtn_Clear_Click(object sender, EventArgs e)
        {
            // Clears only the text output; table rows, bData and the selection stay.
            richTxtBox_Out.Clear();
        }
        /// <summary>
        /// Decodes the first newly selected row, with the same format dispatch as ShowSelected. An
        /// empty new selection does nothing, and exceptions are logged.
        /// </summary>
        private void tableModel_SelectionChanged(object sender, SelectionEventArgs e)
        {
            try
            {
                if (e.NewSelectedIndicies.Length == 0) return;
                if (videoFormat == VideoFormat.H264) H264_Nal_Decode((NAL)tableModel.Rows[e.NewSelectedIndicies[0]].Cells[0].Tag);
                else if (videoFormat == VideoFormat.HEVC)Hevc_Nal_Decode((NAL)tableModel.Rows[e.NewSelectedIndicies[0]].Cells[0].Tag);
                else if(videoFormat == VideoFormat.MJPEG) JPEG_Decode((JpegTag)tableModel.Rows[e.NewSelectedIndicies[0]].Cells[0].Tag);
            }
            catch (Exception exception)
            {
                log.Error(exception);
            }
        }
        #endregion




    }
}
