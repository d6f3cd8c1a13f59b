/*
 * Switches station power relays either through a serial relay box or over SSH to a host.
 * PowerRelay chooses the path from the port text. A name containing "COM" is split into a serial
 * port name and a number, and a command string is written on a port that stays open between calls.
 * Any other value must be two digit strings, which become an echo into a relay file under
 * /proc/power on the host given by SetmPowerIpAddress. A static mutex serializes the serial path
 * across all instances, while the SSH path opens a new connection on every call.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using Renci.SshNet;

namespace DalveRia
{
    public class Class_PowerControl
    {
        /// <summary>
        /// Static, so every instance shares it. It guards opening and writing the relay port.
        /// </summary>
        private static Mutex mutex = new Mutex();
        private MainUI myParent;
        private String myUserName = "poweruser";
        private String myPassword = "<PASSWORD>";
        /// <summary>
        /// Must be set through SetmPowerIpAddress before the SSH path is used.
        /// </summary>
        private String myHost;
        private ConnectionInfo myConnNfo;
        public string RELAY_ON { get; private set; }
        private SerialPort Calamari;

        public Class_PowerControl(MainUI parent)
        {
            myParent = parent;
        }

        public void SetmPowerIpAddress(String host)
        {
            myHost = host;
        }

        private void CloseCalamari()
        {
            if (Calamari != null)
            {
                Calamari.Close();
                Calamari.Dispose();
                Calamari = null;
            }
        }
        private void CalamariReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }
        private void OpenCalamari(string PortName)
        {
            // The port is opened once and kept open until another port is named; a failed open
            // is dropped so the next call tries again.
            if (Calamari != null && Calamari.PortName != PortName)
            {
                CloseCalamari();
            }
            if (Calamari == null)
            {
                try
                {
                    Calamari = new SerialPort();
                    Calamari.DataBits = 8;
                    Calamari.PortName = PortName;
                    Calamari.StopBits = StopBits.One;
                    Calamari.ReadTimeout = 100;
                    Calamari.BaudRate = 115200;
                    Calamari.Parity = Parity.None;
                    Calamari.DataReceived += new SerialDataReceivedEventHandler(CalamariReceived);
                    Calamari.Open();
                    // Flushes right after opening.
                    Calamari.BaseStream.Flush();
                }
                catch
                {
                    // Disposes the half-built port and sets Calamari to null.
                    CloseCalamari();
                }
            }
        }

        private void SendCalamariCommand(int station, string Enable)
        {
            string cmd = "";
            try
            {
                // Only "1" selects the first form. Any other text sends the second. The station
                // number is inserted as decimal text, so station 3 with "1" gives "s301011".
                if (Enable == "1")
                {
                    cmd = "s" + station + "01011"; // Switch On
                }
                else
                {
                    cmd = "s" + station + "11111";
                }
                byte[] byteArray = Encoding.ASCII.GetBytes(cmd);
                // If the open failed, Calamari is null and this throws, which the catch reports.
                Calamari.Write(byteArray, 0, byteArray.Length);
                Calamari.BaseStream.Flush();
            }
            catch
            {
                myParent.SetTextConsoleMessageQueue(0, "SendCalamariCommand() failed !!!");
            }
        }

        private static bool IsNumeric(string value)
        {
            // True only for a non-empty string in which every char passes char.IsDigit.
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }

        public void PowerRelay(string Port, string Enable)
        {
            myParent.SetTextConsoleMessageQueue(0, "PowerRelay --> " + Port + " --> " + Enable);

            if (Port.Contains("COM"))
            {
                // For example, "COM5-3" gives port COM5 and number 3. A name without '-', or with
                // a non-number after it, throws here, before the mutex is taken.
                String[] splitPort = Port.Split('-');
                String calamariPortName = splitPort[0];
                int calamariPortNumber = Convert.ToInt32(splitPort[1]);
                // Held across both the open and the write, so commands from different stations are
                // not interleaved on the shared port.
                mutex.WaitOne();
                OpenCalamari(calamariPortName);
                SendCalamariCommand(calamariPortNumber, Enable);
                mutex.ReleaseMutex();
            }
            else
            {
                try
                {
                    // Non-digit values return without any log. Only digits go into the remote
                    // command line.
                    if (!IsNumeric(Port) || !IsNumeric(Enable))
                    {
                        return;
                    }

                    // Port 22 with password authentication, built again on every call.
                    myConnNfo = new ConnectionInfo(myHost, 22, this.myUserName,
                                                          new PasswordAuthenticationMethod(this.myUserName, this.myPassword));

                    using (var sshclient = new SshClient(myConnNfo))
                    {
                        sshclient.Connect();
                        // For example, Port "2" and Enable "1" run "echo 1 > /proc/power/relay2".
                        String cmdEnd = " > /proc/power/relay" + Port;
                        String cmdLine = "echo " + Enable + cmdEnd;
                        using (var cmd = sshclient.CreateCommand(cmdLine))
                        {
                            cmd.Execute();
                        }

                        sshclient.Disconnect();
                    }
                }
                catch
                {
                    myParent.SetTextConsoleMessageQueue(0, "PowerRelay() failed !!!");
                }
            }
        }
    }
}
