using System.Globalization;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class AutoTuningTests
    {
        /// <summary>
        /// Only when controllerRunning is true are both channels given PAR_TEC_EN 1 and mode 2. The
        /// error-173 test needs them left unset.
        /// </summary>
        private static Rig Connected(bool controllerRunning = true)
        {
            var rig = new Rig();
            Assert.True(rig.TickUntil(() => rig.Connected));
            for (uint ch = 1; ch <= 2 && controllerRunning; ch++)
            {
                rig.Device.Set("PAR_TEC_EN" + ch, 1, ch);
                rig.Device.Set("PAR_TEC" + ch + "_MODE", 2, ch);
            }
            return rig;
        }

        private static string Text(Rig rig, string control) => rig.Get<Control>(control).Text;

        /// <summary>Chooses the channel, presses Start and ticks until the tuning has ended.</summary>
        private static void Tune(Rig rig, int channel)
        {
            rig.Get<ComboBox>("comboBox_AutoTune_TEC_Instance").SelectedIndex = channel - 1;
            rig.Press("button_AutoTune_Tuning_Start");
            Assert.True(rig.TickUntil(() => rig.Device.TuneState[channel] > 1));
            rig.Tick(12);
        }

        [Fact]
        public void StartShowsProgressAndResults()
        {
            using (var rig = Connected())
            {
                // Index 0 is channel 1, the same channel - 1 mapping Tune uses.
                rig.Get<ComboBox>("comboBox_AutoTune_TEC_Instance").SelectedIndex = 0;
                rig.Press("button_AutoTune_Tuning_Start");
                Assert.True(rig.TickUntil(() => Text(rig, "label_AutoTune_Status").StartsWith("Tuning CH1")));
                int progress = rig.Get<ProgressBar>("progressBar_AutoTune").Value;
                // Read once the status shows tuning, so it must lie strictly between the 0 at
                // start and the 100 at the end.
                Assert.InRange(progress, 1, 99);
                Assert.True(rig.TickUntil(() => Text(rig, "label_AutoTune_Status") == "Finished CH1"));
                Assert.Equal(100, rig.Get<ProgressBar>("progressBar_AutoTune").Value);
                // The period the stand-in reports at its 25 °C target.
                Assert.Equal("30", Text(rig, "label_AutoTune_Tu"));
            }
        }

        [Fact]
        public void StopEndsARunningTuning()
        {
            using (var rig = Connected())
            {
                // No channel is chosen here, so the test expects channel 1 to be tuned.
                rig.Press("button_AutoTune_Tuning_Start");
                Assert.True(rig.TickUntil(() => rig.Device.TuneState[1] == 1));
                rig.Press("button_AutoTune_Tuning_Stop");
                Assert.True(rig.TickUntil(() => Text(rig, "label_AutoTune_Status") == "Stopped"));
                Assert.Equal(3, rig.Device.TuneState[1]);
                // A stopped tuning leaves no result, so the labels show "?".
                Assert.Equal("?", Text(rig, "label_AutoTune_Kp"));
            }
        }

        [Fact]
        public void CopyFillsTheTunedChannelsBoxesAndWriteConfigSendsThem()
        {
            using (var rig = Connected())
            {
                // Kept to prove Copy touches only the tuned channel 2 and not channel 1.
                string td1 = Text(rig, "textBox_PAR_TEMP1_REGUL_TD");
                Tune(rig, 2);
                rig.Get<CheckBox>("checkBox_AutoTuning_DPartDampingValue").Checked = true;
                rig.Press("button_AutoTune_Copy");
                rig.Tick(12);
                Assert.Equal(Text(rig, "label_AutoTune_Kp"), Text(rig, "textBox_PAR_TEMP2_REGUL_KP"));
                Assert.Equal(Text(rig, "label_AutoTune_Ti"), Text(rig, "textBox_PAR_TEMP2_REGUL_TI"));
                Assert.Equal(Text(rig, "label_AutoTune_Td"), Text(rig, "textBox_PAR_TEMP2_REGUL_TD"));
                Assert.Equal(Text(rig, "label_AutoTuning_DPartDampingValue"), Text(rig, "textBox_PAR_TEMP2_REGUL_D_PT1"));
                Assert.Equal(td1, Text(rig, "textBox_PAR_TEMP1_REGUL_TD"));

                // The slow PI values replace Kp and Ti and leave no D part.
                rig.Get<CheckBox>("checkBox_AutoTuning_UseSlowPI_Values").Checked = true;
                rig.Press("button_AutoTune_Copy");
                rig.Tick(12);
                Assert.Equal(Text(rig, "label_AutoTune_SlowKp"), Text(rig, "textBox_PAR_TEMP2_REGUL_KP"));
                Assert.Equal("0", Text(rig, "textBox_PAR_TEMP2_REGUL_TD"));

                rig.Press("button_WriteConfig");
                rig.Tick(12);
                // The device's text is compared as a number to three places, because it need not
                // be formatted like the label.
                Assert.Equal(double.Parse(Text(rig, "label_AutoTune_SlowKp"), CultureInfo.InvariantCulture),
                    double.Parse(rig.Device.Get("PAR_TEMP2_REGUL_KP", 2), CultureInfo.InvariantCulture), 3);
                Assert.Equal(double.Parse(Text(rig, "label_AutoTune_SlowTi"), CultureInfo.InvariantCulture),
                    double.Parse(rig.Device.Get("PAR_TEMP2_REGUL_TI", 2), CultureInfo.InvariantCulture), 3);
                Assert.Equal("0", rig.Device.Get("PAR_TEMP2_REGUL_TD", 2));
            }
        }

        [Fact]
        public void TuningAChannelWhoseControllerIsOffEndsWithError173AndCopiesNothing()
        {
            using (var rig = Connected(controllerRunning: false))
            {
                string kp = Text(rig, "textBox_PAR_TEMP1_REGUL_KP");
                Tune(rig, 1);
                Assert.Equal(4, rig.Device.TuneState[1]);
                Assert.Equal("Error 173", Text(rig, "label_AutoTune_Status"));
                // The hint must be the program's own text for error 173.
                Assert.Equal(Call(rig.Form, "GetErrorText", 173), Text(rig, "label_ATune_Hint"));
                rig.Press("button_AutoTune_Copy");
                rig.Tick(12);
                // Copy after a failed tuning must leave the boxes as they were.
                Assert.Equal(kp, Text(rig, "textBox_PAR_TEMP1_REGUL_KP"));
            }
        }
    }
}
