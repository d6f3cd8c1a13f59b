/*
 * Plays the board on station 1 through the station's state machine. The full run covers the
 * confirm scan and the SPL upload after the ROM's UART id, then the HW info read, the optional
 * eMMC enhancement and the HW info set with addresses from the mac_address pool. It then covers
 * the u-boot upload and the TFTP, programming, reboot and power-off reports, ending in success.
 * Other tests move the station straight into a chosen state with ChangeState and check the error
 * logged on a zero status or a step timeout. A last test feeds a wrong UART id, an id cut into
 * pieces and a frame cut in two to the decoders. States are awaited with Bench.WaitState, and the
 * bytes the tool sends are read back on the BoardLink.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DalveRia.Tests
{
    /// <summary>
    /// A board on station 1, played by the test over a pty, from the confirm scan to success, and
    /// the branches that sequence rests on.
    /// </summary>
    public class SequenceTests
    {
        /// <summary>
        /// MAC pool from :10 to :1F with :10 as the next free address. In the full run CPU0 gets
        /// :10 and FPGA gets :11, sent as MAC0 and MAC2, and StartUsed moves from :10 to :12. That
        /// is one address for each of the two entries set to 1.
        /// </summary>
        internal const string MacFile = "MacAddress;Start=00:50:C2:00:00:10;End=00:50:C2:00:00:1F;StartUsed=00:50:C2:00:00:10;Cpu_0=1;Cpu_1=0;FPGA=1";

        private static void WaitState(ClassProduction prod, STATION_STATE state)
        {
            // Every test in this class works on station 1 only.
            Bench.WaitState(prod, 1, state);
        }

        /// <summary>Confirm scan, then the ROM's UART id: the SPL goes up and the station waits for HW info.</summary>
        private static ClassUploadProtocole BootToHwInfo(MainUI main, ClassProduction prod, BoardLink link)
        {
            // The label holds serial, product, BOM and year words. The HW info set later carries
            // them as SER=SN0001, PRO=PN100 and BOM=B01-2026.
            Bench.ScanBoard(main, prod, "SN0001 PN100 B01 2026");
            WaitState(prod, STATION_STATE.S03_FIRST_SPL_LOAD_STATE);
            ClassUploadProtocole upload = prod.myStation[1].SerialPort.UploadProtocole;
            // The ROM's ASIC ID goes on after the UART id, and its later bytes may hold 0x04 too.
            byte[] asicId = Board.UartId.Concat(new byte[] { 0x13, 0x02, 0x01, 0x00, 0x12, 0x15, 0x01, 0x04, 0x5A, 0x3C, 0x00, 0x9E, 0x21, 0x07, 0x44, 0x18 }).ToArray();
            // The call must return true because the UART id is recognised even with the ASIC id
            // bytes after it.
            Assert.True(main.TreatSplRequestMessage(upload, asicId, asicId.Length));
            WaitState(prod, STATION_STATE.S04_FIRST_HWINFO_READ_STATE);
            return upload;
        }

        [Fact]
        public void BoardIsProgrammedFromConfirmScanToSuccess()
        {
            using (var link = new BoardLink("dock1"))
            {
                Bench.Prepare(console1: link.ToolEnd);
                // A fresh pool is written before Start, and the file is read again after the HW
                // info set to see where StartUsed was left.
                File.WriteAllText(Bench.Config + "mac_address", MacFile);
                MainUI main = Bench.Start();
                ClassProduction prod = Bench.Prod(main);
                ClassUploadProtocole upload = BootToHwInfo(main, prod, link);

                byte[] spl = File.ReadAllBytes(Bench.Bin + "u-boot-spl.bin");
                // The link must see the four bytes the test labels as the UART ack, then the SPL
                // length in BitConverter's byte order, then the SPL itself.
                link.WaitFor(new byte[] { 0x02, 0x00, 0x03, 0xF0 }.Concat(BitConverter.GetBytes(spl.Length)).Concat(spl).ToArray(), "UART ack and SPL");

                // CMDQ from the SPL is what makes the tool send its HW info request.
                Board.Say(main, upload, false, "CMDQ", "");
                link.WaitFor(upload.HwInfoGetRequestMessage, "HW info request");
                // The board reports ENH=0, so the station asks for the eMMC enhancement (S05)
                // before any HW info set.
                Board.Say(main, upload, true, "HWGQ", "SER=-;ENH=0");
                WaitState(prod, STATION_STATE.S05_ENHANCHEMENT_REQUEST_STATE);
                link.WaitFor(upload.MmcEnhanceRequestMessage, "enhance request");
                Board.Say(main, upload, true, "EHSQ", "");
                WaitState(prod, STATION_STATE.S06_ENHANCHEMENT_DONE_STATE);
                // After EHSQ the board reports ENH=1, which moves the station on to the HW info
                // set (S07).
                Board.Say(main, upload, true, "HWGQ", "SER=-;ENH=1");
                WaitState(prod, STATION_STATE.S07_HWINFO_SET_STATE);

                link.WaitFor(upload.HwInfoSetRequestMessage, "HW info set");
                // Payload returns the text that followed the HW info set request, so its fields
                // can be checked.
                string set = link.Payload(upload.HwInfoSetRequestMessage);
                Assert.StartsWith("SER=SN0001;PRO=PN100;BOM=B01-2026;REV=A1;ENH=1;MAC0_1=00:50:C2:00:00:10;MAC0_2=00:50:C2:00:00:10;", set);
                Assert.Contains(";MAC2_1=00:50:C2:00:00:11;MAC2_2=00:50:C2:00:00:11;OPE=42;", set);
                // Two addresses were taken from the pool, so StartUsed advanced from :10 to :12.
                Assert.Contains("StartUsed=00:50:C2:00:00:12;", File.ReadAllText(Bench.Config + "mac_address"));

                // The board echoes the set text back in HWSQ, and the station then waits for the
                // u-boot request (S08).
                Board.Say(main, upload, true, "HWSQ", set);
                WaitState(prod, STATION_STATE.S08_WAIT_FOR_U_BOOT_REQUEST);
                link.WaitFor(upload.CommandBootRequestMessage, "boot command");
                // The board asks for u-boot.img by name. The state change to S10 is awaited before
                // the link is checked for the upload.
                Board.Say(main, upload, false, "FILQ", "u-boot.img");
                WaitState(prod, STATION_STATE.S10_WAIT_UBOOT_EXECUTE_STATE);
                byte[] uboot = File.ReadAllBytes(Bench.Bin + "u-boot.img");
                // The image is framed by the two bytes 01 04, the ASCII letters FILQ, its length
                // in BitConverter order, and then the image bytes.
                link.WaitFor(new byte[] { 0x01, 0x04, (byte)'F', (byte)'I', (byte)'L', (byte)'Q' }.Concat(BitConverter.GetBytes(uboot.Length)).Concat(uboot).ToArray(), "u-boot after the FILQ header");

                // Each ST-S, DL-S and PG-S with status "1" moves the station one state on. The
                // STSQ mode reports then take it through reboot readiness and power-off to
                // success.
                Board.Say(main, upload, true, "ST-S", "1");
                WaitState(prod, STATION_STATE.S11_TFTP_DOWNNLOAD_STATE);
                Board.Say(main, upload, true, "DL-S", "1");
                WaitState(prod, STATION_STATE.S12_PROGRAMMING_STATE);
                Board.Say(main, upload, true, "PG-S", "1");
                WaitState(prod, STATION_STATE.S13_PREPARE_TO_REBOOT_FROM_EMMC_STATE);
                Board.Say(main, upload, true, "STSQ", "MOD=1;STEP=2");
                WaitState(prod, STATION_STATE.S14_CONFIRM_REBOOT_READY);
                Board.Say(main, upload, true, "ST-S", "1");
                WaitState(prod, STATION_STATE.S16_POWER_OFF);
                Board.Say(main, upload, true, "STSQ", "MOD=0");
                WaitState(prod, STATION_STATE.S17_COMPLETE_SUCCESS_STATE);

                // The success line may be written after the state change, so the log is polled for
                // it before being read once for the checks.
                Bench.WaitFor(() => Bench.StatisticText().Contains("--- Successfull"), "success logged");
                string log = Bench.StatisticText();
                // Serial and product numbers must sit on consecutive lines of the log.
                Assert.Contains("Serial Number:SN0001" + Environment.NewLine + "Product Number:PN100", log);
                Assert.Contains("CPU0 Mac Start:00:50:C2:00:00:10", log);
                Assert.Contains("FPGA Mac End:00:50:C2:00:00:11", log);
                main.Close();
            }
        }

        [Fact]
        public void EnhancedBoardKeepsItsMacsAndSkipsTheEnhancement()
        {
            using (var link = new BoardLink("enhanced"))
            {
                Bench.Prepare(console1: link.ToolEnd);
                File.WriteAllText(Bench.Config + "mac_address", MacFile);
                MainUI main = Bench.Start();
                ClassProduction prod = Bench.Prod(main);
                ClassUploadProtocole upload = BootToHwInfo(main, prod, link);

                // The board already reports ENH=1 and its own MAC0_1, so the station goes straight
                // from the HW info read to the set. It skips the enhancement state altogether.
                Board.Say(main, upload, true, "HWGQ", "SER=SN0001;ENH=1;MAC0_1=00:11:22:33:44:55");
                WaitState(prod, STATION_STATE.S07_HWINFO_SET_STATE);
                link.WaitFor(upload.HwInfoSetRequestMessage, "HW info set");
                // The board's own address is sent back unchanged instead of one taken from the
                // pool.
                Assert.Contains(";MAC0_1=00:11:22:33:44:55;", link.Payload(upload.HwInfoSetRequestMessage));
                Assert.Equal(-1, link.IndexOf(upload.MmcEnhanceRequestMessage));
                // The pool file is byte-for-byte as written, so no address was taken.
                Assert.Equal(MacFile, File.ReadAllText(Bench.Config + "mac_address"));
                main.Close();
            }
        }

        [Fact]
        public void StatusZeroEndsInDownloadOrProgrammingError()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);
            ClassUploadProtocole upload = prod.myStation[1].SerialPort.UploadProtocole;

            // ChangeState puts the station directly in the download state. No console link is
            // needed, because the status arrives through Board.Say.
            prod.ChangeState(1, STATION_STATE.S11_TFTP_DOWNNLOAD_STATE);
            Board.Say(main, upload, true, "DL-S", "0");
            WaitState(prod, STATION_STATE.E00_ERROR_STATE);
            Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_DOWNLOAD"), "ERROR_DOWNLOAD logged");

            // Finish takes the station from E00 back to idle before the programming case is set
            // up.
            main.button_Prod_Finish1.PerformClick();
            WaitState(prod, STATION_STATE.S00_IDLE_STATE);
            prod.ChangeState(1, STATION_STATE.S12_PROGRAMMING_STATE);
            Board.Say(main, upload, true, "PG-S", "0");
            WaitState(prod, STATION_STATE.E00_ERROR_STATE);
            Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_PROGRAMMING"), "ERROR_PROGRAMMING logged");
            main.Close();
        }

        [Fact]
        public void StepTimeoutEndsInTimeoutErrors()
        {
            using (var link = new BoardLink("timeout"))
            {
                Bench.Prepare(console1: link.ToolEnd);
                MainUI main = Bench.Start();
                ClassProduction prod = Bench.Prod(main);
                // Steps 3 and 4 get a timeout of "1". These are the steps the test pairs with the
                // S03 SPL load and S04 HW info read.
                prod.myTestStep.SetTimeOut(3, "1");
                prod.myTestStep.SetTimeOut(4, "1");

                // The link is open but the board never answers, so the SPL load runs out of time
                // and ERROR_SPL_TIMEOUT is logged.
                Bench.ScanBoard(main, prod, "SN0001 PN100 B01 2026");
                WaitState(prod, STATION_STATE.E00_ERROR_STATE);
                Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_SPL_TIMEOUT"), "ERROR_SPL_TIMEOUT logged");

                main.button_Prod_Finish1.PerformClick();
                WaitState(prod, STATION_STATE.S00_IDLE_STATE);
                // Entering S04 with no board reply produces the second timeout, ERROR_TIC_TIMEOUT.
                prod.ChangeState(1, STATION_STATE.S04_FIRST_HWINFO_READ_STATE);
                WaitState(prod, STATION_STATE.E00_ERROR_STATE);
                Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_TIC_TIMEOUT"), "ERROR_TIC_TIMEOUT logged");
                main.Close();
            }
        }

        [Fact]
        public void BadUartIdIsIgnoredAndSplitIdAndFrameAreDecoded()
        {
            using (var link = new BoardLink("frames"))
            {
                Bench.Prepare(console1: link.ToolEnd);
                MainUI main = Bench.Start();
                ClassProduction prod = Bench.Prod(main);
                Bench.ScanBoard(main, prod, "SN0001 PN100 B01 2026");
                WaitState(prod, STATION_STATE.S03_FIRST_SPL_LOAD_STATE);
                ClassUploadProtocole upload = prod.myStation[1].SerialPort.UploadProtocole;

                // These eight bytes differ from Board.UartId. The call must return false, the
                // station must stay in S03, and nothing may be sent on the link.
                byte[] bad = { 0x04, 0x01, 0x05, 0x01, 0x00, 0x00, 0x07, 0x02 };
                Assert.False(main.TreatSplRequestMessage(upload, bad, bad.Length));
                // A short pause lets any late reaction show up before the checks.
                Bench.Pump(300);
                Assert.True(prod.IfStateEqual(1, STATION_STATE.S03_FIRST_SPL_LOAD_STATE));
                Assert.Empty(link.Received);

                // Read as ClassSerialPort reads, into a fresh 4096-byte buffer, the id cut in three.
                int[] cuts = { 0, 2, 5, 8 };
                bool booted = false;
                for (int k = 0; k < 3; k++)
                {
                    byte[] read = new byte[4096];
                    Array.Copy(Board.UartId, cuts[k], read, 0, cuts[k + 1] - cuts[k]);
                    // Only the last call's result is kept. The calls holding part of the id need
                    // not return true.
                    booted = main.TreatSplRequestMessage(upload, read, cuts[k + 1] - cuts[k]);
                }
                Assert.True(booted);
                WaitState(prod, STATION_STATE.S04_FIRST_HWINFO_READ_STATE);
                // 13 payload bytes: the size field starts with 0x0D, the byte that escapes 0x0A.
                byte[] frame = Board.Frame(true, "HWGQ", "SER=S1;ENH=1;");
                // The frame is split after byte 8, so the two calls together must be joined into
                // one HWGQ frame.
                main.TreatIncomingDataFromTarget(upload, frame.Take(8).ToArray(), 8);
                main.TreatIncomingDataFromTarget(upload, frame.Skip(8).ToArray(), frame.Length - 8);
                WaitState(prod, STATION_STATE.S07_HWINFO_SET_STATE);
                // ENH=1 led straight to S07, and the serial from the frame is stored in the
                // station's HW info.
                Assert.Equal("S1", prod.myStation[1].myReadHwInfo.SerialNumber);
                main.Close();
            }
        }
    }
}
