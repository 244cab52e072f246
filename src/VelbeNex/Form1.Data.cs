/*
 * Turns text commands from a TCP interface into actions on the form's controls, and usually sends
 * one reply per request through SeSoTCP_AddTxMessage. Set requests write a value into a mapped
 * TextBox or ComboBox and answer OK or an error, judged from the control's state after the write.
 * Get requests answer with the string held in a mapped Label's Tag. Other handlers pass numbers to
 * device routines (ME-com reads, RDP level), report bootloader progress, or only raise request
 * flags on Module1 for other code to act on. The rest are form events: closing releases the timer
 * period and device handle, buttons raise Module1 flags, login reveals extra tabs, and chart
 * checkboxes toggle pairs of series.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelbeNex
{
	public partial class Form1 : Form
	{

		/// <summary>
		/// Fields[1] names the parameter as a dotted path and Fields[2] carries the value. Matching
		/// is exact and case-sensitive, and the first equal key wins. A name with no match gets
		/// "Error Parameter not supported". Any exception becomes a single "ERROR Exception: ..."
		/// reply, so the caller always gets exactly one answer from this method.
		/// </summary>
		private void TCPIF_SetParameter(string[] Fields)
		{
			try
			{
				string Field_1 = Fields[1];
				// Fields[2] is read before the key is looked at, so every set request needs at
				// least three fields. That includes the trigger and reset keys, which ignore the
				// value. With only two fields, an IndexOutOfRangeException is thrown here and
				// reported by the catch.
				string Field_2 = Fields[2];
				// The sequence $3E in the incoming value stands for '>' and is turned back here
				// before the value reaches any control. For example, "$3E5" is stored as ">5".
				Field_2 = Field_2.Replace("$3E", ">");

                if (Field_1 == "Temperature Control.CH1 Nominal Temperature.Target Object Temp")
                {
                    // Text-box keys go through SeSoTCP_SetTextBox, which chooses OK or "out of
                    // Range" itself. This branch therefore sends nothing of its own.
                    SeSoTCP_SetTextBox(textBox_PAR_TEMP1_REGUL_NOM, Field_2);
                }
                else if (Field_1 == "Temperature Control.CH2 Nominal Temperature.Target Object Temp")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TEMP2_REGUL_NOM, Field_2);
                }
                else if
                    (Field_1 == "Operation.CH1 Output Stage Enable.Output Enable")
                {
                    // Combo-box keys go through SeSoTCP_SetComboBox. The value must equal one of
                    // the box's items exactly, or the reply is "Error value not available".
                    SeSoTCP_SetComboBox(comboBox_PAR_TEC_EN1, Field_2);
                }
                else if
                    (Field_1 == "Operation.CH2 Output Stage Enable.Output Enable")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TEC_EN2, Field_2);
                }
                else if
                    (Field_1 == "Operation.CH1 Output Stage.Set Current")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TEC1_Set_I, Field_2);
                }
                else if
                    (Field_1 == "Operation.CH2 Output Stage.Set Current")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TEC2_Set_I, Field_2);
                }
                else if
                    (Field_1 == "Operation.CH1 Output Stage.Set Voltage")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TEC1_Set_U, Field_2);
                    
                }
                else if
                    (Field_1 == "Operation.CH2 Output Stage.Set Voltage")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TEC2_Set_U, Field_2);
                }
                else if
                    (Field_1 == "Operation.General Operating Mode")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_GENERAL_MODE, Field_2);
                }

                //Expert:
                //<Temperature Measurement>
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.PGA Gain")
                {
                    SeSoTCP_SetComboBox(comboBox_TempMeasCh1PGAGain, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.PGA Bypass")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_PGA_BYPASS1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.Current Source")
                {
                    SeSoTCP_SetComboBox(comboBox_TempMeasCh1_ISource, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.Current Source 2 Out")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_IOUT21, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.Measurement Type")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_MEAS_TYPE1, Field_2);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Rs")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_ME_TOBJ_RV1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Rp")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TOBJ_RP1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Calibration Offset")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TO1_ADCADJ_A0, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Calibration Gain")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TO1_ADCADJ_A1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Rv")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_ME_TSINK_RV1, Field_2);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Vps")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TSINK_VPS1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Calibration Offset")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TS1_ADCADJ_A0, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Calibration Gain")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TS1_ADCADJ_A1, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.PGA Gain")
                {
                    SeSoTCP_SetComboBox(comboBox_TempMeasCh2PGAGain, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.PGA Bypass")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_PGA_BYPASS2, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.Current Source")
                {
                    SeSoTCP_SetComboBox(comboBox_TempMeasCh2_ISource, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.Current Source 2 Out")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_IOUT22, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.Measurement Type")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_TOBJ_MEAS_TYPE2, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Rs")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_ME_TOBJ_RV2, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Rp")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TOBJ_RP2, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Calibration Offset")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TO2_ADCADJ_A0, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Calibration Gain")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TO2_ADCADJ_A1, Field_2);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Rv")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_ME_TSINK_RV2, Field_2);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Vps")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TSINK_VPS2, Field_2);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Calibration Offset")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TS2_ADCADJ_A0, Field_2);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Calibration Gain")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_TS2_ADCADJ_A1, Field_2);
                }

                //<PBC Settings>
                else if
                    (Field_1 == "Expert.PBC.RES1")
                {
                    // The eight RESn keys map one-to-one onto the eight GPIO function combo boxes,
                    // numbered alike. For example, RES5 sets comboBox_PAR_PBC_GPIO_FUNC5.
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC1, Field_2);
                }

                else if
                    (Field_1 == "Expert.PBC.RES2")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC2, Field_2);
                }

                else if
                    (Field_1 == "Expert.PBC.RES3")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC3, Field_2);
                }

                else if
                    (Field_1 == "Expert.PBC.RES4")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC4, Field_2);
                }

                else if
                    (Field_1 == "Expert.PBC.RES5")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC5, Field_2);
                }
                else if
                    (Field_1 == "Expert.PBC.RES6")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC6, Field_2);
                }
                else if
                    (Field_1 == "Expert.PBC.RES7")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC7, Field_2);
                }
                else if
                    (Field_1 == "Expert.PBC.RES8")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_PBC_GPIO_FUNC8, Field_2);
                }

                //<Misc>

                else if
                    (Field_1 == "Expert.Misc.CH1 Output Stage Controller Limit.Error Delay")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_SUPPLY_LIM_ERR_TIME1, Field_2);
                }
                else if
                    (Field_1 == "Expert.Misc.CH2 Output Stage Controller Limit.Error Delay")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_SUPPLY_LIM_ERR_TIME2, Field_2);
                }

                //<Self Check>
                else if
                    (Field_1 == "Expert.ADS Self Check.CH1 Settings.Set Trigger")
                {
                    // Trigger keys change no control. They only set a Module1 flag for other code
                    // to act on, and they answer OK at once. The OK confirms the request was
                    // noted, not that a self test ran or passed.
                    Module1.AdsSelfTest1Request = true;
                    SeSoTCP_AddTxMessage("OK");
                }

                else if
                    (Field_1 == "Expert.ADS Self Check.CH2 Settings.Set Trigger")
                {
                    Module1.AdsSelfTest2Request = true;
                    SeSoTCP_AddTxMessage("OK");
                }

                //<ME/Einstellungen>

                else if
                    (Field_1 == "ME.System Settings.Hardware Version")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_VER_HW_VERSION, Field_2);
                }

                else if
                    (Field_1 == "ME.System Settings.Serial Number")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_VER_HW_SERNR, Field_2);
                }
                else if
                    (Field_1 == "ME.System Settings.Device Type")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_DEVICE_TYPE, Field_2);
                }

                else if
                    (Field_1 == "ME.System Settings.Input Voltage Range")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_IN_VOLT_RANGE, Field_2);
                }
                else if
                    (Field_1 == "ME.Hardware Tests")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_HW_TEST_MODE, Field_2);
                }
                else if
                    (Field_1 == "ME.Limitations.Min Firmware Version")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_MIN_FW_VERSION, Field_2);
                }

                else if
                    (Field_1 == "ME.Hardware Test State")
                {
                    SeSoTCP_SetComboBox(comboBox_PAR_HWTEST_STATE, Field_2);
                }
                else if
                    (Field_1 == "ME.Hardware Test GPIO Err En")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_HWTEST_GPIO_ERR_EN, Field_2);
                }
                else if
                    (Field_1 == "ME.Hardware Test COMM Err En")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_HWTEST_COMM_ERR_EN, Field_2);
                }

                //<tab Power Board>


                else if
                    (Field_1 == "ME.System Settings.Device Current")
                {
                    SeSoTCP_SetTextBox(textBox_PAR_OUT_CURRENT_MAX, Field_2);
                }

                //<Reset>
                else if
                    (Field_1 == "ME.Sink Temperature Measurement.ResetFilter Start")
                {
                    // Same pattern as the self-check triggers: the flag is raised and OK is sent
                    // immediately, whatever value was supplied.
                    Module1.SinkFilterResetRequest = true; //Reset Filter...
                    SeSoTCP_AddTxMessage("OK");
                }
                else
                {
                    // Reached for any key not listed above, including keys that TCPIF_GetParameter
                    // does understand, such as the monitor values.
                    SeSoTCP_AddTxMessage("Error Parameter not supported");
                }
			}
			catch (Exception ex)
			{
				SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
			}
		}

	    /// <summary>
	    /// Writes the text first and then calls PAR_Config(8). The answer is decided by the box's
	    /// background colour afterwards. It is OK only if the background is still
	    /// SystemColors.Window, so whatever recolours an invalid box controls this reply. Nothing
	    /// restores the previous text when the value is refused, so the rejected text stays in the
	    /// box.
	    /// </summary>
	    private void SeSoTCP_SetTextBox(TextBox textBoxVal, string Value)
	    {
	        textBoxVal.Text = Value;
	        PAR_Config(8);
	        var SysClr_Window = SystemColors.Window;
	        // The comparison is on Color values. A box shown in any other colour, even one that
	        // merely looks like the window colour, counts as out of range.
	        if (textBoxVal.BackColor == SysClr_Window)
	        {
	            SeSoTCP_AddTxMessage("OK");
	        }
	        else
	        {
	            SeSoTCP_AddTxMessage("Error value out of Range");
	        }
	    }

	    /// <summary>
	    /// Selection happens by assigning the string as SelectedItem. There are two checks
	    /// afterwards. A null selection means nothing in Items matched. The text comparison catches
	    /// a selection whose string form differs from the request. Both failures give the same
	    /// "Error value not available" reply.
	    /// </summary>
	    private void SeSoTCP_SetComboBox(ComboBox comboBoxValue, string Value)
	    {
	        comboBoxValue.SelectedItem = Value;
	        if (comboBoxValue.SelectedItem != null)
	        {
	            // Convert.ToString compares the item's text exactly. With items "On" and "Off",
	            // for example, a request of "Off" answers OK, while "off" would not give an OK
	            // here.
	            if (Convert.ToString(comboBoxValue.SelectedItem) == Value)
	            {
	                SeSoTCP_AddTxMessage("OK");
	            }
	            else
	            {
	                SeSoTCP_AddTxMessage("Error value not available");
	            }
	        }
	        else
	        {
	            SeSoTCP_AddTxMessage("Error value not available");
	        }
	    }

		/// <summary>
		/// Only Fields[1] is needed, so a two-field request is enough. The reply is each label's
		/// Tag, not its visible Text. Whatever stores the Tag decides the wire format. An unknown
		/// name gets "Error Parameter not supported", and exceptions become "ERROR Exception: ...".
		/// </summary>
		private void TCPIF_GetParameter(string[] Fields)
		{
			try
			{
				string Field_1 = Fields[1];

                if (Field_1 == "Device Status")
                {
                    //Read String
                    SeSoTCP_ReadLabel(label_DriverStatus);

                }
                else if (Field_1 == "Monitor.CH1 Temperature Measurement.Object Temperature")
                {
                    //Read Float
                    SeSoTCP_ReadLabel(label_PAR_OBJ1_TEMPERATURE);
                   
                }
                else if (Field_1 == "Monitor.CH2 Temperature Measurement.Object Temperature")
                {
                    //Read Float
                    SeSoTCP_ReadLabel(label_PAR_OBJ2_TEMPERATURE);
                }
                else if
                    (Field_1 == "Monitor.CH1 Temperature Measurement.Object Sensor Raw ADC Value")
                {
                    SeSoTCP_ReadLabel(label_MoniTempObj1_ADC);
                }
                else if
                    (Field_1 == "Monitor.CH2 Temperature Measurement.Object Sensor Raw ADC Value")
                {
                    SeSoTCP_ReadLabel(label_MoniTempObj2_ADC);
                }
                else if
                    (Field_1 == "Monitor.CH1 Temperature Measurement.Object Sensor Voltage")
                {
                    SeSoTCP_ReadLabel(label_PAR_TOBJ_U1);
                }
                else if
                    (Field_1 == "Monitor.CH2 Temperature Measurement.Object Sensor Voltage")
                {
                    SeSoTCP_ReadLabel(label_PAR_TOBJ_U2);
                }
                else if
                    (Field_1 == "Monitor.CH1 Output Stage Monitoring.Acutal Output Current")
                {
                    SeSoTCP_ReadLabel(label_PAR_TEC1_Act_I);
                }
                else if
                    (Field_1 == "Monitor.CH2 Output Stage Monitoring.Acutal Output Current")
                {
                    SeSoTCP_ReadLabel(label_PAR_TEC2_Act_I);
                }
                else if
                    (Field_1 == "Monitor.CH1 Output Stage Monitoring.Acutal Output Voltage")
                {
                    SeSoTCP_ReadLabel(label_PAR_TEC1_Act_U);
                }
                else if
                    (Field_1 == "Monitor.CH2 Output Stage Monitoring.Acutal Output Voltage")
                {
                    SeSoTCP_ReadLabel(label_PAR_TEC2_Act_U);
                }
                else if
                    (Field_1 == "Monitor.Firmware and Hardware Versions.Firmware Version")
                {
                    SeSoTCP_ReadLabel(label_uc_Version);  
                }
                else if
                    (Field_1 == "Monitor.Firmware and Hardware Versions.Firmware Build Number")
                {
                    SeSoTCP_ReadLabel(label_uc_BuildNumber);   
                }
                else if
                    (Field_1 == "Monitor.Firmware and Hardware Versions.Hardware Version")
                {
                    SeSoTCP_ReadLabel(labelM_PAR_VER_HW_VERSION);
                }
                else if
                    (Field_1 == "Monitor.Firmware and Hardware Versions.Serial Number")
                {
                    SeSoTCP_ReadLabel(labelM_PAR_VER_HW_SERNR);
                }
                else if
                    (Field_1 == "Monitor.Power Supplies and Temperature.Driver Input Voltage")
                {
                    SeSoTCP_ReadLabel(label_MPWR);
                }
                else if
                    (Field_1 == "Monitor.Power Supplies and Temperature.5V / 10V Internal Supply")
                {
                    SeSoTCP_ReadLabel(label_M10V);
                }
                else if
                    (Field_1 == "Monitor.Power Supplies and Temperature.3.3V Internal Supply")
                {
                    SeSoTCP_ReadLabel(label_M33V);
                }
                else if
                    (Field_1 == "Monitor.Power Supplies and Temperature.Base Plate Temperature")
                {
                    SeSoTCP_ReadLabel(label_MoniBasePlateTemp);
                }
                else if
                    (Field_1 == "Monitor.Error Status.Error Number")
                {
                    SeSoTCP_ReadLabel(label_CurrentErrorNumber);
                }
                else if
                    (Field_1 == "Monitor.Error Status.Error Instance")
                {
                    SeSoTCP_ReadLabel(label_PAR_ERROR_INSTANCE);
                }
                else if
                    (Field_1 == "Monitor.Error Status.Error Parameter")
                {
                    SeSoTCP_ReadLabel(label_PAR_ERROR_PARAMETER);
                }

                //Expert
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Calibration Offset")
                {
                    SeSoTCP_ReadLabel(label_PAR_TO1_ADCADJ_A0);
                }
                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Object.ADC Calibration Gain")
                {
                    SeSoTCP_ReadLabel(label_PAR_TO1_ADCADJ_A1);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Calibration Offset")
                {
                    SeSoTCP_ReadLabel(label_PAR_TS1_ADCADJ_A0);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH1 Sink.ADC Calibration Gain")
                {
                    SeSoTCP_ReadLabel(label_PAR_TS1_ADCADJ_A1);
                }


                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Calibration Offset")
                {
                    SeSoTCP_ReadLabel(label_PAR_TO2_ADCADJ_A0);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Object.ADC Calibration Gain")
                {
                    SeSoTCP_ReadLabel(label_PAR_TO2_ADCADJ_A1);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Calibration Offset")
                {
                    SeSoTCP_ReadLabel(label_PAR_TS2_ADCADJ_A0);
                }

                else if
                    (Field_1 == "Expert.Temperature Measurement.CH2 Sink.ADC Calibration Gain")
                {
                    SeSoTCP_ReadLabel(label_PAR_TS2_ADCADJ_A1);
                }


                else if
                    (Field_1 == "Expert.ADS Self Check.CH1 Results.AVDD")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_AVDD1);
                }
                else if
                    (Field_1 == "Expert.ADS Self Check.CH1 Results.VREF")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VREF1);
                }
                else if
                    (Field_1 == "Expert.ADS Self Check.CH1 Results.IRs")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_IRS1);
                }


                else if
                    (Field_1 == "Expert.ADS Self Check.CH2 Results.AVDD")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_AVDD2);
                }
                else if
                    (Field_1 == "Expert.ADS Self Check.CH2 Results.VREF")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VREF2);
                }
                else if
                    (Field_1 == "Expert.ADS Self Check.CH2 Results.IRs")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_IRS2);
                }


                else if
                    (Field_1 == "Debug.ADS Self Check.CH1 Results.VIA")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VIA1);
                }
                else if
                    (Field_1 == "Debug.ADS Self Check.CH1 Results.VUA")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VUA1);
                }
                else if
                    (Field_1 == "Debug.ADS Self Check.CH1 Results.VUB")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VUB1);
                }


                else if
                    (Field_1 == "Debug.ADS Self Check.CH2 Results.VIA")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VIA2);
                }
                else if
                    (Field_1 == "Debug.ADS Self Check.CH2 Results.VUA")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VUA2);
                }
                else if
                    (Field_1 == "Debug.ADS Self Check.CH2 Results.VUB")
                {
                    SeSoTCP_ReadLabel(label_PAR_ADS_SELFT_VUB2);
                }

                else if
                    (Field_1 == "Debug.Output Stage.U1A")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_U1A);
                }
                else if
                    (Field_1 == "Debug.Output Stage.I1A")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_I1A);
                }
                else if
                    (Field_1 == "Debug.Output Stage.U1B")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_U1B);
                }
                else if
                    (Field_1 == "Debug.Output Stage.I1B")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_I1B);
                }
                else if
                    (Field_1 == "Debug.Output Stage.CH1 Relative PWM Level")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_REL_PWM_LEV1);
                }
                else if
                    (Field_1 == "Debug.Output Stage.Common Load Symmetry Correction A")
                {
                    SeSoTCP_ReadLabel(label_PAR_SYM_CORR1);
                }


                else if
                    (Field_1 == "Debug.Output Stage.U2A")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_U2A);
                }
                else if
                    (Field_1 == "Debug.Output Stage.I2A")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_I2A);
                }
                else if
                    (Field_1 == "Debug.Output Stage.U2B")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_U2B);
                }
                else if
                    (Field_1 == "Debug.Output Stage.I2B")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_I2B);
                }
                else if
                    (Field_1 == "Debug.Output Stage.CH2 Relative PWM Level")
                {
                    SeSoTCP_ReadLabel(label_PAR_DEBUG_REL_PWM_LEV2);
                }
                else if
                    (Field_1 == "Debug.Output Stage.Common Load Symmetry Correction B")
                {
                    SeSoTCP_ReadLabel(label_PAR_SYM_CORR2);
                }

                else if
                    (Field_1 == "Debug.Com Internals.Branch ID")
                {
                    SeSoTCP_ReadLabel(label_ComBranchId);
                }

                //Version V1.01.b1
                else if
                    (Field_1 == "Monitor.UniqueId")
                {
                    // Unknown keys end here with "Error Parameter not supported".
                    SeSoTCP_ReadLabel(label_UniqueId);
                }

                else
                {
                    SeSoTCP_AddTxMessage("Error Parameter not supported");
                }
			}
			catch (Exception ex)
			{
				SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
			}
		}

		// GetMeParamerer
		private void TCPIF_ReadMeComParameter(string[] Fields)
		{
			try                                       
			{
				// Fields[1] and Fields[2] are parsed as unsigned numbers. Text such as "abc" or
				// "-1" makes Convert throw, and the catch below reports it. A missing field also
				// ends up in the catch.
				uint Obj_ID = Convert.ToUInt32(Fields[1]);
				uint Obj_Instance = Convert.ToUInt32(Fields[2]);

                // The parsed values are narrowed to int for SeSoTCP_ReadMeComPar. This method
                // sends nothing on success, so any reply comes from that call.
                SeSoTCP_ReadMeComPar((int) Obj_ID, (int) Obj_Instance);
			}
			catch (Exception ex)
			{
				SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
			}
		}

        
        /// <summary>
        /// Tag is cast to string. A Tag holding a non-string object throws InvalidCastException,
        /// which the calling handler's catch reports as "ERROR Exception: ...". A null Tag is
        /// passed on to SeSoTCP_AddTxMessage as null.
        /// </summary>
        private void SeSoTCP_ReadLabel(Label labelValue)
        {
            SeSoTCP_AddTxMessage((string)labelValue.Tag);
        }


		private void TCPIF_TempADCClibration(string[] Fields)
		{
			try
			{
				// Only one sub-command is accepted here. It needs Fields[2] for the combo-box
				// value.
				if (Fields[1] == "Load Hardware depending Default Settings")
				{
					SeSoTCP_SetComboBox(comboBox_ExpertTempLoadDefault, Fields[2]);
					// Runs after SeSoTCP_SetComboBox has already replied, and whether or not the
					// selection was accepted. On a refused value it works from whatever the combo
					// box held before.
					ExpTempLoadDefault_CopySettings();
				}
				else
				{
					SeSoTCP_AddTxMessage("Error Field 1 Parameter not supported");
				}
			}
			catch (Exception ex)
			{
				SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
			}
		}

        
        // User Exp Tmeas
		private void TCPIF_ExpertImportTMeas(string[] Fields)
		{
			try
			{
				// Only "Yes" or "No", with exactly that case, change the checkbox. Setting Checked
				// raises CheckedChanged only when the state actually changes, so repeating the
				// same answer just replies OK again.
				if (Fields[1] == "Yes")
				{
				    checkBox_ImportExpertSettings.Checked = true;
                    SeSoTCP_AddTxMessage("OK");
				}
				else if (Fields[1] == "No")
				{
				    checkBox_ImportExpertSettings.Checked = false;
                    SeSoTCP_AddTxMessage("OK");
				}
				else
				{
					SeSoTCP_AddTxMessage("Error Field 1 Parameter not supported");
				}
			}
			catch (Exception ex)
			{
				SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
			}
		}

        /// <summary>
        /// Fields is not used and there is no try block. The answer is "Yes" exactly when
        /// button_Reset is enabled, so any code that enables or disables that button decides
        /// readiness.
        /// </summary>
        private void TCPIF_IsFlashReady(string[] Fields)
        {

            if(button_Reset.Enabled) //Resetted
            {
                SeSoTCP_AddTxMessage("Yes");
            }
            else
            {
                SeSoTCP_AddTxMessage("No");
            }
        }

        /// <summary>
        /// The two sub-commands are tested with separate if statements, not else-if. A Field_1 that
        /// matches neither sends no reply at all.
        /// </summary>
        private void TCPIF_JtagRdp(string[] Fields)
        {
            try
            {
                string Field_1 = Fields[1];

                if (Field_1 == "Get RDP Level")
                {
                    int result;

                    // ComGetRdpLevel's integer is translated to text. For example, 1 answers "RDP
                    // Level 1", 0xFF answers "TEC Com Error", and anything else outside 0 to 2,
                    // such as 3, answers "RDP Level unknown".
                    result = ComGetRdpLevel();

                    if (result == 2)
                    {
                        SeSoTCP_AddTxMessage("RDP Level 2");
                    }

                    else if (result == 1)
                    {
                        SeSoTCP_AddTxMessage("RDP Level 1");
                    }

                    else if (result == 0)
                    {
                        SeSoTCP_AddTxMessage("RDP Level 0");
                    }

                    else if (result == 0xFF)
                    {
                        SeSoTCP_AddTxMessage("TEC Com Error");
                    }

                    else
                    {
                        SeSoTCP_AddTxMessage("RDP Level unknown");
                    }
                }

                if (Field_1 == "Set RDP Level")
                {
                    byte desiredRdpLevel;
                    bool result;

                    // The request text must match one of the three reply strings of "Get RDP
                    // Level" exactly. For example, "RDP Level 1" becomes the byte 1.
                    if (Fields[2] == "RDP Level 0")
                    {
                        desiredRdpLevel = 0;
                    }
                    else if (Fields[2] == "RDP Level 1")
                    {
                        desiredRdpLevel = 1;
                    }
                    else if (Fields[2] == "RDP Level 2")
                    {
                        desiredRdpLevel = 2;
                    }
                    else
                    {
                        SeSoTCP_AddTxMessage("Unknown RDP Level");
                        // Leaves before ComSetRdpLevel is called, so an unrecognised level never
                        // reaches the device.
                        return;
                    }

                    // The true/false result of ComSetRdpLevel is the only feedback. A false result
                    // answers "Set RDP Level not successful!" without any further detail.
                    result = ComSetRdpLevel(desiredRdpLevel);

                    if (result)
                    {
                        SeSoTCP_AddTxMessage("OK");
                    }
                    else
                    {
                        SeSoTCP_AddTxMessage("Set RDP Level not successful!");
                    }
                }

            }
            catch (Exception ex)
            {
                SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
            }
        }

        // Bootloader
        private void TCPIF_Bootloader(string[] Fields)
        {
            try
            {
                // Fields[1] chooses the sub-command. The exception reply below uses the prefix
                // "SeSo Exception:" instead of "ERROR Exception:", so clients that parse replies
                // must expect both forms.
                string subCommand = Fields[1];
                
                // Start
                if (subCommand == "Start")
                {
                    // The file path from Fields[2] is placed in the bootloader path box, and
                    // ShowBootloaderMessages is cleared before the update flag is raised.
                    textBox_BootloaderPath.Text = Fields[2];
                    Module1.ShowBootloaderMessages = false;
                    // No acknowledge possible
                    // Start update to test acknowledge type when updating
                    Module1.FirmwareUpdateRunning = true;
                    // OK is sent as soon as the flags are set, before any update work happens. It
                    // only acknowledges the start request, and progress must be polled with "Get
                    // Status".
                    SeSoTCP_AddTxMessage("OK");

                }
                //Get Status
                else if (subCommand == "Get Status")
                {
                    double progressInPercent;
                    double percentPerValue;

                    // Enum.GetName returns null when BootloaderSeSoTcpStatus holds a value with no
                    // name in the enum. That null becomes empty text in the first field of the
                    // reply.
                    string bootloaderStatusText = Enum.GetName(typeof(BootloaderSeSoTcpStatuses), BootloaderSeSoTcpStatus);

                    // Newlines in the error text become ". " so the reply stays on one line. For
                    // example, "Timeout\nRetry" becomes "Timeout. Retry". With no error text, the
                    // null-conditional yields null and the last field is empty.
                    string errorMessageForLabel = BootloaderSeSoTcpErrorText?.Replace("\n", ". ");

                    // Scales the bar position to percent. For example, Maximum 200 gives 0.5 per
                    // step, so Value 50 gives 25, sent as "25" by the F0 format. A Maximum of 0
                    // divides to infinity, and a Value of 0 then gives NaN in the reply.
                    percentPerValue = 100.0 / progressBar_Bootloader.Maximum;
                    progressInPercent = progressBar_Bootloader.Value * percentPerValue;

                    // The reply has three fields separated by '|': status name, whole-number
                    // percent, and error text. For example, "<status>|25|" when there is no error.
                    SeSoTCP_AddTxMessage(bootloaderStatusText + "|" + string.Format("{0:F0}", progressInPercent) + "|" + errorMessageForLabel);
                }
                else
                {
                    SeSoTCP_AddTxMessage("Unknown sub command: " + subCommand);
                }
            }
            catch (Exception ex)
            {
                SeSoTCP_AddTxMessage("SeSo Exception: " + ex.Message);
            }
        }
        #region Vermessung

        // FastDataChart
		private float FastChart_LimitTempRange(float @in)
		{
			// Clamps a temperature into the range -273 to 1000. For example, 1500 becomes 1000 and
			// -300 becomes -273. NaN passes through unchanged, because both comparisons are false
			// for it.
			if (@in > 1000.0d)
			{
				return 1000f;
			}
			else if (@in < -273.0d)
			{
				return -273f;
			}
			return @in;
		}

		/// <summary>
		/// Returns the sample spacing in seconds, chosen from the cycle label's displayed text.
		/// "10Hz" gives 0.1 and "1Hz" gives 1.0. Any text not listed gives 0.0, so callers must
		/// cope with a zero step.
		/// </summary>
		private double DSO_GetTimeStep()
		{
            if (label_PAR_TCTRL_CYCLE1.Text == "10Hz")
			{
				return 0.1d;
			}
			else if (label_PAR_TCTRL_CYCLE1.Text == "1Hz")
			{
				return 1.0d;
            }
            else if (label_PAR_TCTRL_CYCLE1.Text == "80Hz/90Hz")
            {
                // The device-type label must hold an integer. Otherwise Convert.ToInt32 throws
                // here, and this method does not catch it.
                if (Convert.ToInt32(label_Mon_PAR_DEVICE_TYPE.Text) == 1092)
                {
                    // The cast applies to the 1 before the division, so the division is floating
                    // point: 1/90 gives about 0.0111 and 1/80 gives 0.0125. Without the cast,
                    // integer division would return 0.
                    return (double) 1/90;
                }
                else
                {
                    return (double)1 / 80;
                }
            }



            return 0.0d;
		}

		private void DSO_CsvStopLogging()
		{

			// Closing and then nulling the writer means a second call to this method skips the
			// close. The logging buttons are reset either way.
			if (!(DSO_StreamWriter == null))
			{
			    DSO_StreamWriter.Close();
				DSO_StreamWriter = null;
			}
			button_DSO_StartLogging.Enabled = true;
			button_DSO_StopLogging.Enabled = false;

		}

		#endregion

        #region "Timer"

		/// <summary>
		/// Empty handler; ticks of timer1 do nothing.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		// Form Events
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
            // timeEndPeriod must receive the same period as the matching timeBeginPeriod call. It
            // is skipped entirely when TimerPeriod holds 7777.
            if (Module1.TimerPeriod != 7777u)
            {
                Module1.timeEndPeriod(Module1.TimerPeriod);
            }
			// A handle of 0 means no device is open. After the reset and close, the handle is set
			// back to 0, so nothing else treats the closed handle as still open.
			if (Module1.FTDI_Handle != 0)
			{
                Module1.FT_ResetPort(Module1.FTDI_Handle);
                Module1.FT_Close(Module1.FTDI_Handle);
				Module1.FTDI_Handle = 0;
			}
		}

		private void timer_com_Tick(object sender, EventArgs e)
		{
			// Each tick runs one pass of CommunicationManagement. The request flags raised
			// elsewhere in this file are therefore only acted on at the pace of timer_com.
			CommunicationManagement();
		}

		// request all the parameters that were indicated in par_com_read
		private void button_ReadConfig_Click(object sender, EventArgs e)
		{
            // Only raises the flag; no reading happens in this handler.
            Module1.ReadConfigRequest = true;
		}

		private void button_WriteConfig_Click(object sender, EventArgs e)
		{
			//Check if save button is pressed in case device address was changed 
			AskIfDeviceAddressShouldBeChangedInLTRSituation();
            
            // The flag is raised after the device-address question has been dealt with, whatever
            // the answer to it was.
            Module1.WriteConfigRequest = true;
		}

		private void button_login_Click(object sender, EventArgs e)
		{

			string EnteredPassword = textBox_login.Text;

			// The password is the LoginPassword setting of the program's configuration file.
			KeyValueConfigurationElement Password = ConfigurationManager.OpenExeConfiguration(GetType().Assembly.Location).AppSettings.Settings["LoginPassword"];
			if (Password != null && EnteredPassword == Password.Value)
			{
				// The three tabs are appended, so they show after the existing ones. Disabling the
				// button and box below stops a second login from adding them again.
				tabControl1.TabPages.Add(tabPage_ME); //ME
                tabControl1.TabPages.Add(tabPage_Control);
				tabControl1.TabPages.Add(tabPage_Debug); 
				groupBox_TEC1_DriverDebugVal.Visible = true;
				groupBox_TEC2_DriverDebugVal.Visible = true;
				groupBox_SystemDebugValues.Visible = true;
				groupBoxPowerSupplyTemperatures.Visible = true;
                // Once set, this flag is not cleared anywhere in this file.
                Module1.PrivateParametersWritable = true; //For private data all data allowed to write from user mode
                button_login.Enabled = false;
				textBox_login.Enabled = false;
			}
			// The entered text is cleared whether the login succeeded or failed.
			textBox_login.Text = "";
		}

		private void button_StartLogFile_Click(object sender, EventArgs e)
		{
		    open_new_file();
		}

		private void button_StopLogFile_Click(object sender, EventArgs e)
		{
		    Stop_Log_file();
		}

		private void button_ImportConfig_Click(object sender, EventArgs e)
		{
			ImportIniConfig();
		}

		private void button_ExportConfig_Click(object sender, EventArgs e)
		{
			ExportIniConfig();
		}

		private void button_Reset_Click(object sender, EventArgs e)
		{
            Module1.ResetRequest = true;
		}

		private void button_LoadHex_Click(object sender, EventArgs e)
		{
			LoadHexFile();
		}

		private void button_UpdateDevice_Click(object sender, EventArgs e)
		{
            // Raises the same flag as the TCP "Start" sub-command. Unlike "Start", it leaves the
            // bootloader path box and ShowBootloaderMessages unchanged.
            Module1.FirmwareUpdateRunning = true;
            
		}

		private void button_ParRead_Click(object sender, EventArgs e)
		{

            Module1.ReadParameterRequest = true;


		}

		private void button_SetAsFloat32Param_Click(object sender, EventArgs e)
		{
            Module1.SetFloatParameterRequest = true;



		}

		private void button_SetAsint32Param_Click(object sender, EventArgs e)
		{
            Module1.SetIntParameterRequest = true;
		}


		private void textBox_login_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Marking the key as handled keeps Enter from being processed further. The click
				// handler is then called with null arguments, which it does not use.
				e.Handled = true;
				button_login_Click(null, null);
			}
		}


		private void button_Chart_Temp_Set_Click(object sender, EventArgs e)
		{
			Chart_Temp_Set();
		}

		private void timer_ChartRun_Tick(object sender, EventArgs e)
		{
			GraphFunctions_Run();
		}

		private void checkBox_Chart_ObjTemp1_CheckedChanged(object sender, EventArgs e)
		{
			// Each checkbox drives two series together: 0 with 6 for the first channel, and 1 with
			// 7 for the second. These indices must stay in step with the order in which the
			// chart's series are created. The chart also needs at least eight series, or the
			// indexer throws.
			chart1.Series[0].Enabled = checkBox_Chart_ObjTemp1.Checked;
			chart1.Series[6].Enabled = checkBox_Chart_ObjTemp1.Checked;
		}

		private void checkBox_Chart_ObjTemp2_CheckedChanged(object sender, EventArgs e)
		{
			chart1.Series[1].Enabled = checkBox_Chart_ObjTemp2.Checked;
			chart1.Series[7].Enabled = checkBox_Chart_ObjTemp2.Checked;
		}

        #endregion

    }
}
