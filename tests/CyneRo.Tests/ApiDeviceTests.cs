/*
 * Checks the EJ9x3 API against the simulated kit. Initiate must fail with ERR_DEVICE_INIT when no
 * device is present and return 0 otherwise; after that, a written register and an MTP image must
 * read back unchanged. Sharing the CYNERO_DEVICES collection keeps these tests from running in
 * parallel with the other device tests.
 */
using System;
using CyneRoAPI;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// 003's e-marker API against the kit of the device stand-in.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class ApiDeviceTests
    {
        [Fact]
        public void RegisterWrittenIsReadBackAndNeedsTheKit()
        {
            EJ9x3 ej = new EJ9x3();
            UInt32 u32Value = 0;
            WithDevices("none", () => Assert.Equal(ErrCode.ERR_DEVICE_INIT, ej.Initiate()));
            // The same object, after its failed Initiate, starts normally once the device is back.
            Assert.Equal(0, ej.Initiate());
            Assert.Equal(0, ej.WriteReg(0x0010, 0x12345678));
            Assert.Equal(0, ej.ReadReg(0x0010, ref u32Value));
            Assert.Equal(0x12345678u, u32Value);
        }

        [Fact]
        public void MtpUpdateIsReadBack()
        {
            EJ9x3 ej = new EJ9x3();
            byte[] bImage = RandomBytes(EJ9x3.MTP_SIZE, 1);
            byte[] bRead = new byte[EJ9x3.MTP_SIZE];
            // Firmware enabled, 2 sectors: the update writes the header and 200h-3FFh.
            bImage[EJ9x3.MTP_OFF_FW_EN] = 0x01;
            // Bytes 248 and 249 give the sector count of 2, with 249 as the low byte.
            bImage[248] = 0;
            bImage[249] = 2;

            Assert.Equal(0, ej.Initiate());
            Assert.Equal(0, ej.MTP_Update(bImage));
            Assert.Equal(0, ej.MTP_Read(bRead));
            // Only the first 0x100 bytes and the 0x200 bytes from 0x200 are compared; the rest of
            // the image is not checked.
            Assert.Equal(new ArraySegment<byte>(bImage, 0, 0x100), new ArraySegment<byte>(bRead, 0, 0x100));
            Assert.Equal(new ArraySegment<byte>(bImage, 0x200, 0x200), new ArraySegment<byte>(bRead, 0x200, 0x200));
        }
    }
}
