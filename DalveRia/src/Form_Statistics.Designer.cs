namespace DalveRia
{
    partial class Form_Statistics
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
            this.textBox_Statistics = new System.Windows.Forms.TextBox();
            this.textBox_Statistics_Search = new System.Windows.Forms.TextBox();
            this.label_Statistics_Search = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_Statistics
            // 
            this.textBox_Statistics.Location = new System.Drawing.Point(12, 12);
            this.textBox_Statistics.Multiline = true;
            this.textBox_Statistics.Name = "textBox_Statistics";
            this.textBox_Statistics.ReadOnly = true;
            this.textBox_Statistics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Statistics.Size = new System.Drawing.Size(560, 400);
            this.textBox_Statistics.TabIndex = 1;
            // 
            // label_Statistics_Search
            // 
            this.label_Statistics_Search.AutoSize = true;
            this.label_Statistics_Search.Location = new System.Drawing.Point(12, 425);
            this.label_Statistics_Search.Name = "label_Statistics_Search";
            this.label_Statistics_Search.Size = new System.Drawing.Size(80, 13);
            this.label_Statistics_Search.TabIndex = 2;
            this.label_Statistics_Search.Text = "Search (scan):";
            // 
            // textBox_Statistics_Search
            // 
            this.textBox_Statistics_Search.Location = new System.Drawing.Point(100, 422);
            this.textBox_Statistics_Search.Name = "textBox_Statistics_Search";
            this.textBox_Statistics_Search.Size = new System.Drawing.Size(472, 20);
            this.textBox_Statistics_Search.TabIndex = 0;
            this.textBox_Statistics_Search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Statistics_Search_KeyPress);
            // 
            // Form_Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 454);
            this.Controls.Add(this.label_Statistics_Search);
            this.Controls.Add(this.textBox_Statistics_Search);
            this.Controls.Add(this.textBox_Statistics);
            this.Name = "Form_Statistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Statistics - All Docks";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_Statistics;
        public System.Windows.Forms.TextBox textBox_Statistics_Search;
        private System.Windows.Forms.Label label_Statistics_Search;
    }
}
