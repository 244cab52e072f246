using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

// Expert temperature measurement and the display texts.
//   Hardware variant of the object measurement (Module1.HwVersion1xx/2xx/3xx), from the controller's hardware
//   version (PAR_VER_HW_VERSION): below 200 1xx, 200 to 299 2xx (both: current sources 50 to
//   1500 uA, outputs AIN0 to AIN3), from 300 3xx (current sources 10 to 1500 uA, outputs AIN0 to
//   AIN3, REFP0 and REFN0); none while it cannot be read.
//   Display texts: '|' in a text is the display's line break; Enter types it in the text box.
namespace VelbeNex
{
    public partial class Form1
    {
        // Default sets of the object temperature measurement, applied to both channels: hardware
        // variant, name, PGA gain, current source, Rs [Ohm], Rp [Ohm], ADC calibration offset
        // and gain.
        private static readonly string[][] ExpTempDefaults =
        {
            new[] { "1xx", "Pt100", "16", "1000uA", "1500", "100000", "0", "1" },
            new[] { "1xx", "Pt1000", "2", "250uA", "5600", "100000", "0", "1" },
            new[] { "2xx", "Pt100", "16", "1000uA", "3300", "100000", "0", "1" },
            new[] { "2xx", "Pt1000", "2", "250uA", "3300", "100000", "0", "1" },
            new[] { "3xx", "Pt100", "16", "1000uA", "3300", "100000", "0", "1" },
            new[] { "3xx", "Pt1000", "4", "100uA", "3300", "100000", "0", "1" },
            new[] { "3xx", "NTC 10k", "1", "10uA", "3300", "47000", "0", "1" },
        };

        private void ExpObjectRCurrent_Run()
        {
            ParDef hwVersion = ParTable[ParIndex("PAR_VER_HW_VERSION")];
            uint version;
            bool known = MeParGetRaw(hwVersion.Id, hwVersion.Instance, out version);
            Module1.HwVersion1xx = known && version < 200;
            Module1.HwVersion2xx = known && version >= 200 && version < 300;
            Module1.HwVersion3xx = known && version >= 300;
            ExpObjectRCurrent_FillDropdown();
            ExpObjectIOUT2_FillDropdown();
        }

        /// <summary>The default sets of the connected hardware variant.</summary>
        private IEnumerable<string[]> ExpTempLoadDefault_Sets()
        {
            string variant = Module1.HwVersion1xx ? "1xx" : Module1.HwVersion2xx ? "2xx" : Module1.HwVersion3xx ? "3xx" : "";
            return ExpTempDefaults.Where(set => set[0] == variant);
        }

        private void ExpTempLoadDefault_FillDropdown()
        {
            comboBox_ExpertTempLoadDefault.Items.Clear();
            foreach (string[] set in ExpTempLoadDefault_Sets())
            {
                comboBox_ExpertTempLoadDefault.Items.Add(set[1]);
            }
            if (comboBox_ExpertTempLoadDefault.Items.Count > 0)
            {
                comboBox_ExpertTempLoadDefault.SelectedIndex = 0;
            }
        }

        /// <summary>Copies the chosen set into the input boxes; Write Config sends them.</summary>
        private void ExpTempLoadDefault_CopySettings()
        {
            string[] set = ExpTempLoadDefault_Sets().FirstOrDefault(s => s[1] == (string)comboBox_ExpertTempLoadDefault.SelectedItem);
            if (set == null)
            {
                return;
            }
            comboBox_TempMeasCh1PGAGain.SelectedItem = comboBox_TempMeasCh2PGAGain.SelectedItem = set[2];
            comboBox_TempMeasCh1_ISource.SelectedItem = comboBox_TempMeasCh2_ISource.SelectedItem = set[3];
            textBox_PAR_ME_TOBJ_RV1.Text = textBox_PAR_ME_TOBJ_RV2.Text = set[4];
            textBox_PAR_TOBJ_RP1.Text = textBox_PAR_TOBJ_RP2.Text = set[5];
            textBox_PAR_TO1_ADCADJ_A0.Text = textBox_PAR_TO2_ADCADJ_A0.Text = set[6];
            textBox_PAR_TO1_ADCADJ_A1.Text = textBox_PAR_TO2_ADCADJ_A1.Text = set[7];
        }

        /// <summary>
        /// lineBreak stands for the display's line break in the one-line text box: line breaks in
        /// its text from index start on become lineBreak, and the Enter key types it at the caret.
        /// </summary>
        private void SetLineBreaks(TextBox textBox, int start, string lineBreak)
        {
            textBox.Text = textBox.Text.Substring(0, start) + textBox.Text.Substring(start).Replace("\r\n", lineBreak).Replace("\n", lineBreak);
            textBox.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    textBox.SelectedText = lineBreak;
                }
            };
        }
    }
}
