using System.Linq;
using System.Windows.Forms;

namespace DalveRia
{
    /// <summary>
    /// Events that drive a station's state machine: the values above CANCEL_EVENT report progress,
    /// and the values below it report a failure or a thread abort.
    /// </summary>
    public enum EVENT_TRIGER
    {
        NO_EVENT,
        RX_DOCK_START,
        SERIAL_SCAN_RX,
        CONFIRM_SCAN_RX,
        FIRST_SPL_LOADED,
        RX_HWINFO,
        RX_SET_ENHANCE_CONFIRMATION,
        RX_U_BOOT_FILE_REQUEST,
        U_BOOT_LOADED,
        RX_PROD_MODE_CONFIRM,
        RX_DOWNLOAD_CONFIRM,
        RX_PROG_EMMC_CONFIRM,
        RX_EMMC_READY_TO_REBOOT_CONFIRM,
        RX_REBOOT_FROM_EMMC,
        RX_PRODUCTION_OFF,
        RX_FPGA_PROG_OK,


        CANCEL_EVENT,

        ERROR_PRODUCT,
        ERROR_DOCK,
        ERROR_CONSOLE_PORT,
        ERROR_FILE_NOT_FOUND,
        ERROR_DOWNLOAD,
        ERROR_PROGRAMMING,
        ERROR_TIC_TIMEOUT,
        ERROR_FPGA_PROGRAMMING,
        ERROR_SPL_TIMEOUT,
        THREAD_ABORT,
    }

    /// <summary>
    /// Stations are numbered from zero, and MAX_STATION equals the station count, so it can size
    /// arrays or bound loops over stations.
    /// </summary>
    public enum STATION_NUMBER
    {
        STATION0,
        STATION1,
        STATION2,
        STATION3,
        STATION4,
        MAX_STATION
    }

    /// <summary>
    /// Pairs a station index with the serial parity to use on that station's port.
    /// </summary>
    public struct PARITY_STRUCT
    {
        public int station;
        public System.IO.Ports.Parity parity;
    }

    /// <summary>
    /// Per-station progress states, which follow the programming sequence in order from S00 to S17.
    /// E00_ERROR_STATE is the only failure state.
    /// </summary>
    public enum STATION_STATE
    {
        S00_IDLE_STATE,                          // Station idle state
        S01_WAIT_FOR_SERIAL_SCAN_STATE,          // Wait for serial scan 
        S02_WAIT_FOR_CONFIRM_SCAN_STATE,         // Wait for confirm serial
        S03_FIRST_SPL_LOAD_STATE,                // Wait for Terminal to load SPL
        S04_FIRST_HWINFO_READ_STATE,             // Wait for Terminal to Read HWINFO
        S05_ENHANCHEMENT_REQUEST_STATE,          // Wait for Terminal to request Enhancement confirmation
        S06_ENHANCHEMENT_DONE_STATE,             // Wait for confirmation
        S07_HWINFO_SET_STATE,                    // Wait for hwinfo set

        S08_WAIT_FOR_U_BOOT_REQUEST,              // Wait for U-boot request
        S09_U_BOOT_LOADING,                      // Wait for u-boot requested
        S10_WAIT_UBOOT_EXECUTE_STATE,            // Wait for Uboot to execute

        S11_TFTP_DOWNNLOAD_STATE,                // Wait for tftp downloadto be done
        S12_PROGRAMMING_STATE,                   // Wait for programming state
        S13_PREPARE_TO_REBOOT_FROM_EMMC_STATE,   // Prepare reboot from eMMC
        S14_CONFIRM_REBOOT_READY,                // Confirm reboot from eMMC can be done
        S15_PROGRAMMING_FPGA_FLASH,             // Prepare programming for FPGA flash
        S16_POWER_OFF,                           // Prepare to power off
        S17_COMPLETE_SUCCESS_STATE,              // success state

        E00_ERROR_STATE

    };


    // This structure will be sent as a thread argument
    public struct STATION_THREAD_PARAM
    {
        public MainUI main;                     // Reference to the main UI
        public ClassProduction Prod;            // Reference to production class  (ClassProduction)
        public Class_Prod_Station Station;      // Reference to the station (Class_Prod_Station) 
        public int stationNb;                   // Station number      
    }

}
