namespace DalveRia
{
    partial class Form_Prod_TestStep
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

        private void InitializeComponent()
        {
            this.label_Test_Step_Number01 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Desc01 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Time01 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number = new System.Windows.Forms.Label();
            this.label_Test_Step_Description = new System.Windows.Forms.Label();
            this.label_Test_Step_Time = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time02 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc02 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number02 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time03 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc03 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number03 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time04 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc04 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number04 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time05 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc05 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number05 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time06 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc06 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number06 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time07 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc07 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number07 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time08 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc08 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number08 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time09 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc09 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number09 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time10 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc10 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number10 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time11 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc11 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number11 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time12 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc12 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number12 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time13 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc13 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number13 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time14 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc14 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number14 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time15 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc15 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number15 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time16 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc16 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number16 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time17 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc17 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number17 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time18 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc18 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number18 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time19 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc19 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number19 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time20 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc20 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number20 = new System.Windows.Forms.Label();
            this.textBox_Test_Step_Time21 = new System.Windows.Forms.TextBox();
            this.textBox_Test_Step_Desc21 = new System.Windows.Forms.TextBox();
            this.label_Test_Step_Number21 = new System.Windows.Forms.Label();
            this.buttonTestStep_OK = new System.Windows.Forms.Button();
            this.buttonTestStep_SaveAs = new System.Windows.Forms.Button();
            this.buttonTestStep_Open = new System.Windows.Forms.Button();
            this.buttonTestStep_Default = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Test_Step_Number01
            // 
            this.label_Test_Step_Number01.AutoSize = true;
            this.label_Test_Step_Number01.Location = new System.Drawing.Point(13, 38);
            this.label_Test_Step_Number01.Name = "label_Test_Step_Number01";
            this.label_Test_Step_Number01.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number01.TabIndex = 0;
            this.label_Test_Step_Number01.Text = "Step 01";
            // 
            // textBox_Test_Step_Desc01
            // 
            this.textBox_Test_Step_Desc01.Location = new System.Drawing.Point(91, 33);
            this.textBox_Test_Step_Desc01.Name = "textBox_Test_Step_Desc01";
            this.textBox_Test_Step_Desc01.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc01.TabIndex = 1;
            this.textBox_Test_Step_Desc01.Tag = "1";
            // 
            // textBox_Test_Step_Time01
            // 
            this.textBox_Test_Step_Time01.Location = new System.Drawing.Point(617, 33);
            this.textBox_Test_Step_Time01.Name = "textBox_Test_Step_Time01";
            this.textBox_Test_Step_Time01.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time01.TabIndex = 2;
            this.textBox_Test_Step_Time01.Tag = "1";
            // 
            // label_Test_Step_Number
            // 
            this.label_Test_Step_Number.AutoSize = true;
            this.label_Test_Step_Number.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Test_Step_Number.Location = new System.Drawing.Point(13, 9);
            this.label_Test_Step_Number.Name = "label_Test_Step_Number";
            this.label_Test_Step_Number.Size = new System.Drawing.Size(55, 17);
            this.label_Test_Step_Number.TabIndex = 3;
            this.label_Test_Step_Number.Text = "Step #";
            // 
            // label_Test_Step_Description
            // 
            this.label_Test_Step_Description.AutoSize = true;
            this.label_Test_Step_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Test_Step_Description.Location = new System.Drawing.Point(88, 9);
            this.label_Test_Step_Description.Name = "label_Test_Step_Description";
            this.label_Test_Step_Description.Size = new System.Drawing.Size(90, 17);
            this.label_Test_Step_Description.TabIndex = 4;
            this.label_Test_Step_Description.Text = "Description";
            // 
            // label_Test_Step_Time
            // 
            this.label_Test_Step_Time.AutoSize = true;
            this.label_Test_Step_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Test_Step_Time.Location = new System.Drawing.Point(614, 9);
            this.label_Test_Step_Time.Name = "label_Test_Step_Time";
            this.label_Test_Step_Time.Size = new System.Drawing.Size(103, 17);
            this.label_Test_Step_Time.TabIndex = 5;
            this.label_Test_Step_Time.Text = "Timeout(sec)";
            // 
            // textBox_Test_Step_Time02
            // 
            this.textBox_Test_Step_Time02.Location = new System.Drawing.Point(617, 59);
            this.textBox_Test_Step_Time02.Name = "textBox_Test_Step_Time02";
            this.textBox_Test_Step_Time02.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time02.TabIndex = 8;
            this.textBox_Test_Step_Time02.Tag = "2";
            // 
            // textBox_Test_Step_Desc02
            // 
            this.textBox_Test_Step_Desc02.Location = new System.Drawing.Point(91, 59);
            this.textBox_Test_Step_Desc02.Name = "textBox_Test_Step_Desc02";
            this.textBox_Test_Step_Desc02.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc02.TabIndex = 7;
            this.textBox_Test_Step_Desc02.Tag = "2";
            // 
            // label_Test_Step_Number02
            // 
            this.label_Test_Step_Number02.AutoSize = true;
            this.label_Test_Step_Number02.Location = new System.Drawing.Point(13, 64);
            this.label_Test_Step_Number02.Name = "label_Test_Step_Number02";
            this.label_Test_Step_Number02.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number02.TabIndex = 6;
            this.label_Test_Step_Number02.Text = "Step 02";
            // 
            // textBox_Test_Step_Time03
            // 
            this.textBox_Test_Step_Time03.Location = new System.Drawing.Point(617, 85);
            this.textBox_Test_Step_Time03.Name = "textBox_Test_Step_Time03";
            this.textBox_Test_Step_Time03.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time03.TabIndex = 11;
            this.textBox_Test_Step_Time03.Tag = "3";
            // 
            // textBox_Test_Step_Desc03
            // 
            this.textBox_Test_Step_Desc03.Location = new System.Drawing.Point(91, 85);
            this.textBox_Test_Step_Desc03.Name = "textBox_Test_Step_Desc03";
            this.textBox_Test_Step_Desc03.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc03.TabIndex = 10;
            this.textBox_Test_Step_Desc03.Tag = "3";
            // 
            // label_Test_Step_Number03
            // 
            this.label_Test_Step_Number03.AutoSize = true;
            this.label_Test_Step_Number03.Location = new System.Drawing.Point(13, 90);
            this.label_Test_Step_Number03.Name = "label_Test_Step_Number03";
            this.label_Test_Step_Number03.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number03.TabIndex = 9;
            this.label_Test_Step_Number03.Text = "Step 03";
            // 
            // textBox_Test_Step_Time04
            // 
            this.textBox_Test_Step_Time04.Location = new System.Drawing.Point(617, 111);
            this.textBox_Test_Step_Time04.Name = "textBox_Test_Step_Time04";
            this.textBox_Test_Step_Time04.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time04.TabIndex = 14;
            this.textBox_Test_Step_Time04.Tag = "4";
            // 
            // textBox_Test_Step_Desc04
            // 
            this.textBox_Test_Step_Desc04.Location = new System.Drawing.Point(91, 111);
            this.textBox_Test_Step_Desc04.Name = "textBox_Test_Step_Desc04";
            this.textBox_Test_Step_Desc04.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc04.TabIndex = 13;
            this.textBox_Test_Step_Desc04.Tag = "4";
            // 
            // label_Test_Step_Number04
            // 
            this.label_Test_Step_Number04.AutoSize = true;
            this.label_Test_Step_Number04.Location = new System.Drawing.Point(13, 116);
            this.label_Test_Step_Number04.Name = "label_Test_Step_Number04";
            this.label_Test_Step_Number04.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number04.TabIndex = 12;
            this.label_Test_Step_Number04.Text = "Step 04";
            // 
            // textBox_Test_Step_Time05
            // 
            this.textBox_Test_Step_Time05.Location = new System.Drawing.Point(617, 137);
            this.textBox_Test_Step_Time05.Name = "textBox_Test_Step_Time05";
            this.textBox_Test_Step_Time05.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time05.TabIndex = 17;
            this.textBox_Test_Step_Time05.Tag = "5";
            // 
            // textBox_Test_Step_Desc05
            // 
            this.textBox_Test_Step_Desc05.Location = new System.Drawing.Point(91, 137);
            this.textBox_Test_Step_Desc05.Name = "textBox_Test_Step_Desc05";
            this.textBox_Test_Step_Desc05.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc05.TabIndex = 16;
            this.textBox_Test_Step_Desc05.Tag = "5";
            // 
            // label_Test_Step_Number05
            // 
            this.label_Test_Step_Number05.AutoSize = true;
            this.label_Test_Step_Number05.Location = new System.Drawing.Point(13, 142);
            this.label_Test_Step_Number05.Name = "label_Test_Step_Number05";
            this.label_Test_Step_Number05.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number05.TabIndex = 15;
            this.label_Test_Step_Number05.Text = "Step 05";
            // 
            // textBox_Test_Step_Time06
            // 
            this.textBox_Test_Step_Time06.Location = new System.Drawing.Point(617, 163);
            this.textBox_Test_Step_Time06.Name = "textBox_Test_Step_Time06";
            this.textBox_Test_Step_Time06.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time06.TabIndex = 20;
            this.textBox_Test_Step_Time06.Tag = "6";
            // 
            // textBox_Test_Step_Desc06
            // 
            this.textBox_Test_Step_Desc06.Location = new System.Drawing.Point(91, 163);
            this.textBox_Test_Step_Desc06.Name = "textBox_Test_Step_Desc06";
            this.textBox_Test_Step_Desc06.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc06.TabIndex = 19;
            this.textBox_Test_Step_Desc06.Tag = "6";
            // 
            // label_Test_Step_Number06
            // 
            this.label_Test_Step_Number06.AutoSize = true;
            this.label_Test_Step_Number06.Location = new System.Drawing.Point(13, 168);
            this.label_Test_Step_Number06.Name = "label_Test_Step_Number06";
            this.label_Test_Step_Number06.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number06.TabIndex = 18;
            this.label_Test_Step_Number06.Text = "Step 06";
            // 
            // textBox_Test_Step_Time07
            // 
            this.textBox_Test_Step_Time07.Location = new System.Drawing.Point(617, 189);
            this.textBox_Test_Step_Time07.Name = "textBox_Test_Step_Time07";
            this.textBox_Test_Step_Time07.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time07.TabIndex = 23;
            this.textBox_Test_Step_Time07.Tag = "7";
            // 
            // textBox_Test_Step_Desc07
            // 
            this.textBox_Test_Step_Desc07.Location = new System.Drawing.Point(91, 189);
            this.textBox_Test_Step_Desc07.Name = "textBox_Test_Step_Desc07";
            this.textBox_Test_Step_Desc07.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc07.TabIndex = 22;
            this.textBox_Test_Step_Desc07.Tag = "7";
            // 
            // label_Test_Step_Number07
            // 
            this.label_Test_Step_Number07.AutoSize = true;
            this.label_Test_Step_Number07.Location = new System.Drawing.Point(13, 194);
            this.label_Test_Step_Number07.Name = "label_Test_Step_Number07";
            this.label_Test_Step_Number07.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number07.TabIndex = 21;
            this.label_Test_Step_Number07.Text = "Step 07";
            // 
            // textBox_Test_Step_Time08
            // 
            this.textBox_Test_Step_Time08.Location = new System.Drawing.Point(617, 215);
            this.textBox_Test_Step_Time08.Name = "textBox_Test_Step_Time08";
            this.textBox_Test_Step_Time08.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time08.TabIndex = 26;
            this.textBox_Test_Step_Time08.Tag = "8";
            // 
            // textBox_Test_Step_Desc08
            // 
            this.textBox_Test_Step_Desc08.Location = new System.Drawing.Point(91, 215);
            this.textBox_Test_Step_Desc08.Name = "textBox_Test_Step_Desc08";
            this.textBox_Test_Step_Desc08.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc08.TabIndex = 25;
            this.textBox_Test_Step_Desc08.Tag = "8";
            // 
            // label_Test_Step_Number08
            // 
            this.label_Test_Step_Number08.AutoSize = true;
            this.label_Test_Step_Number08.Location = new System.Drawing.Point(13, 220);
            this.label_Test_Step_Number08.Name = "label_Test_Step_Number08";
            this.label_Test_Step_Number08.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number08.TabIndex = 24;
            this.label_Test_Step_Number08.Text = "Step 08";
            // 
            // textBox_Test_Step_Time09
            // 
            this.textBox_Test_Step_Time09.Location = new System.Drawing.Point(617, 241);
            this.textBox_Test_Step_Time09.Name = "textBox_Test_Step_Time09";
            this.textBox_Test_Step_Time09.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time09.TabIndex = 29;
            this.textBox_Test_Step_Time09.Tag = "9";
            // 
            // textBox_Test_Step_Desc09
            // 
            this.textBox_Test_Step_Desc09.Location = new System.Drawing.Point(91, 241);
            this.textBox_Test_Step_Desc09.Name = "textBox_Test_Step_Desc09";
            this.textBox_Test_Step_Desc09.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc09.TabIndex = 28;
            this.textBox_Test_Step_Desc09.Tag = "9";
            // 
            // label_Test_Step_Number09
            // 
            this.label_Test_Step_Number09.AutoSize = true;
            this.label_Test_Step_Number09.Location = new System.Drawing.Point(13, 246);
            this.label_Test_Step_Number09.Name = "label_Test_Step_Number09";
            this.label_Test_Step_Number09.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number09.TabIndex = 27;
            this.label_Test_Step_Number09.Text = "Step 09";
            // 
            // textBox_Test_Step_Time10
            // 
            this.textBox_Test_Step_Time10.Location = new System.Drawing.Point(617, 267);
            this.textBox_Test_Step_Time10.Name = "textBox_Test_Step_Time10";
            this.textBox_Test_Step_Time10.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time10.TabIndex = 32;
            this.textBox_Test_Step_Time10.Tag = "10";
            // 
            // textBox_Test_Step_Desc10
            // 
            this.textBox_Test_Step_Desc10.Location = new System.Drawing.Point(91, 267);
            this.textBox_Test_Step_Desc10.Name = "textBox_Test_Step_Desc10";
            this.textBox_Test_Step_Desc10.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc10.TabIndex = 31;
            this.textBox_Test_Step_Desc10.Tag = "10";
            // 
            // label_Test_Step_Number10
            // 
            this.label_Test_Step_Number10.AutoSize = true;
            this.label_Test_Step_Number10.Location = new System.Drawing.Point(13, 272);
            this.label_Test_Step_Number10.Name = "label_Test_Step_Number10";
            this.label_Test_Step_Number10.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number10.TabIndex = 30;
            this.label_Test_Step_Number10.Text = "Step 10";
            // 
            // textBox_Test_Step_Time11
            // 
            this.textBox_Test_Step_Time11.Location = new System.Drawing.Point(617, 293);
            this.textBox_Test_Step_Time11.Name = "textBox_Test_Step_Time11";
            this.textBox_Test_Step_Time11.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time11.TabIndex = 35;
            this.textBox_Test_Step_Time11.Tag = "11";
            // 
            // textBox_Test_Step_Desc11
            // 
            this.textBox_Test_Step_Desc11.Location = new System.Drawing.Point(91, 293);
            this.textBox_Test_Step_Desc11.Name = "textBox_Test_Step_Desc11";
            this.textBox_Test_Step_Desc11.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc11.TabIndex = 34;
            this.textBox_Test_Step_Desc11.Tag = "11";
            // 
            // label_Test_Step_Number11
            // 
            this.label_Test_Step_Number11.AutoSize = true;
            this.label_Test_Step_Number11.Location = new System.Drawing.Point(13, 298);
            this.label_Test_Step_Number11.Name = "label_Test_Step_Number11";
            this.label_Test_Step_Number11.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number11.TabIndex = 33;
            this.label_Test_Step_Number11.Text = "Step 11";
            // 
            // textBox_Test_Step_Time12
            // 
            this.textBox_Test_Step_Time12.Location = new System.Drawing.Point(617, 319);
            this.textBox_Test_Step_Time12.Name = "textBox_Test_Step_Time12";
            this.textBox_Test_Step_Time12.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time12.TabIndex = 38;
            this.textBox_Test_Step_Time12.Tag = "12";
            // 
            // textBox_Test_Step_Desc12
            // 
            this.textBox_Test_Step_Desc12.Location = new System.Drawing.Point(91, 319);
            this.textBox_Test_Step_Desc12.Name = "textBox_Test_Step_Desc12";
            this.textBox_Test_Step_Desc12.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc12.TabIndex = 37;
            this.textBox_Test_Step_Desc12.Tag = "12";
            // 
            // label_Test_Step_Number12
            // 
            this.label_Test_Step_Number12.AutoSize = true;
            this.label_Test_Step_Number12.Location = new System.Drawing.Point(13, 324);
            this.label_Test_Step_Number12.Name = "label_Test_Step_Number12";
            this.label_Test_Step_Number12.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number12.TabIndex = 36;
            this.label_Test_Step_Number12.Text = "Step 12";
            // 
            // textBox_Test_Step_Time13
            // 
            this.textBox_Test_Step_Time13.Location = new System.Drawing.Point(617, 345);
            this.textBox_Test_Step_Time13.Name = "textBox_Test_Step_Time13";
            this.textBox_Test_Step_Time13.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time13.TabIndex = 41;
            this.textBox_Test_Step_Time13.Tag = "13";
            // 
            // textBox_Test_Step_Desc13
            // 
            this.textBox_Test_Step_Desc13.Location = new System.Drawing.Point(91, 345);
            this.textBox_Test_Step_Desc13.Name = "textBox_Test_Step_Desc13";
            this.textBox_Test_Step_Desc13.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc13.TabIndex = 40;
            this.textBox_Test_Step_Desc13.Tag = "13";
            // 
            // label_Test_Step_Number13
            // 
            this.label_Test_Step_Number13.AutoSize = true;
            this.label_Test_Step_Number13.Location = new System.Drawing.Point(13, 350);
            this.label_Test_Step_Number13.Name = "label_Test_Step_Number13";
            this.label_Test_Step_Number13.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number13.TabIndex = 39;
            this.label_Test_Step_Number13.Text = "Step 13";
            // 
            // textBox_Test_Step_Time14
            // 
            this.textBox_Test_Step_Time14.Location = new System.Drawing.Point(617, 371);
            this.textBox_Test_Step_Time14.Name = "textBox_Test_Step_Time14";
            this.textBox_Test_Step_Time14.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time14.TabIndex = 44;
            this.textBox_Test_Step_Time14.Tag = "14";
            // 
            // textBox_Test_Step_Desc14
            // 
            this.textBox_Test_Step_Desc14.Location = new System.Drawing.Point(91, 371);
            this.textBox_Test_Step_Desc14.Name = "textBox_Test_Step_Desc14";
            this.textBox_Test_Step_Desc14.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc14.TabIndex = 43;
            this.textBox_Test_Step_Desc14.Tag = "14";
            // 
            // label_Test_Step_Number14
            // 
            this.label_Test_Step_Number14.AutoSize = true;
            this.label_Test_Step_Number14.Location = new System.Drawing.Point(13, 376);
            this.label_Test_Step_Number14.Name = "label_Test_Step_Number14";
            this.label_Test_Step_Number14.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number14.TabIndex = 42;
            this.label_Test_Step_Number14.Text = "Step 14";
            // 
            // textBox_Test_Step_Time15
            // 
            this.textBox_Test_Step_Time15.Location = new System.Drawing.Point(617, 397);
            this.textBox_Test_Step_Time15.Name = "textBox_Test_Step_Time15";
            this.textBox_Test_Step_Time15.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time15.TabIndex = 47;
            this.textBox_Test_Step_Time15.Tag = "15";
            // 
            // textBox_Test_Step_Desc15
            // 
            this.textBox_Test_Step_Desc15.Location = new System.Drawing.Point(91, 397);
            this.textBox_Test_Step_Desc15.Name = "textBox_Test_Step_Desc15";
            this.textBox_Test_Step_Desc15.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc15.TabIndex = 46;
            this.textBox_Test_Step_Desc15.Tag = "15";
            // 
            // label_Test_Step_Number15
            // 
            this.label_Test_Step_Number15.AutoSize = true;
            this.label_Test_Step_Number15.Location = new System.Drawing.Point(13, 402);
            this.label_Test_Step_Number15.Name = "label_Test_Step_Number15";
            this.label_Test_Step_Number15.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number15.TabIndex = 45;
            this.label_Test_Step_Number15.Text = "Step 15";
            // 
            // textBox_Test_Step_Time16
            // 
            this.textBox_Test_Step_Time16.Location = new System.Drawing.Point(617, 423);
            this.textBox_Test_Step_Time16.Name = "textBox_Test_Step_Time16";
            this.textBox_Test_Step_Time16.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time16.TabIndex = 50;
            this.textBox_Test_Step_Time16.Tag = "16";
            // 
            // textBox_Test_Step_Desc16
            // 
            this.textBox_Test_Step_Desc16.Location = new System.Drawing.Point(91, 423);
            this.textBox_Test_Step_Desc16.Name = "textBox_Test_Step_Desc16";
            this.textBox_Test_Step_Desc16.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc16.TabIndex = 49;
            this.textBox_Test_Step_Desc16.Tag = "16";
            // 
            // label_Test_Step_Number16
            // 
            this.label_Test_Step_Number16.AutoSize = true;
            this.label_Test_Step_Number16.Location = new System.Drawing.Point(13, 428);
            this.label_Test_Step_Number16.Name = "label_Test_Step_Number16";
            this.label_Test_Step_Number16.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number16.TabIndex = 48;
            this.label_Test_Step_Number16.Text = "Step 16";
            // 
            // textBox_Test_Step_Time17
            // 
            this.textBox_Test_Step_Time17.Location = new System.Drawing.Point(617, 449);
            this.textBox_Test_Step_Time17.Name = "textBox_Test_Step_Time17";
            this.textBox_Test_Step_Time17.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time17.TabIndex = 53;
            this.textBox_Test_Step_Time17.Tag = "17";
            // 
            // textBox_Test_Step_Desc17
            // 
            this.textBox_Test_Step_Desc17.Location = new System.Drawing.Point(91, 449);
            this.textBox_Test_Step_Desc17.Name = "textBox_Test_Step_Desc17";
            this.textBox_Test_Step_Desc17.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc17.TabIndex = 52;
            this.textBox_Test_Step_Desc17.Tag = "17";
            // 
            // label_Test_Step_Number17
            // 
            this.label_Test_Step_Number17.AutoSize = true;
            this.label_Test_Step_Number17.Location = new System.Drawing.Point(13, 454);
            this.label_Test_Step_Number17.Name = "label_Test_Step_Number17";
            this.label_Test_Step_Number17.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number17.TabIndex = 51;
            this.label_Test_Step_Number17.Text = "Step 17";
            // 
            // textBox_Test_Step_Time18
            // 
            this.textBox_Test_Step_Time18.Location = new System.Drawing.Point(617, 475);
            this.textBox_Test_Step_Time18.Name = "textBox_Test_Step_Time18";
            this.textBox_Test_Step_Time18.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time18.TabIndex = 56;
            this.textBox_Test_Step_Time18.Tag = "18";
            // 
            // textBox_Test_Step_Desc18
            // 
            this.textBox_Test_Step_Desc18.Location = new System.Drawing.Point(91, 475);
            this.textBox_Test_Step_Desc18.Name = "textBox_Test_Step_Desc18";
            this.textBox_Test_Step_Desc18.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc18.TabIndex = 55;
            this.textBox_Test_Step_Desc18.Tag = "18";
            // 
            // label_Test_Step_Number18
            // 
            this.label_Test_Step_Number18.AutoSize = true;
            this.label_Test_Step_Number18.Location = new System.Drawing.Point(13, 480);
            this.label_Test_Step_Number18.Name = "label_Test_Step_Number18";
            this.label_Test_Step_Number18.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number18.TabIndex = 54;
            this.label_Test_Step_Number18.Text = "Step 18";
            // 
            // textBox_Test_Step_Time19
            // 
            this.textBox_Test_Step_Time19.Location = new System.Drawing.Point(617, 501);
            this.textBox_Test_Step_Time19.Name = "textBox_Test_Step_Time19";
            this.textBox_Test_Step_Time19.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time19.TabIndex = 59;
            this.textBox_Test_Step_Time19.Tag = "19";
            // 
            // textBox_Test_Step_Desc19
            // 
            this.textBox_Test_Step_Desc19.Location = new System.Drawing.Point(91, 501);
            this.textBox_Test_Step_Desc19.Name = "textBox_Test_Step_Desc19";
            this.textBox_Test_Step_Desc19.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc19.TabIndex = 58;
            this.textBox_Test_Step_Desc19.Tag = "19";
            // 
            // label_Test_Step_Number19
            // 
            this.label_Test_Step_Number19.AutoSize = true;
            this.label_Test_Step_Number19.Location = new System.Drawing.Point(13, 506);
            this.label_Test_Step_Number19.Name = "label_Test_Step_Number19";
            this.label_Test_Step_Number19.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number19.TabIndex = 57;
            this.label_Test_Step_Number19.Text = "Step 19";
            // 
            // textBox_Test_Step_Time20
            // 
            this.textBox_Test_Step_Time20.Location = new System.Drawing.Point(617, 527);
            this.textBox_Test_Step_Time20.Name = "textBox_Test_Step_Time20";
            this.textBox_Test_Step_Time20.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time20.TabIndex = 62;
            this.textBox_Test_Step_Time20.Tag = "20";
            // 
            // textBox_Test_Step_Desc20
            // 
            this.textBox_Test_Step_Desc20.Location = new System.Drawing.Point(91, 527);
            this.textBox_Test_Step_Desc20.Name = "textBox_Test_Step_Desc20";
            this.textBox_Test_Step_Desc20.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc20.TabIndex = 61;
            this.textBox_Test_Step_Desc20.Tag = "20";
            // 
            // label_Test_Step_Number20
            // 
            this.label_Test_Step_Number20.AutoSize = true;
            this.label_Test_Step_Number20.Location = new System.Drawing.Point(13, 532);
            this.label_Test_Step_Number20.Name = "label_Test_Step_Number20";
            this.label_Test_Step_Number20.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number20.TabIndex = 60;
            this.label_Test_Step_Number20.Text = "Step 20";
            // 
            // textBox_Test_Step_Time21
            // 
            this.textBox_Test_Step_Time21.Location = new System.Drawing.Point(617, 553);
            this.textBox_Test_Step_Time21.Name = "textBox_Test_Step_Time21";
            this.textBox_Test_Step_Time21.Size = new System.Drawing.Size(100, 20);
            this.textBox_Test_Step_Time21.TabIndex = 65;
            this.textBox_Test_Step_Time21.Tag = "21";
            // 
            // textBox_Test_Step_Desc21
            // 
            this.textBox_Test_Step_Desc21.Location = new System.Drawing.Point(91, 553);
            this.textBox_Test_Step_Desc21.Name = "textBox_Test_Step_Desc21";
            this.textBox_Test_Step_Desc21.Size = new System.Drawing.Size(520, 20);
            this.textBox_Test_Step_Desc21.TabIndex = 64;
            this.textBox_Test_Step_Desc21.Tag = "21";
            // 
            // label_Test_Step_Number21
            // 
            this.label_Test_Step_Number21.AutoSize = true;
            this.label_Test_Step_Number21.Location = new System.Drawing.Point(13, 558);
            this.label_Test_Step_Number21.Name = "label_Test_Step_Number21";
            this.label_Test_Step_Number21.Size = new System.Drawing.Size(44, 13);
            this.label_Test_Step_Number21.TabIndex = 63;
            this.label_Test_Step_Number21.Text = "Step 21";
            // 
            // buttonTestStep_OK
            // 
            this.buttonTestStep_OK.Location = new System.Drawing.Point(642, 600);
            this.buttonTestStep_OK.Name = "buttonTestStep_OK";
            this.buttonTestStep_OK.Size = new System.Drawing.Size(75, 23);
            this.buttonTestStep_OK.TabIndex = 66;
            this.buttonTestStep_OK.Text = "OK";
            this.buttonTestStep_OK.UseVisualStyleBackColor = true;
            this.buttonTestStep_OK.Click += new System.EventHandler(this.buttonTestStep_OK_Click);
            // 
            // buttonTestStep_SaveAs
            // 
            this.buttonTestStep_SaveAs.Location = new System.Drawing.Point(552, 600);
            this.buttonTestStep_SaveAs.Name = "buttonTestStep_SaveAs";
            this.buttonTestStep_SaveAs.Size = new System.Drawing.Size(75, 23);
            this.buttonTestStep_SaveAs.TabIndex = 67;
            this.buttonTestStep_SaveAs.Text = "Save As";
            this.buttonTestStep_SaveAs.UseVisualStyleBackColor = true;
            this.buttonTestStep_SaveAs.Click += new System.EventHandler(this.buttonTestStep_SaveAs_Click);
            // 
            // buttonTestStep_Open
            // 
            this.buttonTestStep_Open.Location = new System.Drawing.Point(471, 600);
            this.buttonTestStep_Open.Name = "buttonTestStep_Open";
            this.buttonTestStep_Open.Size = new System.Drawing.Size(75, 23);
            this.buttonTestStep_Open.TabIndex = 68;
            this.buttonTestStep_Open.Text = "Open";
            this.buttonTestStep_Open.UseVisualStyleBackColor = true;
            this.buttonTestStep_Open.Click += new System.EventHandler(this.buttonTestStep_Open_Click);
            // 
            // buttonTestStep_Default
            // 
            this.buttonTestStep_Default.Location = new System.Drawing.Point(350, 600);
            this.buttonTestStep_Default.Name = "buttonTestStep_Default";
            this.buttonTestStep_Default.Size = new System.Drawing.Size(115, 23);
            this.buttonTestStep_Default.TabIndex = 69;
            this.buttonTestStep_Default.Text = "Default Test Steps";
            this.buttonTestStep_Default.UseVisualStyleBackColor = true;
            this.buttonTestStep_Default.Click += new System.EventHandler(this.buttonTestStep_Default_Click);
            // 
            // Form_Prod_TestStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 652);
            this.Controls.Add(this.buttonTestStep_Default);
            this.Controls.Add(this.buttonTestStep_Open);
            this.Controls.Add(this.buttonTestStep_SaveAs);
            this.Controls.Add(this.buttonTestStep_OK);
            this.Controls.Add(this.textBox_Test_Step_Time21);
            this.Controls.Add(this.textBox_Test_Step_Desc21);
            this.Controls.Add(this.label_Test_Step_Number21);
            this.Controls.Add(this.textBox_Test_Step_Time20);
            this.Controls.Add(this.textBox_Test_Step_Desc20);
            this.Controls.Add(this.label_Test_Step_Number20);
            this.Controls.Add(this.textBox_Test_Step_Time19);
            this.Controls.Add(this.textBox_Test_Step_Desc19);
            this.Controls.Add(this.label_Test_Step_Number19);
            this.Controls.Add(this.textBox_Test_Step_Time18);
            this.Controls.Add(this.textBox_Test_Step_Desc18);
            this.Controls.Add(this.label_Test_Step_Number18);
            this.Controls.Add(this.textBox_Test_Step_Time17);
            this.Controls.Add(this.textBox_Test_Step_Desc17);
            this.Controls.Add(this.label_Test_Step_Number17);
            this.Controls.Add(this.textBox_Test_Step_Time16);
            this.Controls.Add(this.textBox_Test_Step_Desc16);
            this.Controls.Add(this.label_Test_Step_Number16);
            this.Controls.Add(this.textBox_Test_Step_Time15);
            this.Controls.Add(this.textBox_Test_Step_Desc15);
            this.Controls.Add(this.label_Test_Step_Number15);
            this.Controls.Add(this.textBox_Test_Step_Time14);
            this.Controls.Add(this.textBox_Test_Step_Desc14);
            this.Controls.Add(this.label_Test_Step_Number14);
            this.Controls.Add(this.textBox_Test_Step_Time13);
            this.Controls.Add(this.textBox_Test_Step_Desc13);
            this.Controls.Add(this.label_Test_Step_Number13);
            this.Controls.Add(this.textBox_Test_Step_Time12);
            this.Controls.Add(this.textBox_Test_Step_Desc12);
            this.Controls.Add(this.label_Test_Step_Number12);
            this.Controls.Add(this.textBox_Test_Step_Time11);
            this.Controls.Add(this.textBox_Test_Step_Desc11);
            this.Controls.Add(this.label_Test_Step_Number11);
            this.Controls.Add(this.textBox_Test_Step_Time10);
            this.Controls.Add(this.textBox_Test_Step_Desc10);
            this.Controls.Add(this.label_Test_Step_Number10);
            this.Controls.Add(this.textBox_Test_Step_Time09);
            this.Controls.Add(this.textBox_Test_Step_Desc09);
            this.Controls.Add(this.label_Test_Step_Number09);
            this.Controls.Add(this.textBox_Test_Step_Time08);
            this.Controls.Add(this.textBox_Test_Step_Desc08);
            this.Controls.Add(this.label_Test_Step_Number08);
            this.Controls.Add(this.textBox_Test_Step_Time07);
            this.Controls.Add(this.textBox_Test_Step_Desc07);
            this.Controls.Add(this.label_Test_Step_Number07);
            this.Controls.Add(this.textBox_Test_Step_Time06);
            this.Controls.Add(this.textBox_Test_Step_Desc06);
            this.Controls.Add(this.label_Test_Step_Number06);
            this.Controls.Add(this.textBox_Test_Step_Time05);
            this.Controls.Add(this.textBox_Test_Step_Desc05);
            this.Controls.Add(this.label_Test_Step_Number05);
            this.Controls.Add(this.textBox_Test_Step_Time04);
            this.Controls.Add(this.textBox_Test_Step_Desc04);
            this.Controls.Add(this.label_Test_Step_Number04);
            this.Controls.Add(this.textBox_Test_Step_Time03);
            this.Controls.Add(this.textBox_Test_Step_Desc03);
            this.Controls.Add(this.label_Test_Step_Number03);
            this.Controls.Add(this.textBox_Test_Step_Time02);
            this.Controls.Add(this.textBox_Test_Step_Desc02);
            this.Controls.Add(this.label_Test_Step_Number02);
            this.Controls.Add(this.label_Test_Step_Time);
            this.Controls.Add(this.label_Test_Step_Description);
            this.Controls.Add(this.label_Test_Step_Number);
            this.Controls.Add(this.textBox_Test_Step_Time01);
            this.Controls.Add(this.textBox_Test_Step_Desc01);
            this.Controls.Add(this.label_Test_Step_Number01);
            this.Name = "Form_Prod_TestStep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_TestStep";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_Test_Step_Number01;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc01;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time01;
        private System.Windows.Forms.Label label_Test_Step_Number;
        private System.Windows.Forms.Label label_Test_Step_Description;
        private System.Windows.Forms.Label label_Test_Step_Time;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time02;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc02;
        private System.Windows.Forms.Label label_Test_Step_Number02;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time03;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc03;
        private System.Windows.Forms.Label label_Test_Step_Number03;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time04;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc04;
        private System.Windows.Forms.Label label_Test_Step_Number04;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time05;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc05;
        private System.Windows.Forms.Label label_Test_Step_Number05;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time06;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc06;
        private System.Windows.Forms.Label label_Test_Step_Number06;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time07;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc07;
        private System.Windows.Forms.Label label_Test_Step_Number07;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time08;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc08;
        private System.Windows.Forms.Label label_Test_Step_Number08;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time09;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc09;
        private System.Windows.Forms.Label label_Test_Step_Number09;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time10;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc10;
        private System.Windows.Forms.Label label_Test_Step_Number10;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time11;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc11;
        private System.Windows.Forms.Label label_Test_Step_Number11;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time12;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc12;
        private System.Windows.Forms.Label label_Test_Step_Number12;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time13;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc13;
        private System.Windows.Forms.Label label_Test_Step_Number13;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time14;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc14;
        private System.Windows.Forms.Label label_Test_Step_Number14;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time15;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc15;
        private System.Windows.Forms.Label label_Test_Step_Number15;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time16;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc16;
        private System.Windows.Forms.Label label_Test_Step_Number16;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time17;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc17;
        private System.Windows.Forms.Label label_Test_Step_Number17;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time18;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc18;
        private System.Windows.Forms.Label label_Test_Step_Number18;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time19;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc19;
        private System.Windows.Forms.Label label_Test_Step_Number19;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time20;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc20;
        private System.Windows.Forms.Label label_Test_Step_Number20;
        private System.Windows.Forms.TextBox textBox_Test_Step_Time21;
        private System.Windows.Forms.TextBox textBox_Test_Step_Desc21;
        private System.Windows.Forms.Label label_Test_Step_Number21;
        private System.Windows.Forms.Button buttonTestStep_OK;
        private System.Windows.Forms.Button buttonTestStep_SaveAs;
        private System.Windows.Forms.Button buttonTestStep_Open;
        private System.Windows.Forms.Button buttonTestStep_Default;
    }
}
