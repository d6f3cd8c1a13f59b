/*
 * Writes a production log file for one operator session and lets the user look up past board
 * records by serial number. The constructor creates a file named after the operator and start time
 * and writes a header: operator, C2L3 version, software version, date and a separator. For each
 * dock, StartScan, SetEnhance, SetBoardBlank and SetHwInfo fill that dock's state. WriteStatus
 * then appends one record ending with EndString and updates the dock's counters, and Finish
 * appends the session totals. TreatSearch builds a "Serial Number:" key, and SearchAndPrint scans
 * every file in the folder, newest first, and shows the matching records in a Form_Serial_Search
 * window.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;

namespace DalveRia
{
    public class Class_Statistic
    {
        string myPathName;
        string FullFileName;
        /// <summary>
        /// Session start time as text, written in the header and again by Finish as "Begin at".
        /// </summary>
        string myStartdate;
        string myProductNumber;

        private static Mutex mutex = new Mutex(); //MUTEX

        /// <summary>
        /// Unused.
        /// </summary>
        private const string MAC_NULL = "00:00:00:00:00:00";

        /// <summary>
        /// Search key prefix, matched against the "Serial Number:" lines written by WriteStatus.
        /// </summary>
        private const string SerialStart = "Serial Number:";
        /// <summary>
        /// Closes each record written by WriteStatus; SearchAndPrint copies lines until it reaches
        /// this marker.
        /// </summary>
        private const string EndString = "------------------- x -------------------";

        private const string SeparateString = "---------------------------------------";
        private const string OperatorString = "Operator:";
        private const string SwVersionString = "Software Version:";
        private const string C2L3VersionString = "C2L3 Version:";

        /// <summary>
        /// Fills the three outputs from the first three lines of a log, which the constructor
        /// writes as operator, C2L3 version and software version. The defaults ending in "Unknown"
        /// stay when the text lacks the product number. The return value is always 0.
        /// </summary>
        private int GetHeader(string record, ref string Operator, ref string swVersion, ref string C2L3Version)
        {
            Operator = OperatorString + "Unknown";
            C2L3Version = C2L3VersionString + "Unknown";
            swVersion = SwVersionString + "Unknown";

            if (record.Contains(myProductNumber) == false)
                return 0;

            StringReader lineStrReader = new StringReader(record);
            // If the text has fewer than three lines, ReadLine returns null and Contains throws;
            // the empty catch swallows this and the defaults stay.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    string currentLine = lineStrReader.ReadLine();
                    if (currentLine.Contains(OperatorString))
                        Operator = currentLine;
                    if (currentLine.Contains(SwVersionString))
                        swVersion = currentLine;
                    if (currentLine.Contains(C2L3VersionString))
                        C2L3Version = currentLine;
                }
                catch { }
            }
            return 0;
        }

        private int SearchAndPrint(string serialSearch)
        {
            DirectoryInfo di = new DirectoryInfo(myPathName);
            // Newest files first, so the most recent matching records appear at the top of the
            // output.
            FileInfo[] files = di.GetFiles().OrderByDescending(p => p.CreationTime).ToArray();

            String output = "";
            foreach (FileInfo f in files)
            {
                try
                {
                    FileStream file = new FileStream(f.FullName, FileMode.Open, FileAccess.Read);
                    StreamReader sr = new StreamReader(file);
                    String search = sr.ReadToEnd();
                    sr.Close();
                    // Checks the whole file before parsing, so files without the key skip line
                    // parsing.
                    if (search.Contains(serialSearch))
                    {
                        string Operator = "";
                        string swVersion = "";
                        string C2L3Version = "";
                        // The header values come from this file only, so each copied record is
                        // prefixed with the operator and versions of the session that logged it.
                        GetHeader(search, ref Operator, ref swVersion, ref C2L3Version);
                        StringReader lineStrReader = new StringReader(search);
                        while (true)
                        {
                            try
                            {
                                string currentLine = lineStrReader.ReadLine();
                                if (currentLine == null)
                                    break;

                                // Each line containing the key starts a copied record. The copy
                                // consumes lines up to EndString, so a second "Serial Number:"
                                // line in the HW section of the same record is copied rather than
                                // starting a new record.
                                if (currentLine.Contains(serialSearch))
                                {
                                    output += Operator + Environment.NewLine;
                                    output += C2L3Version + Environment.NewLine;
                                    output += swVersion + Environment.NewLine;
                                    // If EndString never appears, ReadLine returns null and
                                    // Contains throws; the catch ends the scan of this file but
                                    // keeps what was already appended.
                                    while (currentLine.Contains(EndString) == false)
                                    {
                                        output += currentLine + Environment.NewLine;
                                        currentLine = lineStrReader.ReadLine();
                                    }
                                    output += EndString + Environment.NewLine;
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                } catch { }
            }
            // Empty output means no file contained the key.
            if (output == "")
                output = "Board not found";
            Form_Serial_Search searchForm = new Form_Serial_Search(output);
            searchForm.Show();
            return 0;
        }

        /// <summary>
        /// Per-dock state carried from StartScan to WriteStatus, plus the dock's running success
        /// and error counts for the session.
        /// </summary>
        public class DockInfo
        {
            public DateTime StartTime;
            public MainUI.HW_INFO_STR myDockHwInfo;
            public int myTotalSuccess;
            public int myTotalError;
            public string myProductNbScan;
            public string mySerialNbScan;
            public string myBOMRevAssemblyDateScan;
            public bool Enhance;
            public bool blankBoard;
            public DockInfo(int dockNb)
            {
                StartTime = DateTime.Now;
                myDockHwInfo = new MainUI.HW_INFO_STR();
                myTotalSuccess = myTotalError = 0;
                Enhance = blankBoard = false;
            }
        }

        /// <summary>
        /// Five entries indexed by dock number 0..4; any other dockNb makes the dock methods throw
        /// IndexOutOfRangeException.
        /// </summary>
        DockInfo[] myDocks = new DockInfo[]
        {
            new DockInfo(0),
            new DockInfo(1), 
            new DockInfo(2),
            new DockInfo(3),
            new DockInfo(4),
        };

        public Class_Statistic(string path, string operatorNb, string ProductNumber, string swVersion, string C2L3Version)
        {
            myProductNumber = ProductNumber;
            myPathName = path;
            myStartdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Operator "7" gives path + "Operator_7_" followed by the date and time and ".txt";
            // path is joined with no separator, so it needs a trailing one.
            FullFileName = path + "Operator_" + operatorNb + '_' + DateTime.Now.ToString("yyyy_MM_dd_") + DateTime.Now.ToString("HH_mm_ss") + ".txt";

            Directory.CreateDirectory(myPathName);
            FileStream outfile = new FileStream(FullFileName, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(outfile);

            // Write to the file using StreamWriter class 
            writer.WriteLine(OperatorString + operatorNb);
            writer.WriteLine(C2L3VersionString + C2L3Version);
            writer.WriteLine(SwVersionString + swVersion);
            writer.WriteLine("Date: " + myStartdate);
            writer.WriteLine(SeparateString);
            writer.Close();
        }

        /// <summary>
        /// Records the scanned label values and resets the start time and the board's flags.
        /// </summary>
        public void StartScan(int dockNb, string ProductNb, string SerialNb, string BOM)
        {
            // Resetting the flags here keeps an earlier board's SetEnhance or SetBoardBlank from
            // carrying into the next record.
            myDocks[dockNb].StartTime = DateTime.Now;
            myDocks[dockNb].Enhance = myDocks[dockNb].blankBoard = false;
            myDocks[dockNb].myProductNbScan = ProductNb;
            myDocks[dockNb].mySerialNbScan = SerialNb;
            myDocks[dockNb].myBOMRevAssemblyDateScan = BOM;
        }
        /// <summary>
        /// WriteStatus reads this flag; while it is false, the record says enhance mode was already
        /// set.
        /// </summary>
        public void SetEnhance(int dockNb)
        {
            myDocks[dockNb].Enhance = true;
        }
        /// <summary>
        /// While this flag is false, WriteStatus writes "- Board not Blank".
        /// </summary>
        public void SetBoardBlank(int dockNb)
        {
            myDocks[dockNb].blankBoard = true;
        }
         /// <summary>
         /// Stored as given; WriteStatus prints its fields under the "HW Info Read" heading.
         /// </summary>
         public void SetHwInfo(int dockNb, MainUI.HW_INFO_STR hwInfo)
        {
            myDocks[dockNb].myDockHwInfo = hwInfo;
        }

        /// <summary>
        /// Appends the global summary only if the log exists. Docks 1 to 4 are reported and summed,
        /// and the counts of entry 0 are left out. For example, successes 3, 2, 0, 1 and errors 1,
        /// 0, 0, 0 give 6 successes, 1 error and 7 boards.
        /// </summary>
        public void Finish()
        {
            if (File.Exists(FullFileName))
            {
                using (StreamWriter w = File.AppendText(FullFileName))
                {
                    w.WriteLine("--------------- Global Status ----------------");
                    w.WriteLine("Begin at:" + myStartdate);
                    // The "\n" in the format string adds a newline after the time, so WriteLine
                    // leaves an empty line after this entry.
                    w.WriteLine("End at:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss\n"));
                    w.WriteLine("Dock-1 Total Success:" + myDocks[1].myTotalSuccess.ToString());
                    w.WriteLine("Dock-1 Total Error:" + myDocks[1].myTotalError.ToString());
                    w.WriteLine("Dock-2 Total Success:" + myDocks[2].myTotalSuccess.ToString());
                    w.WriteLine("Dock-2 Total Error:" + myDocks[2].myTotalError.ToString());
                    w.WriteLine("Dock-3 Total Success:" + myDocks[3].myTotalSuccess.ToString());
                    w.WriteLine("Dock-3 Total Error:" + myDocks[3].myTotalError.ToString());
                    w.WriteLine("Dock-4 Total Success:" + myDocks[4].myTotalSuccess.ToString());
                    w.WriteLine("Dock-4 Total Error:" + myDocks[4].myTotalError.ToString());
                    var TotalSuccess = myDocks[1].myTotalSuccess +
                        myDocks[2].myTotalSuccess + myDocks[3].myTotalSuccess + myDocks[4].myTotalSuccess;
                    var TotalError = myDocks[1].myTotalError +
                        myDocks[2].myTotalError + myDocks[3].myTotalError + myDocks[4].myTotalError;
                    var TotalBoards = TotalSuccess + TotalError;

                    w.WriteLine(SeparateString);
                    w.WriteLine("All Docks Total Success :" + TotalSuccess.ToString());
                    w.WriteLine("All Docks Total Errors :" + TotalError.ToString());
                    w.WriteLine("All Docks Total Boards :" + TotalBoards.ToString());
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Leaves record unchanged when the log is missing. Otherwise it replaces record with the
        /// file text plus totals computed as in Finish, without writing them to the file.
        /// </summary>
        public void GetRecord(ref string record)
        {
            if (File.Exists(FullFileName))
            {
                FileStream file = new FileStream(FullFileName, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(file);
                record = sr.ReadToEnd();
                sr.Close();

                var TotalSuccess = myDocks[1].myTotalSuccess +
                        myDocks[2].myTotalSuccess + myDocks[3].myTotalSuccess + myDocks[4].myTotalSuccess;
                var TotalError = myDocks[1].myTotalError +
                        myDocks[2].myTotalError + myDocks[3].myTotalError + myDocks[4].myTotalError;
                var TotalBoards = TotalSuccess + TotalError;

                record += Environment.NewLine;
                record += "Total Success :" + TotalSuccess.ToString() + Environment.NewLine;
                record += "Total Errors :" + TotalError.ToString() + Environment.NewLine;
                record += "Total Boards :" + TotalBoards.ToString() + Environment.NewLine;
            }
        }
        /// <summary>
        /// Only input containing the product number triggers a search. The first
        /// whitespace-separated word is taken as the serial. For example, "123 PN" gives the key
        /// "Serial Number:123".
        /// </summary>
        public void TreatSearch(string inputString)
        {
            // Opening the current log throws if the file is missing, and this happens before the
            // product number is checked.
            FileStream file = new FileStream(this.FullFileName, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(file);
            string search = sr.ReadToEnd();
            sr.Close();

            if (inputString.Contains(myProductNumber))
            {
                // Collapsing whitespace runs to one space makes Split give the serial as words[0].
                // Leading whitespace gives an empty first word, so the key becomes just "Serial
                // Number:".
                inputString = Regex.Replace(inputString, @"\s+", " ");
                string[] words = inputString.Split(' ');

                string serialSearch = SerialStart + words[0];
                SearchAndPrint(serialSearch);
            }
        }

        /// <summary>
        /// Appends one record for the dock and counts it as a success or an error, but only when
        /// the log exists. The scan "Serial Number:" line comes before the HW one and EndString
        /// comes last, which is the layout SearchAndPrint reads.
        /// </summary>
        public void WriteStatus(int dockNb, bool status, string message)
        {
            // DockInfo is a class, so myDock and myDocks[dockNb] are the same object and the
            // counter updates below reach it through either.
            DockInfo myDock = myDocks[dockNb];

            if (File.Exists(FullFileName))
            {
                using (StreamWriter w = File.AppendText(FullFileName))
                {
                    w.WriteLine("---  Dock# " + dockNb.ToString());
                    if (status)
                    {
                        myDocks[dockNb].myTotalSuccess++;
                        w.WriteLine("--- Successfull");
                    }
                    else
                    {
                        myDocks[dockNb].myTotalError++;
                        w.WriteLine("---  Error " + message);
                    }

                    w.WriteLine("Start:" + (myDock.StartTime.ToString("yyyy-MM-dd HH:mm:ss")));
                    w.WriteLine("End:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    w.WriteLine("-------------- Board Scan Info ---------------");
                    w.WriteLine("Serial Number:" + myDock.mySerialNbScan);
                    w.WriteLine("Product Number:" + myDock.myProductNbScan);
                    w.WriteLine("BOM Revision & Assembly Date:" + myDock.myBOMRevAssemblyDateScan);
                    
                    w.WriteLine("---------------- HW Info Read ----------------");
                    // These lines are written when the flags are false, meaning SetEnhance or
                    // SetBoardBlank was not called since the last StartScan.
                    if (myDock.Enhance == false)
                        w.WriteLine("- Enhance Mode was already set");
                    if (myDock.blankBoard == false)
                        w.WriteLine("- Board not Blank");
                    w.WriteLine("Serial Number:" + myDock.myDockHwInfo.SerialNumber);
                    w.WriteLine("Product Number:" + myDock.myDockHwInfo.ProductNumber);
                    w.WriteLine("BOM Revision:" + myDock.myDockHwInfo.BomRevision);
                    w.WriteLine("HW Version:" + myDock.myDockHwInfo.HwVersion);
                    w.WriteLine("Product Name:" + myDock.myDockHwInfo.ProductName);
                    w.WriteLine(OperatorString + myDock.myDockHwInfo.Operator);
                    w.WriteLine("Usb Boot Pin:" + myDock.myDockHwInfo.UsbPin);
                    w.WriteLine("CPU0 Mac Start:" + myDock.myDockHwInfo.Mac0_1);
                    w.WriteLine("CPU0 Mac End:" + myDock.myDockHwInfo.Mac0_2);
                    w.WriteLine("CPU1 Mac Start:" + myDock.myDockHwInfo.Mac1_1);
                    w.WriteLine("CPU1 Mac End:" + myDock.myDockHwInfo.Mac1_2);
                    w.WriteLine("FPGA Mac Start:" + myDock.myDockHwInfo.Mac2_1);
                    w.WriteLine("FPGA Mac End:" + myDock.myDockHwInfo.Mac2_2);
                    w.WriteLine(EndString);
                    w.Close();
                }
            }
        }

    }
}
