/*
 * Lets the user view and edit 21 test steps, each a description and a timeout string, held in a
 * Class_Prod_TestStep object. The constructor binds the designer's row text boxes into an array
 * indexed by step number. The public InitializeTestStepTextBox must then be called to attach the
 * step object and fill the rows. OK copies every row back into that object and saves it; Save As
 * writes to a chosen .tst file; Open and Default reload the object from a file and refresh the
 * rows. Outside engineering mode the rows are read-only and only OK is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace DalveRia
{
    public partial class Form_Prod_TestStep : Form
    {
        /// <summary>
        /// Pairs the two editable boxes of one step row so a loop can reach both by step number.
        /// </summary>
        private struct TEST_STEP_TEXTBOX
        {
            public TextBox Description;
            public TextBox Timeout;
        };
        Class_Prod_TestStep myTestStep;
        /// <summary>
        /// The array has one slot more than the 21 rows because slot 0 is left empty; steps are
        /// numbered from 1, so every loop runs idx from 1 through 21.
        /// </summary>
        private const int MAX_STEP = 22;
        TEST_STEP_TEXTBOX[] myTestStepTextBox = new TEST_STEP_TEXTBOX[MAX_STEP];
        MainUI myParent;
        public Form_Prod_TestStep(MainUI parent)
        {
            InitializeComponent();
            myParent = parent;
            // Both paths are fixed here, from the parent's myProdPath. They serve as the dialogs'
            // starting folder and as the file the Default button loads.
            myConfigPath = myParent.myProdPath + "Config//";
            myCompleteDefaultConfigFile = myConfigPath + Default_Filename;

            // Slot 0 stays null after this, so any loop that started at 0 would throw when it
            // touched that slot's boxes.
            for (int idx = 0; idx < MAX_STEP; idx++)
            {
                myTestStepTextBox[idx].Description = null;
                myTestStepTextBox[idx].Timeout = null;
            }

            // Step n maps to the boxes whose names end in n, e.g. index 7 gets Desc07 and Time07,
            // matching the Tag values set in the designer.
            myTestStepTextBox[1].Description = textBox_Test_Step_Desc01;
            myTestStepTextBox[1].Timeout = textBox_Test_Step_Time01;

            myTestStepTextBox[2].Description = textBox_Test_Step_Desc02;
            myTestStepTextBox[2].Timeout = textBox_Test_Step_Time02;

            myTestStepTextBox[3].Description = textBox_Test_Step_Desc03;
            myTestStepTextBox[3].Timeout = textBox_Test_Step_Time03;

            myTestStepTextBox[4].Description = textBox_Test_Step_Desc04;
            myTestStepTextBox[4].Timeout = textBox_Test_Step_Time04;

            myTestStepTextBox[5].Description = textBox_Test_Step_Desc05;
            myTestStepTextBox[5].Timeout = textBox_Test_Step_Time05;

            myTestStepTextBox[6].Description = textBox_Test_Step_Desc06;
            myTestStepTextBox[6].Timeout = textBox_Test_Step_Time06;

            myTestStepTextBox[7].Description = textBox_Test_Step_Desc07;
            myTestStepTextBox[7].Timeout = textBox_Test_Step_Time07;

            myTestStepTextBox[8].Description = textBox_Test_Step_Desc08;
            myTestStepTextBox[8].Timeout = textBox_Test_Step_Time08;

            myTestStepTextBox[9].Description = textBox_Test_Step_Desc09;
            myTestStepTextBox[9].Timeout = textBox_Test_Step_Time09;

            myTestStepTextBox[10].Description = textBox_Test_Step_Desc10;
            myTestStepTextBox[10].Timeout = textBox_Test_Step_Time10;

            myTestStepTextBox[11].Description = textBox_Test_Step_Desc11;
            myTestStepTextBox[11].Timeout = textBox_Test_Step_Time11;

            myTestStepTextBox[12].Description = textBox_Test_Step_Desc12;
            myTestStepTextBox[12].Timeout = textBox_Test_Step_Time12;

            myTestStepTextBox[13].Description = textBox_Test_Step_Desc13;
            myTestStepTextBox[13].Timeout = textBox_Test_Step_Time13;

            myTestStepTextBox[14].Description = textBox_Test_Step_Desc14;
            myTestStepTextBox[14].Timeout = textBox_Test_Step_Time14;

            myTestStepTextBox[15].Description = textBox_Test_Step_Desc15;
            myTestStepTextBox[15].Timeout = textBox_Test_Step_Time15;

            myTestStepTextBox[16].Description = textBox_Test_Step_Desc16;
            myTestStepTextBox[16].Timeout = textBox_Test_Step_Time16;

            myTestStepTextBox[17].Description = textBox_Test_Step_Desc17;
            myTestStepTextBox[17].Timeout = textBox_Test_Step_Time17;

            myTestStepTextBox[18].Description = textBox_Test_Step_Desc18;
            myTestStepTextBox[18].Timeout = textBox_Test_Step_Time18;

            myTestStepTextBox[19].Description = textBox_Test_Step_Desc19;
            myTestStepTextBox[19].Timeout = textBox_Test_Step_Time19;

            myTestStepTextBox[20].Description = textBox_Test_Step_Desc20;
            myTestStepTextBox[20].Timeout = textBox_Test_Step_Time20;

            myTestStepTextBox[21].Description = textBox_Test_Step_Desc21;
            myTestStepTextBox[21].Timeout = textBox_Test_Step_Time21;

        }
        /// <summary>
        /// Must run before any button is clicked, because every handler dereferences myTestStep,
        /// which is null until this stores it.
        /// </summary>
        public void InitializeTestStepTextBox(Class_Prod_TestStep TestStep, bool EngMode)
        {
            myTestStep = TestStep;
            InitializeTestStepTextBox(EngMode);
        }
        /// <summary>
        /// Only sets text and, in non-engineering mode, disables boxes and hides buttons. It never
        /// re-enables or re-shows them, so a later call with true leaves earlier locking in place.
        /// </summary>
        private void InitializeTestStepTextBox(bool EngMode)
        {
            for (int idx = 1; idx < MAX_STEP; idx++)
            {
                myTestStepTextBox[idx].Description.Text = myTestStep.GetDescription(idx);
                myTestStepTextBox[idx].Timeout.Text = myTestStep.GetTimeOut(idx);
            }

            // With rows locked and Open, Save As and Default hidden, OK is the only action left,
            // and it still writes the unchanged values back and saves.
            if (!EngMode)
            {
                for (int idx = 1; idx < MAX_STEP; idx++)
                {
                    myTestStepTextBox[idx].Description.Enabled = false;
                    myTestStepTextBox[idx].Timeout.Enabled = false;
                }

                buttonTestStep_Open.Visible = false;
                buttonTestStep_SaveAs.Visible = false;
                buttonTestStep_Default.Visible = false;
            }
        }
        /// <summary>
        /// Values go into myTestStep before SaveTestStepFile runs, so the save sees the edited
        /// rows, and the object keeps them after the form closes.
        /// </summary>
        private void buttonTestStep_OK_Click(object sender, EventArgs e)
        {
            for (int idx = 1; idx < MAX_STEP; idx++)
            {
                myTestStep.SetDescription(idx,myTestStepTextBox[idx].Description.Text);
                myTestStep.SetTimeOut(idx,myTestStepTextBox[idx].Timeout.Text);
            }
            myTestStep.SaveTestStepFile();
            Close();
        }

        private void buttonTestStep_SaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog fDialog = new SaveFileDialog();
            fDialog.InitialDirectory = myConfigPath;
            fDialog.Filter = "testStep (*.tst)|*.tst";
            fDialog.RestoreDirectory = true;

            // Cancel or an empty name skips everything, leaving myTestStep untouched.
            if (fDialog.ShowDialog() == DialogResult.OK && fDialog.FileName != "")
            {
                string path = fDialog.FileName;
                try
                {
                    // Edits are copied into myTestStep before writing, so even if the write
                    // throws, the in-memory steps already hold the form's values; the message box
                    // reports the error and the form stays open.
                    for (int idx = 1; idx < MAX_STEP; idx++)
                    {
                        myTestStep.SetDescription(idx,myTestStepTextBox[idx].Description.Text);
                        myTestStep.SetTimeOut(idx, myTestStepTextBox[idx].Timeout.Text);
                    }
                    myTestStep.SaveTestStepFile(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Test steps not saved: " + ex.Message);
                }
            }

        }

        private void buttonTestStep_Open_Click(object sender, EventArgs e)
        {

            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.InitialDirectory = myConfigPath;
            fDialog.Filter = "testStep (*.tst)|*.tst";
            fDialog.RestoreDirectory = true;

            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                string path = fDialog.FileName;

                // Loads into the shared object first, then repaints the rows from it. Passing true
                // keeps the current enabled state, since this button is only visible in
                // engineering mode. An exception from loading is not caught here.
                myTestStep.InitTestStep(path);
                InitializeTestStepTextBox(true);
            }
        }

        private void buttonTestStep_Default_Click(object sender, EventArgs e)
        {
            try
            {
                // If loading throws, the rows are not refreshed and the error is shown in a
                // message box.
                myTestStep.InitTestStep(myCompleteDefaultConfigFile);
                InitializeTestStepTextBox(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Default test steps not loaded: " + ex.Message);
            }
        }
        /// <summary>
        /// Joined to myConfigPath in the constructor to form myCompleteDefaultConfigFile.
        /// </summary>
        private const string Default_Filename = "default_teststep.tst";
        string myConfigPath;
        string myCompleteDefaultConfigFile;
    }
}
