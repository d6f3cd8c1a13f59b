/*
 * Asks for an employee name in a dialog and keeps OK disabled until the name is neither empty nor
 * the "-" placeholder. Typing "admin" or "Eng" shows the masked password box. The public
 * goodEmployeeName flag is recomputed on each edit and again at close, so a caller reads it once
 * the dialog has ended.
 */
using System;
using System.Windows.Forms;

namespace DalveRia
{
    public partial class Form_Prod_employee : Form
    {
        private const string myDefaultEmployee = "-";
        public bool goodEmployeeName;

        /// <summary>
        /// Initialise Form_Prod_employee
        /// </summary>
        public Form_Prod_employee()
        {
            InitializeComponent();
            goodEmployeeName = false;
            // This assignment fires the TextChanged handler, which sees the placeholder and leaves
            // OK disabled.
            textBox_Production_Emplyee.Text = myDefaultEmployee;
            textBox_Production_Password.Visible = false;
            button_Prod_Employee.Enabled = false;
        }

        /// <summary>
        /// Close the form when 'Ok' button is clicked
        /// </summary>
        private void Button_Prod_Employee_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void TextBox_Production_Emplyee_TextChanged(object sender, EventArgs e)
        {
            if ((textBox_Production_Emplyee.Text == "admin") ||
                (textBox_Production_Emplyee.Text == "Eng"))
            {
                // Any edit that still matches a privileged name wipes a password already typed.
                textBox_Production_Password.Text = "";
                textBox_Production_Password.Visible = true;
            }
            else
            {
                textBox_Production_Password.Visible = false;
            }
            if ((textBox_Production_Emplyee.Text == "") ||
                (textBox_Production_Emplyee.Text == myDefaultEmployee))
            {
                button_Prod_Employee.Enabled = false;
                goodEmployeeName = false;
            }
            else
            {
                button_Prod_Employee.Enabled = true;
                goodEmployeeName = true;
            }
        }
        private void Form_Prod_employee_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Recomputed at close so the flag matches the final text however the dialog is closed.
            if ((textBox_Production_Emplyee.Text == "") ||
                (textBox_Production_Emplyee.Text == myDefaultEmployee))
            {
                goodEmployeeName = false;
            }
            else
            {
                goodEmployeeName = true;
            }
        }
    }
}
