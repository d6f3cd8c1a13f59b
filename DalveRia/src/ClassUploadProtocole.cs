/*
 * Holds one station's upload-protocol state and the fixed byte frames exchanged with the target
 * over its ClassSerialPort. Compare_UART_ID searches incoming bytes for either of two 8-byte UART
 * IDs. When an ID is split across reads, it keeps the start in UART_buf and finishes the match on
 * later calls. SendAck_UART_ID and SendAck_Command_Request answer with fixed frames separated by
 * fixed delays. SendFile first sends the file length, either as 4 raw bytes or inside
 * FileResponseMessage, then streams the file in 4096-byte blocks and reports progress to the UI in
 * 5% steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DalveRia
{
    public class ClassUploadProtocole
    {
        public const byte GET_BOOT_FROM_PART_FAT1 = 0x00;
        public const byte GET_BOOT_FROM_PART_EXT1 = 0x01;
        public const byte GET_BOOT_FROM_PART_EXT2 = 0x02;
        public const byte GET_BOOT_FROM_PART_EXT3 = 0x03;
        public const byte GET_BOOT_FROM_PART_EXT4 = 0x04;

        /// <summary>
        /// Each frame starts with PROTOCOL_START, followed by PROTOCOL_REQ or PROTOCOL_RES as its
        /// second byte. The RAW values differ from REQ and RES only in the top bit.
        /// </summary>
        private const byte PROTOCOL_START   = 0x01;
        private const byte PROTOCOL_REQ     = 0x02;
        private const byte PROTOCOL_RES     = 0x04;
        private const byte PROTOCOL_RAW_REQ = 0x82;
        private const byte PROTOCOL_RAW_RES = 0x84;

        private const byte PROTOCOL_FQ1 = 0x46; // F
        private const byte PROTOCOL_FQ2 = 0x49; // I 
        private const byte PROTOCOL_FQ3 = 0x4C; // L
        private const byte PROTOCOL_CQ1 = 0x43; // C 
        private const byte PROTOCOL_CQ2 = 0x4D; // M 
        private const byte PROTOCOL_CQ3 = 0x44; // D 
        private const byte PROTOCOL_BD1 = 0x42; // B
        private const byte PROTOCOL_BD2 = 0x4F; // O 
        private const byte PROTOCOL_BD3 = 0x44; // D
        private const byte PROTOCOL_DL1 = 0x44; // D
        private const byte PROTOCOL_DL2 = 0x4C; // L
        private const byte PROTOCOL_DL3 = 0x2D; // -
        private const byte PROTOCOL_PG1 = 0x50; // P
        private const byte PROTOCOL_PG2 = 0x47; // G
        private const byte PROTOCOL_PG3 = 0x2D; // -
        private const byte PROTOCOL_HWQ1 = 0x48;  // H 
        private const byte PROTOCOL_HWQ2 = 0x57;  // W 
        private const byte PROTOCOL_HWGQ3 = 0x47; // G 
        private const byte PROTOCOL_HWSQ3 = 0x53; // S 

        private const byte PROTOCOL_MMCQ1 = 0x4D;   // M
        private const byte PROTOCOL_MMCQ2 = 0x43;   // C
        private const byte PROTOCOL_MMCQ3 = 0x49;   // I

        private const byte PROTOCOL_ENHANCE1 = 0x45;  // E
        private const byte PROTOCOL_ENHANCE2 = 0x48;  // H
        private const byte PROTOCOL_ENHANCE3 = 0x53;  // S

        private const byte PROTOCOL_TEST_STEP1 = 0x53;  // S
        private const byte PROTOCOL_TEST_STEP2 = 0x54;  // T
        private const byte PROTOCOL_TEST_STEP_STATUS = 0x2D; // -
        private const byte PROTOCOL_TEST_STEP_GET = 0x47;  // G
        private const byte PROTOCOL_TEST_STEP_SET = 0x53;  // S

        private const byte PROTOCOL_REQUEST = 0x51; // Q
        private const byte PROTOCOL_STATUS  = 0x53; // S

        public int RxProtocolIndex;
        public string CommandString;
        public UInt32 CommandSize;
        public MainUI.ENUM_COMMAND_STATE CommandState;
        public bool ProtocolRaw;
        public UInt32 RxCommand;
        public bool ResponseCommand;
        public Byte ByteStuf;
        public Byte Shift;
        public Byte CommandIndex;
        public MainUI.ENUM_PROTOCOL_STATE ProtocolState;
        public int myStationId;

        public byte GET_BOOT_FROM_UART = 1;
        public byte GET_BOOT_FROM_USB_OTG = 2;
        public byte GET_BOOT_FROM_eMMC = 3;
        public byte GET_BOOT_FROM_SD = 4;
        public byte GET_BOOT_FROM_USB_KEY = 5;
        public byte GET_BOOT_FROM_SPI_FLASH = 6;
        public byte GET_BOOT_FROM_SATA = 7;

        public UInt32 CMD_CMD_REQ = 0x434D4451;
        public UInt32 CMD_ENHANCE_SET_REQ = 0x45485351;
        public UInt32 CMD_HW_INFO_GET_REQ = 0x48574751;
        public UInt32 CMD_HW_INFO_SET_REQ = 0x48575351;
        public UInt32 CMD_TEST_STEP_SET_REQ = 0x53545351;
        public UInt32 CMD_DOWNLOAD_STATUS = 0x444C2D53;
        public UInt32 CMD_PROGRAM_STATUS = 0x50472D53;
        public UInt32 CMD_TEST_STEP_STATUS = 0x53542D53;
        public UInt32 CMD_FILE_REQ = 0x46494C51;

        public int DEVICE_INDEX = 11;

        /// <summary>
        /// Frames share one layout: start byte, request or response byte, three command letters,
        /// PROTOCOL_REQUEST, then a 4-byte field at index 6. This frame and
        /// CommandResponseTargetSlaveMode add two more bytes, for 12 in all.
        /// </summary>
        public byte[] CommandBootRequestMessage = { /*for command */   PROTOCOL_START, PROTOCOL_REQ, PROTOCOL_BD1, PROTOCOL_BD2,
                                                         /*for device */   PROTOCOL_BD3,  PROTOCOL_REQUEST, /*Protocol Format*/0x02, 0x00, 0x00, 0x00, 
                                                         /*for command */   0x00, 0x01

                                                    };
        public byte[] HwInfoGetRequestMessage = { /*for command */   PROTOCOL_START,  PROTOCOL_REQ, PROTOCOL_HWQ1, PROTOCOL_HWQ2,
                                                         /*for device */ PROTOCOL_HWGQ3, PROTOCOL_REQUEST, 0x00, 0x00, 0x00, 0x00
                                                    };
        /// <summary>
        /// Only the 6-byte header. Any payload must be sent separately.
        /// </summary>
        public byte[] HwInfoSetRequestMessage = { /*for command */   PROTOCOL_START,  PROTOCOL_REQ, PROTOCOL_HWQ1, PROTOCOL_HWQ2,
                                                         /*for device */ PROTOCOL_HWSQ3, PROTOCOL_REQUEST
                                                    };
        public byte[] MmcEnhanceRequestMessage = { /*for command */   PROTOCOL_START,  PROTOCOL_REQ, PROTOCOL_ENHANCE1, PROTOCOL_ENHANCE2,
                                                         /*for device */ PROTOCOL_ENHANCE3, PROTOCOL_REQUEST, 0x00, 0x00, 0x00, 0x00
                                                    };

        /// <summary>
        /// SendFile overwrites bytes 6 to 9 of this shared array with the file length, so its
        /// contents change from one call to the next.
        /// </summary>
        public byte[] FileResponseMessage =       {/*for command */   PROTOCOL_START, PROTOCOL_RES, PROTOCOL_FQ1, PROTOCOL_FQ2,
                                                        /*for device */   PROTOCOL_FQ3, PROTOCOL_REQUEST, 0x00, 0x00, 0x00, 0x00
                                                    };
        public byte[] CommandResponseTargetSlaveMode =       {/*for command */   PROTOCOL_START, PROTOCOL_RES, PROTOCOL_CQ1, PROTOCOL_CQ2,
                                                        /*for command */   PROTOCOL_CQ3, PROTOCOL_REQUEST, /*Protocol Format*/0x02, 0x00, 0x00, 0x00, 
                                                        /*for command */   0x00, 0x80
                                                    }; 

        private const int BlockSize = 4096;
        private MainUI myMainUi;

        /* UART */
        public ClassSerialPort UartSerial;
        /// <summary>
        /// Number of bytes of a partial ID held in UART_buf. Zero means no partial ID is pending.
        /// </summary>
        private int uart_id_index;

        byte[] UART_buf = new byte[210]; // max image header (oldUboot:210 , New uboot spl:64)
        /// <summary>
        /// Set to 8, the ID length, in the constructor. It caps how many bytes each byteArraySave
        /// copies.
        /// </summary>
        int MAX_UART_ID_LEN;

        /// <summary>
        /// The two accepted IDs. Both are 8 bytes long.
        /// </summary>
        byte[] UART_ID_5728 = { 0x04, 0x01, 0x05, 0x01, 0x56, 0x41, 0x07, 0x02 };
        byte[] UART_ID_5708 = { 0x04, 0x01, 0x05, 0x01, 0x4A, 0x45, 0x07, 0x02 };

        public ClassUploadProtocole(MainUI parent, ClassSerialPort uartSerial, int stationNb)
        {
            myMainUi = parent;
            /* UART */
            UartSerial = uartSerial;
            uart_id_index = 0;
            MAX_UART_ID_LEN = UART_ID_5728.Length;
            myStationId = stationNb;
        }

        /// <summary>
        /// Copies the bytes from srcIndex to the end of src, at most MAX_UART_ID_LEN of them, into
        /// dest at destIndex, and returns the index just past the last byte copied. For example, 3
        /// bytes left from srcIndex with destIndex 2 gives a return value of 5.
        /// </summary>
        private /*inline*/ int byteArraySave(byte[] src, int srcIndex, byte[] dest, int destIndex)
        {
            int i;
            int srcLen = src.Length - srcIndex;

            if (srcLen > MAX_UART_ID_LEN)
            {
                srcLen = MAX_UART_ID_LEN;
            }

            for (i = 0; i < srcLen; i++)
            {
                dest[destIndex + i] = src[srcIndex + i];
            }

            return destIndex + srcLen;
        }

        /// <summary>
        /// Has no bounds check. The caller must make sure len bytes exist from both starting
        /// indexes.
        /// </summary>
        private bool byteArrayCompare(byte[] data1, int index1, byte[] data2, int index2, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (data1[index1 + i] != data2[index2 + i])
                {
                    return false;
                }
            }
            return true;
        }

        private bool UART_ID_Compare(byte[] data, int index)
        {
            // Both IDs have the same length, so one length serves both comparisons.
            bool compRet5728 = byteArrayCompare(data, index, UART_ID_5728, 0, UART_ID_5708.Length);
            bool compRet5708 = byteArrayCompare(data, index, UART_ID_5708, 0, UART_ID_5708.Length);
            return compRet5728 || compRet5708;
        }

        /// <summary>
        /// Looks for a UART ID starting at any 0x04 byte; a partial ID at the end of a read is kept
        /// and finished on the next calls.
        /// </summary>
        public bool Compare_UART_ID(byte[] data, int len)
        {
            bool compRet = false;
            // Only the len bytes read count; the buffer behind them is stale.
            Array.Resize(ref data, len);

            // With nothing pending, every 0x04 in this read is treated as a possible ID start.
            if (uart_id_index == 0)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == 0x04)
                    {
                        // The whole 8-byte ID must fit in what remains of this read to be compared
                        // now. A match stays a match whatever later 0x04 bytes hold.
                        if (data.Length - i >= UART_ID_5728.Length)
                        {
                            compRet |= UART_ID_Compare(data, i);
                        }
                        else
                        {
                            // For example, in a 5-byte read with 0x04 at index 3, only 2 bytes
                            // remain. Those 2 bytes are saved and uart_id_index becomes 2, so the
                            // next call continues the ID.
                            uart_id_index = byteArraySave(data, i, UART_buf, uart_id_index);
                        }
                    }
                }
            }
            else
            {
                // Appends up to 8 bytes from the start of the new read. For example, with 2 bytes
                // held and a 10-byte read, 8 more bytes are copied, the index reaches 10, and the
                // first 8 bytes are compared. With a 3-byte read instead, the index reaches 5 and
                // the call returns false while it keeps waiting.
                uart_id_index = byteArraySave(data, 0, UART_buf, uart_id_index);
                // Compares and resets once the whole 8-byte ID is in.
                if (uart_id_index >= UART_ID_5728.Length)
                {
                    // Reset before comparing, so any bytes past the first 8 are dropped whatever
                    // the result.
                    uart_id_index = 0;
                    compRet = UART_ID_Compare(UART_buf, 0);
                }
            }
            return compRet;
        }

        public void SendAck_UART_ID(ClassSerialPort UartSerial)
        {
            // BitConverter emits this word in host byte order, so 4 bytes go out.
            UInt32 slaveModeCmd = 0xF0030002;
            // Sends through the port passed in, not through the UartSerial field.
            UartSerial.SendHostData(BitConverter.GetBytes(slaveModeCmd));
        }

        public void SendAck_Command_Request()
        {
            // Blocks the calling thread for about 1.5 s in total: 500 ms before the slave-mode
            // response and 1000 ms before the hardware-info get request.
            Thread.Sleep(500);
            UartSerial._serialPort_Send(CommandResponseTargetSlaveMode, CommandResponseTargetSlaveMode.Length);
            Thread.Sleep(1000);
            UartSerial._serialPort_Send(HwInfoGetRequestMessage, HwInfoGetRequestMessage.Length);

        }

        public void SendFile(String fileName, bool sendAck, int stationNb)
        {
            // If the file cannot be opened, this throws before the try block, so there is nothing
            // to close.
            FileStream fs = File.OpenRead(fileName);
            try
            {
                // Compute the percentage
                UInt32 fileLen = (UInt32)fs.Length;
                // Progress step is 1/20 of the file, at least one byte.
                UInt32 stepBytes = Math.Max(fileLen / 20, 1);
                // Number of 5% steps already reported.
                UInt32 stepsShown = 0;

                if (sendAck)
                {
                    Thread.Sleep(500);
                    // Writes the length into bytes 6 to 9 of the shared frame, in BitConverter's
                    // host byte order.
                    BitConverter.GetBytes(fileLen).CopyTo(FileResponseMessage, 6);// filesize header len
                    UartSerial._serialPort_Send(FileResponseMessage, FileResponseMessage.Length);// send filesize header
                }
                else
                {
                    // Without an acknowledgement frame, only the 4 length bytes are sent.
                    UartSerial.SendHostData(BitConverter.GetBytes(fileLen));
                }
                UartSerial.FlushSerialPort();

                // Pause between the length header and the first data block.
                Thread.Sleep(500);
                byte[] block = new byte[BlockSize];
                int sentLen;
                int offset = 0;
                int blockSize = BlockSize;
                do
                {
                    // The last block is cut to the bytes that remain. Once offset reaches fileLen,
                    // blockSize is 0, Read returns 0 and the loop stops.
                    if ((fileLen - offset) > BlockSize)
                    {
                        blockSize = BlockSize;
                    }
                    else
                    {
                        blockSize = (int)(fileLen - offset);
                    }

                    sentLen = fs.Read(block, 0, blockSize);// max block size
                    offset += sentLen;

                    if (sentLen > 0)
                    {
                        // Each block raises the shown progress by at most one step. For example, a
                        // 100000-byte file has stepBytes 5000: after the first block 4096/5000 is
                        // 0, and after the second 8192/5000 is 1, which shows "5%".
                        if ((offset / stepBytes) > stepsShown)
                        {
                            stepsShown++;
                            myMainUi.SetTextBoxProd_Scan(stationNb, false, "Loading " + fileName + " - " + (stepsShown * 5) + "% ");
                        }
                        // Sends only the bytes actually read into the block.
                        UartSerial._serialPort_Send(block, sentLen);
                        UartSerial.FlushSerialPort();
                    }
                }
                while (sentLen > 0);// sent complete when sentLen returns 0

                Thread.Sleep(100);
            }
            finally
            {
                // The stream is closed even when a send throws.
                fs.Close(); //ubl or uboot uart upload, image file is closed
            }
        }
    }
}
