/*
 * Takes each docking station from scan to a programmed board. TreatEvent, on the station's worker
 * thread, moves it through product check, SPL load, HW info, optional eMMC enhancement, U-Boot,
 * programming, reboot from eMMC, FPGA load and power-off. Every state change goes through
 * ChangeState, which arms a per-step countdown that TimerTick counts down on the UI thread. An
 * expired countdown goes back into the same station queue as an event, so the worker is the only
 * place that moves the state machine. InitAllStations must run before any event is queued, and
 * myStatistic must be assigned before a board's hardware info or result is handled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace DalveRia
{
    /// <summary>
    /// Runs the docking stations: one worker thread per station takes its events and drives the
    /// state machine, and a one-second timer counts the elapsed time and each step's timeout.
    /// </summary>
    public class ClassProduction
    {
        /// <summary>
        /// Bound for every per-station array and loop in this class.
        /// </summary>
        private const int MAX_STATION = (int)STATION_NUMBER.MAX_STATION;

        /// <summary>
        /// Filled only by InitAllStations; until then every entry is null.
        /// </summary>
        public Class_Prod_Station[] myStation = new Class_Prod_Station[MAX_STATION];
        public string[] TargetIp = new string[MAX_STATION];
        /// <summary>
        /// Relay identifiers passed to PowerRelay, with "1" used when powering up and "0" in
        /// PowerDown; InitAllStations sets each to MainUI.SELECT_PORT.
        /// </summary>
        public string[] Powers = new string[MAX_STATION];
        /// <summary>
        /// Boot-pin relay per station: switched on with power at the confirm scan for the UART
        /// boot, and off before the reboot from eMMC.
        /// </summary>
        public string[] SysBoot = new string[MAX_STATION];
        /// <summary>
        /// Read only at the confirm scan, so a port change here applies from the next board on.
        /// </summary>
        public string[] ConsolePort = new string[MAX_STATION];
        public string mPowerIpAddress = "0.0.0.0";
        public string ProductionNumber = "";
        public string ProductionName = "";
        public string HwVersion = "";
        public string UsbBootPin = "";
        /// <summary>
        /// Ends with a directory separator, so S08 appends myBootName directly.
        /// </summary>
        public string myBinPath;
        public string ServerIp = "0.0.0.0";
        public string EmployeeNumber = "";
        public string myBootName = "";
        public bool Admin = false;
        public bool EngMode = false;

        /// <summary>
        /// Not assigned in this class; S04 and EndBoard dereference it.
        /// </summary>
        public Class_Statistic myStatistic;
        public ClassDebug myDebug;
        public Form_Prod_Configuration ProdConfig = null;
        public Class_PowerControl myPowerControl;
        public Class_Prod_MacAddress myMac;
        public Class_Prod_TestStep myTestStep;

        private MainUI myMain;
        /// <summary>
        /// A Windows Forms timer, so TimerTick runs on the UI thread while TreatEvent runs on the
        /// workers; both read and write the station's tick fields.
        /// </summary>
        private Timer myTimer;

        public ClassProduction(MainUI main, Class_PowerControl power)
        {
            myMain = main;
            myPowerControl = power;
            // Both paths assume myProdPath already ends with a separator, because the sub-folder
            // name is appended without one.
            myBinPath = myMain.myProdPath + "bin" + Path.DirectorySeparatorChar;
            string configPath = myMain.myProdPath + "Config" + Path.DirectorySeparatorChar;
            myMac = new Class_Prod_MacAddress(configPath, "mac_address");
            myTestStep = new Class_Prod_TestStep(configPath, "default_teststep.tst");
        }

        /// <summary>
        /// Runs before MainUI creates myDebug, so nothing here logs or switches power.
        /// </summary>
        public void InitAllStations()
        {
            // Element i belongs to station i; element 0 is null, so station 0 gets no scan box,
            // button or labels.
            TextBox[] scan = { null, myMain.textBoxProd_Scan1, myMain.textBoxProd_Scan2, myMain.textBoxProd_Scan3, myMain.textBoxProd_Scan4 };
            Button[] finish = { null, myMain.button_Prod_Finish1, myMain.button_Prod_Finish2, myMain.button_Prod_Finish3, myMain.button_Prod_Finish4 };
            Label[] serial = { null, myMain.label_Prod_SerialNumber1, myMain.label_Prod_SerialNumber2, myMain.label_Prod_SerialNumber3, myMain.label_Prod_SerialNumber4 };
            Label[] mac = { null, myMain.label_Prod_MACNumber1, myMain.label_Prod_MACNumber2, myMain.label_Prod_MACNumber3, myMain.label_Prod_MACNumber4 };
            Label[] tic = { null, myMain.label_Prod_TIC1, myMain.label_Prod_TIC2, myMain.label_Prod_TIC3, myMain.label_Prod_TIC4 };
            Label[] step = { null, myMain.label_Prod_TestStep1, myMain.label_Prod_TestStep2, myMain.label_Prod_TestStep3, myMain.label_Prod_TestStep4 };
            Label[] bom = { null, myMain.label_Prod_BOM1, myMain.label_Prod_BOM2, myMain.label_Prod_BOM3, myMain.label_Prod_BOM4 };

            // One station object and one worker thread per index, including index 0.
            for (int i = 0; i < MAX_STATION; i++)
            {
                Class_Prod_Station station = new Class_Prod_Station(i);
                station.SetSerialPort(myMain, this);
                station.State = STATION_STATE.S00_IDLE_STATE;
                station.textBox_Scan = scan[i];
                station.buttonFinish = finish[i];
                station.lebel_SerialNumber = serial[i];
                station.lebel_MAC = mac[i];
                station.lebel_TimerTic = tic[i];
                station.lebel_TestStep = step[i];
                station.lebel_BOMNumber = bom[i];
                // Every relay and port starts as the same not-selected value until the
                // configuration sets real ones.
                station.ConsolePort = MainUI.SELECT_PORT;
                ConsolePort[i] = Powers[i] = SysBoot[i] = MainUI.SELECT_PORT;
                TargetIp[i] = "";
                myStation[i] = station;

                // Bundles what the worker needs, because RunWorkerAsync carries a single argument.
                STATION_THREAD_PARAM param = new STATION_THREAD_PARAM();
                param.main = myMain;
                param.Prod = this;
                param.Station = station;
                param.stationNb = i;
                // Each worker runs the endless loop in WorkerThreadSerialPortManagement, so these
                // threads live for the whole program.
                station.myWorkerThreadSerialPortManagement = new BackgroundWorker();
                station.myWorkerThreadSerialPortManagement.DoWork += new DoWorkEventHandler(WorkerThreadSerialPortManagement);
                station.myWorkerThreadSerialPortManagement.RunWorkerAsync(param);
            }

            // Started only after every station exists, because TimerTick reads myStation entries
            // on each tick.
            myTimer = new Timer();
            myTimer.Interval = 1000;
            myTimer.Tick += new EventHandler(TimerTick);
            myTimer.Start();
        }

        public bool IfStateEqual(int station, STATION_STATE state)
        {
            return myStation[station].State == state;
        }

        /// <summary>
        /// The states S01 to S17 are the test steps 1 to 17: the step's description is shown and
        /// its timeout in seconds arms the countdown (0 or not a number: no countdown).
        /// </summary>
        public void ChangeState(int station, STATION_STATE state)
        {
            // The state is set before the step lookup, so the events the worker takes next are
            // matched against the new state.
            myStation[station].State = state;
            myMain.SetTextConsoleMessageQueue(station, "ChangeState --> " + state.ToString());
            // Relies on the enum order: only states declared between S00 and E00 load a step text
            // and a countdown. For S00 and E00 the countdown is left as it is, and their callers
            // stop it through PowerDown.
            if (state > STATION_STATE.S00_IDLE_STATE && state < STATION_STATE.E00_ERROR_STATE)
            {
                int timeOut;
                myMain.SetLabelTestSteps(station, true, myTestStep.GetDescription((int)state), Color.Black);
                // Example: a step timeout of "30" stores 30 and resets the tick count, so the
                // timeout event comes on the 30th tick (about 30 s). A timeout of "0" or "x"
                // disables the countdown for this step.
                if (int.TryParse(myTestStep.GetTimeOut((int)state), out timeOut) && timeOut > 0)
                {
                    myStation[station].myTimeOut = timeOut;
                    SetCountDown(station, true);
                }
                else
                {
                    SetCountDown(station, false);
                }
            }
        }

        public void SetCountDown(int station, bool enable)
        {
            // Resetting to 0 makes every step count its own timeout from the moment the step is
            // entered.
            myStation[station].myCountDownTicks = 0;
            myStation[station].myCountDownEnable = enable;
        }

        public void CloseTimer()
        {
            // After this, no elapsed time is shown and no timeout event is queued for any station.
            myTimer.Stop();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            // Starts at 1, so station 0 never counts time or times out.
            for (int i = 1; i < MAX_STATION; i++)
            {
                Class_Prod_Station station = myStation[i];
                if (station.myTotalTicksEnable)
                {
                    station.myTotalTicks++;
                    // Shown with four digits: after 7 ticks the label reads "0007".
                    myMain.SetLabel_Prod_TIC(i, true, station.myTotalTicks.ToString("0000"), Color.Black);
                }
                // Pre-increment with the test on the new value: with myTimeOut 3, the ticks go 1,
                // 2, 3 and the third one fires. Disabling first means only one timeout event is
                // queued per armed step.
                if (station.myCountDownEnable && ++station.myCountDownTicks >= station.myTimeOut)
                {
                    station.myCountDownEnable = false;
                    // A timeout while waiting for the first SPL load gets its own error; any other
                    // step reports the generic tick timeout.
                    station.eventQueue.Add(IfStateEqual(i, STATION_STATE.S03_FIRST_SPL_LOAD_STATE) ? EVENT_TRIGER.ERROR_SPL_TIMEOUT : EVENT_TRIGER.ERROR_TIC_TIMEOUT);
                }
            }
        }

        private void WorkerThreadSerialPortManagement(object sender, DoWorkEventArgs e)
        {
            STATION_THREAD_PARAM param = (STATION_THREAD_PARAM)e.Argument;
            // The thread never leaves this loop, so each station handles its events strictly one
            // after another in queue order.
            while (true)
            {
                EVENT_TRIGER ev = param.Station.eventQueue.Take();
                try
                {
                    // A failing event is logged and skipped. The station keeps whatever state it
                    // reached, and a later event or its countdown can still move it.
                    TreatEvent(param.stationNb, param.Station, ev);
                }
                catch (Exception ex)
                {
                    myMain.SetTextConsoleMessageQueue(param.stationNb, "TreatEvent " + ev.ToString() + " failed: " + ex.Message);
                }
            }
        }

        private void TreatEvent(int s, Class_Prod_Station station, EVENT_TRIGER ev)
        {
            myMain.SetTextConsoleMessageQueue(s, "Event --> " + ev.ToString() + " in " + station.State.ToString());
            // Relies on the enum order: every event declared after CANCEL_EVENT ends the board as
            // an error, whatever the current state.
            if (ev > EVENT_TRIGER.CANCEL_EVENT)
            {
                TreatState_ERROR(s, ev);
                return;
            }
            // A cancel is accepted in any state: the board is powered down and the UI reset before
            // the station returns to idle.
            if (ev == EVENT_TRIGER.CANCEL_EVENT)
            {
                TreatState_IDLE(s);
                ChangeState(s, STATION_STATE.S00_IDLE_STATE);
                return;
            }

            // Read before the switch, so S04 and S06 see the hardware info stored in the station
            // when the RX_HWINFO event was queued.
            MainUI.HW_INFO_STR hwInfo = station.myReadHwInfo;
            ClassUploadProtocole upload = station.SerialPort.UploadProtocole;
            // Each case reacts to one event only and returns. Any other event in that state falls
            // through to the ignored log below without changing state.
            switch (station.State)
            {
                case STATION_STATE.S00_IDLE_STATE:
                    if (ev == EVENT_TRIGER.RX_DOCK_START)
                    {
                        myMain.SetTextBoxProd_Scan(s, true, "");
                        ChangeState(s, STATION_STATE.S01_WAIT_FOR_SERIAL_SCAN_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S01_WAIT_FOR_SERIAL_SCAN_STATE:
                    if (ev == EVENT_TRIGER.SERIAL_SCAN_RX)
                    {
                        // The text stays in the box: the confirm tag is appended to it.
                        ChangeState(s, STATION_STATE.S02_WAIT_FOR_CONFIRM_SCAN_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S02_WAIT_FOR_CONFIRM_SCAN_STATE:
                    if (ev == EVENT_TRIGER.CONFIRM_SCAN_RX)
                    {
                        TreatState_CONFIRM_SCAN(s, station);
                        return;
                    }
                    break;
                case STATION_STATE.S03_FIRST_SPL_LOAD_STATE:
                    if (ev == EVENT_TRIGER.FIRST_SPL_LOADED)
                    {
                        ChangeState(s, STATION_STATE.S04_FIRST_HWINFO_READ_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S04_FIRST_HWINFO_READ_STATE:
                    if (ev == EVENT_TRIGER.RX_HWINFO)
                    {
                        // Counted as blank in the statistics, but the flow still continues;
                        // TreatState_HWINFO_SET later gives a blank board new MAC addresses.
                        if (IsBlankBoard(hwInfo))
                        {
                            myStatistic.SetBoardBlank(s);
                        }
                        // An Enhance value other than "1" (empty included) asks the board to
                        // enhance its eMMC first. "1" skips S05 and S06 and goes straight to S07.
                        if (hwInfo.Enhance != "1")
                        {
                            station.SerialPort._serialPort_Send(upload.MmcEnhanceRequestMessage, upload.MmcEnhanceRequestMessage.Length);
                            ChangeState(s, STATION_STATE.S05_ENHANCHEMENT_REQUEST_STATE);
                        }
                        else
                        {
                            TreatState_HWINFO_SET(s, station);
                        }
                        return;
                    }
                    break;
                case STATION_STATE.S05_ENHANCHEMENT_REQUEST_STATE:
                    if (ev == EVENT_TRIGER.RX_SET_ENHANCE_CONFIRMATION)
                    {
                        // The enhanced eMMC only takes effect after a power cycle; the board then
                        // boots from UART again.
                        myStatistic.SetEnhance(s);
                        myPowerControl.PowerRelay(Powers[s], "0");
                        // The port is reopened before power comes back, so the upload handler is
                        // attached before the board starts its UART boot.
                        station.SerialPort.OpenSerialPort(Parity.Even);
                        myPowerControl.PowerRelay(Powers[s], "1");
                        ChangeState(s, STATION_STATE.S06_ENHANCHEMENT_DONE_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S06_ENHANCHEMENT_DONE_STATE:
                    if (ev == EVENT_TRIGER.RX_HWINFO)
                    {
                        TreatState_HWINFO_SET(s, station);
                        return;
                    }
                    break;
                case STATION_STATE.S07_HWINFO_SET_STATE:
                    if (ev == EVENT_TRIGER.RX_HWINFO)
                    {
                        // The RX_HWINFO reply to the set request confirms it, and the board is
                        // then asked to boot its command loader.
                        station.SerialPort._serialPort_Send(upload.CommandBootRequestMessage, upload.CommandBootRequestMessage.Length);
                        ChangeState(s, STATION_STATE.S08_WAIT_FOR_U_BOOT_REQUEST);
                        return;
                    }
                    break;
                case STATION_STATE.S08_WAIT_FOR_U_BOOT_REQUEST:
                    if (ev == EVENT_TRIGER.RX_U_BOOT_FILE_REQUEST)
                    {
                        // The state moves to S09 before the send, because SendFileThenQueue blocks
                        // this worker until the file is sent. The U_BOOT_LOADED event it queues is
                        // accepted only in S09, and S09's countdown covers the send time.
                        ChangeState(s, STATION_STATE.S09_U_BOOT_LOADING);
                        SendFileThenQueue(s, station, myBinPath + myBootName, EVENT_TRIGER.U_BOOT_LOADED, EVENT_TRIGER.ERROR_FILE_NOT_FOUND);
                        return;
                    }
                    break;
                case STATION_STATE.S09_U_BOOT_LOADING:
                    if (ev == EVENT_TRIGER.U_BOOT_LOADED)
                    {
                        ChangeState(s, STATION_STATE.S10_WAIT_UBOOT_EXECUTE_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S10_WAIT_UBOOT_EXECUTE_STATE:
                    if (ev == EVENT_TRIGER.RX_PROD_MODE_CONFIRM)
                    {
                        ChangeState(s, STATION_STATE.S11_TFTP_DOWNNLOAD_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S11_TFTP_DOWNNLOAD_STATE:
                    if (ev == EVENT_TRIGER.RX_DOWNLOAD_CONFIRM)
                    {
                        ChangeState(s, STATION_STATE.S12_PROGRAMMING_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S12_PROGRAMMING_STATE:
                    if (ev == EVENT_TRIGER.RX_PROG_EMMC_CONFIRM)
                    {
                        ChangeState(s, STATION_STATE.S13_PREPARE_TO_REBOOT_FROM_EMMC_STATE);
                        return;
                    }
                    break;
                case STATION_STATE.S13_PREPARE_TO_REBOOT_FROM_EMMC_STATE:
                    if (ev == EVENT_TRIGER.RX_EMMC_READY_TO_REBOOT_CONFIRM)
                    {
                        // Boot pin off and power cycled, so the board starts from eMMC. The port
                        // reopens with no parity before power returns, routing what the board
                        // sends to the console parser.
                        myPowerControl.PowerRelay(SysBoot[s], "0");
                        myPowerControl.PowerRelay(Powers[s], "0");
                        station.SerialPort.OpenSerialPort(Parity.None);
                        myPowerControl.PowerRelay(Powers[s], "1");
                        ChangeState(s, STATION_STATE.S14_CONFIRM_REBOOT_READY);
                        return;
                    }
                    break;
                case STATION_STATE.S14_CONFIRM_REBOOT_READY:
                    if (ev == EVENT_TRIGER.RX_REBOOT_FROM_EMMC)
                    {
                        ChangeState(s, STATION_STATE.S15_PROGRAMMING_FPGA_FLASH);
                        // As with U-Boot, S15 is entered before the blocking send so that the
                        // queued success event matches the state.
                        SendFileThenQueue(s, station, myMain.myFpgaFile, EVENT_TRIGER.RX_FPGA_PROG_OK, EVENT_TRIGER.ERROR_FPGA_PROGRAMMING);
                        return;
                    }
                    break;
                case STATION_STATE.S15_PROGRAMMING_FPGA_FLASH:
                    if (ev == EVENT_TRIGER.RX_FPGA_PROG_OK)
                    {
                        ChangeState(s, STATION_STATE.S16_POWER_OFF);
                        return;
                    }
                    break;
                case STATION_STATE.S16_POWER_OFF:
                    if (ev == EVENT_TRIGER.RX_PRODUCTION_OFF)
                    {
                        // The boot pin is not touched here, because S13 already switched it off.
                        myPowerControl.PowerRelay(Powers[s], "0");
                        station.SerialPort.CloseSerialPort();
                        ChangeState(s, STATION_STATE.S17_COMPLETE_SUCCESS_STATE);
                        // Counting stops before the result is written, so the shown elapsed time
                        // is the board's final time.
                        StopTicks(s);
                        EndBoard(s, true, "", myTestStep.GetDescription((int)STATION_STATE.S17_COMPLETE_SUCCESS_STATE), Color.Green);
                        return;
                    }
                    break;
            }
            // Reached only when the event fits neither the current state nor the cancel or error
            // range.
            myMain.SetTextConsoleMessageQueue(s, "Event --> " + ev.ToString() + " ignored in " + station.State.ToString());
        }

        private static bool IsBlankBoard(MainUI.HW_INFO_STR hwInfo)
        {
            // A board reports "-" or an empty serial number when it has none.
            return hwInfo.SerialNumber == "-" || hwInfo.SerialNumber == "";
        }

        /// <summary>
        /// S02 on the confirm scan: checks the product, then powers the board in UART boot with the
        /// console port listening for its ROM's id (even parity).
        /// </summary>
        private void TreatState_CONFIRM_SCAN(int s, Class_Prod_Station station)
        {
            // Cleared so that no hardware info from the previous board is seen by S04.
            station.myReadHwInfo = new MainUI.HW_INFO_STR();
            myMain.SetTextBoxProd_Scan(s, false, station.myScanSerialNumber + " " + station.myScanProductNumber + " " + station.myScanBOMRevisionAssemblyDate);
            myMain.SetLabel_Prod_SerialNumber(s, true, "Serial #:" + station.myScanSerialNumber, Color.Black);
            myMain.SetLabel_Prod_BOMNumber(s, true, "BOM#:" + station.myScanBOMRevisionAssemblyDate, Color.Black);
            // A wrong product ends the board before any relay is switched. PowerDown in
            // TreatState_ERROR then finds no open port and logs no close.
            if (station.myScanProductNumber != ProductionNumber)
            {
                TreatState_ERROR(s, EVENT_TRIGER.ERROR_PRODUCT);
                return;
            }
            // The elapsed time restarts at 0 for each board and is counted from here on by
            // TimerTick.
            station.myTotalTicks = 0;
            station.myTotalTicksEnable = true;
            station.ConsolePort = ConsolePort[s];
            station.SerialPort.Set_Port_Name(station.ConsolePort);
            // Even parity attaches the upload handler. It is opened before the relays switch, so
            // the board's first boot request is not missed.
            station.SerialPort.OpenSerialPort(Parity.Even);
            myPowerControl.PowerRelay(SysBoot[s], "1");
            myPowerControl.PowerRelay(Powers[s], "1");
            ChangeState(s, STATION_STATE.S03_FIRST_SPL_LOAD_STATE);
        }

        /// <summary>
        /// S07 on entry: a blank board gets MAC addresses from the range file, another keeps its
        /// own; then the HW info set request is sent.
        /// </summary>
        private void TreatState_HWINFO_SET(int s, Class_Prod_Station station)
        {
            MainUI.HW_INFO_STR hwInfo = station.myReadHwInfo;
            // Entering S07 first means a failed MAC request ends the board from S07 rather than
            // from the previous step.
            ChangeState(s, STATION_STATE.S07_HWINFO_SET_STATE);
            // Only a blank board asks for MAC addresses. RequestMac returning 0 is treated as no
            // addresses available and ends the board with ERROR_PRODUCT.
            if (IsBlankBoard(hwInfo)
                && myMac.RequestMac(ref hwInfo.Mac0_1, ref hwInfo.Mac0_2, ref hwInfo.Mac1_1, ref hwInfo.Mac1_2, ref hwInfo.Mac2_1, ref hwInfo.Mac2_2) == 0)
            {
                TreatState_ERROR(s, EVENT_TRIGER.ERROR_PRODUCT);
                return;
            }
            // The label shows only the first and last of the six addresses.
            myMain.SetLabel_Prod_MAC(s, true, hwInfo.Mac0_1, hwInfo.Mac2_2, Color.Black);

            DateTime now = DateTime.Now;
            // Key=value pairs separated by ';'. Operator, date and time are taken at send time,
            // and the scanned serial, product and BOM come from the station.
            string payload = "SER=" + station.myScanSerialNumber + ";PRO=" + station.myScanProductNumber
                + ";BOM=" + station.myScanBOMRevisionAssemblyDate + ";REV=" + HwVersion + ";ENH=" + hwInfo.Enhance
                + ";MAC0_1=" + hwInfo.Mac0_1 + ";MAC0_2=" + hwInfo.Mac0_2 + ";MAC1_1=" + hwInfo.Mac1_1
                + ";MAC1_2=" + hwInfo.Mac1_2 + ";MAC2_1=" + hwInfo.Mac2_1 + ";MAC2_2=" + hwInfo.Mac2_2
                + ";OPE=" + EmployeeNumber + ";DATE=" + now.ToString("yyyy-MM-dd") + ";TIME=" + now.ToString("HH:mm:ss")
                + ";MOD=1;STEP=1;USB=" + UsbBootPin + ";NAME=" + ProductionName;
            byte[] header = station.SerialPort.UploadProtocole.HwInfoSetRequestMessage;
            byte[] data = Encoding.ASCII.GetBytes(payload);
            // Frame layout: request header, 4-byte payload length in the host's byte order, then
            // the ASCII payload. Example: a 10-byte header and a 250-byte payload give 264 bytes,
            // with the length at offsets 10 to 13 and the payload from 14. Encoding.ASCII turns
            // any non-ASCII character into '?'.
            byte[] frame = new byte[header.Length + 4 + data.Length];
            header.CopyTo(frame, 0);
            BitConverter.GetBytes((UInt32)data.Length).CopyTo(frame, header.Length);
            data.CopyTo(frame, header.Length + 4);
            station.SerialPort._serialPort_Send(frame, frame.Length);
        }

        private void SendFileThenQueue(int s, Class_Prod_Station station, string fileName, EVENT_TRIGER done, EVENT_TRIGER error)
        {
            try
            {
                // Runs on the station's worker thread and blocks it, so the station's other queued
                // events (including a timeout) wait until the send returns.
                station.SerialPort.UploadProtocole.SendFile(fileName, true, s);
                station.eventQueue.Add(done);
            }
            catch
            {
                // Any exception from the send becomes the given error event, which the worker
                // takes next and routes to TreatState_ERROR.
                station.eventQueue.Add(error);
            }
        }

        /// <summary>
        /// Power and boot pin off, port closed, elapsed time and countdown stopped.
        /// </summary>
        private void PowerDown(int s)
        {
            // Power goes off before the boot pin and before the port closes. Closing an already
            // closed port is harmless here because ClosePort returns false.
            myPowerControl.PowerRelay(Powers[s], "0");
            myPowerControl.PowerRelay(SysBoot[s], "0");
            myStation[s].SerialPort.CloseSerialPort();
            StopTicks(s);
        }

        private void StopTicks(int s)
        {
            myStation[s].myTotalTicksEnable = false;
            SetCountDown(s, false);
        }

        /// <summary>
        /// S17 and E00 on entry: the board's result is logged and shown, and Finish offered.
        /// </summary>
        private void EndBoard(int s, bool success, string message, string text, Color color)
        {
            // Success passes an empty message; an error passes the event name.
            myStatistic.WriteStatus(s, success, message);
            myMain.SetLabelTestSteps(s, true, text, color);
            // The Finish button is enabled so the operator can clear the station.
            myMain.SetButtonFinish(s, true, "Finish", Color.Black);
        }

        /// <summary>
        /// E00 on entry: the board is powered down and the failure logged and shown in red.
        /// </summary>
        private void TreatState_ERROR(int s, EVENT_TRIGER ev)
        {
            // Powered down before the state changes, so no relay stays on. ChangeState loads no
            // step text for E00, and the label is therefore set by EndBoard.
            PowerDown(s);
            ChangeState(s, STATION_STATE.E00_ERROR_STATE);
            EndBoard(s, false, ev.ToString(), ev.ToString(), Color.Red);
        }

        public void TreatState_IDLE(int station)
        {
            // Does not change the state itself: the cancel path in TreatEvent sets S00 right after
            // this call.
            PowerDown(station);
            myMain.SetButtonFinish(station, false, "Finish", Color.Black);
            myMain.SetLabelTestSteps(station, true, "Idle", Color.Black);
            myMain.SetLabel_Prod_SerialNumber(station, true, "Serial #:", Color.Black);
            myMain.SetLabel_Prod_BOMNumber(station, true, "BOM#:", Color.Black);
            myMain.SetLabel_Prod_TIC(station, true, "0000", Color.Black);
            myMain.SetLabel_Prod_MAC(station, true, "", "", Color.Black);
            myMain.SetTextBoxProd_Scan(station, true, "");
        }
    }
}
