using System;
using System.Windows.Forms;

namespace DalveRia
{
    public partial class Form_Prod_MacAddress : Form
    {
        private Class_Prod_MacAddress myMacClass;
        private bool myAdmin;

        /// <summary>
        /// Initialise Form_Prod_MacAddress
        /// </summary>
        public Form_Prod_MacAddress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialise the textBox by copying the mac addresse from the class
        /// </summary>
        public void InitializeTextBox(Class_Prod_MacAddress Macclass, bool admin)
        {
            myMacClass = Macclass;
            myAdmin = admin;
            // Assigning Start and End raises TextChanged, which calls into myMacClass, so
            // myMacClass must be set first. Total is then overwritten from the class.
            textBox_Prod_Mac_Start.Text = myMacClass.GetMacStart();
            textBox_Prod_Mac_End.Text = myMacClass.GetMacEnd();
            textBox_Prod_Mac_Total.Text = myMacClass.GetMacTotal();
            textBox_Prod_Mac_Used.Text = myMacClass.GetMacUsed();
            textBox_Prod_Mac_Available.Text = myMacClass.GetMacAvailable();
            textBox_Prod_Mac_CPU0.Text = myMacClass.GetNbMacForCPU_0();
            textBox_Prod_Mac_CPU1.Text = myMacClass.GetNbMacForCPU_1();
            textBox_Prod_Mac_FPGA.Text = myMacClass.GetNbMacForFPGA();
            textBox_Prod_Mac_Total.Enabled = false;
            textBox_Prod_Mac_Used.Enabled = false;
            textBox_Prod_Mac_Available.Enabled = false;
            // An available range or a non-admin user leaves every field read-only and turns the
            // button into a plain close.
            if (myMacClass.IsAvailable() || (admin == false))
            {
                textBox_Prod_Mac_Start.Enabled = false;
                textBox_Prod_Mac_End.Enabled = false;
                textBox_Prod_Mac_CPU0.Enabled = false;
                textBox_Prod_Mac_CPU1.Enabled = false;
                textBox_Prod_Mac_FPGA.Enabled = false;
                buttonMac_Generate.Text = "OK";
            }
        }

        /// <summary>
        /// Check the Start and End textbox for valid mac address and compute the total
        /// </summary>
        private void TextBox_Prod_Mac_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            // Only the edited box is checked by CheckMac. The other box is not rechecked before
            // the range is computed from both.
            if (myMacClass.CheckMac(tb.Text) == 0)
            {
                tb.ForeColor = System.Drawing.Color.Red;
                buttonMac_Generate.Enabled = false;
            }
            else
            {
                tb.ForeColor = System.Drawing.Color.Black;
                ulong result = myMacClass.CheckMacAvailable(textBox_Prod_Mac_Start.Text, textBox_Prod_Mac_End.Text);
                // A zero count shows Total as 0 and blocks saving until an edit gives a count.
                if (result > 0)
                {
                    buttonMac_Generate.Enabled = true;
                    textBox_Prod_Mac_Total.Text = result.ToString();
                }
                else
                {
                    textBox_Prod_Mac_Total.Text = "0";
                    buttonMac_Generate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Save the mac range and the number of mac per device when admin, then close the form
        /// </summary>
        private void ButtonMac_Generate_Click(object sender, EventArgs e)
        {
            // Read-only fields make the button a plain close, which keeps the used addresses.
            if (myAdmin == true && textBox_Prod_Mac_Start.Enabled)
            {
                UInt64 cpu0, cpu1, fpga;
                // A count box that is empty or not a number turns red and nothing is saved.
                if (!(CheckCount(textBox_Prod_Mac_CPU0, out cpu0) & CheckCount(textBox_Prod_Mac_CPU1, out cpu1) & CheckCount(textBox_Prod_Mac_FPGA, out fpga)))
                {
                    return;
                }
                myMacClass.SaveMacFile(textBox_Prod_Mac_Start.Text, textBox_Prod_Mac_End.Text, textBox_Prod_Mac_Start.Text,
                                    cpu0, cpu1, fpga);
            }
            Close();
        }

        private bool CheckCount(TextBox tb, out UInt64 count)
        {
            bool valid = UInt64.TryParse(tb.Text, out count);
            tb.ForeColor = valid ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            return valid;
        }
    }
}
