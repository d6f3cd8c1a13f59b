/*
 * A dialog for the production set-up: product data, an mPower address, a TFTP server address, and
 * four stations that each have an IP address, a power port, a SysBoot port and a console port. The
 * owning MainUI writes values in through FillProductionConfiguration and can lock most fields with
 * DisableProductionConfiguration. Drop-down lists are filled only when clicked. Server addresses
 * come from the host's DNS entry, power and SysBoot ports from the fixed PortNumber table, and
 * console ports from the serial ports present at that moment. Open reads a .conf file as raw text
 * and hands it to the parent. Save As hands the chosen file name and this form to the parent. OK
 * only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Net.Mail;
using System.Net;

namespace DalveRia
{
	/// <summary>
	/// Production configuration dialog.
	/// </summary>
	public class Form_Prod_Configuration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must stay at most PortNumber.Length - 1, since comboBox_Prod_Port_Click uses it as the
		/// highest PortNumber index.
		/// </summary>
		const int NUMBER_OF_PORTS_PER_MPOWER = 12;

		/// <summary>
		/// This is the only link back to the owner. The constructor reads the base path through it,
		/// Save As writes through it and Open loads through it.
		/// </summary>
		private MainUI myParent;
		private string myServerIp = "0.0.0.0";

		/// <summary>
		/// Entry 0 is skipped when the port lists are filled. The remaining twelve entries are "1"
		/// to "8" and the four "COM30-" entries.
		/// </summary>
		private string[] PortNumber = new string[] {
			"0", "1", "2", "3", "4", "5", "6", "7", "8", "COM30-1", "COM30-2", "COM30-3", "COM30-4"
		};


		/// <summary>
		/// Built once in the constructor and used as the starting folder of both the Open and the
		/// Save As dialogs.
		/// </summary>
		string myConfigPath;

		/// <summary>
		/// Released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls that hold values are public, so callers read and write them directly. Labels
        /// and group boxes stay private.
        /// </summary>
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBoxProd_ProductNumber;
		private System.Windows.Forms.Label labelWorkingDirectory;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBoxProd_mPowerIpAddress;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox comboBoxcomboBox_Prod_ServerIp;
        /// <summary>
        /// Neither FillProductionConfiguration nor DisableProductionConfiguration touches this box,
        /// so its state comes only from the user.
        /// </summary>
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Each station's three combos and IP box carry that station's number ("1" to "4") in Tag,
        /// set in InitializeComponent. The click handlers parse it.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_Station1_ConsolePort;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox comboBox_Station1_SysBootPort;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox comboBox_Station1_PowerPort;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox_Prod_Station1_IpAddress;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Button button_Prod_SaveAs;
        public System.Windows.Forms.Button button_Prod_OK;
        public System.Windows.Forms.Button button_Prod_openConfig;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox comboBox_Station2_ConsolePort;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox comboBox_Station2_SysBootPort;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox comboBox_Station2_PowerPort;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBox_Prod_Station2_IpAddress;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// This group box holds the Station 4 controls, and groupBox4 holds the Station 3 controls.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.ComboBox comboBox_Station4_ConsolePort;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.ComboBox comboBox_Station4_SysBootPort;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.ComboBox comboBox_Station4_PowerPort;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox textBox_Prod_Station4_IpAddress;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox comboBox_Station3_ConsolePort;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.ComboBox comboBox_Station3_SysBootPort;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.ComboBox comboBox_Station3_PowerPort;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox textBox_Prod_Station3_IpAddress;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label_Hw_Rev;
        public System.Windows.Forms.TextBox textBoxProd_HwRev;
        public System.Windows.Forms.TextBox textBoxProd_ProductName;
        private System.Windows.Forms.Label labelProductName;
        public System.Windows.Forms.TextBox textBoxProd_UsbBootPin;
        private System.Windows.Forms.Label label21;

		public Form_Prod_Configuration(MainUI parent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must be assigned before the next statement, which reads myProdPath through it.
			// For example, "C:\Prod\" becomes "C:\Prod\Config\", which Replace leaves unchanged
			// where the separator is a backslash.
			myParent = parent;
			// "Config\\" is appended without adding a separator, so myProdPath must end with one
			// for this to name a subfolder. The parent must not be null.
			myConfigPath = myParent.myProdPath + "Config\\".Replace('\\', Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Combo texts are set directly, so values that are not in the item list are still shown.
		/// Path is only displayed and is not stored.
		/// </summary>
		public void FillProductionConfiguration(
			string ProductionNumber,
			string ProductionName,
			string UsbBootPin,
			string HwVersion,
			string Path,
			string mPowerIpAddress,
			string ServerIp,
			string TargetIp_1,
			string TargetIp_2,
			string TargetIp_3,
			string TargetIp_4,
			string Powers_1,
			string Powers_2,
			string Powers_3,
			string Powers_4,
			string SysBoot_1,
			string SysBoot_2,
			string SysBoot_3,
			string SysBoot_4,
			string ConsolePort_1,
			string ConsolePort_2,
			string ConsolePort_3,
			string ConsolePort_4
		) {
			// Each argument goes straight into one control with no validation. Within each group
			// the parameters run from station 1 to station 4.
			textBoxProd_ProductNumber.Text = ProductionNumber;
			textBoxProd_ProductName.Text = ProductionName;
			textBoxProd_UsbBootPin.Text = UsbBootPin;
			textBoxProd_HwRev.Text = HwVersion;
			// No space is added after the colon, so Path "D:\Work" shows as "Working
			// Folder:D:\Work".
			labelWorkingDirectory.Text = "Working Folder:" + Path;
			textBoxProd_mPowerIpAddress.Text = mPowerIpAddress;
			// The server address is kept apart from the combo text so it can be reselected after
			// the item list is rebuilt on each click.
			myServerIp = ServerIp;
			// Setting Text does not fill the item list, so the drop-down stays empty until the
			// user clicks it.
			comboBoxcomboBox_Prod_ServerIp.Text = ServerIp;
			textBox_Prod_Station1_IpAddress.Text = TargetIp_1;
			textBox_Prod_Station2_IpAddress.Text = TargetIp_2;
			textBox_Prod_Station3_IpAddress.Text = TargetIp_3;
			textBox_Prod_Station4_IpAddress.Text = TargetIp_4;
			// The port combos get their item lists only from the click handlers, so these texts
			// are shown as given.
			comboBox_Station1_PowerPort.Text = Powers_1;
			comboBox_Station2_PowerPort.Text = Powers_2;
			comboBox_Station3_PowerPort.Text = Powers_3;
			comboBox_Station4_PowerPort.Text = Powers_4;
			comboBox_Station1_SysBootPort.Text = SysBoot_1;
			comboBox_Station2_SysBootPort.Text = SysBoot_2;
			comboBox_Station3_SysBootPort.Text = SysBoot_3;
			comboBox_Station4_SysBootPort.Text = SysBoot_4;
			comboBox_Station1_ConsolePort.Text = ConsolePort_1;
			comboBox_Station2_ConsolePort.Text = ConsolePort_2;
			comboBox_Station3_ConsolePort.Text = ConsolePort_3;
			comboBox_Station4_ConsolePort.Text = ConsolePort_4;
		}

		/// <summary>
		/// Everything is locked except the four station IP boxes, which stay editable, and the OK
		/// button.
		/// </summary>
		public void DisableProductionConfiguration() {
			textBoxProd_ProductNumber.Enabled = false;      
			textBoxProd_ProductName.Enabled = false;      
			textBoxProd_UsbBootPin.Enabled = false;      
			textBoxProd_HwRev.Enabled = false;      
			textBoxProd_mPowerIpAddress.Enabled= false;
			comboBoxcomboBox_Prod_ServerIp.Enabled= false;
			// These four are set to true explicitly, so this call also re-enables station IP boxes
			// that were disabled earlier.
			textBox_Prod_Station1_IpAddress.Enabled= true;
			textBox_Prod_Station2_IpAddress.Enabled= true;
			textBox_Prod_Station3_IpAddress.Enabled= true;
			textBox_Prod_Station4_IpAddress.Enabled= true;
			comboBox_Station1_PowerPort.Enabled= false;
			comboBox_Station2_PowerPort.Enabled= false;
			comboBox_Station3_PowerPort.Enabled= false;
			comboBox_Station4_PowerPort.Enabled= false;
			comboBox_Station1_SysBootPort.Enabled= false;
			comboBox_Station2_SysBootPort.Enabled= false;
			comboBox_Station3_SysBootPort.Enabled= false;
			comboBox_Station4_SysBootPort.Enabled= false;
			comboBox_Station1_ConsolePort.Enabled= false;
			comboBox_Station2_ConsolePort.Enabled= false;
			comboBox_Station3_ConsolePort.Enabled= false;
			comboBox_Station4_ConsolePort.Enabled= false;
			// With Open and Save As disabled, a locked dialog can neither load nor write a
			// configuration. checkBox1 and button_Prod_OK keep whatever Enabled state they had.
			button_Prod_openConfig.Enabled = false;
			button_Prod_SaveAs.Enabled = false;
		}

        private void button_Prod_OK_Click(object sender, System.EventArgs e)
        {
            // No values are copied here. Callers read the public controls.
            Close();
        }

        private void comboBoxcomboBox_Prod_ServerIp_Click(object sender, System.EventArgs e)
        {
            // The list is rebuilt on every click so it reflects the addresses the host has now.
            // AddressList can include IPv6 entries as well as IPv4 ones.
            comboBoxcomboBox_Prod_ServerIp.Items.Clear();
            // The local host name is resolved to its address list. Any exception from this call
            // leaves the handler after the list has already been cleared.
            IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());  
            int i = 0;  
            foreach (IPAddress ip in ipEntry.AddressList)
            {
                comboBoxcomboBox_Prod_ServerIp.Items.Add(ip.ToString());
                // The match is on the text form, so the saved value must be written exactly as
                // IPAddress.ToString gives it.
                if (ip.ToString() == myServerIp)
                {
                    // If more than one entry matched, the later one would win. If none matches,
                    // this line never runs.
                    comboBoxcomboBox_Prod_ServerIp.SelectedIndex = i;
                }
                i++;
            }
            try
            {
                // This only runs when the host reported no address. The list is then empty, and
                // the catch absorbs the exception raised by setting index 0.
                if (i == 0) 
                {
                    comboBoxcomboBox_Prod_ServerIp.SelectedIndex = i;
                }
            }
            catch 
            {
            }
        }

        private void comboBox_Prod_ConsolePort_Click(object sender, System.EventArgs e)
        {
            ComboBox MyRow = (ComboBox)sender;
            // Every combo wired to this handler needs a decimal Tag. A null or non-numeric Tag
            // throws here before the list is filled.
            int j = Convert.ToInt32(MyRow.Tag.ToString(), 10);
            // Clearing first keeps ports that have disappeared since the last click out of the
            // list.
            MyRow.Items.Clear();
            // With no serial ports the loop body never runs and the list stays empty.
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                try
                {
                    // An entry that Add rejects is skipped, and the remaining names are still
                    // listed.
                    MyRow.Items.Add(s);
                }
                catch
                {
                }
                // Sorting is by string, so "COM10" lists before "COM2".
                MyRow.Sorted = true;
            }
        }

        private void comboBox_Prod_Port_Click(object sender, System.EventArgs e)
        {
            ComboBox MyRow = (ComboBox)sender;
            // Every combo wired to this handler needs a decimal Tag, as the station combos have
            // ("1" to "4").
            int j = Convert.ToInt32(MyRow.Tag.ToString(), 10);
            // The list is rebuilt from the fixed table on every click, so the same twelve entries
            // always appear.
            MyRow.Items.Clear();
            // Indexes 1 to 12 of PortNumber are offered and index 0 ("0") never is. The array has
            // 13 entries, so index 12 is the last valid one, and NUMBER_OF_PORTS_PER_MPOWER may
            // not exceed PortNumber.Length - 1 or this loop reads past the end.
            for (int i = 1; i <= NUMBER_OF_PORTS_PER_MPOWER; i++)  
            {
                MyRow.Items.Add(PortNumber[i]);
            }
            // Digits sort before letters, so "1" to "8" come first and "COM30-1" to "COM30-4"
            // follow, which is the table order.
            MyRow.Sorted = true;
        }

        private void button_Prod_SaveAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Opening here means configurations end up in the Config subfolder unless the user
            // browses elsewhere.
            saveFileDialog1.InitialDirectory = myConfigPath;
            saveFileDialog1.Filter = "config (*.conf)|*.conf";
            // This puts the process current directory back after the dialog, so relative paths
            // used elsewhere are not shifted.
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // An empty name is ignored without any message.
                if(saveFileDialog1.FileName != "")
                {
                    string MyFile = saveFileDialog1.FileName;
                    // A failed save is reported and the dialog stays open.
                    try
                    {
                        // The parent does the writing and receives both the chosen file name and
                        // this form.
                        myParent.SaveProductionConfigFile(MyFile, this);
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is shown, and no partial-save state is
                        // tracked here.
                        MessageBox.Show("Configuration not saved: " + ex.Message);
                    }
                }
            }
        }

        private void button_Prod_openConfig_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = myConfigPath;
            openFileDialog1.Filter = "config (*.conf)|*.conf";
            // Here too the process current directory is put back once the dialog closes.
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read as text and handed unparsed to the parent, which
                // interprets it.
                StreamReader sr = new StreamReader(new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read));
                string ConfigData = sr.ReadToEnd();
                // The reader is closed before the parent is called, so the file is not held open
                // while the parent processes the text.
                sr.Close ();                
                // An empty file is passed on as an empty string. A cancelled dialog calls nothing.
                myParent.RetrieveProductionConfigFile(ConfigData);                
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so owned components are
			// released only then.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			// The base Form cleanup runs in both cases.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxProd_ProductNumber = new System.Windows.Forms.TextBox();
            this.labelWorkingDirectory = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxProd_mPowerIpAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxcomboBox_Prod_ServerIp = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_Station1_ConsolePort = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_Station1_SysBootPort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_Station1_PowerPort = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Prod_Station1_IpAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button_Prod_SaveAs = new System.Windows.Forms.Button();
            this.button_Prod_OK = new System.Windows.Forms.Button();
            this.button_Prod_openConfig = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Station2_ConsolePort = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_Station2_SysBootPort = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_Station2_PowerPort = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Prod_Station2_IpAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_Station4_ConsolePort = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_Station4_SysBootPort = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_Station4_PowerPort = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_Prod_Station4_IpAddress = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_Station3_ConsolePort = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_Station3_SysBootPort = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_Station3_PowerPort = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_Prod_Station3_IpAddress = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label_Hw_Rev = new System.Windows.Forms.Label();
            this.textBoxProd_HwRev = new System.Windows.Forms.TextBox();
            this.textBoxProd_ProductName = new System.Windows.Forms.TextBox();
            this.labelProductName = new System.Windows.Forms.Label();
            this.textBoxProd_UsbBootPin = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Product Number";
            // 
            // textBoxProd_ProductNumber
            // 
            this.textBoxProd_ProductNumber.Location = new System.Drawing.Point(108, 40);
            this.textBoxProd_ProductNumber.Name = "textBoxProd_ProductNumber";
            this.textBoxProd_ProductNumber.Size = new System.Drawing.Size(121, 20);
            this.textBoxProd_ProductNumber.TabIndex = 1;
            // 
            // labelWorkingDirectory
            // 
            this.labelWorkingDirectory.AutoSize = true;
            this.labelWorkingDirectory.Location = new System.Drawing.Point(490, 46);
            this.labelWorkingDirectory.Name = "labelWorkingDirectory";
            this.labelWorkingDirectory.Size = new System.Drawing.Size(92, 13);
            this.labelWorkingDirectory.TabIndex = 2;
            this.labelWorkingDirectory.Text = "Working Directory";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "mPower Ip";
            // 
            // textBoxProd_mPowerIpAddress
            // 
            this.textBoxProd_mPowerIpAddress.Location = new System.Drawing.Point(343, 40);
            this.textBoxProd_mPowerIpAddress.Name = "textBoxProd_mPowerIpAddress";
            this.textBoxProd_mPowerIpAddress.Size = new System.Drawing.Size(121, 20);
            this.textBoxProd_mPowerIpAddress.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tftp Server";
            // 
            // comboBoxcomboBox_Prod_ServerIp
            // 
            this.comboBoxcomboBox_Prod_ServerIp.FormattingEnabled = true;
            this.comboBoxcomboBox_Prod_ServerIp.Location = new System.Drawing.Point(108, 71);
            this.comboBoxcomboBox_Prod_ServerIp.Name = "comboBoxcomboBox_Prod_ServerIp";
            this.comboBoxcomboBox_Prod_ServerIp.Size = new System.Drawing.Size(216, 21);
            this.comboBoxcomboBox_Prod_ServerIp.TabIndex = 7;
            this.comboBoxcomboBox_Prod_ServerIp.Click += new System.EventHandler(this.comboBoxcomboBox_Prod_ServerIp_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(494, 104);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(88, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Dhcp Enable";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_Station1_ConsolePort);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.comboBox_Station1_SysBootPort);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBox_Station1_PowerPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_Prod_Station1_IpAddress);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(15, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 136);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Station 1";
            // 
            // comboBox_Station1_ConsolePort
            // 
            this.comboBox_Station1_ConsolePort.FormattingEnabled = true;
            this.comboBox_Station1_ConsolePort.Location = new System.Drawing.Point(93, 100);
            this.comboBox_Station1_ConsolePort.Name = "comboBox_Station1_ConsolePort";
            this.comboBox_Station1_ConsolePort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station1_ConsolePort.TabIndex = 7;
            this.comboBox_Station1_ConsolePort.Tag = "1";
            this.comboBox_Station1_ConsolePort.Click += new System.EventHandler(this.comboBox_Prod_ConsolePort_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Console Port";
            // 
            // comboBox_Station1_SysBootPort
            // 
            this.comboBox_Station1_SysBootPort.FormattingEnabled = true;
            this.comboBox_Station1_SysBootPort.Location = new System.Drawing.Point(93, 73);
            this.comboBox_Station1_SysBootPort.Name = "comboBox_Station1_SysBootPort";
            this.comboBox_Station1_SysBootPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station1_SysBootPort.TabIndex = 5;
            this.comboBox_Station1_SysBootPort.Tag = "1";
            this.comboBox_Station1_SysBootPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "SysBoot Port";
            // 
            // comboBox_Station1_PowerPort
            // 
            this.comboBox_Station1_PowerPort.FormattingEnabled = true;
            this.comboBox_Station1_PowerPort.Location = new System.Drawing.Point(93, 46);
            this.comboBox_Station1_PowerPort.Name = "comboBox_Station1_PowerPort";
            this.comboBox_Station1_PowerPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station1_PowerPort.TabIndex = 3;
            this.comboBox_Station1_PowerPort.Tag = "1";
            this.comboBox_Station1_PowerPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Power Port";
            // 
            // textBox_Prod_Station1_IpAddress
            // 
            this.textBox_Prod_Station1_IpAddress.Location = new System.Drawing.Point(73, 20);
            this.textBox_Prod_Station1_IpAddress.Name = "textBox_Prod_Station1_IpAddress";
            this.textBox_Prod_Station1_IpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Station1_IpAddress.TabIndex = 1;
            this.textBox_Prod_Station1_IpAddress.Tag = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Ip address";
            // 
            // button_Prod_SaveAs
            // 
            this.button_Prod_SaveAs.Location = new System.Drawing.Point(721, 40);
            this.button_Prod_SaveAs.Name = "button_Prod_SaveAs";
            this.button_Prod_SaveAs.Size = new System.Drawing.Size(75, 23);
            this.button_Prod_SaveAs.TabIndex = 10;
            this.button_Prod_SaveAs.Text = "Save As";
            this.button_Prod_SaveAs.UseVisualStyleBackColor = true;
            this.button_Prod_SaveAs.Click += new System.EventHandler(this.button_Prod_SaveAs_Click);
            // 
            // button_Prod_OK
            // 
            this.button_Prod_OK.Location = new System.Drawing.Point(721, 11);
            this.button_Prod_OK.Name = "button_Prod_OK";
            this.button_Prod_OK.Size = new System.Drawing.Size(75, 23);
            this.button_Prod_OK.TabIndex = 11;
            this.button_Prod_OK.Text = "OK";
            this.button_Prod_OK.UseVisualStyleBackColor = true;
            this.button_Prod_OK.Click += new System.EventHandler(this.button_Prod_OK_Click);
            // 
            // button_Prod_openConfig
            // 
            this.button_Prod_openConfig.Location = new System.Drawing.Point(721, 71);
            this.button_Prod_openConfig.Name = "button_Prod_openConfig";
            this.button_Prod_openConfig.Size = new System.Drawing.Size(75, 23);
            this.button_Prod_openConfig.TabIndex = 12;
            this.button_Prod_openConfig.Text = "Open";
            this.button_Prod_openConfig.UseVisualStyleBackColor = true;
            this.button_Prod_openConfig.Click += new System.EventHandler(this.button_Prod_openConfig_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_Station2_ConsolePort);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBox_Station2_SysBootPort);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox_Station2_PowerPort);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.textBox_Prod_Station2_IpAddress);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(216, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 136);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Station 2";
            // 
            // comboBox_Station2_ConsolePort
            // 
            this.comboBox_Station2_ConsolePort.FormattingEnabled = true;
            this.comboBox_Station2_ConsolePort.Location = new System.Drawing.Point(93, 100);
            this.comboBox_Station2_ConsolePort.Name = "comboBox_Station2_ConsolePort";
            this.comboBox_Station2_ConsolePort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station2_ConsolePort.TabIndex = 7;
            this.comboBox_Station2_ConsolePort.Tag = "2";
            this.comboBox_Station2_ConsolePort.Click += new System.EventHandler(this.comboBox_Prod_ConsolePort_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Console Port";
            // 
            // comboBox_Station2_SysBootPort
            // 
            this.comboBox_Station2_SysBootPort.FormattingEnabled = true;
            this.comboBox_Station2_SysBootPort.Location = new System.Drawing.Point(93, 73);
            this.comboBox_Station2_SysBootPort.Name = "comboBox_Station2_SysBootPort";
            this.comboBox_Station2_SysBootPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station2_SysBootPort.TabIndex = 5;
            this.comboBox_Station2_SysBootPort.Tag = "2";
            this.comboBox_Station2_SysBootPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "SysBoot Port";
            // 
            // comboBox_Station2_PowerPort
            // 
            this.comboBox_Station2_PowerPort.FormattingEnabled = true;
            this.comboBox_Station2_PowerPort.Location = new System.Drawing.Point(93, 46);
            this.comboBox_Station2_PowerPort.Name = "comboBox_Station2_PowerPort";
            this.comboBox_Station2_PowerPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station2_PowerPort.TabIndex = 3;
            this.comboBox_Station2_PowerPort.Tag = "2";
            this.comboBox_Station2_PowerPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Power Port";
            // 
            // textBox_Prod_Station2_IpAddress
            // 
            this.textBox_Prod_Station2_IpAddress.Location = new System.Drawing.Point(73, 20);
            this.textBox_Prod_Station2_IpAddress.Name = "textBox_Prod_Station2_IpAddress";
            this.textBox_Prod_Station2_IpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Station2_IpAddress.TabIndex = 1;
            this.textBox_Prod_Station2_IpAddress.Tag = "2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Ip address";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_Station4_ConsolePort);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.comboBox_Station4_SysBootPort);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.comboBox_Station4_PowerPort);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.textBox_Prod_Station4_IpAddress);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Location = new System.Drawing.Point(613, 104);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(183, 136);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Station 4";
            // 
            // comboBox_Station4_ConsolePort
            // 
            this.comboBox_Station4_ConsolePort.FormattingEnabled = true;
            this.comboBox_Station4_ConsolePort.Location = new System.Drawing.Point(93, 100);
            this.comboBox_Station4_ConsolePort.Name = "comboBox_Station4_ConsolePort";
            this.comboBox_Station4_ConsolePort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station4_ConsolePort.TabIndex = 7;
            this.comboBox_Station4_ConsolePort.Tag = "4";
            this.comboBox_Station4_ConsolePort.Click += new System.EventHandler(this.comboBox_Prod_ConsolePort_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 101);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Console Port";
            // 
            // comboBox_Station4_SysBootPort
            // 
            this.comboBox_Station4_SysBootPort.FormattingEnabled = true;
            this.comboBox_Station4_SysBootPort.Location = new System.Drawing.Point(93, 73);
            this.comboBox_Station4_SysBootPort.Name = "comboBox_Station4_SysBootPort";
            this.comboBox_Station4_SysBootPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station4_SysBootPort.TabIndex = 5;
            this.comboBox_Station4_SysBootPort.Tag = "4";
            this.comboBox_Station4_SysBootPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "SysBoot Port";
            // 
            // comboBox_Station4_PowerPort
            // 
            this.comboBox_Station4_PowerPort.FormattingEnabled = true;
            this.comboBox_Station4_PowerPort.Location = new System.Drawing.Point(93, 46);
            this.comboBox_Station4_PowerPort.Name = "comboBox_Station4_PowerPort";
            this.comboBox_Station4_PowerPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station4_PowerPort.TabIndex = 3;
            this.comboBox_Station4_PowerPort.Tag = "4";
            this.comboBox_Station4_PowerPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "Power Port";
            // 
            // textBox_Prod_Station4_IpAddress
            // 
            this.textBox_Prod_Station4_IpAddress.Location = new System.Drawing.Point(73, 20);
            this.textBox_Prod_Station4_IpAddress.Name = "textBox_Prod_Station4_IpAddress";
            this.textBox_Prod_Station4_IpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Station4_IpAddress.TabIndex = 1;
            this.textBox_Prod_Station4_IpAddress.Tag = "4";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Ip address";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_Station3_ConsolePort);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.comboBox_Station3_SysBootPort);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.comboBox_Station3_PowerPort);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.textBox_Prod_Station3_IpAddress);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Location = new System.Drawing.Point(412, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(183, 136);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Station 3";
            // 
            // comboBox_Station3_ConsolePort
            // 
            this.comboBox_Station3_ConsolePort.FormattingEnabled = true;
            this.comboBox_Station3_ConsolePort.Location = new System.Drawing.Point(93, 100);
            this.comboBox_Station3_ConsolePort.Name = "comboBox_Station3_ConsolePort";
            this.comboBox_Station3_ConsolePort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station3_ConsolePort.TabIndex = 7;
            this.comboBox_Station3_ConsolePort.Tag = "3";
            this.comboBox_Station3_ConsolePort.Click += new System.EventHandler(this.comboBox_Prod_ConsolePort_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 101);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "Console Port";
            // 
            // comboBox_Station3_SysBootPort
            // 
            this.comboBox_Station3_SysBootPort.FormattingEnabled = true;
            this.comboBox_Station3_SysBootPort.Location = new System.Drawing.Point(93, 73);
            this.comboBox_Station3_SysBootPort.Name = "comboBox_Station3_SysBootPort";
            this.comboBox_Station3_SysBootPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station3_SysBootPort.TabIndex = 5;
            this.comboBox_Station3_SysBootPort.Tag = "3";
            this.comboBox_Station3_SysBootPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "SysBoot Port";
            // 
            // comboBox_Station3_PowerPort
            // 
            this.comboBox_Station3_PowerPort.FormattingEnabled = true;
            this.comboBox_Station3_PowerPort.Location = new System.Drawing.Point(93, 46);
            this.comboBox_Station3_PowerPort.Name = "comboBox_Station3_PowerPort";
            this.comboBox_Station3_PowerPort.Size = new System.Drawing.Size(80, 21);
            this.comboBox_Station3_PowerPort.TabIndex = 3;
            this.comboBox_Station3_PowerPort.Tag = "3";
            this.comboBox_Station3_PowerPort.Click += new System.EventHandler(this.comboBox_Prod_Port_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Power Port";
            // 
            // textBox_Prod_Station3_IpAddress
            // 
            this.textBox_Prod_Station3_IpAddress.Location = new System.Drawing.Point(73, 20);
            this.textBox_Prod_Station3_IpAddress.Name = "textBox_Prod_Station3_IpAddress";
            this.textBox_Prod_Station3_IpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Station3_IpAddress.TabIndex = 1;
            this.textBox_Prod_Station3_IpAddress.Tag = "3";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Ip address";
            // 
            // label_Hw_Rev
            // 
            this.label_Hw_Rev.AutoSize = true;
            this.label_Hw_Rev.Location = new System.Drawing.Point(267, 19);
            this.label_Hw_Rev.Name = "label_Hw_Rev";
            this.label_Hw_Rev.Size = new System.Drawing.Size(49, 13);
            this.label_Hw_Rev.TabIndex = 18;
            this.label_Hw_Rev.Text = "Hw_Rev";
            // 
            // textBoxProd_HwRev
            // 
            this.textBoxProd_HwRev.Location = new System.Drawing.Point(343, 11);
            this.textBoxProd_HwRev.Name = "textBoxProd_HwRev";
            this.textBoxProd_HwRev.Size = new System.Drawing.Size(121, 20);
            this.textBoxProd_HwRev.TabIndex = 19;
            // 
            // textBoxProd_ProductName
            // 
            this.textBoxProd_ProductName.Location = new System.Drawing.Point(108, 11);
            this.textBoxProd_ProductName.Name = "textBoxProd_ProductName";
            this.textBoxProd_ProductName.Size = new System.Drawing.Size(121, 20);
            this.textBoxProd_ProductName.TabIndex = 21;
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Location = new System.Drawing.Point(18, 19);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(75, 13);
            this.labelProductName.TabIndex = 20;
            this.labelProductName.Text = "Product Name";
            // 
            // textBoxProd_UsbBootPin
            // 
            this.textBoxProd_UsbBootPin.Location = new System.Drawing.Point(578, 11);
            this.textBoxProd_UsbBootPin.Name = "textBoxProd_UsbBootPin";
            this.textBoxProd_UsbBootPin.Size = new System.Drawing.Size(121, 20);
            this.textBoxProd_UsbBootPin.TabIndex = 23;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(491, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 13);
            this.label21.TabIndex = 22;
            this.label21.Text = "Usb Boot Pin";
            // 
            // Form_Prod_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 299);
            this.Controls.Add(this.textBoxProd_UsbBootPin);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textBoxProd_ProductName);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.textBoxProd_HwRev);
            this.Controls.Add(this.label_Hw_Rev);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_Prod_openConfig);
            this.Controls.Add(this.button_Prod_OK);
            this.Controls.Add(this.button_Prod_SaveAs);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.comboBoxcomboBox_Prod_ServerIp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxProd_mPowerIpAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelWorkingDirectory);
            this.Controls.Add(this.textBoxProd_ProductNumber);
            this.Controls.Add(this.label1);
            this.Name = "Form_Prod_Configuration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormProductionConfiguration";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
