namespace DalveRia
{
    partial class Form_Serial_Search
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
            this.textBox_Serial_Search = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Serial_Search
            // 
            this.textBox_Serial_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Serial_Search.Multiline = true;
            this.textBox_Serial_Search.Name = "textBox_Serial_Search";
            this.textBox_Serial_Search.ReadOnly = true;
            this.textBox_Serial_Search.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Serial_Search.TabIndex = 0;
            // 
            // Form_Serial_Search
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.textBox_Serial_Search);
            this.Name = "Form_Serial_Search";
            this.Text = "Serial Number Search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_Serial_Search;
    }
}
