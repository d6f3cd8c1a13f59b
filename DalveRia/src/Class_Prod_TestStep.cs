/*
 * Keeps 22 test steps, each a description and a timeout string, in memory and saves them to one
 * semicolon-separated text file. The constructor builds the file path and calls InitTestStep.
 * InitTestStep loads the file through initTestStepFile only when the header matches and the field
 * count is 45. Otherwise, or on any exception, initDefaultTestStepFile sets every step to "-" and
 * "0" and overwrites the file. The getters and setters index the array directly, and
 * SaveTestStepFile writes the current values back.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DalveRia
{
    public class Class_Prod_TestStep
    {
        /// <summary>
        /// Step count: one header field plus a description and a timeout per step gives 1 + 2*22 =
        /// 45 fields, the value of NUMBER_OF_FILE_ARRAY.
        /// </summary>
        private const int MAX_STEP = 22;
        private struct TEST_STEP
        {
            public string Description;
            public string Timeout;
        }

        private string myFileName;
        private string myPathName;

        private const int NUMBER_OF_FILE_ARRAY = 45;
        private const string TestStepHeader = "TestStepVersion1";
        private TEST_STEP[] myTestStep = new TEST_STEP[MAX_STEP];

        /// <summary>
        /// step must be 0..21, or the array access throws IndexOutOfRangeException; the same holds
        /// for the other three accessors.
        /// </summary>
        public string GetDescription(int step)
        {
            return myTestStep[step].Description;
        }

        public string GetTimeOut(int step)
        {
            return myTestStep[step].Timeout;
        }

        public void SetDescription(int step, string Description)
        {
            myTestStep[step].Description = Description;
        }

        public void SetTimeOut(int step, string TimeOut)
        {
            myTestStep[step].Timeout = TimeOut;
        }

        public Class_Prod_TestStep(string path, string filename)
        {
            myPathName = path;
            // Path and name are joined with no separator, so path must end with one, e.g.
            // "C:\\cfg\\" + "steps.txt".
            myFileName = path + filename;
            InitTestStep(myFileName);
        }

        public void SaveTestStepFile()
        {
            SaveTestStepFile(myFileName);
        }

        /// <summary>
        /// Output has the form "TestStepVersion1;desc0;timeout0;...;desc21;timeout21". A ';' inside
        /// a description or timeout is written as ',' so that it adds no field.
        /// </summary>
        public void SaveTestStepFile(string filename)
        {
            String str = TestStepHeader;
            for (int step = 0; step < MAX_STEP; step++)
            {
                str = str + ';' + myTestStep[step].Description.Replace(';', ',');
                str = str + ';' + myTestStep[step].Timeout.Replace(';', ',');
            }
            // FileMode.Create truncates an existing file, so the file holds only this save.
            FileStream outfile = new FileStream(filename, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(outfile);

            // Write to the file using StreamWriter class 
            writer.Write(str);
            writer.Close();
        }

        private void initDefaultTestStepFile()
        {
            for (int step = 0; step < MAX_STEP; step++)
            {
                myTestStep[step].Description = "-";
                myTestStep[step].Timeout = "0";
            }
            // Saves to myFileName, so the defaults replace whatever file failed to load.
            SaveTestStepFile();
        }

        private void initTestStepFile(string initConf)
        {
            int i;
            int j;
            string[] configs = initConf.Split(';');
            // Repeats the checks in InitTestStep; text that fails them leaves the current values
            // unchanged.
            if (configs[0] != TestStepHeader)
                return;
            if (configs.Length != NUMBER_OF_FILE_ARRAY)
                return;
            // j starts at 1 to skip the header, so step i reads fields 2i+1 and 2i+2; step 0 uses
            // configs[1] and configs[2], and step 21 uses configs[43] and configs[44].
            for (i = 0, j = 1; i < MAX_STEP; i++)
            {
                myTestStep[i].Description = configs[j++];
                myTestStep[i].Timeout = configs[j++];
            }
        }

        public void InitTestStep(string FileName)
        {
            try
            {
                // Creates the folder so that a default save can create the file; a missing file
                // makes the FileStream open throw, which is caught below.
                Directory.CreateDirectory(myPathName);
                FileStream file = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(file);
                string str = reader.ReadToEnd();
                reader.Close();
                String[] strConf = str.Split(';');
                if (strConf[0] != TestStepHeader)
                {
                    initDefaultTestStepFile();
                    return;
                }
                if (strConf.Length != NUMBER_OF_FILE_ARRAY)
                {
                    initDefaultTestStepFile();
                    return;
                }
                else
                {
                    initTestStepFile(str);
                }
            }
            catch
            {
                // Any failure while reading, such as a missing or locked file, falls back to the
                // defaults and rewrites the file.
                initDefaultTestStepFile();
                return;
            }
            return;
        }
    }
}
