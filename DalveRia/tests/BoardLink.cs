using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DalveRia.Tests
{
    /// <summary>
    /// A pty pair made by socat: the tool opens one end as its serial port, and everything it
    /// writes is collected from the other end. Mono never raises DataReceived, so what the board
    /// says goes to MainUI's handlers directly (see Board).
    /// </summary>
    sealed class BoardLink : IDisposable
    {
        public readonly string ToolEnd;
        private readonly string boardEnd;
        private readonly Process socat;
        private readonly List<byte> received = new List<byte>();

        public BoardLink(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalveria_pty");
            Directory.CreateDirectory(dir);
            ToolEnd = Path.Combine(dir, name);
            boardEnd = ToolEnd + "_board";
            File.Delete(ToolEnd);
            File.Delete(boardEnd);
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + ToolEnd + " pty,raw,echo=0,link=" + boardEnd) { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            while (!(File.Exists(ToolEnd) && File.Exists(boardEnd)) && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            var board = new FileStream(boardEnd, FileMode.Open, FileAccess.Read);
            new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                try
                {
                    int n;
                    while ((n = board.Read(buffer, 0, buffer.Length)) > 0)
                        lock (received)
                            received.AddRange(buffer.Take(n));
                }
                catch (IOException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public byte[] Received
        {
            get { lock (received) return received.ToArray(); }
        }

        /// <summary>Where the bytes first stand in what the tool sent, or -1.</summary>
        public int IndexOf(byte[] pattern)
        {
            byte[] data = Received;
            for (int i = 0; i + pattern.Length <= data.Length; i++)
                if (pattern.Select((b, k) => data[i + k] == b).All(x => x))
                    return i;
            return -1;
        }

        public void WaitFor(byte[] pattern, string what)
        {
            Bench.WaitFor(() => IndexOf(pattern) >= 0, what);
        }

        /// <summary>The payload of the first frame sent with this header (4-byte LE length, then the payload).</summary>
        public string Payload(byte[] header)
        {
            int at = IndexOf(header) + header.Length;
            byte[] data = Received;
            int length = BitConverter.ToInt32(data, at);
            return Encoding.ASCII.GetString(data, at + 4, length);
        }

        public void Dispose()
        {
            try { socat.Kill(); } catch (InvalidOperationException) { }
            socat.WaitForExit();
        }
    }

    /// <summary>
    /// What a board says, handed to the same MainUI methods that ClassSerialPort's DataReceived
    /// handlers call.
    /// </summary>
    static class Board
    {
        public static readonly byte[] UartId = { 0x04, 0x01, 0x05, 0x01, 0x56, 0x41, 0x07, 0x02 };

        /// <summary>01, 02 (request) or 04 (response), the 4 command letters, the LE size, the payload, and the byte that ends it.</summary>
        public static byte[] Frame(bool response, string command, string payload)
        {
            byte[] data = Encoding.ASCII.GetBytes(payload);
            return new byte[] { 0x01, (byte)(response ? 0x04 : 0x02) }
                .Concat(Encoding.ASCII.GetBytes(command))
                .Concat(BitConverter.GetBytes(data.Length))
                .Concat(data)
                .Concat(new byte[] { 0x00 }).ToArray();
        }

        public static void Say(MainUI main, ClassUploadProtocole upload, bool response, string command, string payload)
        {
            byte[] frame = Frame(response, command, payload);
            main.TreatIncomingDataFromTarget(upload, frame, frame.Length);
        }
    }
}
