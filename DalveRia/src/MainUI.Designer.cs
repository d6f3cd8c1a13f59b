namespace DalveRia
{
    partial class MainUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUI));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.ProductionSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.macAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testStepCofigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Statistics = new System.Windows.Forms.ToolStripMenuItem();
            this.AllDocks_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Global = new System.Windows.Forms.TabControl();
            this.Tab_Production = new System.Windows.Forms.TabPage();
            this.groupBox_Station4 = new System.Windows.Forms.GroupBox();
            this.label_Prod_TIC4 = new System.Windows.Forms.Label();
            this.label_Prod_BOM4 = new System.Windows.Forms.Label();
            this.button_Prod_Finish4 = new System.Windows.Forms.Button();
            this.label_Prod_TestStep4 = new System.Windows.Forms.Label();
            this.textBoxProd_Scan4 = new System.Windows.Forms.TextBox();
            this.label_Prod_SerialNumber4 = new System.Windows.Forms.Label();
            this.label_Prod_MACNumber4 = new System.Windows.Forms.Label();
            this.groupBox_Station3 = new System.Windows.Forms.GroupBox();
            this.label_Prod_TIC3 = new System.Windows.Forms.Label();
            this.label_Prod_BOM3 = new System.Windows.Forms.Label();
            this.button_Prod_Finish3 = new System.Windows.Forms.Button();
            this.label_Prod_TestStep3 = new System.Windows.Forms.Label();
            this.textBoxProd_Scan3 = new System.Windows.Forms.TextBox();
            this.label_Prod_SerialNumber3 = new System.Windows.Forms.Label();
            this.label_Prod_MACNumber3 = new System.Windows.Forms.Label();
            this.groupBox_Station2 = new System.Windows.Forms.GroupBox();
            this.label_Prod_TIC2 = new System.Windows.Forms.Label();
            this.label_Prod_BOM2 = new System.Windows.Forms.Label();
            this.button_Prod_Finish2 = new System.Windows.Forms.Button();
            this.label_Prod_TestStep2 = new System.Windows.Forms.Label();
            this.textBoxProd_Scan2 = new System.Windows.Forms.TextBox();
            this.label_Prod_SerialNumber2 = new System.Windows.Forms.Label();
            this.label_Prod_MACNumber2 = new System.Windows.Forms.Label();
            this.groupBox_Station1 = new System.Windows.Forms.GroupBox();
            this.label_Prod_TIC1 = new System.Windows.Forms.Label();
            this.label_Prod_BOM1 = new System.Windows.Forms.Label();
            this.button_Prod_Finish1 = new System.Windows.Forms.Button();
            this.label_Prod_TestStep1 = new System.Windows.Forms.Label();
            this.textBoxProd_Scan1 = new System.Windows.Forms.TextBox();
            this.label_Prod_SerialNumber1 = new System.Windows.Forms.Label();
            this.label_Prod_MACNumber1 = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            this.tabControl_Global.SuspendLayout();
            this.Tab_Production.SuspendLayout();
            this.groupBox_Station4.SuspendLayout();
            this.groupBox_Station3.SuspendLayout();
            this.groupBox_Station2.SuspendLayout();
            this.groupBox_Station1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductionSettingToolStripMenuItem,
            this.toolStripMenuItem_Statistics});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip.TabIndex = 23;
            this.menuStrip.Text = "menuStrip1";
            // 
            // ProductionSettingToolStripMenuItem
            // 
            this.ProductionSettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.macAddressToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.testStepCofigToolStripMenuItem});
            this.ProductionSettingToolStripMenuItem.Name = "ProductionSettingToolStripMenuItem";
            this.ProductionSettingToolStripMenuItem.Size = new System.Drawing.Size(118, 20);
            this.ProductionSettingToolStripMenuItem.Text = "Production Setting";
            // 
            // macAddressToolStripMenuItem
            // 
            this.macAddressToolStripMenuItem.Name = "macAddressToolStripMenuItem";
            this.macAddressToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.macAddressToolStripMenuItem.Text = "Generate Mac Address";
            this.macAddressToolStripMenuItem.Click += new System.EventHandler(this.macAddressToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.configurationToolStripMenuItem.Text = "Setting";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // testStepCofigToolStripMenuItem
            // 
            this.testStepCofigToolStripMenuItem.Name = "testStepCofigToolStripMenuItem";
            this.testStepCofigToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.testStepCofigToolStripMenuItem.Text = "Test Step Cofig";
            this.testStepCofigToolStripMenuItem.Click += new System.EventHandler(this.testStepCofigToolStripMenuItem_Click);
            // 
            // toolStripMenuItem_Statistics
            // 
            this.toolStripMenuItem_Statistics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllDocks_ToolStripMenuItem});
            this.toolStripMenuItem_Statistics.Name = "toolStripMenuItem_Statistics";
            this.toolStripMenuItem_Statistics.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItem_Statistics.Text = "Statistics";
            // 
            // AllDocks_ToolStripMenuItem
            // 
            this.AllDocks_ToolStripMenuItem.Name = "AllDocks_ToolStripMenuItem";
            this.AllDocks_ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AllDocks_ToolStripMenuItem.Tag = "0";
            this.AllDocks_ToolStripMenuItem.Text = "All-Docks";
            this.AllDocks_ToolStripMenuItem.Click += new System.EventHandler(this.Docks_ToolStripMenuItem_Click);
            // 
            // tabControl_Global
            // 
            this.tabControl_Global.Controls.Add(this.Tab_Production);
            this.tabControl_Global.Location = new System.Drawing.Point(2, 27);
            this.tabControl_Global.Name = "tabControl_Global";
            this.tabControl_Global.SelectedIndex = 0;
            this.tabControl_Global.Size = new System.Drawing.Size(994, 572);
            this.tabControl_Global.TabIndex = 0;
            this.tabControl_Global.TabStop = false;
            // 
            // Tab_Production
            // 
            this.Tab_Production.Controls.Add(this.groupBox_Station4);
            this.Tab_Production.Controls.Add(this.groupBox_Station3);
            this.Tab_Production.Controls.Add(this.groupBox_Station2);
            this.Tab_Production.Controls.Add(this.groupBox_Station1);
            this.Tab_Production.Location = new System.Drawing.Point(4, 22);
            this.Tab_Production.Name = "Tab_Production";
            this.Tab_Production.Padding = new System.Windows.Forms.Padding(3);
            this.Tab_Production.Size = new System.Drawing.Size(986, 546);
            this.Tab_Production.TabIndex = 1;
            this.Tab_Production.Text = "Production";
            this.Tab_Production.UseVisualStyleBackColor = true;
            // 
            // groupBox_Station4
            // 
            this.groupBox_Station4.Controls.Add(this.label_Prod_TIC4);
            this.groupBox_Station4.Controls.Add(this.label_Prod_BOM4);
            this.groupBox_Station4.Controls.Add(this.button_Prod_Finish4);
            this.groupBox_Station4.Controls.Add(this.label_Prod_TestStep4);
            this.groupBox_Station4.Controls.Add(this.textBoxProd_Scan4);
            this.groupBox_Station4.Controls.Add(this.label_Prod_SerialNumber4);
            this.groupBox_Station4.Controls.Add(this.label_Prod_MACNumber4);
            this.groupBox_Station4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Station4.Location = new System.Drawing.Point(20, 315);
            this.groupBox_Station4.Name = "groupBox_Station4";
            this.groupBox_Station4.Size = new System.Drawing.Size(960, 93);
            this.groupBox_Station4.TabIndex = 3;
            this.groupBox_Station4.TabStop = false;
            this.groupBox_Station4.Tag = "4";
            this.groupBox_Station4.Text = "Station 4";
            // 
            // label_Prod_TIC4
            // 
            this.label_Prod_TIC4.AutoSize = true;
            this.label_Prod_TIC4.Location = new System.Drawing.Point(696, 66);
            this.label_Prod_TIC4.Name = "label_Prod_TIC4";
            this.label_Prod_TIC4.Size = new System.Drawing.Size(40, 17);
            this.label_Prod_TIC4.TabIndex = 5;
            this.label_Prod_TIC4.Tag = "1";
            this.label_Prod_TIC4.Text = "0000";
            // 
            // label_Prod_BOM4
            // 
            this.label_Prod_BOM4.AutoSize = true;
            this.label_Prod_BOM4.Location = new System.Drawing.Point(626, 20);
            this.label_Prod_BOM4.Name = "label_Prod_BOM4";
            this.label_Prod_BOM4.Size = new System.Drawing.Size(51, 17);
            this.label_Prod_BOM4.TabIndex = 4;
            this.label_Prod_BOM4.Text = "BOM#:";
            // 
            // button_Prod_Finish4
            // 
            this.button_Prod_Finish4.Location = new System.Drawing.Point(872, 60);
            this.button_Prod_Finish4.Name = "button_Prod_Finish4";
            this.button_Prod_Finish4.Size = new System.Drawing.Size(82, 23);
            this.button_Prod_Finish4.TabIndex = 0;
            this.button_Prod_Finish4.TabStop = false;
            this.button_Prod_Finish4.Tag = "4";
            this.button_Prod_Finish4.Text = "Finish";
            this.button_Prod_Finish4.UseVisualStyleBackColor = true;
            this.button_Prod_Finish4.Click += new System.EventHandler(this.button_Prod_Finish_Click);
            // 
            // label_Prod_TestStep4
            // 
            this.label_Prod_TestStep4.AutoSize = true;
            this.label_Prod_TestStep4.Location = new System.Drawing.Point(8, 60);
            this.label_Prod_TestStep4.Name = "label_Prod_TestStep4";
            this.label_Prod_TestStep4.Size = new System.Drawing.Size(30, 17);
            this.label_Prod_TestStep4.TabIndex = 0;
            this.label_Prod_TestStep4.Tag = "4";
            this.label_Prod_TestStep4.Text = "Idle";
            // 
            // textBoxProd_Scan4
            // 
            this.textBoxProd_Scan4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProd_Scan4.Location = new System.Drawing.Point(8, 17);
            this.textBoxProd_Scan4.Name = "textBoxProd_Scan4";
            this.textBoxProd_Scan4.Size = new System.Drawing.Size(449, 23);
            this.textBoxProd_Scan4.TabIndex = 0;
            this.textBoxProd_Scan4.Tag = "4";
            this.textBoxProd_Scan4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProd_Scan_KeyPress);
            // 
            // label_Prod_SerialNumber4
            // 
            this.label_Prod_SerialNumber4.AutoSize = true;
            this.label_Prod_SerialNumber4.Location = new System.Drawing.Point(473, 20);
            this.label_Prod_SerialNumber4.Name = "label_Prod_SerialNumber4";
            this.label_Prod_SerialNumber4.Size = new System.Drawing.Size(60, 17);
            this.label_Prod_SerialNumber4.TabIndex = 0;
            this.label_Prod_SerialNumber4.Tag = "4";
            this.label_Prod_SerialNumber4.Text = "Serial #:";
            // 
            // label_Prod_MACNumber4
            // 
            this.label_Prod_MACNumber4.AutoSize = true;
            this.label_Prod_MACNumber4.Location = new System.Drawing.Point(473, 37);
            this.label_Prod_MACNumber4.Name = "label_Prod_MACNumber4";
            this.label_Prod_MACNumber4.Size = new System.Drawing.Size(75, 17);
            this.label_Prod_MACNumber4.TabIndex = 0;
            this.label_Prod_MACNumber4.Tag = "4";
            this.label_Prod_MACNumber4.Text = "MAC Start:";
            // 
            // groupBox_Station3
            // 
            this.groupBox_Station3.Controls.Add(this.label_Prod_TIC3);
            this.groupBox_Station3.Controls.Add(this.label_Prod_BOM3);
            this.groupBox_Station3.Controls.Add(this.button_Prod_Finish3);
            this.groupBox_Station3.Controls.Add(this.label_Prod_TestStep3);
            this.groupBox_Station3.Controls.Add(this.textBoxProd_Scan3);
            this.groupBox_Station3.Controls.Add(this.label_Prod_SerialNumber3);
            this.groupBox_Station3.Controls.Add(this.label_Prod_MACNumber3);
            this.groupBox_Station3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Station3.Location = new System.Drawing.Point(20, 216);
            this.groupBox_Station3.Name = "groupBox_Station3";
            this.groupBox_Station3.Size = new System.Drawing.Size(960, 93);
            this.groupBox_Station3.TabIndex = 2;
            this.groupBox_Station3.TabStop = false;
            this.groupBox_Station3.Tag = "3";
            this.groupBox_Station3.Text = "Station 3";
            // 
            // label_Prod_TIC3
            // 
            this.label_Prod_TIC3.AutoSize = true;
            this.label_Prod_TIC3.Location = new System.Drawing.Point(696, 66);
            this.label_Prod_TIC3.Name = "label_Prod_TIC3";
            this.label_Prod_TIC3.Size = new System.Drawing.Size(40, 17);
            this.label_Prod_TIC3.TabIndex = 4;
            this.label_Prod_TIC3.Tag = "1";
            this.label_Prod_TIC3.Text = "0000";
            // 
            // label_Prod_BOM3
            // 
            this.label_Prod_BOM3.AutoSize = true;
            this.label_Prod_BOM3.Location = new System.Drawing.Point(626, 23);
            this.label_Prod_BOM3.Name = "label_Prod_BOM3";
            this.label_Prod_BOM3.Size = new System.Drawing.Size(51, 17);
            this.label_Prod_BOM3.TabIndex = 2;
            this.label_Prod_BOM3.Text = "BOM#:";
            // 
            // button_Prod_Finish3
            // 
            this.button_Prod_Finish3.Location = new System.Drawing.Point(872, 60);
            this.button_Prod_Finish3.Name = "button_Prod_Finish3";
            this.button_Prod_Finish3.Size = new System.Drawing.Size(82, 23);
            this.button_Prod_Finish3.TabIndex = 0;
            this.button_Prod_Finish3.TabStop = false;
            this.button_Prod_Finish3.Tag = "3";
            this.button_Prod_Finish3.Text = "Finish";
            this.button_Prod_Finish3.UseVisualStyleBackColor = true;
            this.button_Prod_Finish3.Click += new System.EventHandler(this.button_Prod_Finish_Click);
            // 
            // label_Prod_TestStep3
            // 
            this.label_Prod_TestStep3.AutoSize = true;
            this.label_Prod_TestStep3.Location = new System.Drawing.Point(8, 60);
            this.label_Prod_TestStep3.Name = "label_Prod_TestStep3";
            this.label_Prod_TestStep3.Size = new System.Drawing.Size(30, 17);
            this.label_Prod_TestStep3.TabIndex = 0;
            this.label_Prod_TestStep3.Tag = "3";
            this.label_Prod_TestStep3.Text = "Idle";
            // 
            // textBoxProd_Scan3
            // 
            this.textBoxProd_Scan3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProd_Scan3.Location = new System.Drawing.Point(8, 17);
            this.textBoxProd_Scan3.Name = "textBoxProd_Scan3";
            this.textBoxProd_Scan3.Size = new System.Drawing.Size(449, 23);
            this.textBoxProd_Scan3.TabIndex = 0;
            this.textBoxProd_Scan3.Tag = "3";
            this.textBoxProd_Scan3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProd_Scan_KeyPress);
            // 
            // label_Prod_SerialNumber3
            // 
            this.label_Prod_SerialNumber3.AutoSize = true;
            this.label_Prod_SerialNumber3.Location = new System.Drawing.Point(473, 23);
            this.label_Prod_SerialNumber3.Name = "label_Prod_SerialNumber3";
            this.label_Prod_SerialNumber3.Size = new System.Drawing.Size(60, 17);
            this.label_Prod_SerialNumber3.TabIndex = 0;
            this.label_Prod_SerialNumber3.Tag = "3";
            this.label_Prod_SerialNumber3.Text = "Serial #:";
            // 
            // label_Prod_MACNumber3
            // 
            this.label_Prod_MACNumber3.AutoSize = true;
            this.label_Prod_MACNumber3.Location = new System.Drawing.Point(473, 40);
            this.label_Prod_MACNumber3.Name = "label_Prod_MACNumber3";
            this.label_Prod_MACNumber3.Size = new System.Drawing.Size(75, 17);
            this.label_Prod_MACNumber3.TabIndex = 0;
            this.label_Prod_MACNumber3.Tag = "3";
            this.label_Prod_MACNumber3.Text = "MAC Start:";
            // 
            // groupBox_Station2
            // 
            this.groupBox_Station2.Controls.Add(this.label_Prod_TIC2);
            this.groupBox_Station2.Controls.Add(this.label_Prod_BOM2);
            this.groupBox_Station2.Controls.Add(this.button_Prod_Finish2);
            this.groupBox_Station2.Controls.Add(this.label_Prod_TestStep2);
            this.groupBox_Station2.Controls.Add(this.textBoxProd_Scan2);
            this.groupBox_Station2.Controls.Add(this.label_Prod_SerialNumber2);
            this.groupBox_Station2.Controls.Add(this.label_Prod_MACNumber2);
            this.groupBox_Station2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Station2.Location = new System.Drawing.Point(20, 117);
            this.groupBox_Station2.Name = "groupBox_Station2";
            this.groupBox_Station2.Size = new System.Drawing.Size(960, 93);
            this.groupBox_Station2.TabIndex = 1;
            this.groupBox_Station2.TabStop = false;
            this.groupBox_Station2.Tag = "2";
            this.groupBox_Station2.Text = "Station 2";
            // 
            // label_Prod_TIC2
            // 
            this.label_Prod_TIC2.AutoSize = true;
            this.label_Prod_TIC2.Location = new System.Drawing.Point(696, 66);
            this.label_Prod_TIC2.Name = "label_Prod_TIC2";
            this.label_Prod_TIC2.Size = new System.Drawing.Size(40, 17);
            this.label_Prod_TIC2.TabIndex = 3;
            this.label_Prod_TIC2.Tag = "1";
            this.label_Prod_TIC2.Text = "0000";
            // 
            // label_Prod_BOM2
            // 
            this.label_Prod_BOM2.AutoSize = true;
            this.label_Prod_BOM2.Location = new System.Drawing.Point(626, 23);
            this.label_Prod_BOM2.Name = "label_Prod_BOM2";
            this.label_Prod_BOM2.Size = new System.Drawing.Size(51, 17);
            this.label_Prod_BOM2.TabIndex = 2;
            this.label_Prod_BOM2.Text = "BOM#:";
            // 
            // button_Prod_Finish2
            // 
            this.button_Prod_Finish2.Location = new System.Drawing.Point(872, 60);
            this.button_Prod_Finish2.Name = "button_Prod_Finish2";
            this.button_Prod_Finish2.Size = new System.Drawing.Size(82, 23);
            this.button_Prod_Finish2.TabIndex = 0;
            this.button_Prod_Finish2.TabStop = false;
            this.button_Prod_Finish2.Tag = "2";
            this.button_Prod_Finish2.Text = "Finish";
            this.button_Prod_Finish2.UseVisualStyleBackColor = true;
            this.button_Prod_Finish2.Click += new System.EventHandler(this.button_Prod_Finish_Click);
            // 
            // label_Prod_TestStep2
            // 
            this.label_Prod_TestStep2.AutoSize = true;
            this.label_Prod_TestStep2.Location = new System.Drawing.Point(8, 60);
            this.label_Prod_TestStep2.Name = "label_Prod_TestStep2";
            this.label_Prod_TestStep2.Size = new System.Drawing.Size(30, 17);
            this.label_Prod_TestStep2.TabIndex = 0;
            this.label_Prod_TestStep2.Tag = "2";
            this.label_Prod_TestStep2.Text = "Idle";
            // 
            // textBoxProd_Scan2
            // 
            this.textBoxProd_Scan2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProd_Scan2.Location = new System.Drawing.Point(8, 17);
            this.textBoxProd_Scan2.Name = "textBoxProd_Scan2";
            this.textBoxProd_Scan2.Size = new System.Drawing.Size(449, 23);
            this.textBoxProd_Scan2.TabIndex = 0;
            this.textBoxProd_Scan2.Tag = "2";
            this.textBoxProd_Scan2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProd_Scan_KeyPress);
            // 
            // label_Prod_SerialNumber2
            // 
            this.label_Prod_SerialNumber2.AutoSize = true;
            this.label_Prod_SerialNumber2.Location = new System.Drawing.Point(473, 23);
            this.label_Prod_SerialNumber2.Name = "label_Prod_SerialNumber2";
            this.label_Prod_SerialNumber2.Size = new System.Drawing.Size(60, 17);
            this.label_Prod_SerialNumber2.TabIndex = 0;
            this.label_Prod_SerialNumber2.Tag = "2";
            this.label_Prod_SerialNumber2.Text = "Serial #:";
            // 
            // label_Prod_MACNumber2
            // 
            this.label_Prod_MACNumber2.AutoSize = true;
            this.label_Prod_MACNumber2.Location = new System.Drawing.Point(473, 40);
            this.label_Prod_MACNumber2.Name = "label_Prod_MACNumber2";
            this.label_Prod_MACNumber2.Size = new System.Drawing.Size(75, 17);
            this.label_Prod_MACNumber2.TabIndex = 0;
            this.label_Prod_MACNumber2.Tag = "2";
            this.label_Prod_MACNumber2.Text = "MAC Start:";
            // 
            // groupBox_Station1
            // 
            this.groupBox_Station1.Controls.Add(this.label_Prod_TIC1);
            this.groupBox_Station1.Controls.Add(this.label_Prod_BOM1);
            this.groupBox_Station1.Controls.Add(this.button_Prod_Finish1);
            this.groupBox_Station1.Controls.Add(this.label_Prod_TestStep1);
            this.groupBox_Station1.Controls.Add(this.textBoxProd_Scan1);
            this.groupBox_Station1.Controls.Add(this.label_Prod_SerialNumber1);
            this.groupBox_Station1.Controls.Add(this.label_Prod_MACNumber1);
            this.groupBox_Station1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Station1.Location = new System.Drawing.Point(20, 18);
            this.groupBox_Station1.Name = "groupBox_Station1";
            this.groupBox_Station1.Size = new System.Drawing.Size(960, 93);
            this.groupBox_Station1.TabIndex = 0;
            this.groupBox_Station1.TabStop = false;
            this.groupBox_Station1.Tag = "1";
            this.groupBox_Station1.Text = "Station 1";
            // 
            // label_Prod_TIC1
            // 
            this.label_Prod_TIC1.AutoSize = true;
            this.label_Prod_TIC1.Location = new System.Drawing.Point(696, 66);
            this.label_Prod_TIC1.Name = "label_Prod_TIC1";
            this.label_Prod_TIC1.Size = new System.Drawing.Size(40, 17);
            this.label_Prod_TIC1.TabIndex = 2;
            this.label_Prod_TIC1.Tag = "1";
            this.label_Prod_TIC1.Text = "0000";
            // 
            // label_Prod_BOM1
            // 
            this.label_Prod_BOM1.AutoSize = true;
            this.label_Prod_BOM1.Location = new System.Drawing.Point(626, 23);
            this.label_Prod_BOM1.Name = "label_Prod_BOM1";
            this.label_Prod_BOM1.Size = new System.Drawing.Size(51, 17);
            this.label_Prod_BOM1.TabIndex = 1;
            this.label_Prod_BOM1.Text = "BOM#:";
            // 
            // button_Prod_Finish1
            // 
            this.button_Prod_Finish1.Location = new System.Drawing.Point(872, 60);
            this.button_Prod_Finish1.Name = "button_Prod_Finish1";
            this.button_Prod_Finish1.Size = new System.Drawing.Size(82, 23);
            this.button_Prod_Finish1.TabIndex = 0;
            this.button_Prod_Finish1.TabStop = false;
            this.button_Prod_Finish1.Tag = "1";
            this.button_Prod_Finish1.Text = "Finish";
            this.button_Prod_Finish1.UseVisualStyleBackColor = true;
            this.button_Prod_Finish1.Click += new System.EventHandler(this.button_Prod_Finish_Click);
            // 
            // label_Prod_TestStep1
            // 
            this.label_Prod_TestStep1.AutoSize = true;
            this.label_Prod_TestStep1.Location = new System.Drawing.Point(8, 60);
            this.label_Prod_TestStep1.Name = "label_Prod_TestStep1";
            this.label_Prod_TestStep1.Size = new System.Drawing.Size(30, 17);
            this.label_Prod_TestStep1.TabIndex = 0;
            this.label_Prod_TestStep1.Tag = "1";
            this.label_Prod_TestStep1.Text = "Idle";
            // 
            // textBoxProd_Scan1
            // 
            this.textBoxProd_Scan1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProd_Scan1.Location = new System.Drawing.Point(8, 17);
            this.textBoxProd_Scan1.Name = "textBoxProd_Scan1";
            this.textBoxProd_Scan1.Size = new System.Drawing.Size(449, 23);
            this.textBoxProd_Scan1.TabIndex = 0;
            this.textBoxProd_Scan1.Tag = "1";
            this.textBoxProd_Scan1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxProd_Scan_KeyPress);
            // 
            // label_Prod_SerialNumber1
            // 
            this.label_Prod_SerialNumber1.AutoSize = true;
            this.label_Prod_SerialNumber1.Location = new System.Drawing.Point(473, 23);
            this.label_Prod_SerialNumber1.Name = "label_Prod_SerialNumber1";
            this.label_Prod_SerialNumber1.Size = new System.Drawing.Size(60, 17);
            this.label_Prod_SerialNumber1.TabIndex = 0;
            this.label_Prod_SerialNumber1.Tag = "1";
            this.label_Prod_SerialNumber1.Text = "Serial #:";
            // 
            // label_Prod_MACNumber1
            // 
            this.label_Prod_MACNumber1.AutoSize = true;
            this.label_Prod_MACNumber1.Location = new System.Drawing.Point(473, 40);
            this.label_Prod_MACNumber1.Name = "label_Prod_MACNumber1";
            this.label_Prod_MACNumber1.Size = new System.Drawing.Size(75, 17);
            this.label_Prod_MACNumber1.TabIndex = 0;
            this.label_Prod_MACNumber1.Tag = "1";
            this.label_Prod_MACNumber1.Text = "MAC Start:";
            // 
            // MainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 612);
            this.Controls.Add(this.tabControl_Global);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DalroVia Low Level Loader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainUI_FormClosing);
            this.Load += new System.EventHandler(this.MainUI_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl_Global.ResumeLayout(false);
            this.Tab_Production.ResumeLayout(false);
            this.groupBox_Station4.ResumeLayout(false);
            this.groupBox_Station4.PerformLayout();
            this.groupBox_Station3.ResumeLayout(false);
            this.groupBox_Station3.PerformLayout();
            this.groupBox_Station2.ResumeLayout(false);
            this.groupBox_Station2.PerformLayout();
            this.groupBox_Station1.ResumeLayout(false);
            this.groupBox_Station1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.TabControl tabControl_Global;
        private System.Windows.Forms.TabPage Tab_Production;
        private System.Windows.Forms.ToolStripMenuItem ProductionSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem macAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testStepCofigToolStripMenuItem;
        public System.Windows.Forms.GroupBox groupBox_Station1;
        public System.Windows.Forms.Button button_Prod_Finish1;
        public System.Windows.Forms.Label label_Prod_TestStep1;
        public System.Windows.Forms.TextBox textBoxProd_Scan1;
        public System.Windows.Forms.Label label_Prod_SerialNumber1;
        public System.Windows.Forms.Label label_Prod_MACNumber1;
        public System.Windows.Forms.GroupBox groupBox_Station4;
        public System.Windows.Forms.Button button_Prod_Finish4;
        public System.Windows.Forms.Label label_Prod_TestStep4;
        public System.Windows.Forms.TextBox textBoxProd_Scan4;
        public System.Windows.Forms.Label label_Prod_SerialNumber4;
        public System.Windows.Forms.Label label_Prod_MACNumber4;
        public System.Windows.Forms.GroupBox groupBox_Station3;
        public System.Windows.Forms.Button button_Prod_Finish3;
        public System.Windows.Forms.Label label_Prod_TestStep3;
        public System.Windows.Forms.TextBox textBoxProd_Scan3;
        public System.Windows.Forms.Label label_Prod_SerialNumber3;
        public System.Windows.Forms.Label label_Prod_MACNumber3;
        public System.Windows.Forms.GroupBox groupBox_Station2;
        public System.Windows.Forms.Button button_Prod_Finish2;
        public System.Windows.Forms.Label label_Prod_TestStep2;
        public System.Windows.Forms.TextBox textBoxProd_Scan2;
        public System.Windows.Forms.Label label_Prod_SerialNumber2;
        public System.Windows.Forms.Label label_Prod_MACNumber2;
        public System.Windows.Forms.Label label_Prod_BOM4;
        public System.Windows.Forms.Label label_Prod_BOM3;
        public System.Windows.Forms.Label label_Prod_BOM2;
        public System.Windows.Forms.Label label_Prod_BOM1;
        public System.Windows.Forms.Label label_Prod_TIC4;
        public System.Windows.Forms.Label label_Prod_TIC3;
        public System.Windows.Forms.Label label_Prod_TIC2;
        public System.Windows.Forms.Label label_Prod_TIC1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Statistics;
        private System.Windows.Forms.ToolStripMenuItem AllDocks_ToolStripMenuItem;
    }
}
