/*
 * Hands out consecutive MAC addresses from a range stored in a text file of seven ';'-separated
 * fields, in the order of MAC_INDEX. The constructor loads the file or writes the defaults.
 * RequestMac then works under a static mutex shared by all instances. It rereads the file, gives
 * CPU_0, CPU_1 and FPGA each a block of the configured size starting at StartUsed, and writes back
 * the advanced StartUsed. Addresses are handled as 48-bit numbers through CheckMac, and are turned
 * back into colon text from the big-endian bytes of a UInt64. The totals returned by the getters
 * are recomputed on every load and save.
 */
using System;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;

namespace DalveRia
{
    public class Class_Prod_MacAddress
    {
        private static Mutex mutex = new Mutex();
        private string myMacFileName;
        private string myMacPathName;
        private const string MacHeader = "MacAddress";
        private const string MacZero = "00:00:00:00:00:00";

        /// <summary>
        /// The indexes follow the order in which SaveMacFile writes its fields. LAST_INDEX, 7, is
        /// the required field count.
        /// </summary>
        private enum MAC_INDEX
        {
            HEADER_INDEX = 0,
            START_INDEX,
            END_INDEX,
            START_USED_INDEX,
            CPU_0_INDEX,
            CPU_1_INDEX,
            FPGA_INDEX,
            LAST_INDEX
        };

        private const string myDefaultMacStart = "00:00:00:00:00:00";
        private const string myDefaultMacEnd = "00:00:00:00:00:00";
        private const string myDefaultMacStartUsed = "00:00:00:00:00:00";
        private const UInt64 myDefaultNbMacForCPU_0 = 1;
        private const UInt64 myDefaultNbMacForCPU_1 = 0;
        private const UInt64 myDefaultNbMacForFPGA = 1;

        private string myMacStart;
        private string myMacEnd;
        private string myMacStartUsed;
        private UInt64 myMacTotal;
        private UInt64 myMacUsed;
        private UInt64 myMacAvailable;
        private UInt64 myNbMacForCPU_0;
        private UInt64 myNbMacForCPU_1;
        private UInt64 myNbMacForFPGA;
        /// <summary>
        /// Numeric forms of the start, end and next-unused address texts. Each is 0 when its text
        /// fails CheckMac.
        /// </summary>
        private UInt64 myStartLong;
        private UInt64 myEndLong;
        private UInt64 myUsedLong;

        public object PhysicalAdress
        {
            get;
            private set;
        }

        public string GetMacStart()
        {
            return myMacStart;
        }
        public string GetMacEnd()
        {
            return myMacEnd;
        }
        public string GetMacStartUsed()
        {
            return myMacStartUsed;
        }

        public string GetMacTotal()
        {
            return myMacTotal.ToString();
        }
        public string GetMacUsed()
        {
            return myMacUsed.ToString();
        }
        public string GetMacAvailable()
        {
            return myMacAvailable.ToString();
        }
        public string GetNbMacForCPU_0()
        {
            return myNbMacForCPU_0.ToString();
        }
        public string GetNbMacForCPU_1()
        {
            return myNbMacForCPU_1.ToString();
        }
        public string GetNbMacForFPGA()
        {
            return myNbMacForFPGA.ToString();
        }
        public bool IsAvailable()
        {
            // For example, with 4 addresses available and a need of 1+0+1=2, this returns true.
            if (myMacAvailable < (myNbMacForCPU_0 + myNbMacForCPU_1 + myNbMacForFPGA))
            {
                return false;
            }
            return true;
        }

        public Class_Prod_MacAddress(string path, string filename)
        {
            InitMac(path, filename);
        }

        public UInt64 CheckMacAvailable(string MacStrStart, string MacStrEnd)
        {
            // CheckMac returns 0 for text it rejects, so 0 counts as invalid here.
            UInt64 Start = CheckMac(MacStrStart);
            UInt64 End = CheckMac(MacStrEnd);

            if (Start == 0)
            {
                return 0;
            }
            if (End == 0)
            {
                return 0;
            }
            if (End < Start)
            {
                return 0;
            }
            // The count includes both ends: start ending in 00 and end ending in 0F give 16.
            return End - Start + 1;
        }

        public UInt64 CheckMac(string MacStr)
        {
            UInt64 macLong = 0;
            // Spaces are removed first, so "00 1A:2B:3C:4D:5E" is still accepted.
            string NewMacStr = MacStr.Replace(" ", "");
            // Six hex pairs with ':' or '-' between them. The two separators may be mixed.
            Regex MacFormat = new Regex(@"^([0-9a-fA-F]{2}[:-]){5}([0-9a-fA-F]{2})$");
            if (MacFormat.IsMatch(NewMacStr))
            {
                NewMacStr = NewMacStr.Replace(":", "").Replace("-", "");
                // For example, "00-1A-2B-3C-4D-5E" becomes 0x001A2B3C4D5E.
                macLong = Convert.ToUInt64(NewMacStr, 16);
            }
            return macLong;
        }

        public UInt64 GetNbMac(UInt64 end, UInt64 start)
        {
            // Inclusive count. The caller passes end before start.
            return end - start + 1;
        }

        public void SaveMacFile(string start, string end, string startUse, UInt64 cpu0, UInt64 cpu1, UInt64 fpga)
        {
            string macStr = MacHeader + ";" +
                            "Start=" + start + ";" +
                            "End=" + end + ";" +
                            "StartUsed=" + startUse + ";" +
                            "Cpu_0=" + cpu0.ToString() + ";" +
                            "Cpu_1=" + cpu1.ToString() + ";" +
                            "FPGA=" + fpga.ToString();
            Directory.CreateDirectory(myMacPathName);

            // FileMode.Create truncates any existing file, so the whole record is rewritten every
            // time.
            StreamWriter macFileStream = new StreamWriter(new FileStream(myMacFileName, FileMode.Create, FileAccess.Write));
            macFileStream.Write(macStr);
            macFileStream.Close();

            // The in-memory values change only after the file write has succeeded.
            myMacStart = start;
            myMacEnd = end;
            myMacStartUsed = startUse;
            myNbMacForCPU_0 = cpu0;
            myNbMacForCPU_1 = cpu1;
            myNbMacForFPGA = fpga;

            myStartLong = CheckMac(start);
            myEndLong = CheckMac(end);
            myUsedLong = CheckMac(startUse);

            myMacTotal = GetNbMac(myEndLong, myStartLong);
            // Used counts the addresses before StartUsed, and Available includes StartUsed itself.
            // For example, start 00, next 0C and end 0F give total 16, used 12 and available 4.
            myMacUsed = myUsedLong - myStartLong;
            myMacAvailable = GetNbMac(myEndLong, myUsedLong);
        }

        public UInt64 RequestMac(ref string Mac0_1, ref string Mac0_2, ref string Mac1_1, ref string Mac1_2, ref string Mac2_1, ref string Mac2_2)
        {
            UInt64 ExpectedMac = 0;
            mutex.WaitOne();
            try
            {
                // Reread on every request, so allocation continues from the last saved StartUsed.
                StreamReader macFileStream = new StreamReader(new FileStream(myMacFileName, FileMode.Open, FileAccess.Read));
                string conf = macFileStream.ReadToEnd();
                macFileStream.Close();

                initMacFile(conf);

                if (IsAvailable())
                {
                    if (myNbMacForCPU_0 > 0)
                    {
                        // On a little-endian host, the reversed 8 bytes are big-endian.
                        // Substring(6) drops the leading "00:00:". For example, 0x001122334455
                        // becomes "00:00:00:11:22:33:44:55" and then "00:11:22:33:44:55".
                        Mac0_1 = String.Join(":", BitConverter.GetBytes(myUsedLong).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                        Mac0_2 = String.Join(":", BitConverter.GetBytes(myUsedLong + myNbMacForCPU_0 - 1).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                    }
                    else
                    {
                        Mac0_1 = MacZero;
                        Mac0_2 = MacZero;
                    }

                    // The counter advances by the count even when it is zero, so the blocks are
                    // back to back. For example, with next 10, CPU_0 1, CPU_1 0 and FPGA 1, CPU_0
                    // gets 10, CPU_1 gets zeros, FPGA gets 11, and the next address becomes 12.
                    myUsedLong += myNbMacForCPU_0;

                    if (myNbMacForCPU_1 > 0)
                    {
                        Mac1_1 = String.Join(":", BitConverter.GetBytes(myUsedLong).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                        Mac1_2 = String.Join(":", BitConverter.GetBytes(myUsedLong + myNbMacForCPU_1 - 1).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                    }
                    else
                    {
                        Mac1_1 = MacZero;
                        Mac1_2 = MacZero;
                    }

                    myUsedLong += myNbMacForCPU_1;

                    if (myNbMacForFPGA > 0)
                    {
                        Mac2_1 = String.Join(":", BitConverter.GetBytes(myUsedLong).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                        Mac2_2 = String.Join(":", BitConverter.GetBytes(myUsedLong + myNbMacForFPGA - 1).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                    }
                    else
                    {
                        Mac2_1 = MacZero;
                        Mac2_2 = MacZero;
                    }

                    myUsedLong += myNbMacForFPGA;

                    myMacStartUsed = String.Join(":", BitConverter.GetBytes(myUsedLong).Reverse().Select(b => b.ToString("X2"))).Substring(6);
                    myMacAvailable = GetNbMac(myEndLong, myUsedLong);

                    ExpectedMac = myNbMacForCPU_0 + myNbMacForCPU_1 + myNbMacForFPGA;

                    // Persists the new StartUsed so the next request starts after these blocks.
                    SaveMacFile(myMacStart, myMacEnd, myMacStartUsed, myNbMacForCPU_0, myNbMacForCPU_1, myNbMacForFPGA);
                }
            }
            finally
            {
                mutex.ReleaseMutex();
            }
            // Returns the number of addresses handed out, or 0 when the range is too short.
            return ExpectedMac;
        }

        private void initMacFile(string initConf)
        {
            // Fields are taken by position. A short record throws IndexOutOfRangeException, and a
            // non-digit count throws FormatException. Inside RequestMac, either exception
            // propagates after the mutex is released.
            string[] aConf = initConf.Split(';');
            myMacStart = aConf[(int)MAC_INDEX.START_INDEX].Replace("Start=", "");
            myMacEnd = aConf[(int)MAC_INDEX.END_INDEX].Replace("End=", "");
            myMacStartUsed = aConf[(int)MAC_INDEX.START_USED_INDEX].Replace("StartUsed=", "");
            myNbMacForCPU_0 = Convert.ToUInt64(aConf[(int)MAC_INDEX.CPU_0_INDEX].Replace("Cpu_0=", ""), 10);
            myNbMacForCPU_1 = Convert.ToUInt64(aConf[(int)MAC_INDEX.CPU_1_INDEX].Replace("Cpu_1=", ""), 10);
            myNbMacForFPGA = Convert.ToUInt64(aConf[(int)MAC_INDEX.FPGA_INDEX].Replace("FPGA=", ""), 10);

            myStartLong = CheckMac(myMacStart);
            myEndLong = CheckMac(myMacEnd);
            myUsedLong = CheckMac(myMacStartUsed);
            myMacTotal = GetNbMac(myEndLong, myStartLong);
            myMacUsed = myUsedLong - myStartLong;
            myMacAvailable = GetNbMac(myEndLong, myUsedLong);
        }

        private void initDefaultMacFile()
        {
            SaveMacFile(myDefaultMacStart, myDefaultMacEnd, myDefaultMacStartUsed, myDefaultNbMacForCPU_0, myDefaultNbMacForCPU_1, myDefaultNbMacForFPGA);
        }

        private void InitMac(string path, string MacFileName)
        {
            myMacPathName = path;
            // Plain concatenation, so the path must end with its own separator.
            myMacFileName = path + MacFileName;

            try
            {
                Directory.CreateDirectory(myMacPathName);
                StreamReader macFileStream = new StreamReader(new FileStream(myMacFileName, FileMode.Open, FileAccess.Read));
                string initConf = macFileStream.ReadToEnd();
                macFileStream.Close();

                string[] aConf = initConf.Split(';');
                // A wrong header or a wrong field count rewrites the file with the defaults.
                if ((aConf[(int)MAC_INDEX.HEADER_INDEX] != MacHeader) || (aConf.Length != (int)MAC_INDEX.LAST_INDEX))
                {
                    initDefaultMacFile();
                }
                else
                {
                    initMacFile(initConf);
                }
            }
            catch (Exception e)
            {
                // A missing file or a parse failure also writes the defaults; an existing file
                // that cannot be read now is kept, and RequestMac reads it again.
                if (!File.Exists(myMacFileName) || !(e is IOException || e is UnauthorizedAccessException))
                {
                    initDefaultMacFile();
                }
            }
        }
    }
}
