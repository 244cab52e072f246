using System;
using System.Data;
using System.Windows.Forms;

// Auto tuning commands (service frames; inst 2 hex digits, 1 = CH1, 2 = CH2):
//   AT inst ramp speed       start tuning (ramp '1' with ramp values / '0', speed '0' fast / '1' slow
//                            thermal model)
//   AX inst                  stop tuning
//   ?AS inst                 tuning state -> SS PP EE (state 0 idle, 1 running, 2 finished,
//                            3 stopped, 4 error; progress in %; error number, 173 = controller off)
//   ?AR inst                 results of a finished tuning -> 12 float32: Kp Ti Td Ku Tu 2a 2d
//                            SlowKp SlowTi RampProxWidth RampMaxSpeed DPartDamping
namespace VelbeNex
{
    public partial class Form1
    {
        /// <summary>The channel tuned last (1 or 2), 0 before any start.</summary>
        private uint ATuneInstance;
        /// <summary>Its state is read on each service pass while it runs.</summary>
        private bool ATuneRunning;

        private void AutoTune_Run()
        {
            if (Module1.AutoTuneStartRequest)
            {
                Module1.AutoTuneStartRequest = false;
                ResetAutoTuning_UI();
                ResetATuneRampPlot();
                ATuneInstance = (uint)comboBox_AutoTune_TEC_Instance.SelectedIndex + 1;
                ATuneRunning = MeSet("AT" + ATuneInstance.ToString("X2") + (checkBox_AutoTune_UseRamp.Checked ? "1" : "0")
                    + Math.Max(0, comboBox_AutoTune_ThermalModelSpeed.SelectedIndex), (byte)Module1.DeviceAddress);
                label_AutoTune_Status.Text = ATuneRunning ? "Starting CH" + ATuneInstance : "Start failed";
            }
            if (Module1.AutoTuneStopRequest)
            {
                Module1.AutoTuneStopRequest = false;
                if (ATuneRunning)
                {
                    MeSet("AX" + ATuneInstance.ToString("X2"), (byte)Module1.DeviceAddress);
                }
            }
            if (Module1.AutoTuneCopyRequest)
            {
                Module1.AutoTuneCopyRequest = false;
                AutoTune_Copy();
            }
            if (!ATuneRunning || !MeQuery("?AS" + ATuneInstance.ToString("X2")) || RxPayload.Length != 6)
            {
                return;
            }
            int state = Convert.ToInt32(RxPayload.Substring(0, 2), 16);
            int error = Convert.ToInt32(RxPayload.Substring(4, 2), 16);
            progressBar_AutoTune.Value = Math.Min(100, Convert.ToInt32(RxPayload.Substring(2, 2), 16));
            ATuneRunning = state == 1;
            switch (state)
            {
                case 1:
                    label_AutoTune_Status.Text = "Tuning CH" + ATuneInstance + ": " + progressBar_AutoTune.Value + " %";
                    label_ATune_Hint.Text = "Keep the object's temperature undisturbed until the tuning has finished.";
                    break;
                case 2:
                    AutoTune_ReadResults();
                    break;
                case 4:
                    label_AutoTune_Status.Text = "Error " + error;
                    label_ATune_Hint.Text = GetErrorText(error);
                    break;
                default:
                    label_AutoTune_Status.Text = "Stopped";
                    label_ATune_Hint.Text = "";
                    break;
            }
        }

        private void AutoTune_ReadResults()
        {
            Label[] labels = { label_AutoTune_Kp, label_AutoTune_Ti, label_AutoTune_Td, label_AutoTune_Ku, label_AutoTune_Tu,
                label_AutoTune_2a, label_AutoTune_2d, label_AutoTune_SlowKp, label_AutoTune_SlowTi,
                label_AutoTune_RampProxWidth, label_AutoTune_RampMaxSpeed, label_AutoTuning_DPartDampingValue };
            if (!MeQuery("?AR" + ATuneInstance.ToString("X2")) || RxPayload.Length != 8 * labels.Length)
            {
                label_AutoTune_Status.Text = "Reading the results failed";
                return;
            }
            for (int i = 0; i < labels.Length; i++)
            {
                float value = ParFloat(Convert.ToUInt32(RxPayload.Substring(8 * i, 8), 16));
                labels[i].Text = value.ToString("0.###");
            }
            label_AutoTune_Status.Text = "Finished CH" + ATuneInstance;
            label_ATune_Hint.Text = "Copy the values to the PID settings, then Write Config.";
        }

        /// <summary>
        /// Into the tuned channel's PID boxes: Kp, Ti, Td, or the slow PI values (no D part) when
        /// they are chosen, and the D part damping when it is chosen.
        /// </summary>
        private void AutoTune_Copy()
        {
            if (ATuneRunning || label_AutoTune_Kp.Text == "?")
            {
                return;
            }
            bool ch1 = ATuneInstance == 1;
            bool slow = checkBox_AutoTuning_UseSlowPI_Values.Checked;
            (ch1 ? textBox_PAR_TEMP1_REGUL_KP : textBox_PAR_TEMP2_REGUL_KP).Text = slow ? label_AutoTune_SlowKp.Text : label_AutoTune_Kp.Text;
            (ch1 ? textBox_PAR_TEMP1_REGUL_TI : textBox_PAR_TEMP2_REGUL_TI).Text = slow ? label_AutoTune_SlowTi.Text : label_AutoTune_Ti.Text;
            (ch1 ? textBox_PAR_TEMP1_REGUL_TD : textBox_PAR_TEMP2_REGUL_TD).Text = slow ? "0" : label_AutoTune_Td.Text;
            if (checkBox_AutoTuning_DPartDampingValue.Checked)
            {
                (ch1 ? textBox_PAR_TEMP1_REGUL_D_PT1 : textBox_PAR_TEMP2_REGUL_D_PT1).Text = label_AutoTuning_DPartDampingValue.Text;
            }
            label_ATune_Hint.Text = "Copied to the CH" + ATuneInstance + " settings: Write Config sends them.";
        }

        /// <summary>There is no ramp plot in this version: its values are reset.</summary>
        private void ResetATuneRampPlot()
        {
            label_AutoTune_RampProxWidth.Text = "?";
            label_AutoTune_RampMaxSpeed.Text = "?";
        }

        private void ResetAutoTuning_UI()
        {
            foreach (Label label in new[] { label_AutoTune_Kp, label_AutoTune_Ti, label_AutoTune_Td, label_AutoTune_Ku, label_AutoTune_Tu,
                label_AutoTune_2a, label_AutoTune_2d, label_AutoTune_SlowKp, label_AutoTune_SlowTi, label_AutoTuning_DPartDampingValue })
            {
                label.Text = "?";
            }
            label_AutoTune_Status.Text = "";
            label_ATune_Hint.Text = "";
            progressBar_AutoTune.Value = 0;
        }
    }
}
