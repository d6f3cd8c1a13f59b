/*
 * Each test builds what it needs and drives a dialog through its private controls, which
 * Bench.Field reaches by reflection. It then checks the files the dialog or class wrote. Tests
 * that need MainUI get a fresh production folder from Bench.Prepare and a login answered by
 * Bench.Start. The MAC address tests that need no window build Class_Prod_MacAddress directly on a
 * folder under the temp path.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DalveRia.Tests
{
    /// <summary>
    /// The menu dialogs' jobs, through each dialog's own controls or the MainUI methods it calls;
    /// Admin and EngMode are set on the production object, behind the login.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Start ..:10 to End ..:11 holds two addresses, and StartUsed ..:12 is already past End,
        /// so none are left; each board takes Cpu_0 + Cpu_1 + FPGA = 1 + 0 + 1 addresses.
        /// </summary>
        private const string UsedUp = "MacAddress;Start=00:50:C2:00:00:10;End=00:50:C2:00:00:11;StartUsed=00:50:C2:00:00:12;Cpu_0=1;Cpu_1=0;FPGA=1";

        [Fact]
        public void AdminSavesANewMacRangeThatRequestMacHandsOut()
        {
            Bench.Prepare();
            File.WriteAllText(Bench.Config + "mac_address", UsedUp);
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);
            prod.Admin = true;
            var form = new Form_Prod_MacAddress();
            form.InitializeTextBox(prod.myMac, prod.Admin);
            form.Show();
            // A used-up range leaves Start and End editable for an admin; the save further down
            // only happens because they stay enabled.
            Assert.Equal("2", Bench.Field<TextBox>(form, "textBox_Prod_Mac_Total").Text);
            Assert.Equal("2", Bench.Field<TextBox>(form, "textBox_Prod_Mac_Used").Text);
            Assert.Equal("0", Bench.Field<TextBox>(form, "textBox_Prod_Mac_Available").Text);

            // Each assignment raises TextChanged, which recomputes Total; ..:01:00 to ..:01:0F is
            // 16 addresses.
            Bench.Field<TextBox>(form, "textBox_Prod_Mac_Start").Text = "00:50:C2:00:01:00";
            Bench.Field<TextBox>(form, "textBox_Prod_Mac_End").Text = "00:50:C2:00:01:0F";
            // CheckCount rejects the empty box, so the click returns before SaveMacFile and Close:
            // the form stays open and the file keeps its old text.
            Bench.Field<TextBox>(form, "textBox_Prod_Mac_CPU0").Text = "";
            Bench.Field<Button>(form, "buttonMac_Generate").PerformClick();
            Assert.Equal(System.Drawing.Color.Red, Bench.Field<TextBox>(form, "textBox_Prod_Mac_CPU0").ForeColor);
            Assert.True(form.Visible);
            Assert.Equal(UsedUp, File.ReadAllText(Bench.Config + "mac_address"));

            // A valid CPU0 count of 2, with CPU1 0 and FPGA 1 still read from the file, gives 3
            // addresses per board.
            Bench.Field<TextBox>(form, "textBox_Prod_Mac_CPU0").Text = "2";
            Assert.Equal("16", Bench.Field<TextBox>(form, "textBox_Prod_Mac_Total").Text);
            Bench.Field<Button>(form, "buttonMac_Generate").PerformClick();

            string m01 = "", m02 = "", m11 = "", m12 = "", m21 = "", m22 = "";
            // The first board gets ..:01:00 and ..:01:01 for CPU0, the all-zero address for CPU1
            // (count 0) and ..:01:02 for FPGA; the second starts at ..:01:03, so after two boards
            // StartUsed is ..:01:06.
            Assert.Equal(3UL, prod.myMac.RequestMac(ref m01, ref m02, ref m11, ref m12, ref m21, ref m22));
            Assert.Equal(new[] { "00:50:C2:00:01:00", "00:50:C2:00:01:01", "00:00:00:00:00:00", "00:50:C2:00:01:02" }, new[] { m01, m02, m11, m21 });
            Assert.Equal(3UL, prod.myMac.RequestMac(ref m01, ref m02, ref m11, ref m12, ref m21, ref m22));
            Assert.Equal("00:50:C2:00:01:03", m01);
            Assert.Contains("StartUsed=00:50:C2:00:01:06;", File.ReadAllText(Bench.Config + "mac_address"));

            // With a range available the button is a plain OK, which keeps the usage.
            form = new Form_Prod_MacAddress();
            form.InitializeTextBox(prod.myMac, prod.Admin);
            form.Show();
            Bench.Field<Button>(form, "buttonMac_Generate").PerformClick();
            Assert.Contains("StartUsed=00:50:C2:00:01:06;", File.ReadAllText(Bench.Config + "mac_address"));
            main.Close();
        }

        [Fact]
        public void UsedUpMacRangeHandsOutNothing()
        {
            // No MainUI is needed: the class reads its file from whatever folder it is given.
            string dir = Path.Combine(Path.GetTempPath(), "dalveria_usedup") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "mac_address", UsedUp);
            var mac = new Class_Prod_MacAddress(dir, "mac_address");

            string m01 = "", m02 = "", m11 = "", m12 = "", m21 = "", m22 = "";
            // With nothing left, RequestMac hands out 0 addresses and does not rewrite the file.
            Assert.Equal(0UL, mac.RequestMac(ref m01, ref m02, ref m11, ref m12, ref m21, ref m22));
            Assert.Equal(UsedUp, File.ReadAllText(dir + "mac_address"));
        }

        [Fact]
        public void MacFileThatCannotBeReadIsKeptAndFreesTheOtherStations()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalveria_maclock") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "mac_address", SequenceTests.MacFile);
            string m01 = "", m02 = "", m11 = "", m12 = "", m21 = "", m22 = "";
            Class_Prod_MacAddress mac;
            // FileShare.None keeps the class from opening the file while this stream is open, so
            // RequestMac fails with IOException.
            using (new FileStream(dir + "mac_address", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                mac = new Class_Prod_MacAddress(dir, "mac_address");
                Assert.Throws<IOException>(() => mac.RequestMac(ref m01, ref m02, ref m11, ref m12, ref m21, ref m22));
            }
            // The failed request must leave the file's text untouched.
            Assert.Equal(SequenceTests.MacFile, File.ReadAllText(dir + "mac_address"));

            ulong taken = 0;
            // Another thread stands for another station; the Join would time out if the failed
            // call had left the class held, and the 2 it returns comes from the counts in
            // SequenceTests.MacFile.
            var otherStation = new Thread(() => taken = mac.RequestMac(ref m01, ref m02, ref m11, ref m12, ref m21, ref m22));
            otherStation.Start();
            Assert.True(otherStation.Join(5000));
            Assert.Equal(2UL, taken);
        }

        [Fact]
        public void SettingIsSavedOpenedAndKeptAcrossARestart()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);
            prod.Admin = true;
            var form = new Form_Prod_Configuration(main);
            // RetrieveProductionConfigFile fills the configuration dialog through prod.ProdConfig,
            // so the dialog has to be assigned there first.
            prod.ProdConfig = form;
            main.RetrieveProductionConfigFile(File.ReadAllText(Bench.Config + "init_prod"));
            Assert.Equal(Bench.Product, form.textBoxProd_ProductNumber.Text);

            form.textBoxProd_ProductNumber.Text = "PN200";
            form.textBoxProd_HwRev.Text = "B7";
            form.comboBox_Station2_ConsolePort.Text = "/dev/ttyS2";
            // Saving, clearing two fields and loading the same file back shows that the save and
            // the load agree field by field.
            main.SaveProductionConfigFile(Bench.Config + "saturn.conf", form);
            form.textBoxProd_ProductNumber.Text = form.textBoxProd_HwRev.Text = "";
            main.RetrieveProductionConfigFile(File.ReadAllText(Bench.Config + "saturn.conf"));
            Assert.Equal("PN200", form.textBoxProd_ProductNumber.Text);
            Assert.Equal("B7", form.textBoxProd_HwRev.Text);

            // After the restart, the new production object carries the saved values, including
            // station 2's console port.
            main.Close();
            MainUI restarted = Bench.Start();
            ClassProduction next = Bench.Prod(restarted);
            Assert.Equal("PN200", next.ProductionNumber);
            Assert.Equal("B7", next.HwVersion);
            Assert.Equal("/dev/ttyS2", next.ConsolePort[2]);
            restarted.Close();
        }

        [Fact]
        public void TestStepsAreSavedAndDefaultReloadsThem()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);
            // EngMode leaves the step fields editable; OK writes them to default_teststep.tst,
            // which a fresh Class_Prod_TestStep then reads back.
            prod.EngMode = true;
            var form = new Form_Prod_TestStep(main);
            form.InitializeTestStepTextBox(prod.myTestStep, prod.EngMode);
            form.Show();
            Bench.Field<TextBox>(form, "textBox_Test_Step_Desc05").Text = "Enhance eMMC";
            Bench.Field<TextBox>(form, "textBox_Test_Step_Time05").Text = "30";
            Bench.Field<Button>(form, "buttonTestStep_OK").PerformClick();
            var saved = new Class_Prod_TestStep(Bench.Config, "default_teststep.tst");
            Assert.Equal("Enhance eMMC", saved.GetDescription(5));
            Assert.Equal("30", saved.GetTimeOut(5));

            form = new Form_Prod_TestStep(main);
            form.InitializeTestStepTextBox(prod.myTestStep, prod.EngMode);
            form.Show();
            Bench.Field<TextBox>(form, "textBox_Test_Step_Desc05").Text = "not saved";
            // Default reloads the saved steps, which throws away the unsaved edit in step 5.
            Bench.Field<Button>(form, "buttonTestStep_Default").PerformClick();
            Assert.Equal("Enhance eMMC", Bench.Field<TextBox>(form, "textBox_Test_Step_Desc05").Text);
            form.Close();
            main.Close();
        }

        [Fact]
        public void StatisticsShowTheLogAndAScannedLabelFindsItsBoard()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            Class_Statistic statistic = Bench.Prod(main).myStatistic;
            // A scan started on station 3 and closed with a failed status counts as one error in
            // the log; the log also carries the operator number from the login.
            statistic.StartScan(3, Bench.Product, "SN0099", "B01-2026");
            statistic.WriteStatus(3, false, "ERROR_DOCK");
            var form = new Form_Statistics(statistic);
            form.Show();
            Assert.Contains("Operator:" + Bench.Operator, form.textBox_Statistics.Text);
            Assert.Contains("Total Errors :1", form.textBox_Statistics.Text);

            // Enter sends the scanned label to TreatSearch, which opens a Form_Serial_Search for
            // the matching block; the newest open one is taken.
            Bench.Scan(form.textBox_Statistics_Search, "SN0099 PN100 B01 2026");
            Form_Serial_Search found = Application.OpenForms.OfType<Form_Serial_Search>().Last();
            Assert.Contains("Serial Number:SN0099", found.textBox_Serial_Search.Text);
            Assert.Contains("BOM Revision & Assembly Date:B01-2026", found.textBox_Serial_Search.Text);
            found.Close();
            form.Close();
            main.Close();
        }
    }
}
