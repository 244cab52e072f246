/*
 * Turns device error numbers into display text, computes a CRC over lookup-table records, writes a
 * parameter file, fills two pairs of dropdowns by hardware version and runs a local TCP command
 * server. The server is a polled state machine in SeSoTCP_Run: each call advances it by at most
 * one step, so it must be called repeatedly. The steps are listen (0), wait for a client (1),
 * collect a frame and dispatch it (2), then send the reply (3) and go back to 2. Requests go
 * through ProcessMessage to the TCPIF_ handlers. Each handler appends its reply through
 * SeSoTCP_AddTxMessage to the shared SeSoTCP_TxMesssage buffer, which state 3 finishes and sends.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelbeNex
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Maps a device error number to a multi-line message. Several numbers can share one text,
		/// such as 1 through 10, or 20 and 21. Numbers with no case, including gaps such as 34, 35
		/// and 62 and any negative value, fall to the default text.
		/// </summary>
		private string GetErrorText(int ErrorNumber)
		{
			string result;
			switch (ErrorNumber)
			{
				case 0:
					result = "No Error";
					break;
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					// Every number from 1 to 10 lands here, so 7 and 10 give the same text.
					result = "Processor Error:\nMCU system malfunction";
					break;
				case 11:
					result = "LTR-1200 Emergency Stop";
					break;
				case 12:
					result = "LTR-1200 HMI Free Timeout";
					break;
				case 20:
				case 21:
					result = "Parameter Error:\nInternal parameter system malfunction";
					break;
				case 22:
					result = "Parameter Error:\nParameter set corrupt (Configuration flash empty or defect)\n\nLoad .ini file saved prior to FW update, or Default.ini";
					break;
				case 23:
					result = "Parameter Error:\nParameter set incompatible with current firmware version\n\nLoad .ini file saved prior to FW update, or Default.ini";
					break;
				case 24:
					result = "Parameter Error:\nFirmware does not recognize valid device";
					break;
				case 25:
					result = "Parameter Error:\nInternal parameter system malfunction (Access to a non-existing instance)";
					break;
				case 26:
					result = "Parameter Error:\nInternal limit system malfunction";
					break;
				case 27:
					result = "Parameter Error:\nParameter write or read wrong datatype function used";
					break;
				case 28:
					result = "Parameter Error:\nParameter write value out of range";
					break;
				case 29:
					result = "Parameter Error:\nParameter save to flash called from interrupt.";
					break;
				case 30:
					result = "Power Supply Error:\nInput voltage net < Hard Limit";
					break;
				case 31:
					result = "Power Supply Error:\nInput voltage net > Hard Limit";
					break;
				case 32:
					result = "Power Supply Error:\nInternal Medium Voltage power net < Hard Limit";
					break;
				case 33:
					result = "Power Supply Error:\nInternal Medium Voltage power net > Hard Limit";
					break;
				case 36:
					result = "Power Supply Error:\nInternal 3.3V power net < Hard Limit";
					break;
				case 37:
					result = "Power Supply Error:\nInternal 3.3V power net > Hard Limit";
					break;
				case 50:
					result = "Flash Error:\nOn-board flash failure\nWrite Timeout";
					break;
				case 51:
					result = "Flash Error:\nOn-board flash failure\nErase Timeout";
					break;
				case 52:
					result = "Flash Error:\nOn-board flash failure\nInvalid Address";
					break;
				case 53:
					result = "UART Error:\nSend buffer overflow error";
					break;
				case 54:
					result = "CANOpen Error";
					break;
				case 60:
					result = "Temperature Error:\nDevice running too hot";
					break;
				case 61:
					result = "External Hardware Error:\nCommunication error with I/O hardware during factory test";
					break;
				case 63:
					result = "Powerstage Temperature Measurement";
					break;
				case 100:
					result = "TEC Power Output Error:\nOvercurrent (positive) at OUT+\n[Channel CHx according to instance]\n\nCurrent > 'Current Error Threshold' [user set]";
					break;
				case 101:
					result = "TEC Power Output Error:\nOvercurrent (negative) at OUT+\n[Channel CHx according to instance]\n\n|Current| > 'Current Error Threshold' [user set]";
					break;
				case 102:
					result = "TEC Power Output Error:\nOvercurrent (positive) at OUT-\n[Channel CHx according to instance]\n\nCurrent > 'Current Error Threshold' [user set]";
					break;
				case 103:
					result = "TEC Power Output Error:\nOvercurrent (negative) at OUT-\n[Channel CHx according to instance]\n\n|Current| > 'Current Error Threshold' [user set]";
					break;
				case 104:
					result = "TEC Power Output Error:\nOvervoltage at OUT+\n[Channel CHx according to instance]\n\nVoltage > 'Voltage Error Threshold' [user set]";
					break;
				case 105:
					result = "TEC Power Output Error:\nOvervoltage at OUT-\n[Channel CHx according to instance]\n\nVoltage > 'Voltage Error Threshold' [user set]";
					break;
				case 106:
					result = "TEC Power Output Error:\nResidual current too high. The Current difference between OUT+ and OUT- is too big.\nLAbs(I+ - I-) > Imax *0.1\n\nCheck output cables for insulation defects";
					break;
				case 107:
					result = "TEC Power Output Error:\nOverall current monitoring\nFast switch off (reacts within 10 us)";
					break;
				case 108:
					result = "TEC Power Output Error:\nOutput Stage is in saturation for more than 1ms (by default)\n\nCheck input current is sufficient and Vout not set too close to Vin. Try to reduce the 'Current Limitation' or 'Voltage Limitation' in the Operation tab!";
					break;
				case 109:
					result = "TEC Power Output Error:\nThe output current from channel 1 and channel 2 are too unequal.\nMake sure the CH1 and CH2 is connected together with a Y cable. Check the capture for the Parallel Mode Operation";
					break;
				case 110:
					result = "TEC Power Output Error:\nAllowed total output power reached\n\nReduce Output Power";
					break;
				case 111:
					result = "TEC Power Output Error:\nThe connected load has a too low resistance in compare to the input voltage.\n\nReduce the output current or input voltage.\nExample calculation for I out > (IMAX * 2/3):\nMinR = (VIN * 13%) / (IMAX * 2/3)";
					break;
				case 120:
					result = "Current Measurement Error:\nOffset during initialization of OUT+ current monitor too high\n[Channel CHx according to instance]";
					break;
				case 121:
					result = "Current Measurement Error:\nOffset during initialization of OUT+ current monitor too low\n[Channel CHx according to instance]";
					break;
				case 122:
					result = "Current Measurement Error:\nOffset during initialization of OUT- current monitor too high\n[Channel CHx according to instance]";
					break;
				case 123:
					result = "Current Measurement Error:\nOffset during initialization of OUT- current monitor too low\n[Channel CHx according to instance]";
					break;
				case 130:
					result = "Object Temperature Measurement Circuit Initialization failure:\nWrong detected ready signal";
					break;
				case 131:
					result = "Object Temperature Measurement Circuit failure:\nConfiguration read back failed";
					break;
				case 132:
					result = "Object Temperature Measurement Error:\nExternal ADC supply voltage out of range\n(-5% < AVDD < +5%)";
					break;
				case 133:
					result = "Object Temperature Measurement Error:\n23bit ADC raw value below safety margin\n(< 500000 [6%])";
					break;
				case 134:
					result = "Object Temperature Measurement Error:\n23bit ADC raw value above safety margin\n(> 8350000 [99.5%]).\nOr the measured resistance is > 1MOhm.";
					break;
				case 137:
					result = "Object Temperature Measurement Error:\nMeasured object temperature < 'Lower Error Threshold' [user set]";
					break;
				case 138:
					result = "Object Temperature Measurement Error:\nMeasured object temperature > 'Upper Error Threshold' [user set]";
					break;
				case 139:
					result = "Object Temperature Measurement Error:\nChange in measured object temperature too fast (outpacing thermal inertia)\n\n(Value > 'Max Temp Change' [user set])";
					break;
				case 140:
					result = "Sink Temperature Measurement Error:\n12bit ADC raw value below safety margin\n(< 40 [1%])";
					break;
				case 141:
					result = "Sink Temperature Measurement Error:\n12bit ADC raw value above safety margin\n(> 4050 [99%])";
					break;
				case 142:
					result = "Sink Temperature Measurement Error:\nMeasured sink temperature < 'Lower Error Threshold' [user set]";
					break;
				case 143:
					result = "Sink Temperature Measurement Error:\nMeasured sink temperature > 'Upper Error Threshold' [user set]";
					break;
				case 144:
					result = "Sink Temperature Measurement Error:\nChange in measured sink temperature too fast (outpacing thermal inertia)\n\n(Value > 'Max Temp Change' [user set])";
					break;
				case 150:
					result = "Object Temperature Measurement Circuit failure:\nReady signal is out of synchronization";
					break;
				case 151:
					result = "Object Temperature Measurement Circuit failure:\nSeveral times the same ADC value read";
					break;
				case 152:
					result = "Object Temperature Measurement Circuit failure:\nADS Self Check failed\nIRs out of range";
					break;
				case 153:
					result = "Object Temperature Measurement Circuit failure:\nADS Self Check failed\nVRef out of range";
					break;
				case 160:
					result = "InterBoard Connection Error:\n[1089-based Master only]\nNo slave device detected via IBC\n\nNo device, no cable?";
					break;
				case 161:
					result = "InterBoard Connection Error:\n[1089-based Master only]\nDetected slave is not a TEC-1089";
					break;
				case 162:
					result = "InterBoard Connection Error:\n[1089-based Master only]\nMaster and slave have different FW version";
					break;
				case 163:
					result = "InterBoard Connection Error:\n[1089-based Master only]\nMaster and slave have different FW build";
					break;
				case 164:
					result = "InterBoard Connection Error:\n[1089-based Master only]\nMore than 3 Communication errors per parameter set (time out, checksum, address, acknowledge,…)\n\nKeep IBC cable short";
					break;
				case 165:
					result = "InterBoard Connection Error:\n[1089-based Slave only] (and only visible when slave being monitored):\nSlave is in error mode due to error occurred in master device\n\nPlease diagnose master";
					break;
				case 170:
					result = "Auto Tune Progress Error:\nLess than 3% of progress advancement in 5/60 minutes";
					break;
				case 171:
					result = "Auto Tune Error:\nAuto tuning failures at three consecutive attempts due to more than 40% discrepancy in temperature";
					break;
				case 172:
					result = "Auto Tune Error:\nAuto tuning failures at three consecutive attempts due to more than 40% discrepancy in waveform period";
					break;
				case 173:
					result = "Auto Tune Error:\nThe Temperature Controller is in its limitation or is not running.\n\nMake sure the Temperature Controller is Running and the Temperature has equalized before you start the Auto Tuning.";
					break;
				case 175:
					result = "Fan Control Error:\nFan Speed Regulation runs in limitation\nActual Fan Speed < 60% of Nominal Fan Speed\nwhile 12s";
					break;
				case 176:
					result = "Fan Control Error:\nFan is blocked\nNo rotation while 10s";
					break;
				case 180:
					result = "Lookup Table Error:\nUnknown Instruction";
					break;
				case 181:
					result = "Lookup Table Error:\nMisuse of an Instruction";
					break;
				case 182:
					result = "Temperature Stability not reached in specified time.";
					break;
				case 183:
					result = "Communication Watchdog";
					break;
				case 184:
					result = "Display Format Argument String Syntax Error";
					break;
				case 185:
					result = "Display Format Argument String: Parameter ID not available.\nThe Error parameter shows the parameter ID, which is not available.";
					break;
				case 186:
					result = "Display Format Argument String: Parameter Instance not available.\nThe Error Instance shows the parameter Instance which is not available.";
					break;
				// Any unlisted number returns this placeholder rather than throwing, so callers
				// can display the result without checking it.
				default:
					result = "...";
					break;
			}
			return result;
		}

		/// <summary>
		/// Runs the lookup-table steps once in a fixed order: the download manager first, then
		/// status for channel 1 and channel 2, then events for channel 1 and channel 2.
		/// </summary>
		private void LUT_Run()
		{
			LUT_DownloadManager();
			LUT_StatusCH1();
			LUT_StatusCH2();
			LUT_EventsCH1();
			LUT_EventsCH2();
		}

		/// <summary>
		/// Walks the table as 8-byte records starting at Rec and folds both 32-bit words of each
		/// record into a CRC seeded with all ones. It stops at the terminator record or after 8192
		/// records. The result is stored in bytes 4 to 7 of the record where the walk stopped. For
		/// example, if the terminator is record 3, records 0 to 2 are hashed, count is 3, and the
		/// CRC is written at Rec + 3*8 + 4 = Rec + 28. The terminator itself is not included in the
		/// CRC.
		/// </summary>
		private unsafe void LUT_AddCRC_ToTable(sLUT_Data_Record* Rec)
		{
			uint crc = uint.MaxValue;
			int count = 0;
			sLUT_Data_Record* record = Rec;
			// Masks the low byte of the record's first 32-bit word; on a little-endian host this
			// is the record's first byte, and the value 254 marks the end of the table.
			while ((*(int*)record & 255) != 254)
			{
				crc = LUT_AddCRC(crc, record);
				count++;
				record = (sLUT_Data_Record*)((byte*)record + 8);
				if (count >= 8192)
				{
					break;
				}
			}
			*(uint*)((byte*)Rec + count * 8 + 4) = crc;
		}

		/// <summary>
		/// Feeds the record's first word, then its second word at offset 4. The order matters
		/// because the CRC is not commutative, so swapping the two calls changes every stored
		/// checksum.
		/// </summary>
		private unsafe uint LUT_AddCRC(uint CRC, void* data)
		{
			CRC = CRC32Calc(CRC, *(uint*)data);
			return CRC32Calc(CRC, *(uint*)((byte*)data + 4));
		}

		/// <summary>
		/// Performs a bitwise, MSB-first CRC update on one 32-bit word, with no bit reflection and
		/// no final XOR. The whole word is XORed into the register first, then it is shifted 32
		/// times. For example, CRC 0 with Data 1 leaves the single set bit to climb for 31 shifts.
		/// On the 32nd shift it leaves the top, the register becomes 0 and is XORed with the
		/// constant, so the result is the constant itself.
		/// </summary>
		private uint CRC32Calc(uint CRC, uint Data)
		{
			CRC ^= Data;
			uint bits = 32u;
			do
			{
				// The top bit has to be sampled before the shift, since the shift discards it; it
				// decides whether the generator constant is applied.
				bool topBitSet = (CRC & 2147483648u) > 0u;
				CRC <<= 1;
				if (topBitSet)
				{
					CRC ^= 79764919u;
				}
				bits -= 1u;
			}
			while (bits > 0u);
			return CRC;
		}

		/// <summary>
		/// Shows a modal box with the stop icon and blocks the calling thread until the user closes
		/// it.
		/// </summary>
		private void LUT_ErrorMsg(string msg)
		{
			MessageBox.Show(msg, "Lookup Table Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Writes a parameter file only when the user confirms the save dialog. meparData is
		/// emptied first, so the file holds only what remains in it after PAR_Config(2) and
		/// PAR_Config(10) run, in that order. The StreamWriter overwrites any existing file at the
		/// chosen path.
		/// </summary>
		private void CreateFile_mepar()
		{
			if (saveFileDialog_mepar.ShowDialog() == DialogResult.OK)
			{
				meparData = "";
				PAR_Config(2);
				PAR_Config(10);
				StreamWriter streamWriter = new StreamWriter(saveFileDialog_mepar.FileName);
				streamWriter.Write(meparData);
				streamWriter.Close();
			}
		}

		/// <summary>
		/// Rebuilds both current-source dropdowns from the hardware version flags. The 1xx and 2xx
		/// versions take the else branch, which offers 750uA and no 10uA. The 3xx list is used only
		/// when neither 1xx nor 2xx is set. If no flag is set, both lists stay empty. Index 0 is
		/// always the empty entry, so "OFF" sits at index 1 in both filled variants.
		/// </summary>
		private void ExpObjectRCurrent_FillDropdown()
		{
			comboBox_TempMeasCh1_ISource.Enabled = true;
			comboBox_TempMeasCh2_ISource.Enabled = true;
			comboBox_TempMeasCh1_ISource.Items.Clear();
			comboBox_TempMeasCh2_ISource.Items.Clear();
			if (!Module1.HwVersion2xx && !Module1.HwVersion1xx)
			{
				if (Module1.HwVersion3xx)
				{
					comboBox_TempMeasCh1_ISource.Items.Add("");
					comboBox_TempMeasCh1_ISource.Items.Add("OFF");
					comboBox_TempMeasCh1_ISource.Items.Add("10uA");
					comboBox_TempMeasCh1_ISource.Items.Add("50uA");
					comboBox_TempMeasCh1_ISource.Items.Add("100uA");
					comboBox_TempMeasCh1_ISource.Items.Add("250uA");
					comboBox_TempMeasCh1_ISource.Items.Add("500uA");
					comboBox_TempMeasCh1_ISource.Items.Add("1000uA");
					comboBox_TempMeasCh1_ISource.Items.Add("1500uA");
				}
			}
			else
			{
				comboBox_TempMeasCh1_ISource.Items.Add("");
				comboBox_TempMeasCh1_ISource.Items.Add("OFF");
				comboBox_TempMeasCh1_ISource.Items.Add("50uA");
				comboBox_TempMeasCh1_ISource.Items.Add("100uA");
				comboBox_TempMeasCh1_ISource.Items.Add("250uA");
				comboBox_TempMeasCh1_ISource.Items.Add("500uA");
				comboBox_TempMeasCh1_ISource.Items.Add("750uA");
				comboBox_TempMeasCh1_ISource.Items.Add("1000uA");
				comboBox_TempMeasCh1_ISource.Items.Add("1500uA");
			}
			// Copies channel 1's items into channel 2 one by one, so both dropdowns always hold
			// the same entries in the same order; the count check keeps the do-while from indexing
			// an empty list.
			int index = 0;
			if (0 < comboBox_TempMeasCh1_ISource.Items.Count)
			{
				do
				{
					comboBox_TempMeasCh2_ISource.Items.Add(comboBox_TempMeasCh1_ISource.Items[index]);
					index++;
				}
				while (index < comboBox_TempMeasCh1_ISource.Items.Count);
			}
		}

		/// <summary>
		/// Works like the current-source fill, but for the IOUT2 dropdowns. The 3xx list has eight
		/// entries, with AIN3 marked (IA) and the REFP0 and REFN0 entries added. The 1xx and 2xx
		/// list has six entries, with AIN2 marked (IA) instead.
		/// </summary>
		private void ExpObjectIOUT2_FillDropdown()
		{
			comboBox_PAR_TOBJ_IOUT21.Enabled = true;
			comboBox_PAR_TOBJ_IOUT22.Enabled = true;
			comboBox_PAR_TOBJ_IOUT21.Items.Clear();
			comboBox_PAR_TOBJ_IOUT22.Items.Clear();
			if (!Module1.HwVersion2xx && !Module1.HwVersion1xx)
			{
				if (Module1.HwVersion3xx)
				{
					comboBox_PAR_TOBJ_IOUT21.Items.Add("");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("OFF");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN0 (UB)");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN1 (UA)");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN2");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN3 (IA)");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("REFP0 (IB)");
					comboBox_PAR_TOBJ_IOUT21.Items.Add("REFN0");
				}
			}
			else
			{
				comboBox_PAR_TOBJ_IOUT21.Items.Add("");
				comboBox_PAR_TOBJ_IOUT21.Items.Add("OFF");
				comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN0 (UB)");
				comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN1 (UA)");
				comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN2 (IA)");
				comboBox_PAR_TOBJ_IOUT21.Items.Add("AIN3");
			}
			int index = 0;
			if (0 < comboBox_PAR_TOBJ_IOUT21.Items.Count)
			{
				do
				{
					comboBox_PAR_TOBJ_IOUT22.Items.Add(comboBox_PAR_TOBJ_IOUT21.Items[index]);
					index++;
				}
				while (index < comboBox_PAR_TOBJ_IOUT21.Items.Count);
			}
		}

		/// <summary>
		/// Inside the checked block any integer overflow throws instead of wrapping around. When
		/// SeSoTCP_Enabled is false, nothing runs and the current state is left as it is.
		/// </summary>
		private void SeSoTCP_Run()
		{
			checked
			{
				if (Module1.SeSoTCP_Enabled)
				{
					switch (Module1.SeSoTCP_State)
					{
						case 0:
						{
							// Binds only to the loopback address, so the server accepts
							// connections from processes on this machine alone.
							SeSoTCP_Listener = new TcpListener(IPAddress.Loopback, Module1.SeSoTCP_Port);
							try
							{
								SeSoTCP_Listener.Start();
								Module1.SeSoTCP_State = 1;
							}
							catch (SocketException)
							{
								// Another program holds the port: this one runs on without the SeSo server.
								Module1.SeSoTCP_Enabled = false;
							}
							break;
						}
						case 1:
							// Pending() keeps this step from blocking the UI thread, because
							// AcceptTcpClient is reached only when a connection is already
							// waiting. One client is served at a time; other clients wait in the
							// listener's queue until state 1 is reached again.
							if (SeSoTCP_Listener.Pending())
							{
								SeSoTCP_Client = SeSoTCP_Listener.AcceptTcpClient();
								SeSoTCP_Stream = SeSoTCP_Client.GetStream();
								// Clears leftover text from an earlier client so it cannot combine
								// with the new client's first frame.
								SeSoTCP_RxMessage = "";
								Module1.SeSoTCP_State = 2;
							}
							break;
						case 2:
						{
							// Resets the reply buffer on every pass through state 2. As a result,
							// each reply begins with ">", and the handlers called from
							// ProcessMessage append after it.
							SeSoTCP_TxMesssage = ">";
							// A closed connection reads as readable with no data: wait for the next client.
							if (SeSoTCP_Client.Client.Poll(0, SelectMode.SelectRead) && SeSoTCP_Client.Available == 0)
							{
								SeSoTCP_Stream.Close();
								SeSoTCP_Client.Close();
								Module1.SeSoTCP_State = 1;
							}
							else if (SeSoTCP_Stream.DataAvailable)
							{
								// Reads up to 1024 bytes at a time and appends them to
								// SeSoTCP_RxMessage, so a frame split across several reads builds
								// up over later calls until it is complete.
								byte[] buffer = new byte[1024];
								int count = SeSoTCP_Stream.Read(buffer, 0, buffer.Length);
								SeSoTCP_RxMessage += Encoding.ASCII.GetString(buffer, 0, count);
								int startIndex = -1;
								int endIndex = -1;
								int position = 0;
								// Finds the frame: startIndex follows the latest '>' seen, and the
								// first '\r' after any '>' ends the scan. For "xx>A<B\r",
								// startIndex is 2 and endIndex is 6, so the payload is "A<B". For
								// ">a>b\r", only "b" is used. A '\r' that comes before any '>' is
								// ignored.
								if (0 < SeSoTCP_RxMessage.Length)
								{
									do
									{
										if (SeSoTCP_RxMessage[position] == '>')
										{
											startIndex = position;
										}
										if (SeSoTCP_RxMessage[position] == '\r' && startIndex != -1)
										{
											endIndex = position;
											break;
										}
										position++;
									}
									while (position < SeSoTCP_RxMessage.Length);
									// Without a complete frame, the buffer is kept and the state
									// stays 2 so the next read can finish it. Once a frame is
									// found, the whole buffer is cleared, including any bytes
									// after the '\r'.
									if (startIndex != -1 && endIndex != -1 && startIndex < endIndex)
									{
										startIndex++;
										ProcessMessage(SeSoTCP_RxMessage.Substring(startIndex, endIndex - startIndex));
										SeSoTCP_RxMessage = "";
										Module1.SeSoTCP_State = 3;
									}
								}
							}
							break;
						}
						// Resolves every placeholder from the connection flags at send time.
						// DeviceConnected is checked first, so it wins over WrongVersionConnected;
						// if neither is set, the reply is "ERROR COM".
						case 3:
							if (Module1.DeviceConnected)
							{
								SeSoTCP_TxMesssage = SeSoTCP_TxMesssage.Replace("!OK_IF_NO_COM_ERROR!", "OK");
							}
							else if (Module1.WrongVersionConnected)
							{
								SeSoTCP_TxMesssage = SeSoTCP_TxMesssage.Replace("!OK_IF_NO_COM_ERROR!", "WORNG_VERSION_CONNECTED");
							}
							else
							{
								SeSoTCP_TxMesssage = SeSoTCP_TxMesssage.Replace("!OK_IF_NO_COM_ERROR!", "ERROR COM");
							}
							// Drops the last character, which is the '<' appended after the final
							// handler reply. For example, ">OK<Command not supported<" becomes
							// ">OK<Command not supported" followed by Environment.NewLine.
							SeSoTCP_TxMesssage = SeSoTCP_TxMesssage.Substring(0, SeSoTCP_TxMesssage.Length - 1);
							SeSoTCP_TxMesssage += Environment.NewLine;
							byte[] bytes = Encoding.ASCII.GetBytes(SeSoTCP_TxMesssage);
							try
							{
								SeSoTCP_Stream.Write(bytes, 0, bytes.Length);
								Module1.SeSoTCP_State = 2;
							}
							catch (IOException)
							{
								SeSoTCP_Stream.Close();
								SeSoTCP_Client.Close();
								Module1.SeSoTCP_State = 1;
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Each reply part ends with '&lt;', so reply parts are in the same order as the
		/// '&lt;'-separated commands of the request; state 3 removes only the final separator.
		/// </summary>
		private void SeSoTCP_AddTxMessage(string NewSub)
		{
			SeSoTCP_TxMesssage = SeSoTCP_TxMesssage + NewSub + "<";
		}

		/// <summary>
		/// Splits the payload into commands at '&lt;' and each command into fields at '|'. The
		/// first field is matched exactly, with case, against the command names. Split always
		/// returns at least one element, so an empty payload (from "&gt;\r") becomes one empty
		/// command and gets the reply "Command not supported". A trailing '&lt;' adds an empty last
		/// command, which also gets that reply.
		/// </summary>
		private void ProcessMessage(string RxMessage)
		{
			checked
			{
				string[] messages = RxMessage.Split(new char[]
				{
					'<'
				});
				int index = 0;
				if (0 < messages.Length)
				{
					do
					{
						string[] fields = messages[index].Split(new char[]
						{
							'|'
						});
						if (fields[0] == "Import Config")
						{
							TCPIF_ImportConfig(fields);
						}
						else if (fields[0] == "Export Config")
						{
							TCPIF_ExportConfig(fields);
						}
						else if (fields[0] == "Write Config")
						{
							TCPIF_WriteConfig(fields);
						}
						else if (fields[0] == "Read Config")
						{
							TCPIF_ReadConfig(fields);
						}
						else if (fields[0] == "Reset TEC")
						{
							TCPIF_ResetTEC(fields);
						}
						else if (fields[0] == "Is Connected")
						{
							TCPIF_IsConnected(fields);
						}
						else if (fields[0] == "Set Parameter")
						{
							TCPIF_SetParameter(fields);
						}
						else if (fields[0] == "Get Parameter")
						{
							TCPIF_GetParameter(fields);
						}
						else if (fields[0] == "Temp ADC Calibration")
						{
							TCPIF_TempADCClibration(fields);
						}
						else if (fields[0] == "Import Expert TMeas")
						{
							TCPIF_ExpertImportTMeas(fields);
						}
						else if (fields[0] == "IsFlashReady")
						{
							TCPIF_IsFlashReady(fields);
						}
						else if (fields[0] == "DSO")
						{
							TCPIF_DSO(fields);
						}
						else if (fields[0] == "Read MeComParameter")
						{
							TCPIF_ReadMeComParameter(fields);
						}
						else if (fields[0] == "JTAG RDP")
						{
							TCPIF_JtagRdp(fields);
						}
						else if (fields[0] == "Bootloader")
						{
							TCPIF_Bootloader(fields);
						}
						else
						{
							// Every unmatched command still adds a reply part, so the reply parts
							// keep lining up with the commands.
							SeSoTCP_AddTxMessage("Command not supported");
						}
						index++;
					}
					while (index < messages.Length);
				}
			}
		}

		/// <summary>
		/// Only raises the request flag and queues the placeholder, which state 3 turns into OK or
		/// an error text depending on the connection state when the reply is sent.
		/// </summary>
		private void TCPIF_WriteConfig(string[] Fields)
		{
			Module1.WriteConfigRequest = true;
			SeSoTCP_AddTxMessage("!OK_IF_NO_COM_ERROR!");
		}

		private void TCPIF_ReadConfig(string[] Fields)
		{
			Module1.ReadConfigRequest = true;
			SeSoTCP_AddTxMessage("!OK_IF_NO_COM_ERROR!");
		}

		/// <summary>
		/// Replies "OK" whatever the connection state, because it only raises the reset request
		/// flag.
		/// </summary>
		private void TCPIF_ResetTEC(string[] Fields)
		{
			Module1.ResetRequest = true;
			SeSoTCP_AddTxMessage("OK");
		}

		/// <summary>
		/// A pending reset takes precedence. Only when no reset is pending does the reply fall to
		/// the placeholder, which state 3 resolves against the connection flags.
		/// </summary>
		private void TCPIF_IsConnected(string[] Fields)
		{
			if (Module1.ResetPending)
			{
				SeSoTCP_AddTxMessage("Reset is pending");
			}
			else
			{
				SeSoTCP_AddTxMessage("!OK_IF_NO_COM_ERROR!");
			}
		}
	}
}
