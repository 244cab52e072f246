/*
 * Provides the main form's link to the device. Helpers convert NUL-terminated strings and ASCII
 * hex text to and from byte buffers. A chain of query and set wrappers turns each request into
 * type 35 or 37, then sends it over Ethernet or the FTDI USB calls, depending on
 * Module1.UseEthernet. CommunicationManagement runs with timer_com stopped. It lets the transport
 * manager update the connection flags, then runs bootloader, reset, service and control work, and
 * rearms the timer from Module1.KeepPolling. CommError and ChangeServiceCommunication take the
 * link down by clearing Module1.ComOpen and the connection flags, close the transport and
 * re-enable timer_com. Bootloader error reporting, firmware file reading and CSV monitor storage
 * share this state through Module1 and form fields.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace VelbeNex
{
  public partial class Form1
  {


    /// <summary>
    /// Closes the log file only when Module1.LogFile is not a null pointer, and clears Module1.LogFile so
    /// nothing more is written to it.
    /// </summary>
    private unsafe void Stop_Log_file()
    {
      if (Module1.LogFile != (FILE*)0)
      {
        Module1.fclose(Module1.LogFile);
        Module1.LogFile = (FILE*)0;
      }
    }

    /// <summary>
    /// Copies a NUL-terminated UTF-16 string into a byte buffer. Each char is narrowed by a plain
    /// cast, so only its low 8 bits are kept; 'A' (0x41) becomes 0x41. The terminator is written
    /// after the loop, so Dest needs room for the source length plus one.
    /// </summary>
    private unsafe void strcpy_wc(sbyte* Dest, char* Src)
    {
      while (*Src != '\0')
      {
        *Dest = (sbyte)*Src;
        Dest++;
        Src++;
      }
      *Dest = 0;
    }

    /// <summary>
    /// Does the reverse of strcpy_wc: it widens each byte to a char until the zero byte, then
    /// writes '\0'. Dest needs room for the source length plus one.
    /// </summary>
    private unsafe void strcpy_cw(char* Dest, sbyte* Src)
    {
      while (*Src != 0)
      {
        *Dest = (char)*Src;
        Dest++;
        Src++;
      }
      *Dest = '\0';
    }

    /// <summary>
    /// Counts the bytes before the first zero byte, not counting the terminator; an empty string
    /// gives 0.
    /// </summary>
    private unsafe uint GetCharStrLength(sbyte* @in)
    {
      uint length = 0u;
      while (*@in != 0)
      {
        length++;
        @in++;
      }
      return length;
    }


    /// <summary>
    /// Messages are dropped unless checkBox_EnableDebugOutput is checked at the moment of the call.
    /// </summary>
    private void DebugMsg(string s)
    {
      if (checkBox_EnableDebugOutput.Checked)
      {
        textBox_debug.AppendText(s + Environment.NewLine);
      }
    }

    /// <summary>
    /// Maps one ASCII hex digit, upper or lower case, to 0..15. Any other byte, such as a space or
    /// 'G', also returns 0, so malformed input reads the same as '0'.
    /// </summary>
    private byte HEXtoNr(byte uc)
    {
      switch (uc)
      {
        case (byte)'0':
          return 0;
        case (byte)'1':
          return 1;
        case (byte)'2':
          return 2;
        case (byte)'3':
          return 3;
        case (byte)'4':
          return 4;
        case (byte)'5':
          return 5;
        case (byte)'6':
          return 6;
        case (byte)'7':
          return 7;
        case (byte)'8':
          return 8;
        case (byte)'9':
          return 9;
        case (byte)'A':
        case (byte)'a':
          return 10;
        case (byte)'B':
        case (byte)'b':
          return 11;
        case (byte)'C':
        case (byte)'c':
          return 12;
        case (byte)'D':
        case (byte)'d':
          return 13;
        case (byte)'E':
        case (byte)'e':
          return 14;
        case (byte)'F':
        case (byte)'f':
          return 15;
      }
      return 0;
    }

    /// <summary>
    /// Combines two hex digits, high digit first: 'A' and '5' give 10*16+5 = 165 (0xA5).
    /// </summary>
    private byte HEXtoChar(byte uchigh, byte uclow)
    {
      return (byte)(HEXtoNr(uchigh) * 16 + HEXtoNr(uclow));
    }

    /// <summary>
    /// Reads only uc[0] and returns its digit value.
    /// </summary>
    private unsafe byte HexToDigit(byte* uc)
    {
      return HEXtoNr(uc[0]);
    }

    /// <summary>
    /// Works the same as HEXtoChar but reads the two digits from uc[0] and uc[1].
    /// </summary>
    private unsafe byte HexToUc(byte* uc)
    {
      return (byte)(HEXtoNr(uc[0]) * 16 + HEXtoNr(uc[1]));
    }

    /// <summary>
    /// Reads four digits, most significant first: "12AF" gives ((1*16+2)*16+10)*16+15 = 4783.
    /// </summary>
    private unsafe uint HexToUi(byte* uc)
    {
      return (uint)(((HEXtoNr(uc[0]) * 16 + HEXtoNr(uc[1])) * 16 + HEXtoNr(uc[2])) * 16 + HEXtoNr(uc[3]));
    }

    /// <summary>
    /// Reads eight digits, most significant first, multiplying by 16 before each one. "0000FFFF"
    /// gives 65535 and "FFFFFFFF" gives uint.MaxValue, with no overflow.
    /// </summary>
    private unsafe uint HexToUl(byte* @in)
    {
      uint value = HEXtoNr(@in[0]);
      value = value * 16u + HEXtoNr(@in[1]);
      value = value * 16u + HEXtoNr(@in[2]);
      value = value * 16u + HEXtoNr(@in[3]);
      value = value * 16u + HEXtoNr(@in[4]);
      value = value * 16u + HEXtoNr(@in[5]);
      value = value * 16u + HEXtoNr(@in[6]);
      value = value * 16u + HEXtoNr(@in[7]);
      return value;
    }

    /// <summary>
    /// Decodes Length bytes from 2*Length hex characters, advancing InputArray two characters per
    /// output byte. The if is needed: with Length 0 the do-while would still run once and the
    /// counter would wrap to uint.MaxValue.
    /// </summary>
    private unsafe void HexToUcArray(sbyte* array, byte* InputArray, uint Length)
    {
      if (0u < Length)
      {
        uint count = Length;
        do
        {
          array[0] = (sbyte)HexToUc(InputArray);
          array++;
          InputArray += 2;
        }
        while (--count > 0);
      }
    }

    /// <summary>
    /// Does the reverse of HexToUcArray: array advances two positions per input byte, so it must
    /// hold 2*Length bytes. The zero-length guard has the same reason as in HexToUcArray.
    /// </summary>
    private unsafe void AddScArrayHex(byte* array, sbyte* InputArray, uint Length)
    {
      if (0u < Length)
      {
        uint count = Length;
        do
        {
          AddUcHex(array, (byte)*InputArray);
          array += 2;
          InputArray++;
        }
        while (--count > 0);
      }
    }

    /// <summary>
    /// Returns false at the first differing byte. A length of 0 returns true without reading either
    /// pointer.
    /// </summary>
    private unsafe bool IsArrayEqual(uint uiLength, byte* uc1, byte* uc2)
    {
      uint index = 0u;
      if (0u < uiLength)
      {
        do
        {
          if (uc1[index] != uc2[index])
          {
            return false;
          }
        }
        while (++index < uiLength);
      }
      return true;
    }

    /// <summary>
    /// While Module1.ComOpen is false, every query and set wrapper below returns success without sending
    /// anything.
    /// </summary>
    private unsafe bool BL_Query(byte adress, uint Length, byte* ucTx_Data)
    {
      if (!Module1.ComOpen)
      {
        return true;
      }
      return ME_Query(adress, Length, ucTx_Data);
    }



    /// <summary>
    /// With checkBox_DisableSericeCom checked, the request goes out as a control query with address
    /// 0; otherwise it goes out as a service query with the caller's address. _Query then replaces
    /// either address with Module1.DeviceAddress.
    /// </summary>
    private unsafe bool ME_Query(byte adress, uint Length, byte* ucTx_Data)
    {
      if (!Module1.ComOpen)
      {
        return true;
      }
      return checkBox_DisableSericeCom.Checked ? Control_Query(0, Length, ucTx_Data) : Service_Query(adress, Length, ucTx_Data);
    }

    /// <summary>
    /// Routes requests the same way as ME_Query. In _Set, a control request's address 0 becomes
    /// Module1.DeviceAddress, while a service request for address 255 reaches the transport
    /// unchanged.
    /// </summary>
    private unsafe byte ME_Set(byte adress, uint Length, byte* ucTx_Data)
    {
      return (!Module1.ComOpen) ? ((byte)1) : (checkBox_DisableSericeCom.Checked ? Control_Set(0, Length, ucTx_Data) : Service_Set(adress, Length, ucTx_Data));
    }

    /// <summary>
    /// Passes type 37 to _Query; the Control_ wrappers pass 35. These are the only two type values
    /// sent here.
    /// </summary>
    private unsafe bool Service_Query(byte adress, uint Length, byte* ucTx_Data)
    {
      if (!Module1.ComOpen)
      {
        return true;
      }
      return _Query(37, adress, Length, ucTx_Data);
    }

    /// <summary>
    /// Returns 1 while the port is closed, the same value every set wrapper returns in that case.
    /// </summary>
    private unsafe byte Service_Set(byte adress, uint Length, byte* ucTx_Buffer)
    {
      if (!Module1.ComOpen)
      {
        return 1;
      }
      return _Set(37, adress, Length, ucTx_Buffer);
    }

    private unsafe bool Control_Query(byte adress, uint Length, byte* ucTx_Data)
    {
      if (!Module1.ComOpen)
      {
        return true;
      }
      return _Query(35, adress, Length, ucTx_Data);
    }

    private unsafe byte Control_Set(byte adress, uint ucLength, byte* ucTx_Buffer)
    {
      if (!Module1.ComOpen)
      {
        return 1;
      }
      return _Set(35, adress, ucLength, ucTx_Buffer);
    }

    /// <summary>
    /// Each wrapper repeats the ComOpen check, so any entry point called on its own does nothing
    /// while the port is closed.
    /// </summary>
    private unsafe bool _Query(sbyte type, byte adress, uint Length, byte* ucTx_Data)
    {
      if (!Module1.ComOpen)
      {
        return true;
      }
      // The caller's address is always replaced by Module1.DeviceAddress. Queries therefore go only to the
      // configured device address.
      adress = (byte)Module1.DeviceAddress;
      if (Module1.UseEthernet)
      {
        // Both transports get the same arguments. The choice is made on each call from
        // Module1.UseEthernet, which ChangeServiceCommunication sets.
        return ETH_Query(type, adress, Length, ucTx_Data);
      }
      return FTDI_Query(type, adress, Length, ucTx_Data);
    }

    /// <summary>
    /// Returns the transport's byte result unchanged when the port is open.
    /// </summary>
    private unsafe byte _Set(sbyte type, byte adress, uint ucLength, byte* ucTx_Buffer)
    {
      if (!Module1.ComOpen)
      {
        return 1;
      }
      // 255 is passed through unchanged; every other address is replaced by Module1.DeviceAddress.
      if (adress != byte.MaxValue)
      {
        adress = (byte)Module1.DeviceAddress;
      }
      if (Module1.UseEthernet)
      {
        return ETH_Set(type, adress, ucLength, ucTx_Buffer);
      }
      return FTDI_Set(type, adress, ucLength, ucTx_Buffer);
    }

    /// <summary>
    /// The delay is 1 when Module1.FastUSBRetry is set. Otherwise it is 100 to 199, depending on rand().
    /// </summary>
    private int FTDI_GetRandomTimeToWaitForUSB()
    {
      if (Module1.FastUSBRetry)
      {
        return 1;
      }
      return Module1.rand() % 100 + 100;
    }

    /// <summary>
    /// Used as the timer_com interval after an error, so the retry comes after 2000 ms unless
    /// Module1.FastUSBRetry is set.
    /// </summary>
    private int FTDI_GetTimeToWaitForUSB()
    {
      if (!Module1.FastUSBRetry)
      {
        return 2000;
      }
      return 1;
    }

    /// <summary>
    /// Resets and closes the USB handle, then sets Module1.FTDI_Handle to 0. Zero is the no-handle
    /// marker here, so a second call does nothing.
    /// </summary>
    private unsafe void FTDI_CommError()
    {
      if (Module1.FTDI_Handle != 0)
      {
        Module1.FT_ResetPort(Module1.FTDI_Handle);
        Module1.FT_Close(Module1.FTDI_Handle);
        Module1.FTDI_Handle = 0;
      }
    }

    /// <summary>
    /// The null-conditional calls skip ETHCom or netStream if it was never created.
    /// </summary>
    private void ETH_CommError()
    {
      ETHCom?.Close();
      netStream?.Close();
    }


    /// <summary>
    /// The timer is stopped on entry so a Tick cannot start a second pass while this one is still
    /// talking to the device. At the end it is re-enabled only when Module1.KeepPolling is set.
    /// </summary>
    private void CommunicationManagement()
    {
      timer_com.Enabled = false;
      if (Module1.UseEthernet)
      {
        ETH_ComManagement();
      }
      else
      {
        FTDI_ComManagement();
      }
      // These buttons follow Module1.DeviceConnected as the transport manager just set it, so they
      // stay disabled while only the bootloader is connected.
      if (Module1.DeviceConnected)
      {
        button_ReadConfig.Enabled = true;
        button_WriteConfig.Enabled = true;
        button_Send_mepar_String.Enabled = true;
      }
      else
      {
        button_ReadConfig.Enabled = false;
        button_WriteConfig.Enabled = false;
        button_Send_mepar_String.Enabled = false;
      }
      PAR_Config(8);
      // Bootloader work needs either kind of connection; the service and control block below needs
      // DeviceConnected.
      if (Module1.DeviceConnected || Module1.BootloaderConnected)
      {
        BootloaderRun();
        // Module1.ResetPending is set true before the reset, so a communication error raised during the
        // reset skips the status message, the port close and the retry timer in CommError.
        if (Module1.ResetRequest)
        {
          Module1.ResetRequest = false;
          Module1.ResetPending = true;
          // STimeout1 sets ReadTimeout to 100 and ReplyTimeout to 3000 before ResetTheDevice runs.
          CommSetTimeout(STimeout.STimeout1);
          ResetTheDevice();
        }
        if (Module1.DeviceConnected)
        {
          if (!checkBox_DisableSericeCom.Checked)
          {
            // While a firmware update runs and the countdown is nonzero, the service block is
            // skipped and the countdown runs down. After a full pass it is 10, so the block runs on
            // every 11th tick.
            if (Module1.FirmwareUpdateRunning && Module1.ServiceBlockCountdown != 0)
            {
              if (Module1.ServiceBlockCountdown > 0)
              {
                Module1.ServiceBlockCountdown--;
              }
            }
            else
            {
              PAR_Config(4);
              ServiceEvents();
              ServiceSpecialFunctions();
              AutoTune_Run();
              LUT_Run();
              GetFlashStatus();
              FastGraph_Run();
              Module1.ServiceBlockCountdown = 10;
            }
          }
          // Control events run on every tick with a connected device, even during a firmware
          // update or with service communication disabled.
          ControlEvents();
          Debug_WriteMonitorDataToFile();
        }
      }
      // These four calls run on every pass, whatever the connection state.
      DSO_Run();
      SetStateInfo();
      SeSoTCP_Run();
      CalculateMonitorCHxActualOutputPower();
      // If Module1.KeepPolling is false, the timer stays off after this pass.
      timer_com.Enabled = Module1.KeepPolling;
    }


    /// <summary>
    /// Shows the connected state and reads device data through the PAR_Config calls. Clearing
    /// Module1.ResetPending at the end makes later communication errors take the full CommError
    /// path again.
    /// </summary>
    private void initialise_service()
    {
      panel_connect.BackColor = System.Drawing.Color.Lime;
      label_status.Text = "Connected";
      ExpObjectRCurrent_Run();
      ExpTempLoadDefault_FillDropdown();
      PAR_Config(9);
      PAR_Config(0);
      UpdateUniqueId();
      button_ExportConfig.Enabled = true;
      button_create_meparFile.Enabled = true;
      Module1.ResetPending = false;
    }

    /// <summary>
    /// Connection flags are cleared only when Module1.ComOpen was set, so repeated errors act once.
    /// </summary>
    private void CommError()
    {
      if (Module1.ComOpen)
      {
        Module1.DeviceConnected = false;
        Module1.WrongVersionConnected = false;
        Module1.BootloaderConnected = false;
        Module1.ComOpen = false;
        // The temperature bar colours are reset even while a reset is pending.
        ResetGraphicalElementsUponComError();
        // With Module1.ResetPending set, the port is left open and the retry timer is not rearmed here.
        if (!Module1.ResetPending)
        {
          label_status.Text = "Communication error with Device";
          panel_connect.BackColor = System.Drawing.Color.Red;
          if (Module1.UseEthernet)
          {
            ETH_CommError();
          }
          else
          {
            FTDI_CommError();
          }
          timer_com.Enabled = true;
          timer_com.Interval = FTDI_GetTimeToWaitForUSB();
        }
      }
    }



    /// <summary>
    /// Sets the read and reply timeouts as a pair; STimeout2 gives the longest, 10000 and 32000. An
    /// unlisted value leaves both as they were and shows a message box.
    /// </summary>
    private void CommSetTimeout(STimeout Timeout)
    {
      switch (Timeout)
      {
        case STimeout.STimeout0:
          Module1.ReadTimeout = 300u;
          Module1.ReplyTimeout = 3000u;
          break;
        case STimeout.STimeout1:
          Module1.ReadTimeout = 100u;
          Module1.ReplyTimeout = 3000u;
          break;
        case STimeout.STimeout2:
          Module1.ReadTimeout = 10000u;
          Module1.ReplyTimeout = 32000u;
          break;
        case STimeout.STimeout3:
          Module1.ReadTimeout = 1000u;
          Module1.ReplyTimeout = 3000u;
          break;
        default:
          MessageBox.Show("CommSetTimeout: unexpected case!","TEC Service Software",MessageBoxButtons.OK,MessageBoxIcon.Hand);
          break;
      }
    }

    /// <summary>
    /// Each flag is cleared before its work, so a failed read or write is not retried by itself.
    /// Which error box appears depends on Module1.DeviceConnected after the PAR_Config calls.
    /// </summary>
    private void ServiceEvents()
    {
      if (Module1.ReadConfigRequest)
      {
        Module1.ReadConfigRequest = false;
        PAR_Config(0);
        if (!Module1.DeviceConnected)
        {
          MessageBox.Show("Read Configuration Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      if (Module1.WriteConfigRequest)
      {
        Module1.WriteConfigRequest = false;
        PAR_Config(2);
        PAR_Config(1);
        if (!Module1.DeviceConnected)
        {
          MessageBox.Show("Write Configuration Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }
    /// <summary>
    /// Acts only when the rack output label holds a nonzero number. A changed device address is
    /// blanked if the user answers No. A changed base baud rate is always blanked after the error
    /// box. Convert.ToInt32 throws FormatException if any compared field holds non-numeric text.
    /// </summary>
    private void AskIfDeviceAddressShouldBeChangedInLTRSituation()
    {
      string rackOutput = label_PAR_RACK_OUTPUT_CH1.Text;
      if (0 < rackOutput.Length && Convert.ToInt32(rackOutput) != 0)
      {
        if (0 < textBox_PAR_RS485_1_ADDRESS.Text.Length && Convert.ToInt32(textBox_PAR_RS485_1_ADDRESS.Text) != Convert.ToInt32(label_PAR_RS485_1_ADDRESS.Text) && MessageBox.Show("Changing the 'Device Address' will result in an LTR-1200 communication error! Rebooting the LTR-1200 will be required.\nPlease make sure that the new ‘Device Address’ is only used once in this LTR-1200.\nDo you really want to change the Device Address?", "Device Address Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
        {
          textBox_PAR_RS485_1_ADDRESS.Text = "";
        }
        if (0 < textBox_PAR_UART_BAUDRATE3.Text.Length && Convert.ToInt32(textBox_PAR_UART_BAUDRATE3.Text) != Convert.ToInt32(label_PAR_UART_BAUDRATE3.Text))
        {
          MessageBox.Show("Changing the 'Base Baud Rate' on this interface will result in an LTR-1200 communication error! Changing is not allowed!.", "Base Baud Rate Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          textBox_PAR_UART_BAUDRATE3.Text = "";
        }
      }
    }

    private void ChangeServiceCommunication()
    {
      // The timer stays off while the link settings change and is turned back on further down with
      // a 500 ms interval.
      timer_com.Enabled = false;
      string address = textBox_DeviceAddressForServiceCom.Text;
      // An empty box keeps the previous Module1.DeviceAddress. The value is then clamped to 0..255.
      if (0 < address.Length)
      {
        Module1.DeviceAddress = Convert.ToInt32(address);
      }
      if (Module1.DeviceAddress < 0)
      {
        Module1.DeviceAddress = 0;
      }
      else
      {
        if (Module1.DeviceAddress > 255)
        {
          Module1.DeviceAddress = 255;
        }
      }
      // Clears the same flags as CommError, but does so every time and without the ResetPending
      // check. The close below uses Module1.UseEthernet before it is updated, so it shuts the
      // transport that was in use.
      Module1.ComOpen = false;
      Module1.DeviceConnected = false;
      Module1.WrongVersionConnected = false;
      Module1.BootloaderConnected = false;
      panel_connect.BackColor = System.Drawing.Color.Red;
      if (Module1.UseEthernet)
      {
        ETH_CommError();
      }
      else
      {
        FTDI_CommError();
      }
      timer_com.Interval = 500;
      label_DeviceAddressForServiceCom.Text = Convert.ToString(Module1.DeviceAddress);
      label_ServiceSoftware_Connection.Text = Convert.ToString(comboBox_ServiceSoftware_Connection.SelectedItem);
      // Module1.UseEthernet is true exactly when the selected connection text is "Ethernet".
      Module1.UseEthernet = label_ServiceSoftware_Connection.Text == "Ethernet";
      label_Ethernet_IP.Text = textBox_Ethernet_IP.Text;
      string arguments = Application.ExecutablePath;
      // Only the executable file name is kept. Address 5 over USB gives "VelbeNex.exe /DevAddr
      // 5"; address 0 omits /DevAddr.
      arguments = arguments.Remove(0, arguments.LastIndexOf('\\') + 1);
      if (Module1.UseEthernet)
      {
        arguments += " /IP " + label_Ethernet_IP.Text;
      }
      if (Module1.DeviceAddress != 0)
      {
        arguments += " /DevAddr " + label_DeviceAddressForServiceCom.Text;
      }
      textBox_ApplicationArguments.Text = arguments;
      timer_com.Enabled = true;
      if (Module1.UseEthernet)
      {
        label_status.Text = "Connecting Ehernet: ...";
      }
      else
      {
        label_status.Text = "Scanning USB: ...";
      }
      ChangeSoftwareTitle();
    }

    private void ResetGraphicalElementsUponComError()
    {
      label_Bar_ObjectTemp1.BackColor = System.Drawing.SystemColors.Control;
      label_Bar_ObjectTemp2.BackColor = System.Drawing.SystemColors.Control;
    }

    /// <summary>
    /// Bits 0..7 of the numeric input state drive the GPIO1..GPIO8 labels. For example, 0x05 gives
    /// "1", "0", "1" for GPIO1..3 and "0" for the rest. A "?" state marks all eight unknown; other
    /// non-numeric text makes Convert.ToUInt32 throw.
    /// </summary>
    private void ServiceCom_UpdatePbcResxPins()
    {
      if (label_PAR_PBC_RES_InputState.Text != "?")
      {
        uint inputState = Convert.ToUInt32(label_PAR_PBC_RES_InputState.Text);
        if ((inputState & 1) != 0)
        {
          label_PAR_PBC_GPIO1_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO1_InputState.Text = "0";
        }
        if ((inputState & 2) != 0)
        {
          label_PAR_PBC_GPIO2_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO2_InputState.Text = "0";
        }
        if ((inputState & 4) != 0)
        {
          label_PAR_PBC_GPIO3_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO3_InputState.Text = "0";
        }
        if ((inputState & 8) != 0)
        {
          label_PAR_PBC_GPIO4_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO4_InputState.Text = "0";
        }
        if ((inputState & 0x10) != 0)
        {
          label_PAR_PBC_GPIO5_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO5_InputState.Text = "0";
        }
        if ((inputState & 0x20) != 0)
        {
          label_PAR_PBC_GPIO6_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO6_InputState.Text = "0";
        }
        if ((inputState & 0x40) != 0)
        {
          label_PAR_PBC_GPIO7_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO7_InputState.Text = "0";
        }
        if ((inputState & 0x80) != 0)
        {
          label_PAR_PBC_GPIO8_InputState.Text = "1";
        }
        else
        {
          label_PAR_PBC_GPIO8_InputState.Text = "0";
        }
      }
      else
      {
        label_PAR_PBC_GPIO1_InputState.Text = "?";
        label_PAR_PBC_GPIO2_InputState.Text = "?";
        label_PAR_PBC_GPIO3_InputState.Text = "?";
        label_PAR_PBC_GPIO4_InputState.Text = "?";
        label_PAR_PBC_GPIO5_InputState.Text = "?";
        label_PAR_PBC_GPIO6_InputState.Text = "?";
        label_PAR_PBC_GPIO7_InputState.Text = "?";
        label_PAR_PBC_GPIO8_InputState.Text = "?";
      }
    }
    /// <summary>
    /// The flag is cleared only after PAR_Set returns, so it stays set if that call throws.
    /// </summary>
    private void ChekSinkFilterResetButton()
    {
      if (Module1.SinkFilterResetRequest)
      {
        PAR_Set(16842978u, 1u, 1);
        Module1.SinkFilterResetRequest = false;
      }
    }
    /// <summary>
    /// Each self-test request writes its own value, 1 or 2, to the same LUT index. Both can run in
    /// one call, test 1 first.
    /// </summary>
    private void ChekAdsSelfTestTriggerButtons()
    {
      if (Module1.AdsSelfTest1Request)
      {
        Module1.AdsSelfTest1Request = false;
        LUT_WriteInt(6051u, 1u, 1);
      }
      if (Module1.AdsSelfTest2Request)
      {
        Module1.AdsSelfTest2Request = false;
        LUT_WriteInt(6051u, 2u, 1);
      }
    }

    /// <summary>
    /// Module1.ControlEventCount is reset each pass. The first handler that returns true ends the pass, and later
    /// flags stay set until the next tick.
    /// </summary>
    private void ControlEvents()
    {
      Module1.ControlEventCount = 0;
      if (Module1.ReadParameterRequest)
      {
        Module1.ReadParameterRequest = false;
        if (Control_ReadParameter())
        {
          return;
        }
      }
      if (Module1.SetFloatParameterRequest)
      {
        Module1.SetFloatParameterRequest = false;
        if (Control_SetAsFloatParameter())
        {
          return;
        }
      }
      if (Module1.SetIntParameterRequest)
      {
        Module1.SetIntParameterRequest = false;
        if (Control_SetAsintParameter())
        {
          return;
        }
      }
      if (Module1.SendResetRequest)
      {
        Module1.SendResetRequest = false;
        if (Control_SendReset())
        {
          return;
        }
      }
      if (Module1.ReadLimitRequest)
      {
        Module1.ReadLimitRequest = false;
        if (Control_ReadLimit())
        {
          return;
        }
      }
      // This is the last handler, so its result is not checked.
      if (Module1.SendMeparRequest)
      {
        Module1.SendMeparRequest = false;
        Send_mepar_FileString();
      }
    }

    /// <summary>
    /// Accepts only the exact spellings "true", "True" and "TRUE". Any other text, such as "1" or
    /// "yes", gives false.
    /// </summary>
    private bool ConvToBool(string value)
    {
      if (value.CompareTo("true") == 0) return true; // success
      if (value.CompareTo("True") == 0) return true; // success
      if (value.CompareTo("TRUE") == 0) return true; // success
      return false; // error
    }

    //////////// Feature Chart

    private void ChartInit()
    {
      Chart_Temp_Set();
    }

    /// <summary>
    /// Clamps to -273..1000: 1500 gives 1000 and -300 gives -273. NaN passes through because both
    /// comparisons are false.
    /// </summary>
    private float LimitTempRange(float @in)
    {
      if (@in > 1000.0)
      {
        return 1000f;
      }
      if (@in < -273.0)
      {
        return -273f;
      }
      return @in;
    }


    //////////// Feature Bootloader

    private void LoadHexFile()
    {
      // Cancelling the dialog changes nothing. After a pick, the path is shown with its last
      // character selected, InitialDirectory is cleared and the update button is enabled.
      if (openFileDialog_hex.ShowDialog() == DialogResult.OK)
      {
        textBox_BootloaderPath.Text = openFileDialog_hex.FileName;
        textBox_BootloaderPath.Select(textBox_BootloaderPath.Text.Length - 1, 1);
        openFileDialog_hex.InitialDirectory = "";
        button_UpdateDevice.Enabled = true;
      }
    }

    /// <summary>
    /// Uses the first *.hex that GetFiles returns for the startup directory. If there is none, it
    /// uses the first *Y.hex in a fixed folder, if that folder exists. When nothing matches, the
    /// path box and the update button stay as they were, but InitialDirectory has already been
    /// changed.
    /// </summary>
    private void FindHexFileInNonDefaultLocation()
    {
      // In the case of Open with VelbeNex.exe there is no default initial directory stored in openFileDialog_hex. Therefore it looks for a .hex at the current location.
      DirectoryInfo thisAppDir = new DirectoryInfo(Application.StartupPath);
      FileInfo[] Hexfiles;
      openFileDialog_hex.InitialDirectory = thisAppDir.FullName;
      Hexfiles = thisAppDir.GetFiles("*.hex");
      if (Hexfiles.Length > 0)
      {
        textBox_BootloaderPath.Text = Hexfiles[0].FullName;
        textBox_BootloaderPath.Select(textBox_BootloaderPath.Text.Length - 1, 1);
        button_UpdateDevice.Enabled = true;
      }
      else
      {
        DirectoryInfo codeDir = new DirectoryInfo(@"D:\Development\Software\STM32\CubeIDE_Workspace\8065-TEC-1122_STM32\Bootimage");
        if (codeDir.Exists)
        {
          openFileDialog_hex.InitialDirectory = codeDir.FullName;
          Hexfiles = codeDir.GetFiles("*Y.hex");
          if (Hexfiles.Length > 0)
          {
            textBox_BootloaderPath.Text = Hexfiles[0].FullName;
            textBox_BootloaderPath.Select(textBox_BootloaderPath.Text.Length - 1, 1);
            button_UpdateDevice.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// BootloaderExec runs up to 10 times per tick and stops being called as soon as Module1.FirmwareUpdateRunning
    /// clears.
    /// </summary>
    private void BootloaderRun()
    {
      // All ten iterations always run. The flag check inside turns the rest into no-ops once an
      // earlier call ends or fails the update.
      uint count = 10u;
      do
      {
        if (Module1.FirmwareUpdateRunning)
        {
          BootloaderExec();
        }
      }
      while (--count > 0);
      if (!Module1.FirmwareUpdateRunning)
      {
        label_BootloaderStatus.Text = "Idle";
      }
    }

    /// <summary>
    /// The error state is set before the message, so the update has already stopped while the box
    /// is open. The text is stored in BootloaderSeSoTcpErrorText whether or not it is shown.
    /// </summary>
    private void BootloaderErrorGeneral(string text)
    {
      BootloaderErrorSetState();
      string msg = "Firmware Update Error" + "\n" + text;
      BootloaderSeSoTcpErrorText = msg;
      if(Module1.ShowBootloaderMessages)
      {
        MessageBox.Show(msg, "Bootloader Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Bits are tested in a fixed priority and only the first match is reported, with 0x8 checked
    /// last. For flags 0x30 the CRC text is shown with "Flags: 0x30". When none of these bits is
    /// set, it returns false and changes nothing.
    /// </summary>
    private bool BootloaderCheckAndOutputErrors(int flags)
    {
      string msg_flags_txt = string.Format("0x{0:X}", flags);
      string error_txt;
      if ((flags & 0x10) != 0)
      {
        error_txt = "CRC error detected in the downloaded file.\nPlease 'Reset TEC' and try again.";
      }
      else if ((flags & 0x20) != 0)
      {
        error_txt = "The Firmware Identification String does not match. The downloaded firmware is not intended for this device.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x40) != 0)
      {
        error_txt = "This firmware is not made for this firmware branch.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x80) != 0)
      {
        error_txt = "The firmware is too old for this device.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x100) != 0)
      {
        error_txt = "AES decryption failure.\nThe code was encrypted with an different key.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x200) != 0)
      {
        error_txt = "This firmware is too new for the currently installed firmware version.\nPlease check the Software Release Notes. An intermediate firmware might be needed.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x400) != 0)
      {
        error_txt = "Unencrypted firmware file detected.\nIt is not possible to install this firmware anymore. Please contact the manufacturer.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x800) != 0)
      {
        error_txt = "Feature Firmware Update Limit reached. The downloaded file contains a too old firmware.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x1000) != 0)
      {
        error_txt = "Feature Firmware Update Limit reached. The downloaded file contains a too new firmware.\nPlease 'Reset TEC'.";
      }
      else if ((flags & 0x8) != 0)
      {
        error_txt = "Unspecified error: Click on the 'Help' button to learn more about the possible causes for this error.\nPlease 'Reset TEC'.";
      }
      else
      {
        return false;
      }
      string msg = "Firmware Update Error:\n" + error_txt + "\nFlags: " + msg_flags_txt;
      BootloaderSeSoTcpErrorText = msg;
      if(Module1.ShowBootloaderMessages)
      {
        MessageBox.Show(msg, "Bootloader Error", MessageBoxButtons.OK, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1, 0, "https://www.dalvato.ch/tec-fw-info");
      }
      // Here the error state is set after the message box closes, unlike in
      // BootloaderErrorGeneral.
      BootloaderErrorSetState();
      return true;
    }

    /// <summary>
    /// Clearing Module1.FirmwareUpdateRunning stops BootloaderRun from calling BootloaderExec again.
    /// </summary>
    private void BootloaderErrorSetState()
    {
      // Restores the reconnect interval: 2000 ms, or 1 ms with Module1.FastUSBRetry.
      timer_com.Interval = FTDI_GetTimeToWaitForUSB();
      Module1.FirmwareUpdateRunning = false;
      progressBar_Bootloader.Value = 0;
      progressBar_Bootloader.Style = ProgressBarStyle.Continuous;
      BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.Error;
    }

    /// <summary>
    /// Opens the path from textBox_BootloaderPath read-only. Any exception from File.Open gives
    /// false and leaves BootloaderBinaryReader unchanged.
    /// </summary>
    private bool FirmwareSource_fopen()
    {
      try
      {
        BootloaderBinaryReader = new BinaryReader(File.Open(textBox_BootloaderPath.Text, FileMode.Open, FileAccess.Read));
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns true once Position reaches Length, so an empty file is at its end right after
    /// opening.
    /// </summary>
    private bool FirmwareSource_IsEndOfFile()
    {
      if (BootloaderBinaryReader.BaseStream.Position < BootloaderBinaryReader.BaseStream.Length)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// BinaryReader.ReadChar decodes one character with the reader's encoding, UTF-8 by default,
    /// and the cast keeps its low 8 bits.
    /// </summary>
    private sbyte FirmwareSource_fgetc()
    {
      return (sbyte)BootloaderBinaryReader.ReadChar();
    }

    /// <summary>
    /// Sets an absolute byte offset from the start of the file on the underlying stream.
    /// </summary>
    private void FirmwareSource_fseek(uint position)
    {
      BootloaderBinaryReader.BaseStream.Position = position;
    }

    /// <summary>
    /// Closing the reader also closes the file stream it wraps.
    /// </summary>
    private void FirmwareSource_fclose()
    {
      BootloaderBinaryReader.Close();
    }


    //////////////// Feature CSV

    private void CSV_SaveMonitorValueToMonitorTable(string ColumnName, string value)
    {
      // Values that do not parse as double are stored as an empty string. A column is added to
      // TMonitor the first time a name is seen, before the value is written into
      // CSV_MonitorDataRow.
      if (!double.TryParse(value, out _))
      {
        value = "";
      }
      if (!dataSet1.Tables["TMonitor"].Columns.Contains(ColumnName))
      {
        dataSet1.Tables["TMonitor"].Columns.Add(ColumnName);
      }
      CSV_MonitorDataRow[ColumnName] = value;
    }

    /// <summary>
    /// Cancelling the dialog exports nothing. checkBox_ExportAllValuesToCSV is passed through as
    /// the third argument.
    /// </summary>
    private void ExportCSV()
    {
      saveFileDialog_CSV.FileName = "Monitor History";
      if (saveFileDialog_CSV.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      CSV_DataTableToCSVFile(dataSet1.Tables["TMonitor"], saveFileDialog_CSV.FileName, checkBox_ExportAllValuesToCSV.Checked);
    }

    /// <summary>
    /// Removes every row but keeps the columns that CSV_SaveMonitorValueToMonitorTable added.
    /// </summary>
    private void CSV_ClearData()
    {
      dataSet1.Tables["TMonitor"].Rows.Clear();
      GC.Collect();
    }

  }
}
