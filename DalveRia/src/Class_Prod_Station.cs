/*
 * Bundles one production station's state: the scanned identifiers, the console port name, its UI
 * controls, its ClassSerialPort, the hardware info read back, tick and countdown counters, and a
 * worker thread. SetSerialPort must run before SerialPort is used. It builds the ClassSerialPort
 * for this station's number, and with it that port's ClassUploadProtocole.
 */
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace DalveRia
{
    public class Class_Prod_Station
    {
        public STATION_STATE State;
        public string myScanSerialNumber;
        public string myScanProductNumber;
        public string myScanBOMRevisionAssemblyDate;
        public string ConsolePort;
        public TextBox textBox_Scan;
        public Button buttonFinish;
        public Label lebel_SerialNumber;
        public Label lebel_MAC;
        public Label lebel_TimerTic;
        public Label lebel_TestStep;
        public Label lebel_BOMNumber;
        public ClassSerialPort SerialPort;
        private int stationNb;
        private MainUI myMain;

        public MainUI.HW_INFO_STR myReadHwInfo = new MainUI.HW_INFO_STR();

        /// <summary>
        /// Bounded to 100 events. Add blocks while the queue is full.
        /// </summary>
        public BlockingCollection<EVENT_TRIGER> eventQueue = new BlockingCollection<EVENT_TRIGER>(100);
        public ClassProduction myProd;

        public Class_Prod_Station(int station)
        {
            stationNb = station;
        }

        public void SetSerialPort(MainUI main, ClassProduction prod)
        {
            myMain = main;
            myProd = prod;
            SerialPort = new ClassSerialPort (myMain, stationNb);
        }

        public int myTotalTicks;
        public bool myTotalTicksEnable;

        /* used for command count donw module*/
        public int myCountDownTicks;
        public int myTimeOut;
        public bool myCountDownEnable;

        /* Thread for each board */
        public BackgroundWorker myWorkerThreadSerialPortManagement;
    }
}
