using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

// Lookup tables: LUT_Run (Form1.ErrorTextsAndSeSoTcp.cs) calls these from the service block while connected.
//
// CSV file: one instruction a line, "instruction;value" (',' separates too), both decimal: the
// instruction 0..253, the value an int32; empty lines are skipped. The program ends the table
// with instruction 254, whose value carries the CRC (LUT_AddCRC_ToTable). The controller knows:
//   1 TABLE n    the instructions up to the next TABLE belong to table n (1..255)
//   2 TEMP mC    sets the channel's target object temperature, in m°C
//   3 WAIT ms    waits that long before the next instruction
// Any other instruction is unknown (error 180); TEMP or WAIT before the first TABLE, or a table
// number 0, above 255 or used twice is a misuse (error 181).
//
// Commands (numbers as hex digits, as in Form1.Link.cs):
//   LD offset(4) count(2) records   part of the table: count records of 16 digits (instruction 8,
//                                   value 8) from record offset on; offset 0 starts a new table;
//                                   refused with 06 out of order or beyond 8192 records
//   LF                              download finished: the controller checks the records up to
//                                   the 254 record and keeps the table; refused with 02 when the
//                                   CRC does not match (CRC32Calc over both words of each record,
//                                   start 0xFFFFFFFF), B4 (180) unknown instruction, B5 (181) misuse
//   LS ch(2) table(2) reps(4)       runs the table on the channel reps times; refused with 06
//                                   when the controller keeps no such table or reps is 0
//   LC ch(2)                        cancels the channel's table: idle
//   ?LS ch(2)                       status -> S TT PP: state (0 idle, 1 running, 2 done), table,
//                                   progress over all repetitions in percent
namespace VelbeNex
{
    public partial class Form1
    {
        private const int LUT_MaxRecords = 8192;
        private const int LUT_RecordsPerFrame = 16;
        private const int LUT_FramesPerTick = 16;

        /// <summary>The loaded table, ending with the 254 record that carries its CRC.</summary>
        private sLUT_Data_Record[] LUT_Table;
        /// <summary>The next record to send while a download runs, else -1.</summary>
        private int LUT_DownloadPos = -1;

        private void LUT_OpenCSVFile()
        {
            if (openFileDialog_LUT.ShowDialog() == DialogResult.OK)
            {
                LUT_LoadCSVFile(openFileDialog_LUT.FileName);
            }
        }

        private unsafe void LUT_LoadCSVFile(string path)
        {
            string[] lines = File.ReadAllLines(path);
            List<sLUT_Data_Record> records = new List<sLUT_Data_Record>();
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "")
                {
                    continue;
                }
                string[] cells = lines[i].Split(';', ',');
                if (cells.Length != 2 || !byte.TryParse(cells[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out byte instruction)
                    || instruction == 254 || !int.TryParse(cells[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                {
                    LUT_ErrorMsg(Path.GetFileName(path) + ", line " + (i + 1) + ": \"" + lines[i] + "\"\nA line is \"instruction;value\": instruction 0..253, value an integer.");
                    return;
                }
                records.Add(new sLUT_Data_Record { Instruction = instruction, Value = (uint)value });
            }
            if (records.Count >= LUT_MaxRecords)
            {
                LUT_ErrorMsg(Path.GetFileName(path) + ": more than " + (LUT_MaxRecords - 1) + " instructions.");
                return;
            }
            records.Add(new sLUT_Data_Record { Instruction = 254 });
            LUT_Table = records.ToArray();
            fixed (sLUT_Data_Record* table = LUT_Table)
            {
                LUT_AddCRC_ToTable(table);
            }
            progressBar_LUT_Download.Value = 0;
            label_LUT_Download_Info.Text = Path.GetFileName(path) + ": " + (LUT_Table.Length - 1) + " instructions loaded, CRC "
                + LUT_Table[LUT_Table.Length - 1].Value.ToString("X8");
        }

        /// <summary>
        /// Sends the loaded table in parts, LUT_FramesPerTick frames a call, and finishes it with
        /// LF; the controller's refusal shows in label_LUT_Download_Info.
        /// </summary>
        private void LUT_DownloadManager()
        {
            if (Module1.LUT_DownloadRequest)
            {
                Module1.LUT_DownloadRequest = false;
                if (LUT_Table == null)
                {
                    label_LUT_Download_Info.Text = "Load a CSV file first";
                    return;
                }
                LUT_DownloadPos = 0;
                progressBar_LUT_Download.Maximum = LUT_Table.Length;
                progressBar_LUT_Download.Value = 0;
            }
            if (LUT_DownloadPos < 0)
            {
                return;
            }
            for (int frame = 0; frame < LUT_FramesPerTick && LUT_DownloadPos < LUT_Table.Length; frame++)
            {
                int count = Math.Min(LUT_RecordsPerFrame, LUT_Table.Length - LUT_DownloadPos);
                StringBuilder payload = new StringBuilder("LD" + LUT_DownloadPos.ToString("X4") + count.ToString("X2"));
                for (int i = LUT_DownloadPos; i < LUT_DownloadPos + count; i++)
                {
                    payload.Append(LUT_Table[i].Instruction.ToString("X8") + LUT_Table[i].Value.ToString("X8"));
                }
                if (!MeSet(payload.ToString(), (byte)Module1.DeviceAddress))
                {
                    LUT_DownloadPos = -1;
                    label_LUT_Download_Info.Text = "Download failed: " + LUT_RefusalText();
                    return;
                }
                LUT_DownloadPos += count;
                progressBar_LUT_Download.Value = LUT_DownloadPos;
            }
            label_LUT_Download_Info.Text = "Downloading: " + LUT_DownloadPos + " of " + LUT_Table.Length + " records";
            if (LUT_DownloadPos < LUT_Table.Length)
            {
                return;
            }
            LUT_DownloadPos = -1;
            label_LUT_Download_Info.Text = MeSet("LF", (byte)Module1.DeviceAddress) ? "Download done: " + (LUT_Table.Length - 1) + " instructions"
                : "Download refused: " + LUT_RefusalText();
        }

        private string LUT_RefusalText()
        {
            return MeLastError == 0 ? "no answer" : MeLastError == 2 ? "table CRC does not match" : GetErrorText(MeLastError);
        }

        private void LUT_WriteInt(uint id, uint instance, int value)
        {
            PAR_Set(id, instance, value);
        }

        private void LUT_StatusCH1()
        {
            LUT_Status(1, label_LUT1_Status);
        }

        private void LUT_StatusCH2()
        {
            LUT_Status(2, label_LUT2_Status);
        }

        private void LUT_Status(uint channel, Label status)
        {
            if (!MeQuery("?LS" + channel.ToString("X2")) || RxPayload.Length != 5)
            {
                status.Text = "?";
                return;
            }
            string table = Convert.ToUInt32(RxPayload.Substring(1, 2), 16).ToString();
            switch (RxPayload[0])
            {
                case '1':
                    status.Text = "Running table " + table + ": " + Convert.ToUInt32(RxPayload.Substring(3, 2), 16) + " %";
                    break;
                case '2':
                    status.Text = "Done: table " + table;
                    break;
                default:
                    status.Text = "Idle";
                    break;
            }
        }

        private void LUT_EventsCH1()
        {
            LUT_Events(1, ref Module1.LUT1_StartRequest, ref Module1.LUT1_CancelRequest, textBox_LUT1_TableToExe, textBox_LUT1_NrOfRep, label_LUT_Hint1);
        }

        private void LUT_EventsCH2()
        {
            LUT_Events(2, ref Module1.LUT2_StartRequest, ref Module1.LUT2_CancelRequest, textBox_LUT2_TableToExe, textBox_LUT2_NrOfRep, label_LUT_Hint2);
        }

        private void LUT_Events(uint channel, ref bool start, ref bool cancel, TextBox table, TextBox repetitions, Label hint)
        {
            if (start)
            {
                start = false;
                hint.Text = byte.TryParse(table.Text, out byte number) && ushort.TryParse(repetitions.Text, out ushort times)
                    && MeSet("LS" + channel.ToString("X2") + number.ToString("X2") + times.ToString("X4"), (byte)Module1.DeviceAddress)
                    ? "" : "Not started: the table must be downloaded, repetitions 1..65535";
            }
            if (cancel)
            {
                cancel = false;
                MeSet("LC" + channel.ToString("X2"), (byte)Module1.DeviceAddress);
            }
        }

        /// <summary>Joins the lookup-table tab's buttons to their handlers.</summary>
        private void eventLUT()
        {
            button_LUT1_Start.Click += new EventHandler(button_LUT1_Start_Click);
            button_LUT1_Cancel.Click += new EventHandler(button_LUT1_Cancel_Click);
            button_LUT2_Start.Click += new EventHandler(button_LUT2_Start_Click);
            button_LUT2_Cancel.Click += new EventHandler(button_LUT2_Cancel_Click);
            button_LUT_LoadCSVFile.Click += new EventHandler(button_LUT_LoadCSVFile_Click_1);
            button_LUT_Download.Click += new EventHandler(button_LUT_Download_Click_1);
        }
    }
}
