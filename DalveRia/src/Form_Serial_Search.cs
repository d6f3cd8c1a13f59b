using System.Windows.Forms;

namespace DalveRia
{
    public partial class Form_Serial_Search : Form
    {
        /// <summary>
        /// Shows the blocks that a statistics search found.
        /// </summary>
        public Form_Serial_Search(string result)
        {
            InitializeComponent();
            textBox_Serial_Search.Text = result;
        }
    }
}
