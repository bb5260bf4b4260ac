/*
 * Converts RGB pixels to YCbCr bytes using the Rec. 601 coefficients at the full 0-255 range, and
 * converts a YCbCr triple back to one RGB colour. BitmapToYUV walks a locked 24-bit bitmap row by
 * row. For YUV444 it writes Cr, Cb, Y per pixel, and for YUV422 it writes Y plus alternating Cb
 * and Cr; either layout can be packed into 10-bit fields. RgbToYuv applies the same per-pixel
 * formula to single colours. File_RGB_to_YUV uses it on a raw three-byte-per-pixel file and emits
 * the same Cr, Cb, Y order. ffmpegConvert hands the conversion to an external ffmpeg.exe process
 * instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Diagnostics;

using DrateTo.PrinoRex;

namespace DrateTo.Util
{
    public class CaImg
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Limits a computed channel to 0..255 and truncates the fraction, so YuvToRgb never wraps:
        /// 300 gives 255, -3.2 gives 0, and 100.7 gives 100.
        /// </summary>
        static byte clamp(double input)
        {
            if (input < 0) input = 0;
            if (input > 255) input = 255;

            return (byte)Math.Abs(input);
        }

        /// <summary>
        /// 비트맵 이미지를 YUV포멧으로 변환
        /// </summary>
        public static byte[] BitmapToYUV(string strFileName, ALRATRO_OSD fmt, bool Is10B)
        {
            // Loads the file and hands the decoded image to the Bitmap overload, so a failed
            // conversion also yields null here.
            using (Bitmap formatImage = new Bitmap(strFileName))
            using (Bitmap input = new Bitmap(formatImage.Width, formatImage.Height, PixelFormat.Format32bppRgb))
            {
                using (var gr = Graphics.FromImage(input))
                    gr.DrawImage(formatImage, new Rectangle(0, 0, input.Width, input.Height));

                return BitmapToYUV(formatImage, fmt, Is10B);
            }
        }
        /// <summary>
        /// 비트맵 이미지를 YUV포멧으로 변환
        /// </summary>
        /// <param name="bitmap">비트맵 이미지</param>
        /// <param name="fmt">YUV422, YUV444</param>
        public static unsafe byte[] BitmapToYUV(Bitmap bitmap, ALRATRO_OSD fmt = ALRATRO_OSD.YUV444, bool Is10B = false)
        {
            // o is the next output byte index and bl the bit offset used for 10-bit packing. ft is
            // true on every other pixel in YUV422, counted from the first pixel, and chroma is
            // computed only on those pixels.
            int o = 0, bl = 0;
            bool ft = true;
            byte uy;
            double _R, _G, _B;
            double _Y = 0, _Cb = 0, _Cr = 0;

            int _Width = bitmap.Width;
            int _Height = bitmap.Height;
            int nMod = 0;
            byte[] _dataYUV444;

            // Locking as Format24bppRgb gives three bytes per pixel in B, G, R order whatever the
            // source format, which the pointer reads below rely on.
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, _Width, _Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            IntPtr scan0 = data.Scan0;
            int nOffset = data.Stride;
            // Each row is padded out to Stride, and extraBytes is skipped at each row end. For
            // example, width 5 has 15 data bytes in a 16-byte stride, leaving 1 byte of padding.
            int wByte = _Width * 3;
            int extraBytes = nOffset - wByte;

            // The output holds 3 bytes per pixel for YUV444 and 2 for YUV422, so a 4x2 image needs
            // 24 or 16 bytes.
            if (fmt == ALRATRO_OSD.YUV444)
                nMod = (int)(_Width * _Height * 3);
            else
                nMod = (int)(_Width * _Height * 2);

            if (Is10B)
            {
                // In 10-bit mode each sample takes 10 bits, rounded up to whole bytes: 24 samples
                // need (240+7)/8 = 30 bytes.
                nMod = (nMod * 10 + 7) / 8;
            }

            _dataYUV444 = new byte[nMod];

            try
            {
                byte* p = (byte*)(void*)scan0;
                for (int y = 0; y < _Height; ++y)
                {
                    for (int x = 0; x < _Width; ++x)
                    {
                        if (fmt == ALRATRO_OSD.YUV444)
                        {
                            _B = *(p++);
                            _G = *(p++);
                            _R = *(p++);

                            // Chroma is offset by 128, so any grey gives Cb = Cr = 128 and white
                            // gives Y = 255. Cb and Cr stay within 0.5..255.5, so the byte casts
                            // truncate without wrapping.
                            _Y = _R * .299000 + _G * .587000 + _B * .114000;
                            _Cb = _R * -.168736 + _G * -.331264 + _B * .500000 + 128;
                            _Cr = _R * .500000 + _G * -.418688 + _B * -.081312 + 128;

                            if (Is10B)
                            {
                                for (int bi = 0; bi < 3; ++bi)
                                {
                                    switch (bi)
                                    {
                                        case 0:
                                            uy = (byte)_Cr;
                                            break;
                                        case 1:
                                            uy = (byte)_Cb;
                                            break;
                                        default:
                                            uy = (byte)_Y;
                                            break;
                                    }
                                    // Each 8-bit sample is placed in the top eight bits of a
                                    // 10-bit field, so the field holds the value times 4. Tracing
                                    // from o = 0 and bl = 0: the first sample fills bits 2-7 of
                                    // byte 0 and bits 0-1 of byte 1, and the next starts at bit 4
                                    // of byte 1. When bl reaches 8 it wraps to 0 and o advances,
                                    // so four samples fill exactly five bytes.
                                    bl += 2;
                                    if (bl >= 8)
                                    {
                                        bl -= 8;
                                        o += 1;
                                    }
                                    // ORing is enough because the new array starts zeroed and each
                                    // byte is shared by at most two neighbouring samples.
                                    _dataYUV444[o] |= (byte)(uy << bl);
                                    o += 1;
                                    if (bl != 0)
                                    {
                                        _dataYUV444[o] |= (byte)(uy >> (8 - bl));
                                    }
                                }
                            }
                            else
                            {
                                _dataYUV444[o] = (byte)_Cr;     ++o;
                                _dataYUV444[o] = (byte)_Cb;     ++o;
                                _dataYUV444[o] = (byte)_Y;      ++o;
                            }
                        }
                        else
                        {
                            _B = *(p++);
                            _G = *(p++);
                            _R = *(p++);

                            _Y = _R * .299000 + _G * .587000 + _B * .114000;
                            // Only ft pixels compute chroma, and the following pixel reuses that
                            // pixel's Cr. A pixel pair A, B is therefore written as Y_A, Cb_A,
                            // Y_B, Cr_A.
                            if (ft == true)
                            {
                                _Cb = _R * -.168736 + _G * -.331264 + _B * .500000 + 128;
                                _Cr = _R * .500000 + _G * -.418688 + _B * -.081312 + 128;
                            }

                            if (Is10B)
                            {
                                for (int bi = 0; bi < 2; ++bi)
                                {
                                    uy = (byte)(bi == 0 ? _Y : (ft == true) ? _Cb : _Cr);

                                    bl += 2;
                                    if (bl >= 8)
                                    {
                                        bl -= 8;
                                        o += 1;
                                    }
                                    _dataYUV444[o] |= (byte)(uy << bl);
                                    o += 1;
                                    if (bl != 0)
                                    {
                                        _dataYUV444[o] |= (byte)(uy >> (8 - bl));
                                    }
                                }
                            }
                            else
                            {
                                _dataYUV444[o] = (byte)_Y;
                                if (ft == true)
                                    _dataYUV444[o + 1] = (byte)_Cb;
                                else
                                    _dataYUV444[o + 1] = (byte)_Cr;

                                o += 2;
                            }                            

                            // ft flips once per pixel and is not reset at row start, so the
                            // pairing runs across the whole image rather than restarting on each
                            // row.
                            ft = !ft;
                        }
                    }

                    p += extraBytes;
                }

                bitmap.UnlockBits(data);
                return _dataYUV444;
            }
            catch (Exception ex)
            {
                // Any exception during the pixel walk is logged, and the caller gets null instead
                // of a buffer.
                log.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// RGB to YUV
        /// </summary>
        public static void RgbToYuv(Color color, ref byte y, ref byte u, ref byte v)
        {
            // Uses the same formula as BitmapToYUV, and the byte casts truncate, so Y = 254.9
            // becomes 254.
            double _Y = color.R * .299000 + color.G * .587000 + color.B * .114000;
            double _Cb = color.R * -.168736 + color.G * -.331264 + color.B * .500000 + 128;
            double _Cr = color.R * .500000 + color.G * -.418688 + color.B * -.081312 + 128;

            y = (byte)_Y;
            u = (byte)_Cb;
            v = (byte)_Cr;
        }

        public static Color YuvToRgb(double Y, double U, double V)
        {
            // Centres U and V on 128 and clamps each channel; for example, Y = U = V = 128 gives
            // grey (128, 128, 128).
            byte red = clamp(Y + 1.4075 * (V - 128));
            byte green = clamp(Y - 0.3455 * (U - 128) - 0.7169 * (V - 128));
            byte blue = clamp(Y + 1.7790 * (U - 128));

            return Color.FromArgb(red, green, blue);

        }

        public static void RgbToYuv(byte r, byte g, byte b, ref byte y, ref byte u, ref byte v)
        {
            double _Y = r * .299000 + g * .587000 + b * .114000;
            double _Cb = r * -.168736 + g * -.331264 + b * .500000 + 128;
            double _Cr = r * .500000 + g * -.418688 + b * -.081312 + 128;

            y = (byte)_Y;
            u = (byte)_Cb;
            v = (byte)_Cr;
        }
        /// <summary>
        /// ffmpeg로 이미지 변환 : RGB를 YUV 형태로
        /// </summary>
        /// <param name="strBmp">비트맵 파일명</param>
        /// <param name="size">비트맵 크기 : 일반적으로 비트맵 파일은 가로 세로 동일</param>
        /// <param name="strMode">비트맵 모드 : bgr24, yuv444p등</param>
        public static void ffmpegConvert(string strBmp, string strOut, int size, string strMode)
        {
            // Runs ffmpeg.exe without a window from CaUtil.InstallPath and blocks until it exits.
            // -y overwrites strOut, and the frame size is given as size by size.
            ProcessStartInfo procInfo = new ProcessStartInfo("ffmpeg.exe");
            procInfo.UseShellExecute = false;
            procInfo.CreateNoWindow = true;
            procInfo.WorkingDirectory = CaUtil.InstallPath;
            procInfo.Arguments = string.Format("-y -i \"{0}\" -video_size {1}x{2} -pix_fmt \"{3}\" \"{4}\"", QuoteArg(strBmp), size, size, QuoteArg(strMode), QuoteArg(strOut));

            Process Proc = System.Diagnostics.Process.Start(procInfo);
            Proc.WaitForExit();
        }

        /// <summary>
        /// Strips double quotes and trailing backslashes so a value cannot close the surrounding
        /// quotes, because a trailing backslash would escape the closing quote. A null value
        /// becomes an empty string.
        /// </summary>
        static string QuoteArg(string value)
        {
            if (value == null) return string.Empty;
            return value.Replace("\"", string.Empty).TrimEnd('\\');
        }

        public static void File_RGB_to_YUV(string strOut_rgb24, string strOut_yuv444)
        {
            // Reads the whole input into memory as packed R, G, B triples, so its length must be a
            // multiple of 3, or the loop indexes past the end.
            Stream stream = File.Open(strOut_rgb24, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] buff = new byte[stream.Length];
            stream.Read(buff, 0, (int)stream.Length);
            stream.Close();

            //Rec 601
            byte[] yuv = new byte[buff.Length];
            for (int i = 0; i < buff.Length; i += 3)
            {
                // The ref targets are reversed so each pixel is stored as Cr, Cb, Y, the same
                // order BitmapToYUV writes for 8-bit YUV444. For example, white 255, 255, 255
                // becomes 128, 128, 255.
                CaImg.RgbToYuv(buff[i], buff[i + 1], buff[i + 2], ref yuv[i + 2], ref yuv[i + 1], ref yuv[i]);
            }

            // FileMode.Create replaces any existing output file.
            stream = File.Open(strOut_yuv444, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            stream.Write(yuv, 0, yuv.Length);
            stream.Close();
        }
    }
}
