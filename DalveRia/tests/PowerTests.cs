/*
 * Drives Class_PowerControl.PowerRelay against two kinds of switch, each inside a started MainUI
 * that is closed at the end. The relay card is reached through pty links, and the ASCII commands
 * it receives are read back. The mPower strip is reached through the sshd stub, and relay state is
 * read from the files that stub writes.
 */
using System.IO;
using System.Text;
using Xunit;

namespace DalveRia.Tests
{
    /// <summary>
    /// PowerRelay on the relay card (a pty named COM30) and on the mPower strip (sshd on
    /// 127.0.0.1 with stubs/mpower_relay.sh writing /tmp/mpower/relayK).
    /// </summary>
    public class PowerTests
    {
        /// <summary>
        /// Directory where the stub keeps one file per relay, named relay followed by the port
        /// argument.
        /// </summary>
        private const string MPowerState = "/tmp/mpower/";

        [Fact]
        public void RelayCardGetsOnAndOffCommandsOnTheCardItNames()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            Class_PowerControl power = Bench.Prod(main).myPowerControl;
            // No card is there yet: the next switch opens the port again.
            power.PowerRelay(Path.Combine(Path.GetTempPath(), "dalveria_pty", "COM30") + "-2", "1");

            using (var card = new BoardLink("COM30"))
            using (var other = new BoardLink("COM31"))
            {
                power.PowerRelay(card.ToolEnd + "-2", "1");
                card.WaitFor(Encoding.ASCII.GetBytes("s201011"), "switch on");
                power.PowerRelay(card.ToolEnd + "-2", "0");
                // The expected text holds the on command followed by the off command, because the
                // card end has received both in turn.
                card.WaitFor(Encoding.ASCII.GetBytes("s201011s211111"), "switch off");
                // A second card is named by its own port path, and only that link is checked for
                // relay 1's command.
                power.PowerRelay(other.ToolEnd + "-1", "1");
                other.WaitFor(Encoding.ASCII.GetBytes("s101011"), "switch on the other card");
                main.Close();
            }
        }

        [Fact]
        public void MPowerRelaySwitchesOnAndOffAndRefusesAnOddPort()
        {
            Bench.Prepare(mPower: "127.0.0.1");
            MainUI main = Bench.Start();
            Class_PowerControl power = Bench.Prod(main).myPowerControl;
            // Old state files are removed first so that leftovers from an earlier run can't
            // satisfy the asserts. File.Delete does not throw when the file is absent.
            File.Delete(MPowerState + "relay3");
            File.Delete(MPowerState + "relay3x");

            power.PowerRelay("3", "1");
            Assert.Equal("1", File.ReadAllText(MPowerState + "relay3").Trim());
            power.PowerRelay("3", "0");
            Assert.Equal("0", File.ReadAllText(MPowerState + "relay3").Trim());

            // "3x" is not a plain port number, so relay3 must keep its "0" and no relay3x file may
            // appear.
            power.PowerRelay("3x", "1");
            Assert.Equal("0", File.ReadAllText(MPowerState + "relay3").Trim());
            Assert.False(File.Exists(MPowerState + "relay3x"));
            main.Close();
        }
    }
}
