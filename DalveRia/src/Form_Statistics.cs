using System;
using System.Windows.Forms;

namespace DalveRia
{
    public partial class Form_Statistics : Form
    {
        private Class_Statistic myStatistic;

        /// <summary>
        /// Shows the operator log with its running totals.
        /// </summary>
        public Form_Statistics(Class_Statistic statistic)
        {
            InitializeComponent();
            myStatistic = statistic;
            string record = "";
            myStatistic.GetRecord(ref record);
            textBox_Statistics.Text = record;
        }

        /// <summary>
        /// A scanned label followed by Enter searches the logs for that board.
        /// </summary>
        private void textBox_Statistics_Search_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                myStatistic.TreatSearch(textBox_Statistics_Search.Text);
                textBox_Statistics_Search.Text = "";
            }
        }
    }
}
