/*
 * Main window of a four-station production loader. The constructor reads the ';' separated
 * init_prod settings into a shared ClassProduction object and logs an operator in. It then checks
 * that four named files and an FPGA .pof file exist in the bin folder, and starts statistics,
 * debug logging and a DHCP process. Bytes from each target pass through
 * TreatIncomingDataFromTarget, which separates plain console text from framed messages (start byte
 * 0x01, type byte, four command bytes, four size bytes, then text) and turns each finished frame
 * into an event on that station's eventQueue. Operator scans in each station's text box are
 * matched against dock select and confirm tags and also become queued events, while the Set*
 * helpers let other threads update per-station controls on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalveRia.Properties;

namespace DalveRia
{
    public partial class MainUI : Form
    {
        /// <summary>
        /// Shows the missing path and ends the process. Environment.Exit does not return, so the
        /// constructor can count on execution stopping here. The process exits with code 0.
        /// </summary>
        void MissingRequiredFile(String fileName)
        {
            MessageBox.Show("Missing Required File: " + fileName);
            Application.Exit();
            Environment.Exit(0);
        }
        /// <summary>
        /// Same exit path as MissingRequiredFile, used when the login dialog rejects the operator
        /// name. The typed name appears in the message.
        /// </summary>
        void EmployeeNameError(String Name)
        {
            MessageBox.Show("Error, Operator Number:" + Name);
            Application.Exit();
            Environment.Exit(0);
        }

        #region Members



        /// <summary>
        /// Station numbers index the per-station arrays on myProd (TargetIp, Powers, SysBoot,
        /// ConsolePort, myStation). The loops, control tags and range checks in this file use only
        /// 1 through 4, so slot STATION0 is not filled from the settings file.
        /// </summary>
        public const int STATION0 = 0;
        public const int STATION1 = 1;
        public const int STATION2 = 2;
        public const int STATION3 = 3;
        public const int STATION4 = 4;


        /// <summary>
        /// Carriage-return byte that GetSize holds back in non-raw frames, so that a CR LF pair in
        /// the size field counts as a single LF byte.
        /// </summary>
        private const int CariageReturn = 0xd;

        /// <summary>
        /// Shown in the window title and passed to Class_Statistic as the loader version.
        /// </summary>
        private const string myVersion = "0.05.07";

        /// <summary>
        /// Replaced by the first command-line argument when one is given. It names the folder under
        /// C:\ that holds the production tree.
        /// </summary>
        public string myProjectName = "Pluto";
        public string myProdPath = null;


        private ClassProduction myProd = null;
        private Class_PowerControl my_mPower = null;
        /// <summary>
        /// The constructor requires this file in the bin folder, and TreatSplRequestMessage sends
        /// it from myProd.myBinPath.
        /// </summary>
        public string SPL_FILE_NAME = "u-boot-spl.bin";

        private string myInitProdFile;
        /// <summary>
        /// Set by the constructor to the bin folder plus minuet_aes67.pof. Any other matching .pof
        /// found in the bin tree is moved to this name first.
        /// </summary>
        public string myFpgaFile;

        public int[] progressPercent = new int[6];

        /// <summary>
        /// Scan codes that pick a dock, with entry i belonging to station i.
        /// SearchForDockStationSelect compares only entries 1 to 4, so the index-0 text counts as
        /// no match.
        /// </summary>
        private string[] DOCK_NB_SELECT = new string[] { "SelectDock0", "SelectDock1", "SelectDock2", "SelectDock3", "SelectDock4" };
        /// <summary>
        /// Each confirm tag starts with a space. An exact match needs that space too, and the
        /// substring search finds the tag at the end of a label such as "A1 P2 B3 D4 ConfirmDock2",
        /// where the space before the tag is part of the match.
        /// </summary>
        private string[] DOCK_NB_CONFIRM = new string[] { " ConfirmDock0", " ConfirmDock1", " ConfirmDock2", " ConfirmDock3", " ConfirmDock4" };

        private const string mPowerUserName = "ubnt";
        private const string mPowerPassword = "<MPOWER_PASSWORD>";

        #endregion //Members



        #region Enumeration
        /// <summary>
        /// Outside a frame, TreatIncomingDataFromTarget starts a new frame when this byte arrives.
        /// </summary>
        const byte PROTOCOL_START = 0x01;
        /// <summary>
        /// Frame type bytes. The 0x8x values are the same request and response with ProtocolRaw
        /// set, which makes GetSize take size bytes as they come instead of folding CR LF into LF.
        /// </summary>
        const byte PROTOCOL_REQ = 0x02;
        const byte PROTOCOL_RES = 0x04;
        const byte PROTOCOL_RAW_REQ = 0x82;
        const byte PROTOCOL_RAW_RES = 0x84;

        /// <summary>
        /// BEL, backspace and ESC are dropped from console text. CR and LF are kept.
        /// </summary>
        const byte ASCII_CTRL_C = 0x03;
        const byte ASCII_BEL = 0x07;
        const byte ASCII_BACKSPACE = 0x08;
        const byte ASCII_LF = 0x0a;
        const byte ASCII_CR = 0x0d;
        const byte ASCII_ESC = 0x1b;


        /// <summary>
        /// Key prefixes inside a ';' separated hardware-info string. ExtractHwInfo strips the
        /// matching key from its segment to leave the value.
        /// </summary>
        const string SERIAL_NUMBER = "SER=";
        const string PRODUCTION_NUMBER = "PRO=";

        const string HW_BOM = "BOM=";
        const string HW_REV = "REV=";
        const string ENHANCE = "ENH=";

        const string MAC0_1 = "MAC0_1=";
        const string MAC0_2 = "MAC0_2=";
        const string MAC1_1 = "MAC1_1=";
        const string MAC1_2 = "MAC1_2=";
        const string MAC2_1 = "MAC2_1=";
        const string MAC2_2 = "MAC2_2=";

        const string OPERATOR = "OPE=";
        const string DATE = "DATE=";
        const string TIME = "TIME=";
        const string PROD_MODE = "MOD=";
        const string TEST_STEP = "STEP=";
        const string USB_PIN = "USB=";
        const string P_NAME = "NAME=";


        public const string SELECT_PORT = "---Select Port---";

        const string COMMAND_LOAD_AND_RUN = "Load & Run u-boot";
        const string ARG_UART_BOOT = "Boot from UART";
        const string ARG_USB_OTG_BOOT = "Boot from USB OTG";
        const string ARG_RAM_BOOT = "Boot from Ext RAM";
        const string ARG_eMMC_BOOTPART_BOOT = "Boot From eMMC Boot Partition";
        const string ARG_eMMC1_BOOT = "Boot From eMMC Partition 1";
        const string ARG_eMMC2_BOOT = "Boot From eMMC Partition 2";
        const string ARG_eMMC4_BOOT = "Boot From eMMC Partition 4";
        const string ARG_SD_FAT_BOOT = "Boot From SD Card FAT";
        const string ARG_SD_EXT_BOOT = "Boot From SD Card ext";
        const string ARG_USB_FAT_BOOT = "Boot From USB Key FAT";

        const string COMMAND_TEST_STEP = "Test Step Command";
        const string ARG_STEP_0 = "MOD=0;STEP=0";
        const string ARG_STEP_1 = "MOD=1;STEP=1";
        const string ARG_STEP_2 = "MOD=1;STEP=2";

        const string COMMAND_eMMC_COMMAND = "eMMC Command";
        const string ARG_INIT_eMMC = "Init eMMC";
        const string ARG_TEST_eMMC = "Test eMMC";
        const string ARG_BURN_MLO = "Burn MLO";
        const string ARG_BURN_U_BOOT = "Burn u-boot";
        const string ARG_BURN_HwINFO = "Burn HwInfo";
        const string ARG_BURN_RAMREG = "Burn Ram Parameters";
        const string ARG_BURN_KEYS = "Burn Keys";
        const string ARG_SET_ENHANCEMENT_MODE = "Set Enhancement Mode";

        const string COMMAND_RAM = "RAM Command";
        const string ARG_INIT_RAM = "Init RAM";
        const string ARG_TEST_RAM = "Test RAM";

        const string COMMAND_USB = "USB Command";
        const string ARG_INIT_USB = "Init USB";
        const string ARG_TEST_USB = "Test USB";

        const string COMMAND_REG = "REG Command";
        const string ARG_WRITE_REG = "Write REGs";
        const string ARG_READ_REG = "Read REGs";
        const string ARG_READ__MOD_WRITE_REG = "Read-Modify-Write REGs";

        const string TARGET_DEBUG_MODE = "Target Debug Mode";
        const string TARGET_BOOT_MODE = "Target Boot Mode";

        /// <summary>
        /// Receive state stored on ClassUploadProtocole.CommandState. It starts at IDLE and moves
        /// to START1_RX after 0x01, then START2_RX after a valid type byte while four command bytes
        /// arrive. COMMAND_RX follows while four size bytes arrive, then STR while the text
        /// arrives, EXECUTING during dispatch, and finally IDLE again.
        /// </summary>
        public enum ENUM_COMMAND_STATE
        {
            CMD_STATE_IDLE = 0,
            CMD_STATE_START1_RX = 1,
            CMD_STATE_START2_RX = 2,
            CMD_STATE_COMMAND_RX = 3,
            CMD_STATE_SIZE3_RX = 4,
            CMD_STATE_STR = 5,
            CMD_STATE_EXECUTING = 6
        };

        /// <summary>
        /// Stored on ClassUploadProtocole.ProtocolState. TreatSplRequestMessage moves it through
        /// SENDING_ACK and SENDING_FILE and back to IDLE around the first-stage upload.
        /// </summary>
        public enum ENUM_PROTOCOL_STATE
        {
            PROT_STATE_IDLE = 0,
            PROT_STATE_WAIT_ID = 1,
            PROT_STATE_SENDING_ACK = 2,
            PROT_STATE_SENDING_FILE = 3
        }



        public enum ENUM_INIT_DEV_FILE_INDEX
        {
            DV_PATH_IDX = 0,
            DV_PORT_NAME_IDX = 1,
            DV_TARGET_COMMAND_NAME_IDX = 2,
            DV_SERVER_IP_IDX = 3,
            DV_TARGET_IP_IDX = 4,
            DV_DHCP_CHECK_IDX = 5,
            END_INIT_DEV_FILE_IDX = 6,
        }

        /// <summary>
        /// Field positions in the init_prod text. END_INIT_PROD_FILE_IDX equals the field count,
        /// 24: ReadInitProdFile uses it as the minimum split length, and writeInitProductionFile
        /// writes exactly that many fields.
        /// </summary>
        public enum ENUM_INIT_PROD_FILE_INDEX
        {
            PROD_PROD_NUMBER = 0,
            PROD_VERSION_IDX = 1,
            PROD_PATH_IDX = 2,
            PROD_SERVER_IP_IDX = 3,
            PROD_M_POWER_IP_IDX = 4,
            PROD_DHCP_CHECK_IDX = 5,
            PROD_TARGET_IP_1_IDX = 6,
            PROD_TARGET_IP_2_IDX = 7,
            PROD_TARGET_IP_3_IDX = 8,
            PROD_TARGET_IP_4_IDX = 9,
            PROD_POWER_PORT_1_IDX = 10,
            PROD_POWER_PORT_2_IDX = 11,
            PROD_POWER_PORT_3_IDX = 12,
            PROD_POWER_PORT_4_IDX = 13,
            PROD_SYSBOOT_PORT_1_IDX = 14,
            PROD_SYSBOOT_PORT_2_IDX = 15,
            PROD_SYSBOOT_PORT_3_IDX = 16,
            PROD_SYSBOOT_PORT_4_IDX = 17,
            PROD_CONSOLE_PORT_1_IDX = 18,
            PROD_CONSOLE_PORT_2_IDX = 19,
            PROD_CONSOLE_PORT_3_IDX = 20,
            PROD_CONSOLE_PORT_4_IDX = 21,
            PROD_PROD_NAME_IDX = 22,
            PROD_USB_BOOT_PIN_IDX = 23,
            END_INIT_PROD_FILE_IDX = 24,
        }

        public enum ENUM_HW_INFO2_INDEX
        {
            SERIAL_IDX = 0,
            PRODUCT_IDX = 1,
            BOM_IDX = 2,
            HW_REV_IDX = 3,
            ENHANCE_IDX = 4,
            MAC_0_START_IDX = 5,
            MAC_0_END_IDX = 6,
        }
        #endregion //Enumeration
        #region HW_INFO_STR
        /// <summary>
        /// Values parsed from a target's hardware-info string. "-" marks a field that has not been
        /// received yet. ProductName is not set in the constructor, so it starts as null.
        /// </summary>
        public class HW_INFO_STR
        {
            public string SerialNumber;
            public string ProductNumber;
            public string BomRevision;
            public string HwVersion;
            public string Enhance;

            public string Mac0_1;
            public string Mac0_2;
            public string Mac1_1;
            public string Mac1_2;
            public string Mac2_1;
            public string Mac2_2;

            public string ProductName;


            public string Operator;
            public string Date;
            public string Time;
            public string ProductionMode;
            public string TestStep;
            public string UsbPin;

            public HW_INFO_STR()
            {
                this.SerialNumber = "-";
                this.ProductNumber = "-";
                this.BomRevision = "-";
                this.HwVersion = "-";
                this.Enhance = "-";

                this.Mac0_1 = "-";
                this.Mac0_2 = "-";
                this.Mac1_1 = "-";
                this.Mac1_2 = "-";
                this.Mac2_1 = "-";
                this.Mac2_2 = "-";

                this.Operator = "-";
                this.Date = "-";
                this.Time = "-";
                this.ProductionMode = "-";
                this.TestStep = "-";
                this.UsbPin = "-";
            }
        }
        #endregion //HW_INFO_STR
        #region Constructor and Init
        /// <summary>
        /// Order matters here. Stations are set up before settings are read into them, and the
        /// login must finish before EmployeeNumber is passed to Class_Statistic. myDebug is
        /// assigned near the end, so SetTextConsoleMessageQueue depends on that assignment having
        /// run.
        /// </summary>
        public MainUI()
        {
            InitializeComponent();
            String pro_name = "Pluto";
            String[] args = System.Environment.GetCommandLineArgs();
            // args[0] is the executable path. args[1], when present, picks the project folder
            // name; for example "Mars" gives C:\Mars\production\.
            if (args.Length > 1)
            {
                pro_name = args[1];
            }
            this.myProjectName = pro_name;
            this.Text = "DalroVia Low-Level Loader (C2L3) - version " + myVersion;
            // The parentheses make Replace cover the whole path. On Windows the separator is
            // already a backslash, so nothing changes.
            this.myProdPath = (@"C:\" + this.myProjectName + @"\production\").Replace('\\', Path.DirectorySeparatorChar);
            // Replace binds only to the literal. That is enough, because myProdPath was already
            // converted.
            this.myInitProdFile = this.myProdPath + @"\Config\init_prod".Replace('\\', Path.DirectorySeparatorChar);

            my_mPower = new Class_PowerControl(this);

            myProd = new ClassProduction(this, my_mPower);
            // Stations are set up before the settings file is read, because ReadInitProdFile
            // writes into the per-station arrays.
            myProd.InitAllStations();

            string bin_path, packageStart, packageEnd;
            int index;
            try
            {
                // Only the production folder is created. If the Config folder or the init_prod
                // file is missing, the FileStream throws; the catch only writes to the console,
                // and myProd keeps whatever values it had.
                Directory.CreateDirectory(myProdPath);
                StreamReader strmReader = new System.IO.StreamReader(new FileStream(myInitProdFile, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                string initConfStr = strmReader.ReadToEnd();
                strmReader.Close();
                ReadInitProdFile(initConfStr);
                // Runs only when the read did not throw. If the file had too few fields, it passes
                // on the unchanged address.
                my_mPower.SetmPowerIpAddress(myProd.mPowerIpAddress);
            }

            catch
            {
                Console.WriteLine("MainUI - PROD - failed !!!");
            }


            /* Employee Number and Passwords */

            Form_Prod_employee formEmployee = new Form_Prod_employee();
            // Modal login. The code below reads the dialog's text boxes after it closes.
            formEmployee.ShowDialog();

            // A rejected name ends the process here, so the checks below run only for an accepted
            // name.
            if (!formEmployee.goodEmployeeName)
            {
                this.EmployeeNameError(formEmployee.textBox_Production_Emplyee.Text);
            }

            // The admin login sets Admin only. The Eng login below sets both Admin and EngMode,
            // and any other accepted name sets neither. EmployeeNumber is the typed name in every
            // case.
            if (formEmployee.textBox_Production_Emplyee.Text == "admin"
                    && formEmployee.textBox_Production_Password.Text == "<ADMIN_PASSWORD>")
            {
                myProd.Admin = true;
            }
            if (formEmployee.textBox_Production_Emplyee.Text == "Eng"
                    && formEmployee.textBox_Production_Password.Text == "<ENG_PASSWORD>")
            {
                myProd.Admin = true;
                myProd.EngMode = true;
            }
            myProd.EmployeeNumber = formEmployee.textBox_Production_Emplyee.Text;


            /* Check Files */

            bin_path = this.myProdPath + @"bin\".Replace('\\', Path.DirectorySeparatorChar);
            // Each name must be an exact top-level file of the bin folder. The file list covers
            // every subfolder, but each entry is compared against bin_path plus the name, so a
            // copy in a subfolder does not count.
            string[] Package = new string[]
            {
				SPL_FILE_NAME,
                "MLO",
                "u-boot.img",
                "PLU.gz"
            };

            // Find UBOOT.BIN, MLO or U-BOOT.IMG
            // Find whatever.pof

            packageStart = @"minuet_aes67";
            packageEnd = @".pof";
            // The scan further down moves the first matching .pof file to this path, bin folder
            // plus minuet_aes67.pof.
            this.myFpgaFile = bin_path + packageStart + packageEnd;


            string[] dirs = null;
            try
            {
                // The returned paths begin with bin_path exactly as passed, which is what lets the
                // exact string comparisons below work.
                dirs = Directory.GetFiles(bin_path, "*.*", SearchOption.AllDirectories);
            }
            catch
            {
                // If the folder cannot be listed, the process ends here. dirs is therefore
                // non-null for the code below, because Environment.Exit does not return.
                MessageBox.Show("Missing Package Folder: " + bin_path);
                Application.Exit();
                Environment.Exit(0);
            }
            int nb_files = dirs.Length;

            // For each required name, the inner loop ends with index equal to nb_files only when
            // no entry matched, and that ends the process through MissingRequiredFile. The
            // comparison is ordinal and case-sensitive.
            for (int i = 0; i < Package.Length; i++)
            {
                string File_Name = bin_path + Package[i];
                for (index = 0; index < nb_files; index++)
                {
                    if (dirs[index] == File_Name)
                    {
                        break;
                    }
                }
                if (index == nb_files)
                {
                    MissingRequiredFile(File_Name);
                }
            }

            // Takes the first path in enumeration order that contains both minuet_aes67 and .pof
            // anywhere. If it is not already the target path, it is copied there, replacing any
            // existing file, and the source is deleted. For example, bin\old\minuet_aes67_b.pof
            // becomes bin\minuet_aes67.pof.
            for (index = 0; index < nb_files; index++)
            {
                if (dirs[index].Contains(packageStart)
                    && dirs[index].Contains(packageEnd))
                {
                    if (dirs[index] != this.myFpgaFile)
                    {
                        File.Copy((dirs[index]), this.myFpgaFile, true);

                        File.Delete(dirs[index]);
                    }
                    break;
                }
            }
            // If no path matched, the process ends.
            if (index == nb_files)
            {
                MissingRequiredFile(this.myFpgaFile);
            }

            /* Update Statistics*/

            string mySoftwareVersion = "Unknown";
            // Replace binds only to the literal. The whole file content, including any line break,
            // becomes the software version; a missing or unreadable file leaves it as Unknown.
            string binVersion = this.myProdPath + @"bin\versionSW".Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                if (File.Exists(binVersion))
                {
                    System.IO.StreamReader strmReader = new System.IO.StreamReader(new FileStream(binVersion, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                    mySoftwareVersion = strmReader.ReadToEnd();
                    strmReader.Close();
                }
            }
            catch
            {
                mySoftwareVersion = "Unknown";
            }



            // Created only after the login, because the employee number and production number are
            // passed in here. The statistic and debug folders sit under the production folder.
            myProd.myStatistic = new Class_Statistic(myProdPath + @"statistic\".Replace('\\', Path.DirectorySeparatorChar), myProd.EmployeeNumber, myProd.ProductionNumber, mySoftwareVersion, myVersion);
            myProd.myDebug = new ClassDebug(myProdPath + @"debug\".Replace('\\', Path.DirectorySeparatorChar));

            try
            {
                // Starts the DHCP server executable at its fixed path only when no process with
                // that name is running. A failure to start is written to the console, and startup
                // continues.
                Process[] getDHCP = Process.GetProcessesByName("dhcpsrv");
                if (getDHCP.Length == 0)
                {
                    Process.Start(@"C:\dhcpsrv2.5.2\dhcpsrv.exe");
                }
            }
            catch
            {
                Console.WriteLine("MainUI - DEV - failed !!!");
            }
        }

        /// <summary>
        /// Splits on ';' without trimming, so spaces and line breaks stay in the values; a line
        /// break after the last field ends up in UsbBootPin. Any exception is caught and only
        /// logged to the console.
        /// </summary>
        private void ReadInitProdFile(string initConf)
        {
            try
            {
                string[] initConfTextBuf = initConf.Split(
                    new Char[] { ';' }
                    );

                // The file must split into at least 24 fields (END_INIT_PROD_FILE_IDX), so a
                // trailing ';' is read too. Fewer fields leave all settings unchanged without an
                // error. The DHCP check field at index 5 is never read.
                if (initConfTextBuf.Length >= (int)ENUM_INIT_PROD_FILE_INDEX.END_INIT_PROD_FILE_IDX)
                {

                    myProd.ProductionNumber = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_PROD_NUMBER];
                    myProd.HwVersion = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_VERSION_IDX];
                    myProd.myBinPath = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_PATH_IDX];
                    myProd.ServerIp = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_SERVER_IP_IDX];
                    if (initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_M_POWER_IP_IDX] == "")
                    {
                        myProd.mPowerIpAddress = "0.0.0.0";
                    }
                    else
                    {
                        myProd.mPowerIpAddress = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_M_POWER_IP_IDX];
                    }

                    // Target IPs, power ports, sysboot ports and console ports come in blocks of
                    // four, station 1 first. Any change to the field order must be matched in
                    // writeInitProductionFile.
                    myProd.TargetIp[STATION1] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_TARGET_IP_1_IDX];
                    myProd.TargetIp[STATION2] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_TARGET_IP_2_IDX];
                    myProd.TargetIp[STATION3] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_TARGET_IP_3_IDX];
                    myProd.TargetIp[STATION4] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_TARGET_IP_4_IDX];

                    myProd.Powers[STATION1] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_POWER_PORT_1_IDX];
                    myProd.Powers[STATION2] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_POWER_PORT_2_IDX];
                    myProd.Powers[STATION3] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_POWER_PORT_3_IDX];
                    myProd.Powers[STATION4] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_POWER_PORT_4_IDX];

                    myProd.SysBoot[STATION1] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_SYSBOOT_PORT_1_IDX];
                    myProd.SysBoot[STATION2] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_SYSBOOT_PORT_2_IDX];
                    myProd.SysBoot[STATION3] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_SYSBOOT_PORT_3_IDX];
                    myProd.SysBoot[STATION4] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_SYSBOOT_PORT_4_IDX];

                    myProd.ConsolePort[STATION1] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_CONSOLE_PORT_1_IDX];
                    myProd.ConsolePort[STATION2] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_CONSOLE_PORT_2_IDX];
                    myProd.ConsolePort[STATION3] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_CONSOLE_PORT_3_IDX];
                    myProd.ConsolePort[STATION4] = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_CONSOLE_PORT_4_IDX];

                    myProd.ProductionName = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_PROD_NAME_IDX];
                    myProd.UsbBootPin = initConfTextBuf[(int)ENUM_INIT_PROD_FILE_INDEX.PROD_USB_BOOT_PIN_IDX];
                }
            }
            catch
            {
                Console.WriteLine("ReadInitProdFile - failed !!!");
            }
        }

        /// <summary>
        /// hwiStream is used only through strmWriter. Closing the writer also closes the stream,
        /// which flushes the text to the file.
        /// </summary>
        private void writeInitProductionFile(FileStream hwiStream, StreamWriter strmWriter)
        {
            try
            {
                // Writes the 24 fields in ENUM_INIT_PROD_FILE_INDEX order with no trailing ';',
                // which is what ReadInitProdFile needs. Index 5 is always "False".
                string str =
                     myProd.ProductionNumber + ";"
                     + myProd.HwVersion + ";"

                     + myProd.myBinPath + ";"
                     + myProd.ServerIp + ";"
                     + myProd.mPowerIpAddress + ";"
                     + "False" + ";"

                     + myProd.TargetIp[STATION1] + ";"
                     + myProd.TargetIp[STATION2] + ";"
                     + myProd.TargetIp[STATION3] + ";"
                     + myProd.TargetIp[STATION4] + ";"

                        + myProd.Powers[STATION1] + ";"
                        + myProd.Powers[STATION2] + ";"
                        + myProd.Powers[STATION3] + ";"
                        + myProd.Powers[STATION4] + ";"

                    + myProd.SysBoot[STATION1] + ";"
                    + myProd.SysBoot[STATION2] + ";"
                    + myProd.SysBoot[STATION3] + ";"
                    + myProd.SysBoot[STATION4] + ";"

                    + myProd.ConsolePort[STATION1] + ";"
                    + myProd.ConsolePort[STATION2] + ";"
                    + myProd.ConsolePort[STATION3] + ";"
                    + myProd.ConsolePort[STATION4] + ";"
                    + myProd.ProductionName + ";"
                    + myProd.UsbBootPin;

                // String concatenation turns a null field into an empty one, so a null TargetIp is
                // written as an empty field and reads back as an empty string.
                strmWriter.Write(str);
                strmWriter.Close();
            }
            catch
            {
                Console.WriteLine("writeInitProductionFile - failed !!!");
            }
        }
        #endregion Constructor and Init
        #region Utilis
        /// <summary>
        /// Each ';' segment is tested with Contains against the keys in a fixed order, and only the
        /// first matching key is used; Replace then removes every copy of that key from the
        /// segment. Example: "SER=A12;xBOM=3;FOO=1" sets SerialNumber to A12 and BomRevision to x3,
        /// and ignores FOO=1. Fields with no segment keep their earlier values, so a reused object
        /// keeps data from a previous read.
        /// </summary>
        public void ExtractHwInfo(ref HW_INFO_STR hwInfo, string hwInfoStr)
        {
            string[] hwInfoStrBuf = hwInfoStr.Split(
                new Char[] { ';' }
                );

            for (int i = 0; i < hwInfoStrBuf.Length; i++)
            { 
                // Key order matters when a value contains another key: "NAME=PRO=7" matches the
                // PRO= test first and sets ProductNumber to "NAME=7".
                if (hwInfoStrBuf[i].Contains(SERIAL_NUMBER))
                {
                    hwInfo.SerialNumber = hwInfoStrBuf[i].Replace(SERIAL_NUMBER, "");
                }
                else if (hwInfoStrBuf[i].Contains(PRODUCTION_NUMBER))
                {
                    hwInfo.ProductNumber = hwInfoStrBuf[i].Replace(PRODUCTION_NUMBER, "");
                }
                else if (hwInfoStrBuf[i].Contains(HW_BOM))
                {
                    hwInfo.BomRevision = hwInfoStrBuf[i].Replace(HW_BOM, "");
                }
                else if (hwInfoStrBuf[i].Contains(HW_REV))
                {
                    hwInfo.HwVersion = hwInfoStrBuf[i].Replace(HW_REV, "");
                }
                else if (hwInfoStrBuf[i].Contains(ENHANCE))
                {
                    hwInfo.Enhance = hwInfoStrBuf[i].Replace(ENHANCE, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC0_1))
                {
                    hwInfo.Mac0_1 = hwInfoStrBuf[i].Replace(MAC0_1, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC0_2))
                {
                    hwInfo.Mac0_2 = hwInfoStrBuf[i].Replace(MAC0_2, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC1_1))
                {
                    hwInfo.Mac1_1 = hwInfoStrBuf[i].Replace(MAC1_1, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC1_2))
                {
                    hwInfo.Mac1_2 = hwInfoStrBuf[i].Replace(MAC1_2, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC2_1))
                {
                    hwInfo.Mac2_1 = hwInfoStrBuf[i].Replace(MAC2_1, "");
                }
                else if (hwInfoStrBuf[i].Contains(MAC2_2))
                {
                    hwInfo.Mac2_2 = hwInfoStrBuf[i].Replace(MAC2_2, "");
                }
                else if (hwInfoStrBuf[i].Contains(OPERATOR))
                {
                    hwInfo.Operator = hwInfoStrBuf[i].Replace(OPERATOR, "");
                }
                else if (hwInfoStrBuf[i].Contains(DATE))
                {
                    hwInfo.Date = hwInfoStrBuf[i].Replace(DATE, "");
                }
                else if (hwInfoStrBuf[i].Contains(TIME))
                {
                    hwInfo.Time = hwInfoStrBuf[i].Replace(TIME, "");
                }
                else if (hwInfoStrBuf[i].Contains(PROD_MODE))
                {
                    hwInfo.ProductionMode = hwInfoStrBuf[i].Replace(PROD_MODE, "");
                }
                else if (hwInfoStrBuf[i].Contains(TEST_STEP))
                {
                    hwInfo.TestStep = hwInfoStrBuf[i].Replace(TEST_STEP, "");
                }
                else if (hwInfoStrBuf[i].Contains(USB_PIN))
                {
                    hwInfo.UsbPin = hwInfoStrBuf[i].Replace(USB_PIN, "");
                }
                else if (hwInfoStrBuf[i].Contains(P_NAME))
                {
                    hwInfo.ProductName = hwInfoStrBuf[i].Replace(P_NAME, "");
                }
            }
        }
        #endregion //Utilis
        #region Delegate function
        delegate void SetLabelTestStepCallback(int station, bool Enable, string text, Color color);
        /// <summary>
        /// Every Set* helper below follows the same pattern. It looks up the station's control on
        /// myProd; when called off the UI thread, it re-runs itself through this.Invoke, which
        /// blocks until the UI thread has applied the change. Any exception, such as a bad station
        /// index or a disposed form, is swallowed, and the control stays as it was.
        /// </summary>
        public void SetLabelTestSteps(int station, bool enable, string text, Color color)
        {
            try
            {
                Label el = myProd.myStation[station].lebel_TestStep;
                if (el.InvokeRequired)
                {
                    SetLabelTestStepCallback d = new SetLabelTestStepCallback(SetLabelTestSteps);
                    this.Invoke(d, new object[] { station, enable, text, color });
                    return;
                }
                // For labels and the Finish button, the enable flag controls Visible, not Enabled.
                el.Visible = enable;
                el.Text = text;
                el.ForeColor = color;
            }
            catch
            {

            }
        }

        delegate void SetButtonFinishCallback(int station, bool Enable, string text, Color color);
        public void SetButtonFinish(int station, bool enable, string text, Color color)
        {
            try
            {
                Button el = myProd.myStation[station].buttonFinish;
                if (el.InvokeRequired)
                {
                    SetButtonFinishCallback d = new SetButtonFinishCallback(SetButtonFinish);
                    this.Invoke(d, new object[] { station, enable, text, color });
                    return;
                }
                el.Visible = enable;
                el.Text = text;
                el.ForeColor = color;
            }
            catch
            {
            }
        }

        delegate void SetLabelSerialNumberCallback(int station, bool Enable, string text, Color color);
        public void SetLabel_Prod_SerialNumber(int station, bool enable, string text, Color color)
        {
            try
            {
                Label el = myProd.myStation[station].lebel_SerialNumber;
                if (el.InvokeRequired)
                {
                    SetLabelSerialNumberCallback d = new SetLabelSerialNumberCallback(SetLabel_Prod_SerialNumber);
                    this.Invoke(d, new object[] { station, enable, text, color });
                    return;
                }
                el.Visible = enable;
                el.Text = text;
                el.ForeColor = color;
            }
            catch
            {
            }
        }

        delegate void SetLabelBOMNumberCallback(int station, bool Enable, string text, Color color);
        public void SetLabel_Prod_BOMNumber(int station, bool enable, string text, Color color)
        {
            try
            {
                Label el = myProd.myStation[station].lebel_BOMNumber;
                if (el.InvokeRequired)
                {
                    SetLabelBOMNumberCallback d = new SetLabelBOMNumberCallback(SetLabel_Prod_BOMNumber);
                    this.Invoke(d, new object[] { station, enable, text, color });
                    return;
                }
                el.Visible = enable;
                el.Text = text;
                el.ForeColor = color;
            }
            catch
            {
            }
        }
        delegate void SetLabelMACCallback(int station, bool Enable, string MacStart, String MacEnd, Color color);
        /// <summary>
        /// Unlike the other helpers, this one builds the label text itself: MacStart A and MacEnd B
        /// give "Mac Start:A      End:B".
        /// </summary>
        public void SetLabel_Prod_MAC(int station, bool enable, string MacStart, String MacEnd, Color color)
        {
            try
            {
                Label el = myProd.myStation[station].lebel_MAC;
                if (el.InvokeRequired)
                {
                    SetLabelMACCallback d = new SetLabelMACCallback(SetLabel_Prod_MAC);
                    this.Invoke(d, new object[] { station, enable, MacStart, MacEnd, color });
                    return;
                }
                el.Visible = enable;
                el.Text = "Mac Start:" + MacStart + "      End:" + MacEnd;
                el.ForeColor = color;
            }
            catch
            {
            }
        }
		
		delegate void SetLabelTicCallback(int station, bool Enable, string text, Color color);
        /// <summary>
        /// Here the Invoke has its own try, so an exception thrown by Invoke is caught there and
        /// the method returns.
        /// </summary>
        public void SetLabel_Prod_TIC(int station, bool enable, string text, Color color)
        {
            try
            {
                Label el = myProd.myStation[station].lebel_TimerTic;
                if (el.InvokeRequired)
                {
                    try
                    {
                        SetLabelTicCallback d = new SetLabelTicCallback(SetLabel_Prod_TIC);
                        this.Invoke(d, new object[] { station, enable, text, color });
                    }
                    catch
                    {
                    }
                    return;

                }
                el.Visible = enable;
                el.Text = text;
                el.ForeColor = color;
            }
            catch
            {
            }
        }



        delegate void SetTextBoxProd_ScanCallBack(int station, bool Enable, string text);
        public void SetTextBoxProd_Scan(int station, bool enable, string text)
        {
            // Only this helper checks the range. Any station outside 1 to 4 returns before
            // myStation is touched.
            if (station < STATION1 || station > STATION4)
                return;

            try
            {
                TextBox el = myProd.myStation[station].textBox_Scan;
                if (el.InvokeRequired)
                {
                    SetTextBoxProd_ScanCallBack d = new SetTextBoxProd_ScanCallBack(SetTextBoxProd_Scan);
                    this.Invoke(d, new object[] { station, enable, text });
                    return;
                }
                // Enabling sets a regular font and gives the box focus for the next scan;
                // disabling shows the text in bold. Each call builds a new Font from the current
                // one.
                el.Enabled = enable;
                el.Text = text;
                if (enable == true)
                {
                    el.Font = new Font(el.Font, FontStyle.Regular);
                    el.Focus();
                }
                else
                    el.Font = new Font(el.Font, FontStyle.Bold);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes text to the per-station debug file through myProd.myDebug, which the constructor
        /// assigns near its end.
        /// </summary>
        public void SetTextConsoleMessageQueue(int stationId, String text)
        {
            myProd.myDebug.AppendFile(stationId, text);
        }
        #endregion //Delegate function
        #region Treat DalroVia Protocol


        /// <summary>
        /// Parses the frame text into the station's myReadHwInfo, records it in the statistics,
        /// then queues RX_HWINFO. The GET variant below does the same without the statistics call.
        /// </summary>
        private void Treat_CMD_HW_INFO_SET_REQ(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            ExtractHwInfo(ref myProd.myStation[stationId].myReadHwInfo, UploadProtocole.CommandString);
            myProd.myStatistic.SetHwInfo(stationId, myProd.myStation[stationId].myReadHwInfo);
            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_HWINFO);
        }
        private void Treat_CMD_CMD_ENHANCE_SET_REQ(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_SET_ENHANCE_CONFIRMATION);
        }
        /// <summary>
        /// The S13 check comes first, so in that state any text confirms the reboot. Otherwise only
        /// text containing MOD=0 queues an event, and other text is ignored.
        /// </summary>
        private void Treat_CMD_TEST_STEP_SET_REQ(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            if (myProd.IfStateEqual(stationId, STATION_STATE.S13_PREPARE_TO_REBOOT_FROM_EMMC_STATE))// Board is ready to reboot from EMMC
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_EMMC_READY_TO_REBOOT_CONFIRM);
            }
            else if (UploadProtocole.CommandString.Contains("MOD=0"))
            {
                // Board is booted on fully linux, MOD=0, PRODUCTION MODE OFF -> Pass to GOOD station (PASS_STATE or FAIL_STATE).
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_PRODUCTION_OFF);
            }
        }
        /// <summary>
        /// The same frame type maps to different events depending on the station state. In any
        /// state other than S10 or S14, it is ignored.
        /// </summary>
        private void Treat_CMD_TEST_STEP_STATUS(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            if (myProd.IfStateEqual(stationId, STATION_STATE.S10_WAIT_UBOOT_EXECUTE_STATE))
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_PROD_MODE_CONFIRM);
            }
            else if (myProd.IfStateEqual(stationId, STATION_STATE.S14_CONFIRM_REBOOT_READY))
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_REBOOT_FROM_EMMC);
            }
        }

        private void Treat_CMD_HW_INFO_GET_REQ(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            ExtractHwInfo(ref myProd.myStation[stationId].myReadHwInfo, UploadProtocole.CommandString);
            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_HWINFO);
        }

        /// <summary>
        /// Only the exact text "0" counts as a failure. Any other text, including an empty string,
        /// confirms the download; Treat_CMD_PROGRAM_STATUS uses the same rule.
        /// </summary>
        private void Treat_CMD_DOWNLOAD_STATUS(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            if (UploadProtocole.CommandString == "0")
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.ERROR_DOWNLOAD);
            }
            else
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_DOWNLOAD_CONFIRM);
            }
        }
        private void Treat_CMD_PROGRAM_STATUS(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            if (UploadProtocole.CommandString == "0")
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.ERROR_PROGRAMMING);
            }
            else
            {
                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_PROG_EMMC_CONFIRM);
            }
        }
        /// <summary>
        /// Answered directly on the link, without queuing an event.
        /// </summary>
        private void Treat_CMD_CMD_REQ(ClassUploadProtocole UploadProtocole)
        {
            this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "Treat_CMD_CMD_REQ() --> SendAck_Command_Request()");
            UploadProtocole.SendAck_Command_Request();
        }

        private void Treat_CMD_FILE_REQ(ClassUploadProtocole UploadProtocole)
        {
            int stationId = UploadProtocole.myStationId;
            // myProd.myBootName holds a single name for all stations, so a later request from any
            // station replaces it.
            myProd.myBootName = UploadProtocole.CommandString;

            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.RX_U_BOOT_FILE_REQUEST);
        }


        /// <summary>
        /// Runs when a frame is complete. Response frames (0x04 or 0x84) are matched against seven
        /// command codes, while request frames are matched only against CMD_CMD_REQ and
        /// CMD_FILE_REQ; an unmatched code is dropped. The state is EXECUTING during dispatch and
        /// IDLE afterwards, so the following bytes count as console text until another 0x01
        /// arrives.
        /// </summary>
        private void TreatRxCommand(ClassUploadProtocole UploadProtocole)
        {
            UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_EXECUTING;
            if (UploadProtocole.ResponseCommand == true)
            {
                if (UploadProtocole.RxCommand == UploadProtocole.CMD_HW_INFO_SET_REQ)
                {
                    Treat_CMD_HW_INFO_SET_REQ(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_ENHANCE_SET_REQ)
                {
                    Treat_CMD_CMD_ENHANCE_SET_REQ(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_TEST_STEP_SET_REQ)
                {
                    Treat_CMD_TEST_STEP_SET_REQ(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_TEST_STEP_STATUS)
                {
                    Treat_CMD_TEST_STEP_STATUS(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_HW_INFO_GET_REQ)
                {
                    Treat_CMD_HW_INFO_GET_REQ(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_DOWNLOAD_STATUS)
                {
                    Treat_CMD_DOWNLOAD_STATUS(UploadProtocole);
                }
                else if (UploadProtocole.RxCommand == UploadProtocole.CMD_PROGRAM_STATUS)
                {
                    Treat_CMD_PROGRAM_STATUS(UploadProtocole);
                }
            }
            else if (UploadProtocole.RxCommand == UploadProtocole.CMD_CMD_REQ)
            {
                Treat_CMD_CMD_REQ(UploadProtocole);
            }
            else if (UploadProtocole.RxCommand == UploadProtocole.CMD_FILE_REQ)
            {
                Treat_CMD_FILE_REQ(UploadProtocole);
            }
            UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_IDLE;
        }

        /// <summary>
        /// Command bytes arrive most significant first. CommandIndex starts at 24 and drops by 8,
        /// so the bytes 0x00 0x00 0x01 0x02 give 0x00000102. The fourth byte is added unshifted and
        /// moves the state on to the size field.
        /// </summary>
        private void GetCommand(ClassUploadProtocole UploadProtocole, byte data)
        {
            if (UploadProtocole.CommandIndex > 0)
            {
                UploadProtocole.RxCommand += (uint)data << UploadProtocole.CommandIndex;
                UploadProtocole.CommandIndex -= 8;
            }
            else
            {
                UploadProtocole.RxCommand += data;
                UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_COMMAND_RX;
            }
        }

        /// <summary>
        /// Size bytes arrive least significant first. Shift starts at 0 and grows by 8, and once it
        /// passes 24 the state moves to reading text; 0x10 0x00 0x00 0x00 gives 16. In non-raw
        /// frames a CR is held back: CR followed by LF adds only the LF, while CR followed by any
        /// other byte adds both.
        /// </summary>
        private void GetSize(ClassUploadProtocole UploadProtocole, byte data)
        {
            if (UploadProtocole.ProtocolRaw == true)
            {
                UploadProtocole.CommandSize += (uint)data << UploadProtocole.Shift;
                UploadProtocole.Shift += 8;
            }
            else
            {
                // Example: 0x0D 0x0A 0x00 0x00 0x00 gives a size of 10, because the CR LF pair
                // counts as the single byte 0x0A. A pair added by the last branch moves Shift
                // forward two steps at once.
                if ((UploadProtocole.ByteStuf == 0) && (data == CariageReturn))
                {
                    UploadProtocole.ByteStuf = CariageReturn;
                }
                else if ((UploadProtocole.ByteStuf == 0) && (data != CariageReturn))
                {
                    UploadProtocole.CommandSize += (uint)data << UploadProtocole.Shift;
                    UploadProtocole.Shift += 8;
                }
                else if (data == ASCII_LF)
                {
                    UploadProtocole.ByteStuf = 0;
                    UploadProtocole.CommandSize += (uint)data << UploadProtocole.Shift;
                    UploadProtocole.Shift += 8;
                }
                else
                {
                    UploadProtocole.ByteStuf = 0;
                    UploadProtocole.CommandSize += (uint)CariageReturn << UploadProtocole.Shift;
                    UploadProtocole.Shift += 8;
                    UploadProtocole.CommandSize += (uint)data << UploadProtocole.Shift;
                    UploadProtocole.Shift += 8;
                }
            }
            if (UploadProtocole.Shift > 24)
            {
                UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_STR;
            }
        }
        /// <summary>
        /// Appends bytes until CommandSize characters are held. Dispatch happens when the next byte
        /// arrives, and that byte is not added to the text; with a size of 0, the first byte after
        /// the size triggers dispatch. Text bytes are taken as they come, with no CR handling, one
        /// char per byte.
        /// </summary>
        private void GetString(ClassUploadProtocole UploadProtocole, byte data)
        {
            if (UploadProtocole.RxProtocolIndex < UploadProtocole.CommandSize)
            {
                UploadProtocole.CommandString += (char)data;
                UploadProtocole.RxProtocolIndex++;
            }
            else
            {
                TreatRxCommand(UploadProtocole);
            }
        }

        /// <summary>
        /// Per-byte step of the frame reader. It is called only while the state is not IDLE.
        /// </summary>
        private void TreatIncomingCommandMessageFromTarget(ClassUploadProtocole UploadProtocole, byte data)
        {
            switch (UploadProtocole.CommandState)
            {
                case ENUM_COMMAND_STATE.CMD_STATE_START1_RX:
                    // The type byte sets two flags: the 0x8x values set ProtocolRaw, and the
                    // response values set ResponseCommand. Any other byte abandons the frame and
                    // is consumed without reaching the console text.
                    if ((data == PROTOCOL_REQ) || (data == PROTOCOL_RES) || (data == PROTOCOL_RAW_REQ) || (data == PROTOCOL_RAW_RES))
                    {
                        UploadProtocole.ProtocolRaw = false;
                        if ((data == PROTOCOL_RAW_REQ) || (data == PROTOCOL_RAW_RES))
                        {
                            UploadProtocole.ProtocolRaw = true;
                        }

                        UploadProtocole.ResponseCommand = false;
                        if ((data == PROTOCOL_RES) || (data == PROTOCOL_RAW_RES))
                        {
                            UploadProtocole.ResponseCommand = true;
                        }

                        UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_START2_RX;
                    }
                    else
                    {
                        UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_IDLE;
                    }
                    break;

                case ENUM_COMMAND_STATE.CMD_STATE_START2_RX:
                    GetCommand(UploadProtocole, data);
                    break;

                case ENUM_COMMAND_STATE.CMD_STATE_COMMAND_RX:
                    GetSize(UploadProtocole, data);
                    break;

                case ENUM_COMMAND_STATE.CMD_STATE_STR:
                    GetString(UploadProtocole, data);
                    break;

                // Bytes that arrive in any other non-idle state are ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets every per-frame field on the link, so a frame that was cut short earlier leaves
        /// nothing behind. CommandIndex 24 puts the first command byte in the top byte.
        /// </summary>
        public void TreatStartOfDalroViaProtocol(ClassUploadProtocole UploadProtocole)
        {
            this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatStartOfDalroViaProtocol");
            UploadProtocole.CommandState = ENUM_COMMAND_STATE.CMD_STATE_START1_RX;
            UploadProtocole.CommandSize = 0;
            UploadProtocole.ByteStuf = 0;
            UploadProtocole.RxProtocolIndex = 0;
            UploadProtocole.Shift = 0;
            UploadProtocole.CommandIndex = 24;
            UploadProtocole.RxCommand = 0;
            UploadProtocole.CommandString = "";
        }

        /// <summary>
        /// Processes one received buffer. Frame state lives on the link object, so a frame split
        /// across buffers continues on the next call. Console text is kept in a local string and
        /// logged only when a 0x01 arrives in the same buffer; text after the last 0x01, or in a
        /// buffer without one, is not logged here.
        /// </summary>
        public void TreatIncomingDataFromTarget(ClassUploadProtocole UploadProtocole, byte[] data, int len)
        {
            int index;
            string TerminalText = string.Empty;
            this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatIncomingDataFromTarget --> " + len + " bytes");
            for (index = 0; index < len; index++)
            {
                // While a frame is open, every byte goes to the frame reader, including 0x01.
                if (UploadProtocole.CommandState != ENUM_COMMAND_STATE.CMD_STATE_IDLE)
                {
                    TreatIncomingCommandMessageFromTarget(UploadProtocole, data[index]);
                }
                else if (data[index] == PROTOCOL_START)
                {
                    // Text gathered before the start byte is logged as one entry before the frame
                    // state is reset.
                    if (TerminalText.Length > 0)
                    {
                        this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatIncomingDataFromTarget --> " + TerminalText);
                        TerminalText = string.Empty;
                    }
                    TreatStartOfDalroViaProtocol(UploadProtocole);
                }
                else if ((data[index] != ASCII_BEL) && (data[index] != ASCII_BACKSPACE) && (data[index] != ASCII_ESC))
                {
                    // Each byte is cast straight to a char, so bytes above 0x7F become the Latin-1
                    // character with the same code.
                    TerminalText += (char)data[index];
                }
            }
        }

        /// <summary>
        /// Returns false without sending anything when the received bytes do not match the UART id.
        /// On a match it acks, sends the first-stage file from myProd.myBinPath, reopens the serial
        /// port and queues FIRST_SPL_LOADED. Any exception in those steps queues
        /// ERROR_FILE_NOT_FOUND and returns false, with ProtocolState left at the step that failed.
        /// </summary>
        public bool TreatSplRequestMessage(ClassUploadProtocole UploadProtocole, byte[] data, int len)
        {
            this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatSplRequestMessage --> " + len + " bytes");
            if (UploadProtocole.Compare_UART_ID(data, len))
            {
                string binFileName;
                int stationId = UploadProtocole.myStationId;

                // Plain concatenation, so myBinPath from init_prod must end with a separator. This
                // folder is separate from the bin folder the constructor checked.
                binFileName = myProd.myBinPath + SPL_FILE_NAME;

                try
                {
                    UploadProtocole.ProtocolState = ENUM_PROTOCOL_STATE.PROT_STATE_SENDING_ACK;
                    myProd.SetCountDown(stationId, false);

                    this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatSplRequestMessage --> SendAck_UART_ID()");
                    UploadProtocole.SendAck_UART_ID(UploadProtocole.UartSerial);
                    UploadProtocole.ProtocolState = ENUM_PROTOCOL_STATE.PROT_STATE_SENDING_FILE;

                    this.SetTextConsoleMessageQueue(UploadProtocole.myStationId, "TreatSplRequestMessage --> SendFile()");
                    UploadProtocole.SendFile(binFileName, false, UploadProtocole.myStationId);

                    UploadProtocole.ProtocolState = ENUM_PROTOCOL_STATE.PROT_STATE_IDLE;
                    // The port is reopened with Parity.None only after SendFile has returned.
                    UploadProtocole.UartSerial.OpenSerialPort(Parity.None);
                    myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.FIRST_SPL_LOADED);
                }
                catch
                {
                    myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.ERROR_FILE_NOT_FOUND);
                    return (false);
                }
                return (true);
            }
            return (false);
        }

        #endregion //Treat DalroVia Protocol
        #region Event from GUI
        /// <summary>
        /// Holding Shift while the form loads skips restoring the window geometry. Otherwise the
        /// location defaults to 0,0 even with no saved setting; a saved "100,50,1024,700" sets
        /// location 100,50 and size 1024x700, and two values set only the location. int.Parse
        /// throws on text that is not a number.
        /// </summary>
        private void MainUI_Load(object sender, EventArgs e)
        {

            if ((ModifierKeys & Keys.Shift) == 0)
            {
                // Load settings:
                string settings = Settings.Default.InitialLocation;

                // Default settings:
                Point location = new Point(0, 0);
                Size size = this.Size;

                // Set using settings if present:
                if (!string.IsNullOrWhiteSpace(settings))
                {
                    string[] vals = settings.Split(',');

                    if (vals.Length >= 2)
                    {
                        location = new Point(int.Parse(vals[0]), int.Parse(vals[1]));
                    }

                    if (vals.Length >= 4)
                    {
                        size = new Size(int.Parse(vals[2]), int.Parse(vals[3]));
                    }
                }

                // Update size/location:
                this.Size = size;
                this.Location = location;
            }
        }

        /// <summary>
        /// Holding Shift skips saving the geometry, but statistics, the timer and the settings file
        /// are handled either way. init_prod is rewritten from myProd's current values, so changes
        /// made in the Setting dialog carry over to the next start.
        /// </summary>
        private void MainUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                // Get settings to save:
                Point location = this.Location;
                Size size = this.Size;

                // While the form is maximized or minimized, RestoreBounds holds the normal-state
                // bounds, so those are saved instead of the current ones.
                if (this.WindowState != FormWindowState.Normal)
                {
                    location = this.RestoreBounds.Location;
                    size = this.RestoreBounds.Size;
                }

                string settings = string.Join(",", location.X, location.Y, size.Width, size.Height);

                // Save settings:
                Settings.Default.InitialLocation = settings;
                Settings.Default.Save();
            }

            myProd.myStatistic.Finish();
            myProd.CloseTimer();

            // FileMode.Create truncates the settings file, and writeInitProductionFile closes it.
            FileStream hwiStream = new FileStream(this.myInitProdFile, FileMode.Create, FileAccess.Write);
            StreamWriter strmWriter = new System.IO.StreamWriter(hwiStream);
            writeInitProductionFile(hwiStream, strmWriter);
        }


        /// <summary>
        /// Returns 1 to 4 for an exact select code and 0 for anything else, because slot 0 is never
        /// compared.
        /// </summary>
        int SearchForDockStationSelect(String inText)
        {
            int index = 0;
            for (int i = STATION1; i <= STATION4; i++)
            {
                if (DOCK_NB_SELECT[i] == inText)
                {
                    index = i;
                    break;
                }
            }
            return (index);
        }


        /// <summary>
        /// Substring form: returns the lowest station whose tag, leading space included, appears
        /// anywhere in the text, or 0 if none does.
        /// </summary>
        int SearchForContainDockStationConfirm(String inText)
        {
            int index = 0;
            for (int i = STATION1; i <= STATION4; i++)
            {
                if (inText.Contains(DOCK_NB_CONFIRM[i]) == true)
                {
                    index = i;
                    break;
                }
            }
            return (index);
        }

        /// <summary>
        /// Exact form: the whole text must equal the tag, leading space included.
        /// </summary>
        int SearchForDockStationConfirm(String inText)
        {
            int index = 0;
            for (int i = STATION1; i <= STATION4; i++)
            {
                if (inText == DOCK_NB_CONFIRM[i])
                {
                    index = i;
                    break;
                }
            }
            return (index);
        }

        /// <summary>
        /// Copies the form into myProd, which also updates the power controller address, then
        /// writes the settings to fileName, replacing it if it exists.
        /// </summary>
        public void SaveProductionConfigFile(string fileName, Form_Prod_Configuration prodConfig)
        {
            GetconfigFromFormProductionConfiguration(prodConfig);
            FileStream hwiStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            StreamWriter strmWriter = new System.IO.StreamWriter(hwiStream);
            writeInitProductionFile(hwiStream, strmWriter);
        }


        public void RetrieveProductionConfigFile(string configStr)
        {
            // If the text has fewer than 24 fields, myProd is unchanged and the form is refilled
            // with the current values.
            ReadInitProdFile(configStr);
            if (myProd.ProdConfig != null)
            {
                myProd.ProdConfig.FillProductionConfiguration(myProd.ProductionNumber, myProd.ProductionName, myProd.UsbBootPin, myProd.HwVersion, myProd.myBinPath,
                    myProd.mPowerIpAddress, myProd.ServerIp, myProd.TargetIp[STATION1], myProd.TargetIp[STATION2], myProd.TargetIp[STATION3], myProd.TargetIp[STATION4],
                     myProd.Powers[STATION1], myProd.Powers[STATION2], myProd.Powers[STATION3], myProd.Powers[STATION4],
                     myProd.SysBoot[STATION1], myProd.SysBoot[STATION2], myProd.SysBoot[STATION3], myProd.SysBoot[STATION4],
                     myProd.ConsolePort[STATION1], myProd.ConsolePort[STATION2], myProd.ConsolePort[STATION3], myProd.ConsolePort[STATION4]
                     );
            }
        }
        /// <summary>
        /// Takes every setting from the dialog except myBinPath, which keeps its value. Finally
        /// passes the new address to the power controller.
        /// </summary>
        void GetconfigFromFormProductionConfiguration(Form_Prod_Configuration prodConfig)
        {
            myProd.ProductionNumber = prodConfig.textBoxProd_ProductNumber.Text;
            myProd.ProductionName = prodConfig.textBoxProd_ProductName.Text;
            myProd.UsbBootPin = prodConfig.textBoxProd_UsbBootPin.Text;
            myProd.HwVersion = prodConfig.textBoxProd_HwRev.Text;
            myProd.mPowerIpAddress = prodConfig.textBoxProd_mPowerIpAddress.Text;
            myProd.ServerIp = prodConfig.comboBoxcomboBox_Prod_ServerIp.Text;

            myProd.TargetIp[STATION1] = prodConfig.textBox_Prod_Station1_IpAddress.Text;
            myProd.TargetIp[STATION2] = prodConfig.textBox_Prod_Station2_IpAddress.Text;
            myProd.TargetIp[STATION3] = prodConfig.textBox_Prod_Station3_IpAddress.Text;
            myProd.TargetIp[STATION4] = prodConfig.textBox_Prod_Station4_IpAddress.Text;

            myProd.Powers[STATION1] = prodConfig.comboBox_Station1_PowerPort.Text;
            myProd.Powers[STATION2] = prodConfig.comboBox_Station2_PowerPort.Text;
            myProd.Powers[STATION3] = prodConfig.comboBox_Station3_PowerPort.Text;
            myProd.Powers[STATION4] = prodConfig.comboBox_Station4_PowerPort.Text;

            myProd.SysBoot[STATION1] = prodConfig.comboBox_Station1_SysBootPort.Text;
            myProd.SysBoot[STATION2] = prodConfig.comboBox_Station2_SysBootPort.Text;
            myProd.SysBoot[STATION3] = prodConfig.comboBox_Station3_SysBootPort.Text;
            myProd.SysBoot[STATION4] = prodConfig.comboBox_Station4_SysBootPort.Text;

            myProd.ConsolePort[STATION1] = prodConfig.comboBox_Station1_ConsolePort.Text;
            myProd.ConsolePort[STATION2] = prodConfig.comboBox_Station2_ConsolePort.Text;
            myProd.ConsolePort[STATION3] = prodConfig.comboBox_Station3_ConsolePort.Text;
            myProd.ConsolePort[STATION4] = prodConfig.comboBox_Station4_ConsolePort.Text;

            myProd.myPowerControl.SetmPowerIpAddress(myProd.mPowerIpAddress);
        }

        /// <summary>
        /// The dialog is created once and reused. It is filled from myProd, locked for non-admins
        /// and shown modally, then read back however it was closed, so whatever values it holds on
        /// close replace myProd's.
        /// </summary>
        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            {
                if (myProd.ProdConfig == null)
                {
                    myProd.ProdConfig = new Form_Prod_Configuration(this);
                }

                myProd.ProdConfig.FillProductionConfiguration(myProd.ProductionNumber, myProd.ProductionName, myProd.UsbBootPin, myProd.HwVersion, myProd.myBinPath,
                    myProd.mPowerIpAddress, myProd.ServerIp, myProd.TargetIp[STATION1], myProd.TargetIp[STATION2], myProd.TargetIp[STATION3], myProd.TargetIp[STATION4],
                     myProd.Powers[STATION1], myProd.Powers[STATION2], myProd.Powers[STATION3], myProd.Powers[STATION4],
                     myProd.SysBoot[STATION1], myProd.SysBoot[STATION2], myProd.SysBoot[STATION3], myProd.SysBoot[STATION4],
                     myProd.ConsolePort[STATION1], myProd.ConsolePort[STATION2], myProd.ConsolePort[STATION3], myProd.ConsolePort[STATION4]
                     );

                if (myProd.Admin == false)
                {
                    myProd.ProdConfig.DisableProductionConfiguration();
                }

                myProd.ProdConfig.ShowDialog(this);

                GetconfigFromFormProductionConfiguration(myProd.ProdConfig);

            }
        }

        /// <summary>
        /// A new dialog each time, given myProd.myMac and the admin flag.
        /// </summary>
        private void macAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Prod_MacAddress mac = new Form_Prod_MacAddress();
            mac.InitializeTextBox(myProd.myMac, myProd.Admin);
            mac.ShowDialog();
        }

        /// <summary>
        /// Given myProd.myTestStep and EngMode, so only the Eng login passes the engineering flag
        /// here.
        /// </summary>
        private void testStepCofigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Prod_TestStep testStep = new Form_Prod_TestStep(this);
            testStep.InitializeTestStepTextBox(myProd.myTestStep, myProd.EngMode);
            testStep.ShowDialog();
        }

        /// <summary>
        /// Tag holds the station number, 1 to 4. The click only queues CANCEL_EVENT; the state
        /// change is left to whatever consumes that station's eventQueue.
        /// </summary>
        private void button_Prod_Finish_Click(object sender, EventArgs e)
        {
            int stationId = Convert.ToInt32(((Button)sender).Tag.ToString(), 10);
            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.CANCEL_EVENT);
        }

        /// <summary>
        /// Probes a port by opening and closing it at 115200 8N1. A port name that does not exist
        /// or cannot be opened gives false.
        /// </summary>
        private bool CheckSerialPort(string PortName)
        {
            try
            {
                SerialPort sp = new SerialPort(PortName, 115200, Parity.None, 8, StopBits.One);
                sp.Open();
                sp.Close();
            }
            catch
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Acts only on Enter, with checks in a fixed order: exact select code, then exact confirm
        /// tag, then a station waiting for a serial scan, then a product label ending in this
        /// station's confirm tag.
        /// </summary>
        private void textBoxProd_Scan_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Tag is the station number of the box that received the key.
            int stationId = Convert.ToInt32(tb.Tag.ToString(), 10);

            if (e.KeyChar == '\r')
            {
                int indexDockStationSelect = SearchForDockStationSelect(tb.Text);
                int indexDockStationConfirm = SearchForDockStationConfirm(tb.Text);

                // Example: station 3 is waiting for a serial scan when SelectDock3 is entered. The
                // loop first returns every waiting station, station 3 included, to idle, so the
                // idle check passes and station 3 gets RX_DOCK_START and focus. A station busy in
                // any other state gets nothing, and the box where the code was typed is cleared
                // either way.
                if (indexDockStationSelect > 0)
                {
                    for (int i = STATION1; i <= STATION4; i++)
                    {
                        if (myProd.IfStateEqual(i, STATION_STATE.S01_WAIT_FOR_SERIAL_SCAN_STATE))
                        {
                            myProd.TreatState_IDLE(i);
                            myProd.ChangeState(i, STATION_STATE.S00_IDLE_STATE);
                        }
                    }
                    tb.Text = "";
                    if (true == myProd.IfStateEqual(indexDockStationSelect, STATION_STATE.S00_IDLE_STATE)) // not started
                    {
                        myProd.myStation[indexDockStationSelect].eventQueue.Add(EVENT_TRIGER.RX_DOCK_START);
                        myProd.myStation[indexDockStationSelect].textBox_Scan.Focus();
                    }
                }
                else if (indexDockStationConfirm > 0)
                {
                    // A bare confirm tag is only cleared; it needs a product label in front of it.
                    tb.Text = "";
                }
                else if (myProd.IfStateEqual(stationId, STATION_STATE.S01_WAIT_FOR_SERIAL_SCAN_STATE))
                {
                    // The scanned text stays in the box for whatever handles SERIAL_SCAN_RX.
                    myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.SERIAL_SCAN_RX);
                }
                else
                {
                    // 0 means no tag was found, and 0 never equals a station id. So both text
                    // without a tag and a tag for another station, such as ConfirmDock3 typed in
                    // station 2's box, queue ERROR_DOCK.
                    int indexDockStationContainConfirm = SearchForContainDockStationConfirm(tb.Text);
                    if (indexDockStationContainConfirm == stationId)
                    {
                        // Runs of whitespace collapse to single spaces before splitting. The label
                        // needs at least four tokens before the tag: "A1 P2 B3 D4 ConfirmDock2"
                        // gives serial A1, product P2 and "B3-D4". Fewer than four tokens, tag
                        // included, are no product label. Leading whitespace makes the first token
                        // empty.
                        String[] tempTextBuf = Regex.Replace(
                        myProd.myStation[stationId].textBox_Scan.Text, @"\s+", " ").Split(new Char[] { ' ' });
                        if (tempTextBuf.Length < 4)
                        {
                            myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.ERROR_PRODUCT);
                            return;
                        }
                        myProd.myStation[stationId].myScanSerialNumber = tempTextBuf[0];
                        myProd.myStation[stationId].myScanProductNumber = tempTextBuf[1];
                        myProd.myStation[stationId].myScanBOMRevisionAssemblyDate = tempTextBuf[2] + "-" + tempTextBuf[3];

                        {
                            myProd.myDebug.StartDebug(stationId, myProd.myStation[stationId].myScanProductNumber, myProd.myStation[stationId].myScanSerialNumber, myProd.myStation[stationId].myScanBOMRevisionAssemblyDate);
                            myProd.myStatistic.StartScan(stationId, myProd.myStation[stationId].myScanProductNumber, myProd.myStation[stationId].myScanSerialNumber, myProd.myStation[stationId].myScanBOMRevisionAssemblyDate);

                            // Debug and statistics records start before this check either way. The
                            // console port from the settings is then test-opened; if it cannot be
                            // opened, the station gets ERROR_CONSOLE_PORT instead of
                            // CONFIRM_SCAN_RX.
                            if (!CheckSerialPort(myProd.ConsolePort[indexDockStationContainConfirm]))
                            {
                                myProd.myStation[indexDockStationContainConfirm].eventQueue.Add(EVENT_TRIGER.ERROR_CONSOLE_PORT);
                            }
                            else
                            {
                                myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.CONFIRM_SCAN_RX);
                            }
                        }
                    }
                    else
                    {
                        myProd.myStation[stationId].eventQueue.Add(EVENT_TRIGER.ERROR_DOCK);
                    }
                }
            }
        }

        /// <summary>
        /// Modal statistics dialog over the shared Class_Statistic object.
        /// </summary>
        private void Docks_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Statistics statdialog = new Form_Statistics(myProd.myStatistic);
            statdialog.ShowDialog();
        }
        #endregion //Event from GUI
    }
}
