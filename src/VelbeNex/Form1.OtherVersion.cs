/*
 * Event handlers for the main form: the SeSo TCP listener and the target reset, the access-level
 * login, the monitor read timer, reading and writing the device configuration over a file or a
 * network link, a conversion test, melodies on the device and the error text display. Most of them
 * share form state. ClientType picks the path a configuration handler takes, and ETHCom and
 * netStream tell whether a network link is up. openFileDialog_Ini carries the file chosen in a
 * read on to a later write. A configuration read refreshes the controls from the device only when
 * the transfer and the error report both went through, and a configuration write ends by rereading
 * the device name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;

using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

// Members of another version of the program, kept out of the build (see README).
namespace VelbeNex
{
    public partial class Form1
    {

        /// <summary>
        /// Connection states count up from 1, and protocol results are negative or 123.
        /// button_SeSoStop_Click relies on this sign: it resets only values of zero or more to
        /// ClientNotConnected.
        /// </summary>
        public enum BootloaderSeSoTcpStatuses
        {
            ClientNotConnected = 1,
            ClientConnecting,
            ClientConnected,
            ClientConnectError,

            ProtNotExecuted = -1,
            ProtInProgress = -2,
            ProtExecutedSuccessfully = 123,
            ProtExecutedWithError = -123
        }

        /// <summary>
        /// Disables the Start button and closes the serial client link. It then listens for TCP
        /// clients on every local address at a fixed port, marks the bootloader state as connecting
        /// and switches actionTimer on if it was off.
        /// </summary>
        private void button_SeSoStart_Click(object sender, EventArgs e)
        {
            /* check if Button Access Enabled */
            button_SeSoStart.Enabled = false;

            ETH_Close(ref Program.cSerClient);

            /* Port_Init / Start TCP Listener */
            this.SeSoTCP_Listener = new TcpListener(IPAddress.Any, 4440);
            this.SeSoTCP_Listener.Start();

            this.label_SeSoStatus.BackColor = Color.Empty;
            this.label_SeSoStatus.Text = "Waiting For Connection...";
            this.BootloaderSeSoTcpStatus = 0;

            this.BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.ClientConnecting;
            if (actionTimer.Enabled == false)
            {
                actionTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the action timer, shows the link as disconnected and sends a reset round to the
        /// target. The result goes to label_BootloaderStatus only for the three TEC device types or
        /// a connected client.
        /// </summary>
        private void button_SeSoStop_Click(object sender, EventArgs e)
        {
            /* check if Button Access Enabled */
            this.button_SeSoStop.Enabled = false;
            this.actionTimer.Enabled = false;
            this.label_SeSoStatus.BackColor = Color.Empty;
            this.label_SeSoStatus.Text = "Disconnected";

            // Only states of zero or more are connection states; a negative protocol result is
            // left as it is.
            if (this.BootloaderSeSoTcpStatus >= 0)
            {
                this.BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.ClientNotConnected;
            }

            // Wir MUESSEN den Bootloader terminieren, ansonsten befinden wir uns danach im Bootloader Sync Modus....
            this.TmpRxTx_ProtError_Status = cMeProtError_ST.N_OK;
            // The protocol status is preset to N_OK just before the reset round. error_code holds
            // the round's result, which is compared with RetVal_OK below.
            int error_code = TargetNode_ResetRound(0);
            //if success -> Ende der Bootloading Prozedur
            if ((this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) ||
                (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) ||
                (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER) ||
                (this.BootloaderSeSoTcpStatus == BootloaderSeSoTcpStatuses.ClientConnected))
            {
                // RetVal_OK shows "Restart OK". Any other code leaves the watchdog warning as the
                // label's final text.
                if (error_code == RetVal_OK)
                {
                    this.label_BootloaderStatus.BackColor = Color.White;
                    this.label_BootloaderStatus.ForeColor = Color.DarkOrange;
                    this.label_BootloaderStatus.Text = "Restart OK";
                }
                else
                {   //else: Bootloader Ende wird erzwungen
                    this.label_BootloaderStatus.BackColor = Color.White;
                    this.label_BootloaderStatus.ForeColor = Color.DarkOrange;
                    this.label_BootloaderStatus.Text = "Restart failed";
                    this.label_BootloaderStatus.Text = "!!Attention - Software Reset! (Watchdog)";
                }
            }
        }

        /// <summary>
        /// Before the form closes, continuous DSO logging is told to stop and the serial client
        /// link is closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopDsoContinuousLogging_Async();
            ETH_Close(ref Program.cSerClient);
        }


        /// <summary>
        /// Sets the access level from the text in textBox_login. Either of two accepted texts
        /// attaches the service tab pages to tabControl1. The text tested first in the inner check
        /// then adds the expert pages and groups, and the other one hides customer-censored groups.
        /// Any other text still attaches the ME and expert controls, but hides the status groups,
        /// the power-stage temperature labels and the conversion page.
        /// </summary>
        private void button_login_Click(object sender, EventArgs e)
        {
            if ((this.textBox_login.Text == "2024") || (this.textBox_login.Text == "2025"))
            {
                this.button_login.BackColor = System.Drawing.Color.Green;
                this.button_login.Text = "UNLOCKED";

                /* enable access to Hidden Features of TEC Panel */
                this.tabPage_Maintenance.Parent = this.tabControl1;
                // A page shows as a tab once its Parent is tabControl1; setting Parent to null, as
                // in the branches below, takes it away again.
                this.tabPage_Control.Parent = this.tabControl1;
                this.tabPage_Debug.Parent = this.tabControl1;
                this.tabPage_Bootloader.Parent = this.tabControl1;
                this.tabPage_Chart.Parent = this.tabControl1;
                this.tabPage_AutoTuning.Parent = this.tabControl1;
                this.tabPage_Advanced.Parent = this.tabControl1;
                this.tabPage_FastChart.Parent = this.tabControl1;
                this.tabPage_Misc.Parent = this.tabControl1;
                this.tabPage_AdsSelfCheck.Parent = this.tabControl1;
                this.tabPage_SeSo.Parent = this.tabControl1;
                this.tabPage_GPIO.Parent = this.tabControl1;

                /* Show List of Expert Level Tabpages and Tabcontrols only with TextBox=2025_Expert */
                if (this.textBox_login.Text == "2025")
                {
                    /* Expert Level Tabpages and Tabcontrols */
                    this.tabPage_ME.Parent = this.tabControl1;
                    // The expert tab control itself sits in tabControl1, and the expert pages
                    // below get it as their parent rather than tabControl1.
                    tabControl_Expert.Parent = this.tabControl1;
                    /* Expert Level Groups */
                    this.groupBox92.Visible = true;
                    this.groupBox68.Visible = true;
                    this.groupBox69.Visible = true;
                    this.groupBox76.Visible = true;
                    this.groupBox140.Visible = true;
                    /* Expert Level Tabpages Expert TempMeasurement */
                    this.tabPage_TempMeas.Parent = this.tabControl_Expert;
                    this.tabPage_LUT.Parent = this.tabControl_Expert;
                    this.tabPage_TemperatureObject.Parent = this.tabControl_Expert;
                    this.tabPage_TemperatureSink.Parent = this.tabControl_Expert;
                    this.tabPage_Temp_PID.Parent = this.tabControl_Expert;
                    this.tabPage_FAN.Parent = this.tabControl_Expert;
                    this.tabPage_TempConversion.Parent = this.tabControl_Expert;
                    this.tabPage_Display.Parent = this.tabControl_Expert;
                    this.label_SerComStatus.Visible = true;
                    this.label_MoniPowerStageTemp1.Visible = true;
                    this.label_MoniPowerStageTemp2.Visible = true;
                    this.label_MoniPowerStageTemp3.Visible = true;
                    this.label_MoniPowerStageTemp4.Visible = true;
                    // label265AC and label266AC are shown one at a time: the expert branch shows
                    // label265AC, the other accepted text shows label266AC, and a wrong text hides
                    // both.
                    this.label265AC.Visible = true;
                    this.label266AC.Visible = false;
                    this.groupBoxPowerSupplyTemperatures.Visible = true;
                }
                else if(this.textBox_login.Text == "2024")
                {
                    // Detaching the ME page and the expert control here means a later login with
                    // this text removes expert access that an earlier login gave.
                    this.tabPage_ME.Parent = null;
                    tabControl_Expert.Parent = null;
                    /* Signal Output Censored for Customer */
                    this.groupBox15.Visible = false;
                    this.groupBox69.Visible = false;
                    this.panel4.Visible = false;
                    this.label265AC.Visible = false;
                    this.label266AC.Visible = true;
                    this.groupBoxPowerSupplyTemperatures.Visible = false;
                }
            }
            else    /* falsches Passwort */
            {
                /* Expert and Debug -> NOT password Protected */
                this.tabPage_ME.Parent = this.tabControl1;       /* ME functions accessible Level 2 */
                tabControl_Expert.Parent = this.tabControl1;     /* Expert Controlls Level 2 */
                this.groupBox76.Visible = false;                    /* ErrorParLimitsStatus */
                this.groupBox69.Visible = false;                    /* FactoryAds Data */
                this.groupBox140.Visible = false;                   /* Filter Reset Button */
                this.label_SerComStatus.Visible = false;
                this.label_MoniPowerStageTemp1.Visible = false;
                this.label_MoniPowerStageTemp2.Visible = false;
                this.label_MoniPowerStageTemp3.Visible = false;
                this.label_MoniPowerStageTemp4.Visible = false;
                this.label265AC.Visible = false;
                this.label266AC.Visible = false;
                this.groupBoxPowerSupplyTemperatures.Visible = false;
                // Only the conversion page is detached from the expert control; the other expert
                // pages keep whatever parent they had.
                tabPage_TempConversion.Parent = null;           /* Temp Conv Formulas Tab Page Hide */
                this.groupBoxPowerSupplyTemperatures.Visible = false;
            }
        }

        /// <summary>
        /// timer_com runs only while the Monitor tab is active: entering the tab starts it and
        /// leaving it stops it.
        /// </summary>
        private void tabPage_Monitor_Enter(object sender, EventArgs e)
        {
            this.timer_com.Enabled = true;
        }

        private void tabPage_Monitor_Leave(object sender, EventArgs e)
        {
            this.timer_com.Enabled = false;
        }

        /// <summary>
        /// The timer is switched off for the call and on again after it. The read itself is started
        /// without being awaited, so the timer restarts as soon as the read is launched, not when
        /// it ends.
        /// </summary>
        private void timer_com_Tick(object sender, EventArgs e)
        {
            timer_com.Enabled = false;
            this.timer_Moni_read();
            timer_com.Enabled = true;
        }


        /// <summary>
        /// The returned task is discarded, so an exception inside the read stays in that task and
        /// does not reach this caller.
        /// </summary>
        private void timer_Moni_read()
        {
            // it is neccessary to call this as an! async function to prevent UI to hang during request transfers
            _ = this.timer_Moni_read_Async();
        }



        /// <summary>
        /// Runs only for client types other than the TEC 2-channel controller. The configuration
        /// text comes from a chosen .ini file, from the connected device, or stays empty when the
        /// toolbar button raised the event. TCP_UART_ReadIni turns it into a frame, which is sent;
        /// per-parameter errors from the reply go to the error log. Then the text boxes, check
        /// boxes and combo boxes are refreshed, and the device type is read back into ClientType.
        /// </summary>
        private async void button_ReadConfig_Click(object sender, EventArgs eventArgs)
        {
            string iniString = ""; // new text file string
            string RdText;
            byte[] rx;
            uint i;
            string line_str;
            string[] line_strs;
            TBuffer SendBuf;
            bool LineFound = false, format_error = false;
            bool PathAccessErr = true;
            error_code parameter_error = 0;
            int error_flags = 0;
            int err_line = 0, err_num = 0;
            int transmission_error = RetVal_OK;

            if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) // Service Software get no other option
            {
                /* if Executed from Main Controls */
                if (sender == this.toolStripButton_ReadConfig)
                {
                    /* check not OpenDialog needed if Connection to TEC Server exist*/
                }
                else if ((ETHCom == null) || (netStream == null))
                {
                    this.openFileDialog_Ini.CheckFileExists = true;
                    this.openFileDialog_Ini.CheckPathExists = true;
                    this.openFileDialog_Ini.DereferenceLinks = true;
                    this.openFileDialog_Ini.Filter = "config files (*.ini)|*.ini";
                    this.openFileDialog_Ini.FilterIndex = 1;
                    this.openFileDialog_Ini.InitialDirectory = "C:\\Users\\" + Environment.UserName + "\\Desktop";
                    // The dialog is shown again for as long as opening the file fails and the user
                    // picks Retry; Cancel leaves the handler.
                    while (PathAccessErr == true)
                    {
                        PathAccessErr = false;
                        this.openFileDialog_Ini.ShowDialog();
                        try
                        {
                            if (this.openFileDialog_Ini.FileName != "")
                            {
                                // The file is opened for reading and writing, so a read-only file
                                // or one locked elsewhere raises an exception and leads to the
                                // Retry prompt.
                                FileStream iniFile = new FileStream(this.openFileDialog_Ini.FileName, FileMode.Open, FileAccess.ReadWrite);
                                StreamReader iniReader = new StreamReader(iniFile);
                                iniString = iniReader.ReadToEnd();
                                iniReader.Close();
                                iniFile.Close();

                                // parse elements
                                line_strs = iniString.Split(("[").ToCharArray());

                                // Splitting at '[' makes each part start with a section name, and
                                // the search stops at the first part that contains TEC_CONFIG.
                                // Example: "[GEN]x[TEC_CONFIG]y" splits into "", "GEN]x" and
                                // "TEC_CONFIG]y", and the third part is found.
                                for (int ii = 0; (ii <= line_strs.GetUpperBound(0)) && (LineFound == false); ii++)
                                {
                                    line_str = (string)line_strs.GetValue(ii);
                                    if (line_str != null)
                                    {
                                        if (line_str.Contains("TEC_CONFIG"))
                                        {
                                            LineFound = true;
                                        }
                                    }
                                }

                                // Only a missing TEC_CONFIG section is reported; the file's text
                                // is passed on in either case.
                                if ((LineFound == false) || (format_error == true))
                                {
                                    MessageBox.Show("TEC_CONFIG Tag not found.", "Error: ReadConfig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DialogResult dialogResult =
                            MessageBox.Show("Kein Zugriff auf die Datei : \r\n" + ex.Message + " \r\n ", "Error: ReadConfig", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            if (dialogResult == DialogResult.Retry)
                            { PathAccessErr = true; }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {   // Active Connection
                    // Get All Parameter of connected TEC Device
                    this.ReadAllParameters(ref iniString);
                }

                // Read Params over Terminal Window Message -> ReadAllParameters() in Initialize()
                // User Selects device he wants to connect too
                // iniString corresponds to text in text File, nut not to Controller parameters
                // example:   "PAR_TEC1_TEMP1_REGUL_KP = 9999.000000000\r\n"


                Program.ParameterErr_Return = false; // Reset ParameterErr_Return Status
                //again user selected device he wants to connect too
                SendBuf = TCP_UART_ReadIni(iniString);
                // An empty frame ends the handler before any transfer.
                if (SendBuf.cLen == 0)
                {
                    return;
                }

                // rx holds the reply. Its first two bytes are read as the overall result code only
                // when the transfer returned 0.
                transmission_error = TCP_UART_Transmission_FrameCom(SendBuf, out rx);
                if (transmission_error == 0)
                {
                    parameter_error = (error_code)TCP_UART_ByteArray_to_Short(rx, 0);
                }

                switch (parameter_error)
                {
                    case error_code.OK:
                        message_textBox.Clear();
                        message_textBox.Text = "Send INI Data - OK";
                        break;

                    default:
                        // Result codes sit every two bytes after the first. Each entry whose byte
                        // at i is nonzero is reported, up to 10 entries. Example: with an 8-byte
                        // rx, the loop looks at i = 2, 4 and 6.
                        for (i = 2; (i < rx.Length) && (error_flags < 10); i += 2)
                        {
                            if (rx[i] != 0)
                            {
                                error_flags += 1;
                                parameter_error = (error_code)TCP_UART_ByteArray_to_Short(rx, i);
                                line_str = "";

                                try
                                {
                                    // The code is turned into a parameter name for the message. A
                                    // failed lookup only writes a debug line and falls back to the
                                    // generic text below.
                                    RdText = Program.displayFormatStringInstructions.MsgId_To_MeParName(parameter_error);
                                    if (RdText != null) { line_str = RdText + " \r\n"; };
                                }
                                catch (Exception ex)
                                { Debug.WriteLine("MsgId To Name Conversion Exception: " + ex.Message); }

                                if (line_str == "")
                                {
                                    line_str = "Unexpected Parameter Error. ID=" + parameter_error + "(Line: " + err_line + " ) \r\n";
                                }

                                // Every listed code falls through to default, so all codes are
                                // handled alike: open the error log, write the line, count it. A
                                // failed log step ends the handler.
                                switch (parameter_error)
                                {

                                    case error_code.PAR_TEC1_MODE:
                                    case error_code.PAR_TEC2_MODE:
                                    case error_code.PAR_TOBJECT1_UNDER:
                                    case error_code.PAR_TOBJECT2_UNDER:
                                    case error_code.PAR_TSINK1_MODE:
                                    case error_code.PAR_TSINK2_MODE:
                                    case error_code.PAR_TEC_EN1:
                                    case error_code.PAR_TEC_EN2:
                                    case error_code.PAR_MODELIZATION_MODE1:
                                    case error_code.PAR_MODELIZATION_MODE2:
                                    case error_code.PAR_PELT_POLARITY1:
                                    case error_code.PAR_PELT_POLARITY2:
                                    case error_code.PAR_DISP_TYPE:
                                    case error_code.PAR_DISP_ALT_MODE1:
                                    case error_code.PAR_DISP_ALT_MODE2:
                                    case error_code.PAR_DISP_ALT_MODE3:
                                    case error_code.PAR_DISP_ALT_MODE4:
                                    case error_code.PAR_FLASH_SAVE_OFF:
                                    default:
                                        transmission_error = LL_PS_OpenErrorLog();
                                        if (transmission_error == RetVal_OK)
                                        {
                                            transmission_error = LL_PS_DisplayErrorLog("Parameter Error:  line: " + err_line + " \r\n" + line_str + "\r\n", 0xFFFF);
                                        }

                                        if (transmission_error == RetVal_OK)
                                        {
                                            err_num++;
                                        }
                                        else { return; }
                                        break;
                                }
                            }
                        }

                        // When the loop stopped at 10 flagged entries, error_flags / 10 is 1 and
                        // one more error is counted; below 10 it adds 0.
                        err_num += (int)(error_flags / 10);

                        // The summary line is written only when at least one error was counted and
                        // the last log write went through.
                        if ((err_num > 0) && (transmission_error == RetVal_OK)) // show parameter error summary
                        {
                            transmission_error = LL_PS_DisplayErrorLog("Total of " + (err_line * 10) + " Parameter Errors was found (" + err_num + " at Service Parameters)\r\n", 0);
                        }
                        break;
                }

                // Each refresh step runs only when every earlier step and the log writes returned
                // RetVal_OK, so the first failure skips the rest.
                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateControlst();
                }

                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateCheckBoxst();
                }
                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateComboBoxst();
                }

                /* Sonderbehandelung Pruefen: Geratetyp */
                if (transmission_error == RetVal_OK)
                {
                    // The text of the PAR_DEVICE_TYPE control becomes the new ClientType, which
                    // then decides the paths of later ReadConfig and WriteConfig calls.
                    bool findFiled = FindControlField(this, "PAR_DEVICE_TYPE", out Control[] uDeviceType);
                    if (findFiled == true)
                    {
                        this.ClientType = (byte)Convert.ToInt32(uDeviceType[0].Text);
                    }
                }

                Program.ParameterErr_Return = true; // prohibit LCD temp (or other useless) messages
            }
        }


        /// <summary>
        /// Writes a configuration to the device along one of three paths. With a TEC 2-channel
        /// controller, the toolbar button checks that settings were read, then sets fixed observe
        /// modes and GPIO defaults. Without a network link, a top part from the earlier ini pick
        /// and a chosen service file are combined and written. With a link, a .prsbl file from
        /// .\Params or its backup folder is written.
        /// </summary>
        private async void button_WriteConfig_Click(object sender, EventArgs eventArgs)
        {
            string iniStringTopAndForm;
            string iniStringBottomAndDevice;
            string iniStringComplete;
            int busIdTop = 0, busIdBottom;
            int DeviceTypeTop;
            int DeviceTypeBottom;


            // Show "No Com" Dialog (if not ETH or USB) and return "nothing" (or just user choice ?) !!! only valid if sender is from GUI Button !!
            if ((this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) // Service Software get no other option
                && (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER) // AX9 gets own Update Handler
                && ((ETHCom == null) || (netStream == null)) // test valid for "real" buttons only
                && (sender is System.Windows.Forms.Button))
            {
                MessageBox.Show("No TEC Device Connected with PC! \r\n\r\n Connect and Configure Device BEFORE loading configuration from file", "Error: WriteConfig / TEC Device Control", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Start Download to Master Controller
                // user did not yet decide what to download with the combo box select button
                // so we need an ini String to determine the Device TypId
                int EsrSoupVersion = (int)(((Program.TopPcProgRxVersion & 0x0000FF00) >> 8) * 100000);
                // The version number is built from three bytes of TopPcProgRxVersion: bits 8-15
                // times 100000, plus bits 24-31 times 10000, plus bits 0-7. Example: 0x02000304
                // gives 3*100000 + 2*10000 + 4 = 320004.
                EsrSoupVersion += (int)(((Program.TopPcProgRxVersion & 0xFF000000) >> 24) * 10000);
                EsrSoupVersion += (int)(Program.TopPcProgRxVersion & 0xFF);

                /***************/
                /* test if    ReadConfig() exists by sender info from GUI button , not allow sender is Toolbar abored for Servicesoftware*/
                if ((sender == this.toolStripButton_WriteConfig) && (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER))
                {    /* if Executed from Main Controls -> Toolbar */
                    /* check not Available in Service Software. be sure, that ReadConifg() was executed before */
                    if (this.dataTable_Monitor.Rows.Count < 1)
                    {
                        // An empty monitor table, or a Set_I text of "1", counts as no settings
                        // read yet; either one aborts after rereading the device name.
                        MessageBox.Show("!! ATTENTION !! \r\n Inconsistent settings: \r\n Please read settings from Device.   \r\n   Process aborted ", "Device Configuration:  Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        await this.ReadDeviceNameAsync();
                        return;
                    }
                    if (this.textBox_PAR_TEC1_Set_I.Text == "1")  // no data Load yet 
                    {
                        MessageBox.Show("!! ATTENTION !! \r\n Inconsistent settings: \r\n Please read settings from Device.   \r\n   Process aborted ", "Device Configuration:  Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        await this.ReadDeviceNameAsync();
                        return;
                    }

                    // SET PAR_TOBJ_OBSERVE_MODE1 to PWM FIX VALUE
                    this.comboBox_PAR_TOBJ_OBSERVE_MODE1.SelectedIndex = 2;
                    // For both channels, the combo box shows index 2 and the value 2 is written to
                    // the device without awaiting the write.
                    _ = FrameComWriteParameterAsync((UInt16)error_code.PAR_TOBJ_OBSERVE_MODE1, 0, 2, 2);
                    // SET PAR_TOBJ_OBSERVE_MODE2 to PWM FIX VALUE
                    this.comboBox_PAR_TOBJ_OBSERVE_MODE2.SelectedIndex = 2;
                    _ = FrameComWriteParameterAsync((UInt16)error_code.PAR_TOBJ_OBSERVE_MODE2, 0, 2, 2);

                    // TO GPIO Default Setting
                    GlobalApFnc.TMeGpioHw_SET_To_Default();
                }
                else if ((ETHCom == null) || (netStream == null))
                {   /* if Executed from Com Program or Service Software */
                    /* Read Ini File Data to String Array */
                    this.saveFileDialog_Ini.CheckFileExists = false;
                    this.saveFileDialog_Ini.CheckPathExists = true;

                    // The top part is the file named in openFileDialog_Ini by an earlier pick.
                    iniStringTopAndForm = File.ReadAllText(this.openFileDialog_Ini.FileName);
                    // The stored file name then gets a "Bus 0" line in front, since busIdTop is 0
                    // here.
                    this.openFileDialog_Ini.FileName = "Bus " + busIdTop + "\n" + this.openFileDialog_Ini.FileName;//If no TEC is Connected

                    this.openFileDialog_Ini.CheckFileExists = false;
                    this.openFileDialog_Ini.CheckPathExists = true;
                    this.openFileDialog_Ini.DereferenceLinks = true;
                    this.openFileDialog_Ini.Filter = "service config files (*.promscfg;*.prsbl)|*.promscfg;*.prsbl";
                    this.openFileDialog_Ini.FilterIndex = 1;
                    this.openFileDialog_Ini.InitialDirectory = "C:\\Users\\" + Environment.UserName + "\\Desktop";
                    this.openFileDialog_Ini.ShowDialog();

                    try
                    {
                        if (this.openFileDialog_Ini.FileName != "")
                        {
                            iniStringBottomAndDevice = File.ReadAllText(this.openFileDialog_Ini.FileName);

                            FrameComReadUniqueId(out busIdBottom);
                            // For any type but the output stage, only the chosen file is written,
                            // with device type 41 changed to 40 in its text, and the types are
                            // fixed as top 0 and bottom 40. For the output stage, both files are
                            // joined and each type is read from its own text.
                            if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE)
                            {
                                iniStringComplete = iniStringBottomAndDevice;
                                if (iniStringComplete.Contains("PAR_DEVICE_TYPE = 41"))
                                {
                                    iniStringComplete = iniStringComplete.Replace("PAR_DEVICE_TYPE = 41", "PAR_DEVICE_TYPE = 40");
                                }
                                DeviceTypeTop = 0;
                                DeviceTypeBottom = 40;
                            }
                            else
                            {
                                iniStringComplete = iniStringTopAndForm + iniStringBottomAndDevice;
                                DeviceTypeTop = GetDeviceIdFromIni(iniStringTopAndForm);
                                DeviceTypeBottom = GetDeviceIdFromIni(iniStringBottomAndDevice);
                            }
                            // The AX9 prompt tests the chosen file's unchanged text, so a file
                            // holding type 41 still asks here even after the replace above.
                            if ((DeviceTypeTop == 0 && iniStringBottomAndDevice.Contains("PAR_DEVICE_TYPE = 41")) ||
                                (DeviceTypeBottom == 0 && iniStringBottomAndDevice.Contains("PAR_DEVICE_TYPE = 40")))
                            {
                                DialogResult dialogResult = MessageBox.Show("Die Konfigurationsdatei:\n" +
                                                                this.openFileDialog_Ini.FileName +
                                                                "\n ist für eine AX9 Anwendung konfiguriert \n Sie kann nicht verwendet werden um eine Bus-ID von 0 zu setzen\n Fortsetzen?", "Device Configuration Reset Device to AX9. ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    await this.ReadDeviceNameAsync();
                                    return;
                                }
                            }
                            // The write goes ahead for an output stage at version 30204. It also
                            // goes ahead when the top type matches ClientType (or the client is an
                            // output stage) and the bottom type is 41, 40, 0 or the TEC server
                            // type. Otherwise only a warning is shown.
                            if (((this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) && (EsrSoupVersion == 30204)) ||
                                (((DeviceTypeTop == this.ClientType) || (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE)) &&
                                ((DeviceTypeBottom == 41) || (DeviceTypeBottom == 40) || (DeviceTypeBottom == 0) || (DeviceTypeBottom == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER))))
                            {
                                DialogResult dialogResult = MessageBox.Show("Write Controller Configuration with Combination of Data from File \r\n\r\n : " +
                                    this.openFileDialog_Ini.FileName + "\r\n Device Sets to Default Settings! Continue ?", "Warning: Device Configuration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    await this.ReadDeviceNameAsync();
                                    return;
                                }

                                // The device is first reset to defaults and given 100 ms, then
                                // sent the full text; after that the dialog's file name and title
                                // are cleared.
                                TCP_UART_WriteIniMultiln("RESET_DEVICE_TO_DEFAULT", false, this.ClientType);
                                await Task.Delay(100);
                                TCP_UART_WriteIniMultiln(iniStringComplete, true, this.ClientType);
                                //clear all after send to not send availe ini file
                                this.openFileDialog_Ini.FileName = "";
                                this.openFileDialog_Ini.Title = "";
                            }
                            else
                            {
                                MessageBox.Show("Die Konfigurationsdatei:\n" +
                                                                this.openFileDialog_Ini.FileName +
                                                                "\n ist für dieases Gerät nicht verwendet werden. (Ziel TEC Type: " + this.ClientType.ToString() + "- Let: " + DeviceTypeTop + "." + DeviceTypeBottom + ")", "Device Configuration Reset Device to AX9. ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Kein Zugriff auf die Datei : \r\n" + ex.Message + " \r\n ", "Error: Write Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {


                    StreamReader iniFileReader = null;
                    string filePath = @".\Params";
                    string fileName;
                    // With unique ini files ticked and a configuration other than Generic, the
                    // file name starts with a bus id taken from the serial-number popup.
                    if (chkboxUniqueIni.Checked && cbDeviceConfiguration.SelectedItem?.ToString() != "Generic")
                    {
                        int busIdPopupGui;
                        UInt16 waitingCount = 0;
                        // The popup flag is set, then polled once a second for up to 180 seconds
                        // while it stays set. If it is still set afterwards, the popup's number
                        // becomes the bus id and the flag is cleared. If something else cleared it
                        // first, bus id 0 is used and a message is shown.
                        if (!this.isWaitPopupSerialNumberOpen)
                        {
                            this.isWaitPopupSerialNumberOpen = true;
                            await Task.Delay(1000);
                        }
                        while (this.isWaitPopupSerialNumberOpen && waitingCount < 180)
                        {
                            waitingCount++;
                            await Task.Delay(1000);
                        }

                        if (this.isWaitPopupSerialNumberOpen)
                        {
                            busIdPopupGui = (int)waitPopupUniqueId.numericUpDown1.Value;
                            this.isWaitPopupSerialNumberOpen = false;
                        }
                        else
                        {
                            busIdPopupGui = 0;
                            MessageBox.Show("No Device was connected after 180 seconds to the PC, now continue with BusID 0");
                        }

                        // Candidates are tried in this order, each in .\Params and then in
                        // .\Params\BackupAndRestore: busid_config, 0_config, busid_Generic, and
                        // last 0_Generic, in .\Params only. Example: bus id 5 and configuration X
                        // try 5_X.prsbl, then 0_X.prsbl, then 5_Generic.prsbl, then
                        // 0_Generic.prsbl.
                        fileName = busIdPopupGui + "_" + cbDeviceConfiguration.SelectedItem + ".prsbl";
                        if (!File.Exists(filePath + @"\" + fileName))
                        {
                            filePath = @".\Params\BackupAndRestore";
                            if (!File.Exists(filePath + @"\" + fileName))
                            {
                                filePath = @".\Params";
                                fileName = "0_" + cbDeviceConfiguration.SelectedItem + ".prsbl";
                                if (!File.Exists(filePath + @"\" + fileName))
                                {
                                    filePath = @".\Params\BackupAndRestore";
                                    if (!File.Exists(filePath + @"\" + fileName))
                                    {
                                        filePath = @".\Params";
                                        fileName = busIdPopupGui + "_Generic.prsbl";
                                        if (!File.Exists(filePath + @"\" + fileName))
                                        {
                                            filePath = @".\Params\BackupAndRestore";
                                            if (!File.Exists(filePath + @"\" + fileName))
                                            {
                                                filePath = @".\Params";
                                                fileName = "0_Generic.prsbl";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The last candidate reached is checked once more. If it is missing too,
                        // the handler reports the name and path, rereads the device name and ends.
                        if (File.Exists(filePath + @"\" + fileName))
                        {
                            iniFileReader = new StreamReader(filePath + @"\" + fileName);
                        }
                        else
                        {
                            MessageBox.Show(fileName + " could not be found in path " + filePath + ".");
                            await this.ReadDeviceNameAsync();
                            return;
                        }

                    }
                    else
                    {
                        // Without unique files, the name is the selected configuration plus
                        // .prsbl, looked up in .\Params and then in the backup folder. If neither
                        // folder has it, the handler ends without a message.
                        fileName = cbDeviceConfiguration.SelectedItem + ".prsbl";
                        if (!File.Exists(filePath + @"\" + fileName))
                        {
                            filePath = @".\Params\BackupAndRestore";
                            if (!File.Exists(filePath + @"\" + fileName))
                            {
                                await this.ReadDeviceNameAsync();
                                return;
                            }
                        }
                        iniFileReader = new StreamReader(filePath + @"\" + fileName);
                    }

                    string inistringComplete = iniFileReader.ReadToEnd();
                    iniFileReader.Close();

                    // At version 30204 on any type but the output stage, the text is written with
                    // no prompt and no reset. Otherwise the user confirms first and the device is
                    // reset to defaults.
                    if ((this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) && (EsrSoupVersion == 30204))
                    {
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Write Controller Configuration with Settings from Selected File \r\n\r\n : " +
                            fileName + "\r\n Device will Reset device to Factory Default Settings! \r\n\r\nContinue ?", "Warning: Device Configuration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            await this.ReadDeviceNameAsync();
                            return;
                        }
                        TCP_UART_WriteIniMultiln("RESET_DEVICE_TO_DEFAULT", false, this.ClientType);
                    }
                    // Every type but the TEC server gets a 200 ms pause before the configuration
                    // text is sent.
                    if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER)
                    {
                        await Task.Delay(200);
                    }
                    TCP_UART_WriteIniMultiln(inistringComplete, true, this.ClientType);
                }
            }
            // Paths that did not return early end here by rereading the device name, including the
            // no-device message and a file error.
            await this.ReadDeviceNameAsync();

        }

        /// <summary>
        /// This handler, the two below it and the TextChanged and SelectedIndexChanged handlers
        /// that follow have empty bodies, so these events change nothing.
        /// </summary>
        private void button_ImportConfig_Click(object sender, EventArgs e)
        {

        }

        private void button_ExportConfig_Click(object sender, EventArgs e)
        {

        }

        private void button_Reset_Click(object sender, EventArgs e)
        {

        }


        private void textBox_PAR_TEC1_Set_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_Set_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_U_TextChanged_1(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_I_TextChanged_1(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_ERRORLIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_LIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_ERRORLIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_LIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void comboBox_PAR_TEC2_MODE_SelectedIndexChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Runs the ADC-to-temperature conversion on the two extreme 32-bit codes, 0x80000000 and
        /// 0x7FFFFFFF, and shows both results in the message display. Each code is turned into
        /// bytes, then into a string, then into a temperature, from which 273.00 is subtracted.
        /// </summary>
        private void button_MakeConvTable_Click(object sender, EventArgs e)
        {

            UInt32[] uObjU = new UInt32[] { 0x80000000, 0x7FFFFFFF };
            float[] fObjU = new float[] { -2048, 2048 };
            double[] dObjT = new double[2];
            byte[] objTbyteArry;
            string AXnstring;

            object ObjT;
            // Select Correct Input Type for uint conversion

            /* select output format for table conversion */
            objTbyteArry = BitConverter.GetBytes((UInt32)uObjU[0]);
            AXnstring = TCP_UART_ByteArray_to_String(objTbyteArry, 0);
            ObjT = GetObjectVoltage_Temperature_From_ADC(AXnstring, 0.1);
            dObjT[0] = ((double)ObjT) - 273.00;

            objTbyteArry = BitConverter.GetBytes((UInt32)uObjU[1]);
            AXnstring = TCP_UART_ByteArray_to_String(objTbyteArry, 0);
            ObjT = GetObjectVoltage_Temperature_From_ADC(AXnstring, 0.1);
            dObjT[1] = ((double)ObjT) - 273.00;

            ADD_MessageToDisplay("Calc Test Converion " + uObjU[0] + " is = " + dObjT[0] + " und " + uObjU[1] + " is = " + dObjT[1], 3000);

        }

        // ******** SOUND Functions ************
        private void PlaySoundOnTECDevice(UInt16 parMelody)
        {
            // start output to sound channel 2 !!
            this.meparData = "8;0;2;" + parMelody;  // use origin SeSoTcp canal 8 for mepar data
            // Two control messages go out on channel 8: the first ends with the melody number, the
            // second with "TEC Melody=" and the number. The second reply overwrites the first in
            // SeSoTCP_RxMessage.
            this.SeSoTCP_RxMessage = TCP_UART_MePar_Controll_Execution(this.meparData);
            this.meparData = "8;2;0;TEC Melody=" + parMelody;
            this.SeSoTCP_RxMessage = TCP_UART_MePar_Controll_Execution(this.meparData);
        }

        /// <summary>
        /// Plays the Mario melody on the device only while checkBoxPlaySoundsOnTECDevice is ticked;
        /// the three methods below do the same.
        /// </summary>
        private void Sound_sound()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        /// <summary>
        /// Same check and melody as Sound_sound.
        /// </summary>
        private void Sound_Calibration_en()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        /// <summary>
        /// Same check and melody as Sound_sound.
        /// </summary>
        private void Sound_Calibration_done()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        /// <summary>
        /// Same as Sound_sound, with the melody cast straight to UInt16.
        /// </summary>
        private void Sound_sound_2()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((UInt16)MELODIES.Mario);
            }
        }

        /// <summary>
        /// Gets the text for ErrNo from displayFormatStringInstructions and shows it in
        /// label_ErrorDescription. With hideERR, the text is cut before the first "(ERR". Example:
        /// "Overcurrent (ERR 5)" becomes "Overcurrent ", and a text without "(ERR" stays whole.
        /// </summary>
        private void DisplayMEParError_withErrNo(short ErrNo, bool hideERR)
        {
            this.displayFormatStringInstructions.DisplayERRId_from_MePar(Program.cSerClient, ErrNo, out string resStr);
            if (hideERR == true)
            {
                int EndPos = resStr.IndexOf("(ERR");

                if (EndPos >= 0)
                {
                    resStr = resStr.Substring(0, EndPos);
                }
            }

            this.label_ErrorDescription.Text = resStr;
            // The fore color changes only for errors that DetectCriticalDeviceParameterError marks
            // as critical, using the text of its color number as a color name. Otherwise the label
            // keeps its earlier color.
            if (GlobalApFnc.DetectCriticalDeviceParameterError(ErrNo, out int color))
            {
                this.label_ErrorDescription.ForeColor = Color.FromName((color).ToString());
            }
        }
    }
}
