/*
 * Covers three edge cases, each built on its own fresh objects. A second scan on a statistics dock
 * must drop the flags set for the board before it. A ten-byte file must go out over a pty link as
 * a length prefix followed by its bytes. A MAC address written with a stray space must still parse
 * to its 48-bit value.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DalveRia.Tests
{
    /// <summary>
    /// Edge cases of the statistics log, the file upload and the MAC check; the statistics search
    /// and the saved production number are checked with their dialogs (DialogTests).
    /// </summary>
    public class EdgeCaseTests
    {
        private static Class_Statistic NewStatistic()
        {
            // Each call gets its own path under the temp folder, made unique by a GUID in "N" form
            // (32 hex digits, no hyphens), so one test's records don't mix with another's.
            string path = Path.Combine(Path.GetTempPath(), "dalveria_stat_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            return new Class_Statistic(path, Bench.Operator, Bench.Product, "sw", "c2l3");
        }

        [Fact]
        public void NextBoardOnADockStartsWithoutThePreviousFlags()
        {
            Class_Statistic statistic = NewStatistic();
            statistic.StartScan(2, Bench.Product, "SN1", "B");
            statistic.SetEnhance(2);
            statistic.SetBoardBlank(2);
            // SN2 is scanned on the same dock after SetEnhance and SetBoardBlank were called for
            // SN1.
            statistic.StartScan(2, Bench.Product, "SN2", "B");
            statistic.WriteStatus(2, true, "");

            string record = "";
            statistic.GetRecord(ref record);
            // Both asserted lines describe a board with neither flag set, which shows the second
            // StartScan cleared what SN1 had set.
            Assert.Contains("- Enhance Mode was already set", record);
            Assert.Contains("- Board not Blank", record);
        }

        [Fact]
        public void FileUnderTwentyBytesIsSent()
        {
            using (var link = new BoardLink("small"))
            {
                Bench.Prepare();
                MainUI main = Bench.Start();
                ClassSerialPort port = Bench.Prod(main).myStation[1].SerialPort;
                port.Set_Port_Name(link.ToolEnd);
                port.OpenSerialPort(System.IO.Ports.Parity.None);
                // Ten bytes, under the twenty the test name refers to.
                byte[] small = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
                File.WriteAllBytes(Bench.Bin + "small.bin", small);

                port.UploadProtocole.SendFile(Bench.Bin + "small.bin", false, 1);
                // BitConverter writes the length in the machine's byte order. On a little-endian
                // machine the link must see 0A 00 00 00 and then bytes 01 through 0A.
                link.WaitFor(BitConverter.GetBytes(small.Length).Concat(small).ToArray(), "length and file");
                port.CloseSerialPort();
                main.Close();
            }
        }

        [Fact]
        public void MacWithASpaceIsConverted()
        {
            var mac = new Class_Prod_MacAddress(Path.Combine(Path.GetTempPath(), "dalveria_mac") + Path.DirectorySeparatorChar, "mac_address");
            // The stray space after the fourth colon is ignored, and the six octets pack most
            // significant first into 0x0050C200001F.
            Assert.Equal(0x0050C200001FUL, mac.CheckMac("00:50:C2:00: 00:1F"));
        }
    }
}
