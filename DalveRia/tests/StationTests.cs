/*
 * Starts MainUI through Bench and checks that the production and employee numbers come from login,
 * that all four stations are idle and that station 1 uses the form's own scan box. The remaining
 * tests scan on station 1 and expect E00, with the error logged or shown, for a missing console
 * port, a confirm tag for dock 2, a label holding only a serial, and a different product number.
 * Where Finish is pressed, the station has to return to idle.
 */
using Xunit;

namespace DalveRia.Tests
{
    /// <summary>
    /// MainUI as Program starts it, and a station driven through its scan box up to its first
    /// error.
    /// </summary>
    public class StationTests
    {
        [Fact]
        public void MainUIStartsAfterLoginWithFourIdleStations()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);
            Assert.Equal(Bench.Product, prod.ProductionNumber);
            Assert.Equal(Bench.Operator, prod.EmployeeNumber);
            for (int i = 1; i <= 4; i++)
                Assert.True(prod.IfStateEqual(i, STATION_STATE.S00_IDLE_STATE));
            // The station holds the very TextBox instance of the form, not a copy of it.
            Assert.Same(main.textBoxProd_Scan1, prod.myStation[1].textBox_Scan);
            main.Close();
        }

        [Fact]
        public void MissingConsolePortEndsInErrorAndFinishReturnsToIdle()
        {
            // A device path that does not exist, so opening the console port fails.
            Bench.Prepare(console1: "/dev/no_such_port");
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);

            Bench.ScanBoard(main, prod, "SN0001 PN100 B01 2026");
            Bench.WaitState(prod, 1, STATION_STATE.E00_ERROR_STATE);
            // The error name is shown in the step label once the error state is reached.
            Bench.WaitFor(() => main.label_Prod_TestStep1.Text == "ERROR_CONSOLE_PORT", "red error label");
            Assert.Contains("---  Error ERROR_CONSOLE_PORT", Bench.StatisticText());
            Assert.Contains("Serial Number:SN0001", Bench.StatisticText());

            main.button_Prod_Finish1.PerformClick();
            Bench.WaitState(prod, 1, STATION_STATE.S00_IDLE_STATE);
            // After Finish the scan box is enabled again and the label reads "Idle".
            Bench.WaitFor(() => main.textBoxProd_Scan1.Enabled && main.label_Prod_TestStep1.Text == "Idle", "idle station");
            main.Close();
        }

        [Fact]
        public void ConfirmTagOfAnotherDockOrAShortLabelEndsInError()
        {
            Bench.Prepare();
            MainUI main = Bench.Start();
            ClassProduction prod = Bench.Prod(main);

            // The confirm tag names dock 2 while the scan goes through dock 1's box.
            Bench.ScanBoard(main, prod, "SN0001 PN100 B01 2026", " ConfirmDock2");
            Bench.WaitState(prod, 1, STATION_STATE.E00_ERROR_STATE);
            Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_DOCK"), "ERROR_DOCK logged");

            main.button_Prod_Finish1.PerformClick();
            Bench.WaitState(prod, 1, STATION_STATE.S00_IDLE_STATE);
            // A label with a serial but no product, BOM or year words gives the same ERROR_PRODUCT
            // as a wrong product number.
            Bench.ScanBoard(main, prod, "SN0002");
            Bench.WaitState(prod, 1, STATION_STATE.E00_ERROR_STATE);
            Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_PRODUCT"), "ERROR_PRODUCT logged");
            main.Close();
        }

        [Fact]
        public void OtherProductNumberEndsInErrorProduct()
        {
            using (var link = new BoardLink("product"))
            {
                // The console link is open here, so the error comes from the product check and not
                // from the port.
                Bench.Prepare(console1: link.ToolEnd);
                MainUI main = Bench.Start();
                ClassProduction prod = Bench.Prod(main);

                // PN999 differs from the production number set at login.
                Bench.ScanBoard(main, prod, "SN0001 PN999 B01 2026");
                Bench.WaitState(prod, 1, STATION_STATE.E00_ERROR_STATE);
                Bench.WaitFor(() => Bench.StatisticText().Contains("Error ERROR_PRODUCT"), "ERROR_PRODUCT logged");
                main.Close();
            }
        }
    }
}
