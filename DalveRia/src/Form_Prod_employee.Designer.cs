namespace DalveRia
{
    partial class Form_Prod_employee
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
            this.textBox_Production_Emplyee = new System.Windows.Forms.TextBox();
            this.button_Prod_Employee = new System.Windows.Forms.Button();
            this.textBox_Production_Password = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Production_Emplyee
            // 
            this.textBox_Production_Emplyee.Location = new System.Drawing.Point(13, 13);
            this.textBox_Production_Emplyee.Name = "textBox_Production_Emplyee";
            this.textBox_Production_Emplyee.Size = new System.Drawing.Size(145, 20);
            this.textBox_Production_Emplyee.TabIndex = 0;
            this.textBox_Production_Emplyee.TextChanged += new System.EventHandler(this.TextBox_Production_Emplyee_TextChanged);
            // 
            // button_Prod_Employee
            // 
            this.button_Prod_Employee.Location = new System.Drawing.Point(195, 9);
            this.button_Prod_Employee.Name = "button_Prod_Employee";
            this.button_Prod_Employee.Size = new System.Drawing.Size(75, 23);
            this.button_Prod_Employee.TabIndex = 2;
            this.button_Prod_Employee.Text = "OK";
            this.button_Prod_Employee.UseVisualStyleBackColor = true;
            this.button_Prod_Employee.Click += new System.EventHandler(this.Button_Prod_Employee_Click);
            // 
            // textBox_Production_Password
            // 
            this.textBox_Production_Password.Location = new System.Drawing.Point(13, 45);
            this.textBox_Production_Password.Name = "textBox_Production_Password";
            this.textBox_Production_Password.PasswordChar = '*';
            this.textBox_Production_Password.Size = new System.Drawing.Size(145, 20);
            this.textBox_Production_Password.TabIndex = 1;
            // 
            // Form_Prod_employee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 77);
            this.Controls.Add(this.textBox_Production_Password);
            this.Controls.Add(this.button_Prod_Employee);
            this.Controls.Add(this.textBox_Production_Emplyee);
            this.Name = "Form_Prod_employee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Employee Number";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Prod_employee_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_Production_Emplyee;
        private System.Windows.Forms.Button button_Prod_Employee;
        public System.Windows.Forms.TextBox textBox_Production_Password;
    }
}
