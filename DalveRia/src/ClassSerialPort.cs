/*
 * Wraps one station's serial port at 115200 baud, 8 data bits and one stop bit, and hands received
 * bytes to MainUI according to the parity. With Even parity each read goes to
 * TreatSplRequestMessage; with any other parity it goes to TreatIncomingDataFromTarget. Both calls
 * pass this port's ClassUploadProtocole. OpenSerialPort closes any earlier port before building a
 * new one, and the stored parity tells ClosePort which DataReceived handler to detach. Sends write
 * raw bytes, either all at once or one byte per millisecond, and status lines go to the console
 * queue tagged with the station number.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace DalveRia
{
    public class ClassSerialPort
    {
        /// <summary>
        /// Receives every console message and every received buffer from this port.
        /// </summary>
        private MainUI Parent;

        private static AutoResetEvent _waitCommand = new AutoResetEvent(false);
        private SerialPort _serialPort = null;
        private string _portName = "";
        /// <summary>
        /// Parity passed to the last OpenPort call. ClosePort reads it to choose which handler to
        /// remove, so it must match the handler OpenPort attached.
        /// </summary>
        private Parity parity;
        /// <summary>
        /// Created in the constructor and passed along with every received buffer, so the UI's
        /// protocol handling works on this station's own state.
        /// </summary>
        public ClassUploadProtocole UploadProtocole;
        /// <summary>
        /// Station number that tags every console message from this port.
        /// </summary>
        public int myStationNb;

        public ClassSerialPort(MainUI parent, int stationNb)
        {
            Parent = parent;
            myStationNb = stationNb;
            // The protocol object gets this port back so that it can send its replies on it.
            UploadProtocole = new ClassUploadProtocole(parent, this, myStationNb);
        }

        /* serial fucn */
		/// <summary>
		/// Close the current port
		/// </summary>
        public void CloseSerialPort()
        {
            if (ClosePort())
            {
                // Logged only when a port existed. It shows the parity of the port that was just
                // closed.
                Parent.SetTextConsoleMessageQueue(myStationNb,"CloseSerialPort --> " + parity.ToString());
            }
        }

		/// <summary>
		/// Open the current port
		/// </summary>
        /// <param name="new_parity"></param>
        public void OpenSerialPort(Parity new_parity)
        {
            // Disposes the earlier port and detaches its handler before the field is replaced by a
            // new port.
            CloseSerialPort();

            Parent.SetTextConsoleMessageQueue(myStationNb,"OpenSerialPort --> " + new_parity.ToString());
            if (OpenPort(new_parity))
            {
                // Runs only after a successful open. If Open failed, _serialPort is non-null but
                // closed.
                FlushSerialPort();
            }
        }

        public void Set_Port_Name(string Name)
        {
            Parent.SetTextConsoleMessageQueue(myStationNb,"Set_Port_Name --> " + Name);
            // Takes effect on the next OpenSerialPort. A port that is already open keeps its old
            // name.
            _portName = Name;
        }

        /// <summary>
        /// Close the current port
        /// </summary>
        /// <returns>Success</returns>
        private bool ClosePort()
        {
            try
            {
                // With no port, this returns false without logging, so CloseSerialPort logs only
                // real closes.
                if (_serialPort != null)
                {
                    // A port whose Open failed has no buffers to discard, but is still disposed.
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.DiscardInBuffer();
                        _serialPort.DiscardOutBuffer();
                        _serialPort.BaseStream.Flush();
                    }

                    // Removing a new delegate built from the same method works because delegate
                    // equality compares target and method.
                    if (parity == Parity.Even)
                    {
                        _serialPort.DataReceived -= new SerialDataReceivedEventHandler(_serialPort_UploadReceived);
                    }
                    else
                    {
                        _serialPort.DataReceived -= new SerialDataReceivedEventHandler(_serialPort_ConsoleReceived);
                    }
                    _serialPort.Close();
                    _serialPort.Dispose();
                    _serialPort = null;

                    return true;
                }

                return false;
            }
            catch
            {
                // After a failed close, _serialPort keeps its old reference.
                Parent.SetTextConsoleMessageQueue(myStationNb,"ClosePort() failed !!!");
                return false;
            }
        }

        /// <summary>
        /// Open the serial port with current settings
        /// </summary>
        /// <returns>Success</returns>
        private bool OpenPort(Parity new_parity)
        {
            try
            {
                _serialPort = new SerialPort();

                _serialPort.DataBits = 8;
                _serialPort.PortName = _portName;
                _serialPort.StopBits = StopBits.One;
                // The 100 ms timeout applies to the Read calls made in the receive handlers.
                _serialPort.ReadTimeout = 100;
                _serialPort.BaudRate = 115200;
                _serialPort.Parity = new_parity;
                // Stored before Open, so even if Open throws, the next ClosePort removes the
                // handler that was actually attached.
                parity = new_parity;
 		if (parity == Parity.Even )
  		{
                        _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_UploadReceived);
                }
                else
                {
                        _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_ConsoleReceived);
                }

                // If Open throws, _serialPort stays non-null but closed, and the next ClosePort
                // disposes it.
                _serialPort.Open();

                return true;
            }
            catch
            {
                Parent.SetTextConsoleMessageQueue(myStationNb,"OpenPort() failed !!!");
                return false;
            }
        }

        private void _serialPort_ConsoleReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The buffer is sized to the driver's ReadBufferSize. Read returns however many
                // bytes are waiting, and only the first read_count bytes are passed on. Any
                // exception, a timeout included, is swallowed, so that read is dropped.
                byte[] read_data = new byte[_serialPort.ReadBufferSize];
                int read_count = _serialPort.Read(read_data, 0, read_data.Length);


                if (read_count > 0)
                {
                    Parent.TreatIncomingDataFromTarget(UploadProtocole, read_data, read_count);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same read as the console handler, but routed to TreatSplRequestMessage. It is attached
        /// only when the port was opened with Even parity.
        /// </summary>
        private void _serialPort_UploadReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                byte[] read_data = new byte[_serialPort.ReadBufferSize];
                int read_count = _serialPort.Read(read_data, 0, read_data.Length);


                if (read_count > 0)
                {
                    Parent.TreatSplRequestMessage(UploadProtocole, read_data, read_count);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a byte array to the serial port
        /// </summary>
        /// <param name="data">Array of bytes to be sent</param>
        /// <param name="lenth"></param>
        public void _serialPort_Send(byte[] data, int lenth)
        {
            if (_serialPort == null)
            {
                Parent.SetTextConsoleMessageQueue(myStationNb,"_serialPort_Send() failed as console does not exist !!!");
            }
            // Writes only the first lenth bytes of data.
            _serialPort.Write(data, 0, lenth);
        }
        public void _serialPort_Send_delay(byte[] data, int length)
        {
            if (_serialPort == null)
            {
                Parent.SetTextConsoleMessageQueue(myStationNb,"_serialPort_Send_delay() failed as console does not exist !!!");
            }
            // One-byte writes with a 1 ms sleep after each, so a 12-byte frame takes at least
            // about 12 ms.
            for (int i = 0; i < length; i++)
            {
                _serialPort.Write(data, i, 1);
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Sends the whole array in one write.
        /// </summary>
        public void SendHostData(byte [] hostData)
        {
            /* uart send */
            _serialPort_Send(hostData, hostData.Length);
        }

        public void FlushSerialPort()
        {
            if (_serialPort == null)
            {
                Parent.SetTextConsoleMessageQueue(myStationNb,"FlushSerialPort() failed as console does not exist !!!");
            }
            // Pushes buffered output on the underlying stream.
            _serialPort.BaseStream.Flush();
        }
    }
}
