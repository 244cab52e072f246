using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

// The Control and Debug tabs' requests: parameter access by id, the reset through a control frame,
// the mepar download string, set address, the ADS self-test triggers and the sink filter reset,
// the flash status and the readout protection level.
//
// Commands of this part (frame and the other commands: top of Form1.Link.cs):
//   ?FL                      flash status  -> S (0 saved, 1 still saving to flash)
//   ?RP                      readout protection level -> LL (0, 1, 2)
//   RP LL                    set the readout protection level
//
// Each Control_* handler returns true when the link to the controller is gone (a failed exchange,
// or the reset): ControlEvents then ends the pass and the later requests wait for the next
// connected pass. A refusal by the controller lists "Error: <number> <meaning>".
namespace VelbeNex
{
    public partial class Form1
    {
        // The controller's error numbers (header of Form1.Link.cs).
        private static readonly string[] MeErrorMeanings = { "", "unknown command", "bad frame", "", "", "parameter not available", "value out of range", "parameter is read only" };

        private bool Control_ReadParameter()
        {
            uint id, instance, raw;
            if (Control_ReadIdInstance(out id, out instance))
            {
                if (MeParGetRaw(id, instance, out raw))
                {
                    listBox_QueryResult.Items.Add("ID " + id + " Inst " + instance + ": " + Control_RawText(raw));
                }
                else
                {
                    Control_ShowError();
                }
            }
            return !Module1.ComOpen;
        }

        private bool Control_SetAsFloatParameter()
        {
            return Control_SetParameter(true);
        }

        private bool Control_SetAsintParameter()
        {
            return Control_SetParameter(false);
        }

        private bool Control_SetParameter(bool asFloat)
        {
            uint id, instance, raw;
            if (Control_ReadIdInstance(out id, out instance))
            {
                bool valid;
                if (asFloat)
                {
                    float value;
                    valid = float.TryParse(textBox_ParValue.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                    raw = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
                }
                else
                {
                    int value;
                    valid = int.TryParse(textBox_ParValue.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
                    raw = (uint)value;
                }
                if (!valid)
                {
                    listBox_QueryResult.Items.Add("Invalid value");
                }
                else if (MeParSetRaw(id, instance, raw))
                {
                    listBox_QueryResult.Items.Add("ID " + id + " Inst " + instance + " set: " + Control_RawText(raw));
                }
                else
                {
                    Control_ShowError();
                }
            }
            return !Module1.ComOpen;
        }

        /// <summary>
        /// The controller is reset through a control frame, then the program reconnects as after
        /// ResetTheDevice: Module1.ResetPending keeps CommError quiet until initialise_service clears it.
        /// </summary>
        private unsafe bool Control_SendReset()
        {
            Module1.ResetPending = true;
            CommSetTimeout(STimeout.STimeout1);
            byte[] reset = Encoding.ASCII.GetBytes("RS");
            fixed (byte* p = reset)
            {
                Control_Set((byte)Module1.DeviceAddress, (uint)reset.Length, p);
            }
            LinkDownForReset();
            return true;
        }

        private bool Control_ReadLimit()
        {
            uint id, instance, min, max;
            if (Control_ReadIdInstance(out id, out instance))
            {
                if (MeParGetLimits(id, instance, out min, out max))
                {
                    listBox_QueryResult.Items.Add("ID " + id + " Inst " + instance + " Min: " + Control_RawText(min));
                    listBox_QueryResult.Items.Add("ID " + id + " Inst " + instance + " Max: " + Control_RawText(max));
                }
                else
                {
                    Control_ShowError();
                }
            }
            return !Module1.ComOpen;
        }

        /// <summary>Clears the result list and reads the id and instance boxes (decimal).</summary>
        private bool Control_ReadIdInstance(out uint id, out uint instance)
        {
            listBox_QueryResult.Items.Clear();
            instance = 0;
            if (uint.TryParse(textBox_PramID.Text, out id) && uint.TryParse(textBox_ParInst.Text, out instance))
            {
                return true;
            }
            listBox_QueryResult.Items.Add("Invalid ID or instance");
            return false;
        }

        /// <summary>A raw value both ways: the user knows which one the parameter is.</summary>
        private static string Control_RawText(uint raw)
        {
            return "INT32 " + (int)raw + ", FLOAT32 " + ParFloat(raw).ToString("R", CultureInfo.InvariantCulture);
        }

        private void Control_ShowError()
        {
            listBox_QueryResult.Items.Add(Control_ErrorText());
        }

        private string Control_ErrorText()
        {
            if (MeLastError == 0)
            {
                return Module1.ComOpen ? "Error: unexpected answer \"" + RxPayload + "\"" : "Error: no answer from the device";
            }
            return "Error: " + MeLastError + (MeLastError < MeErrorMeanings.Length ? " " + MeErrorMeanings[MeLastError] : "");
        }

        /// <summary>
        /// Writes each line of the download string (format: top of Form1.Parameters.cs) and reads
        /// the settings back; stops at the first line that is invalid or not taken.
        /// </summary>
        private void Send_mepar_FileString()
        {
            listBox_QueryResult.Items.Clear();
            int sent = 0;
            foreach (string line in textBox_Send_mepar_FileString.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split(new[] { ',' }, 4);
                // F, I, T in the order of ParType
                int type = fields.Length == 4 ? Array.IndexOf(new[] { "F", "I", "T" }, fields[2]) : -1;
                uint id, instance;
                string error = "invalid";
                if (type >= 0 && uint.TryParse(fields[0], out id) && uint.TryParse(fields[1], out instance))
                {
                    try
                    {
                        if (ParWrite(new ParDef(null, id, instance, (ParType)type, ParKind.Setting, "", null, null), fields[3]))
                        {
                            sent++;
                            continue;
                        }
                        error = Control_ErrorText();
                    }
                    catch (FormatException)
                    {
                    }
                }
                listBox_QueryResult.Items.Add("mepar line " + (sent + 1) + " \"" + line + "\": " + error);
                break;
            }
            listBox_QueryResult.Items.Add("mepar: " + sent + " values sent");
            if (sent > 0 && Module1.DeviceConnected)
            {
                PAR_Config(1);
            }
        }

        private void ServiceSpecialFunctions()
        {
            button_SetAddress_Set.Enabled = checkBox_Enable_SetAddress.Checked;
            if (Module1.SetAddressRequest && button_SetAddress_Set.Enabled)
            {
                uint serial;
                ushort type;
                byte option, address;
                if (!uint.TryParse(textBox_SetAddress_SN.Text, out serial) || !ushort.TryParse(textBox_SetAddress_DevType.Text, out type)
                    || !byte.TryParse(textBox_SetAddress_Option.Text, out option) || !byte.TryParse(textBox_SetAddress_NewAddress.Text, out address))
                {
                    MessageBox.Show("Serial number, device type, option or address is not valid.", "Set Address", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // To all controllers: only the one with this serial number, type and option takes it.
                    MeSet("SA" + serial.ToString("X8") + type.ToString("X4") + option.ToString("X2") + address.ToString("X2"), byte.MaxValue);
                }
            }
            Module1.SetAddressRequest = false;
            ChekAdsSelfTestTriggerButtons();
            ChekSinkFilterResetButton();
        }

        /// <summary>button_Reset is enabled only while the controller has its settings saved to flash.</summary>
        private void GetFlashStatus()
        {
            button_Reset.Enabled = MeQuery("?FL") && RxPayload == "0";
        }

        /// <summary>The readout protection level 0, 1 or 2; 0xFF when the controller does not answer it.</summary>
        private int ComGetRdpLevel()
        {
            return MeQuery("?RP") && RxPayload.Length == 2 ? Convert.ToInt32(RxPayload, 16) : 0xFF;
        }

        private bool ComSetRdpLevel(byte level)
        {
            return MeSet("RP" + level.ToString("X2"), (byte)Module1.DeviceAddress);
        }
    }
}
