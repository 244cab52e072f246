using System;
using System.Linq;
using System.Text;

// Firmware update from an Intel HEX file: BootloaderRun calls BootloaderExec, one step per call,
// while Module1.FirmwareUpdateRunning is set (button_UpdateDevice, SeSo "Bootloader|Start|<path>").
// Bootloader commands (service frames):
//   BE                       enter the bootloader: it forgets what it received, ?IF answers 'B'
//   BW record                one record of the file: its hex digits after the ':'
//   BC sum                   end of the file: 32-bit sum of the data bytes of all data records
//                            (type 00), 8 hex digits; the controller checks it and the file's
//                            identification
//   ?BF                      flags -> FFFF (0x10 a record's checksum or the sum is wrong,
//                            0x20 the file is not meant for this controller)
//   RS                       after a BC without flags the controller restarts with the new firmware
// A file is meant for a controller when its data holds the text "FWID" followed by the device type
// and the firmware version as ?IF answers them, e.g. "FWID04440402": device type 1092, version
// 4.02, the version the controller runs after the update.
namespace VelbeNex
{
    public partial class Form1
    {
        private uint BootloaderRecords;
        private uint BootloaderSum;

        /// <summary>
        /// The first call opens the file and brings the controller into its bootloader, each next
        /// call sends one record; at the end of the file the controller checks it and is reset.
        /// </summary>
        private void BootloaderExec()
        {
            try
            {
                if (BootloaderSeSoTcpStatus != BootloaderSeSoTcpStatuses.Running)
                {
                    BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.Running;
                    BootloaderSeSoTcpErrorText = "";
                    BootloaderRecords = 0;
                    BootloaderSum = 0;
                    timer_com.Interval = 1;
                    if (!FirmwareSource_fopen())
                    {
                        BootloaderErrorGeneral("The file " + textBox_BootloaderPath.Text + " cannot be opened.");
                        return;
                    }
                    progressBar_Bootloader.Maximum = (int)BootloaderBinaryReader.BaseStream.Length;
                    progressBar_Bootloader.Value = 0;
                    label_BootloaderStatus.Text = "Starting the bootloader";
                    if (BootloaderQuery("BE"))
                    {
                        Module1.DeviceConnected = false;
                        IdentifyDevice();
                        if (!Module1.BootloaderConnected)
                        {
                            BootloaderErrorGeneral("The device does not start its bootloader.");
                        }
                    }
                    return;
                }
                if (FirmwareSource_IsEndOfFile())
                {
                    if (BootloaderQuery("BC" + BootloaderSum.ToString("X8")) && !BootloaderFlagsSet())
                    {
                        BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.Successful;
                        Module1.FirmwareUpdateRunning = false;
                        // CommunicationManagement resets the controller, which starts the new firmware.
                        Module1.ResetRequest = true;
                    }
                    return;
                }
                StringBuilder line = new StringBuilder();
                char c;
                while (!FirmwareSource_IsEndOfFile() && (c = (char)FirmwareSource_fgetc()) != '\n')
                {
                    line.Append(c);
                }
                string record = line.ToString().Trim();
                if (record.Length == 0)
                {
                    return;
                }
                if (record.Length < 11 || record.Length % 2 == 0 || record[0] != ':' || !record.Skip(1).All(Uri.IsHexDigit))
                {
                    BootloaderErrorGeneral("This is not an Intel HEX record: " + record);
                    return;
                }
                if (!BootloaderQuery("BW" + record.Substring(1)))
                {
                    return;
                }
                if (record.Substring(7, 2) == "00")
                {
                    for (int i = 9; i < record.Length - 2; i += 2)
                    {
                        BootloaderSum += Convert.ToByte(record.Substring(i, 2), 16);
                    }
                }
                progressBar_Bootloader.Value = (int)BootloaderBinaryReader.BaseStream.Position;
                label_BootloaderStatus.Text = "Downloading: " + 100L * progressBar_Bootloader.Value / progressBar_Bootloader.Maximum + " %";
                if (++BootloaderRecords % 16 == 0)
                {
                    BootloaderFlagsSet();
                }
            }
            finally
            {
                if (!Module1.FirmwareUpdateRunning && BootloaderBinaryReader != null)
                {
                    FirmwareSource_fclose();
                }
            }
        }

        /// <summary>Sends a bootloader command; a failed exchange or a refusal ends the update.</summary>
        private unsafe bool BootloaderQuery(string payload)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(payload);
            fixed (byte* p = bytes)
            {
                if (BL_Query((byte)Module1.DeviceAddress, (uint)bytes.Length, p) && Module1.ComOpen)
                {
                    return true;
                }
            }
            BootloaderErrorGeneral("Communication error with Device");
            return false;
        }

        /// <summary>Reads the controller's flags; true when one stopped the update.</summary>
        private bool BootloaderFlagsSet()
        {
            return !BootloaderQuery("?BF") || BootloaderCheckAndOutputErrors(Convert.ToInt32(RxPayload, 16));
        }
    }
}
