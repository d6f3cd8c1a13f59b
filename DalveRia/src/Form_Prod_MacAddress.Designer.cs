namespace DalveRia
{
    partial class Form_Prod_MacAddress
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
            this.label_Prod_Mac_Start = new System.Windows.Forms.Label();
            this.label_Prod_Mac_End = new System.Windows.Forms.Label();
            this.label_Prod_Mac_Total = new System.Windows.Forms.Label();
            this.label_Prod_Mac_Used = new System.Windows.Forms.Label();
            this.label_Prod_Mac_Available = new System.Windows.Forms.Label();
            this.buttonMac_Generate = new System.Windows.Forms.Button();
            this.textBox_Prod_Mac_Start = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_End = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_Total = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_Used = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_Available = new System.Windows.Forms.TextBox();
            this.label_Prod_Mac_CPU0 = new System.Windows.Forms.Label();
            this.label_Prod_Mac_CPU1 = new System.Windows.Forms.Label();
            this.label_Prod_Mac_FPGA = new System.Windows.Forms.Label();
            this.textBox_Prod_Mac_CPU0 = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_CPU1 = new System.Windows.Forms.TextBox();
            this.textBox_Prod_Mac_FPGA = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label_Prod_Mac_Start
            // 
            this.label_Prod_Mac_Start.AutoSize = true;
            this.label_Prod_Mac_Start.Location = new System.Drawing.Point(13, 13);
            this.label_Prod_Mac_Start.Name = "label_Prod_Mac_Start";
            this.label_Prod_Mac_Start.Size = new System.Drawing.Size(53, 13);
            this.label_Prod_Mac_Start.TabIndex = 0;
            this.label_Prod_Mac_Start.Text = "Mac Start";
            // 
            // label_Prod_Mac_End
            // 
            this.label_Prod_Mac_End.AutoSize = true;
            this.label_Prod_Mac_End.Location = new System.Drawing.Point(13, 39);
            this.label_Prod_Mac_End.Name = "label_Prod_Mac_End";
            this.label_Prod_Mac_End.Size = new System.Drawing.Size(50, 13);
            this.label_Prod_Mac_End.TabIndex = 1;
            this.label_Prod_Mac_End.Text = "Mac End";
            // 
            // label_Prod_Mac_Total
            // 
            this.label_Prod_Mac_Total.AutoSize = true;
            this.label_Prod_Mac_Total.Location = new System.Drawing.Point(13, 65);
            this.label_Prod_Mac_Total.Name = "label_Prod_Mac_Total";
            this.label_Prod_Mac_Total.Size = new System.Drawing.Size(31, 13);
            this.label_Prod_Mac_Total.TabIndex = 2;
            this.label_Prod_Mac_Total.Text = "Total";
            // 
            // label_Prod_Mac_Used
            // 
            this.label_Prod_Mac_Used.AutoSize = true;
            this.label_Prod_Mac_Used.Location = new System.Drawing.Point(13, 91);
            this.label_Prod_Mac_Used.Name = "label_Prod_Mac_Used";
            this.label_Prod_Mac_Used.Size = new System.Drawing.Size(56, 13);
            this.label_Prod_Mac_Used.TabIndex = 3;
            this.label_Prod_Mac_Used.Text = "Mac Used";
            // 
            // label_Prod_Mac_Available
            // 
            this.label_Prod_Mac_Available.AutoSize = true;
            this.label_Prod_Mac_Available.Location = new System.Drawing.Point(13, 117);
            this.label_Prod_Mac_Available.Name = "label_Prod_Mac_Available";
            this.label_Prod_Mac_Available.Size = new System.Drawing.Size(74, 13);
            this.label_Prod_Mac_Available.TabIndex = 4;
            this.label_Prod_Mac_Available.Text = "Mac Available";
            // 
            // buttonMac_Generate
            // 
            this.buttonMac_Generate.Location = new System.Drawing.Point(240, 8);
            this.buttonMac_Generate.Name = "buttonMac_Generate";
            this.buttonMac_Generate.Size = new System.Drawing.Size(75, 23);
            this.buttonMac_Generate.TabIndex = 5;
            this.buttonMac_Generate.Text = "Generate";
            this.buttonMac_Generate.UseVisualStyleBackColor = true;
            this.buttonMac_Generate.Click += new System.EventHandler(this.ButtonMac_Generate_Click);
            // 
            // textBox_Prod_Mac_Start
            // 
            this.textBox_Prod_Mac_Start.Location = new System.Drawing.Point(118, 6);
            this.textBox_Prod_Mac_Start.Name = "textBox_Prod_Mac_Start";
            this.textBox_Prod_Mac_Start.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_Start.TabIndex = 6;
            this.textBox_Prod_Mac_Start.TextChanged += new System.EventHandler(this.TextBox_Prod_Mac_TextChanged);
            // 
            // textBox_Prod_Mac_End
            // 
            this.textBox_Prod_Mac_End.Location = new System.Drawing.Point(118, 32);
            this.textBox_Prod_Mac_End.Name = "textBox_Prod_Mac_End";
            this.textBox_Prod_Mac_End.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_End.TabIndex = 7;
            this.textBox_Prod_Mac_End.TextChanged += new System.EventHandler(this.TextBox_Prod_Mac_TextChanged);
            // 
            // textBox_Prod_Mac_Total
            // 
            this.textBox_Prod_Mac_Total.Location = new System.Drawing.Point(118, 58);
            this.textBox_Prod_Mac_Total.Name = "textBox_Prod_Mac_Total";
            this.textBox_Prod_Mac_Total.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_Total.TabIndex = 8;
            // 
            // textBox_Prod_Mac_Used
            // 
            this.textBox_Prod_Mac_Used.Location = new System.Drawing.Point(118, 84);
            this.textBox_Prod_Mac_Used.Name = "textBox_Prod_Mac_Used";
            this.textBox_Prod_Mac_Used.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_Used.TabIndex = 9;
            // 
            // textBox_Prod_Mac_Available
            // 
            this.textBox_Prod_Mac_Available.Location = new System.Drawing.Point(118, 110);
            this.textBox_Prod_Mac_Available.Name = "textBox_Prod_Mac_Available";
            this.textBox_Prod_Mac_Available.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_Available.TabIndex = 10;
            // 
            // label_Prod_Mac_CPU0
            // 
            this.label_Prod_Mac_CPU0.AutoSize = true;
            this.label_Prod_Mac_CPU0.Location = new System.Drawing.Point(13, 143);
            this.label_Prod_Mac_CPU0.Name = "label_Prod_Mac_CPU0";
            this.label_Prod_Mac_CPU0.Size = new System.Drawing.Size(91, 13);
            this.label_Prod_Mac_CPU0.TabIndex = 11;
            this.label_Prod_Mac_CPU0.Text = "Nb Mac for CPU0";
            // 
            // label_Prod_Mac_CPU1
            // 
            this.label_Prod_Mac_CPU1.AutoSize = true;
            this.label_Prod_Mac_CPU1.Location = new System.Drawing.Point(13, 169);
            this.label_Prod_Mac_CPU1.Name = "label_Prod_Mac_CPU1";
            this.label_Prod_Mac_CPU1.Size = new System.Drawing.Size(91, 13);
            this.label_Prod_Mac_CPU1.TabIndex = 12;
            this.label_Prod_Mac_CPU1.Text = "Nb Mac for CPU1";
            // 
            // label_Prod_Mac_FPGA
            // 
            this.label_Prod_Mac_FPGA.AutoSize = true;
            this.label_Prod_Mac_FPGA.Location = new System.Drawing.Point(13, 195);
            this.label_Prod_Mac_FPGA.Name = "label_Prod_Mac_FPGA";
            this.label_Prod_Mac_FPGA.Size = new System.Drawing.Size(91, 13);
            this.label_Prod_Mac_FPGA.TabIndex = 13;
            this.label_Prod_Mac_FPGA.Text = "Nb Mac for FPGA";
            // 
            // textBox_Prod_Mac_CPU0
            // 
            this.textBox_Prod_Mac_CPU0.Location = new System.Drawing.Point(118, 136);
            this.textBox_Prod_Mac_CPU0.Name = "textBox_Prod_Mac_CPU0";
            this.textBox_Prod_Mac_CPU0.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_CPU0.TabIndex = 14;
            // 
            // textBox_Prod_Mac_CPU1
            // 
            this.textBox_Prod_Mac_CPU1.Location = new System.Drawing.Point(118, 162);
            this.textBox_Prod_Mac_CPU1.Name = "textBox_Prod_Mac_CPU1";
            this.textBox_Prod_Mac_CPU1.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_CPU1.TabIndex = 15;
            // 
            // textBox_Prod_Mac_FPGA
            // 
            this.textBox_Prod_Mac_FPGA.Location = new System.Drawing.Point(118, 188);
            this.textBox_Prod_Mac_FPGA.Name = "textBox_Prod_Mac_FPGA";
            this.textBox_Prod_Mac_FPGA.Size = new System.Drawing.Size(100, 20);
            this.textBox_Prod_Mac_FPGA.TabIndex = 16;
            // 
            // Form_Prod_MacAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 243);
            this.Controls.Add(this.textBox_Prod_Mac_FPGA);
            this.Controls.Add(this.textBox_Prod_Mac_CPU1);
            this.Controls.Add(this.textBox_Prod_Mac_CPU0);
            this.Controls.Add(this.label_Prod_Mac_FPGA);
            this.Controls.Add(this.label_Prod_Mac_CPU1);
            this.Controls.Add(this.label_Prod_Mac_CPU0);
            this.Controls.Add(this.textBox_Prod_Mac_Available);
            this.Controls.Add(this.textBox_Prod_Mac_Used);
            this.Controls.Add(this.textBox_Prod_Mac_Total);
            this.Controls.Add(this.textBox_Prod_Mac_End);
            this.Controls.Add(this.textBox_Prod_Mac_Start);
            this.Controls.Add(this.buttonMac_Generate);
            this.Controls.Add(this.label_Prod_Mac_Available);
            this.Controls.Add(this.label_Prod_Mac_Used);
            this.Controls.Add(this.label_Prod_Mac_Total);
            this.Controls.Add(this.label_Prod_Mac_End);
            this.Controls.Add(this.label_Prod_Mac_Start);
            this.Name = "Form_Prod_MacAddress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_Prod_MacAddress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Prod_Mac_Start;
        private System.Windows.Forms.Label label_Prod_Mac_End;
        private System.Windows.Forms.Label label_Prod_Mac_Total;
        private System.Windows.Forms.Label label_Prod_Mac_Used;
        private System.Windows.Forms.Label label_Prod_Mac_Available;
        private System.Windows.Forms.Button buttonMac_Generate;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_Start;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_End;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_Total;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_Used;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_Available;
        private System.Windows.Forms.Label label_Prod_Mac_CPU0;
        private System.Windows.Forms.Label label_Prod_Mac_CPU1;
        private System.Windows.Forms.Label label_Prod_Mac_FPGA;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_CPU0;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_CPU1;
        private System.Windows.Forms.TextBox textBox_Prod_Mac_FPGA;
    }
}
