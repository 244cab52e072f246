/*
 * Tests for the expert tabs. They cover current-source and output lists that depend on the
 * hardware version read from the device, Write Config sending the chosen combo box and text box
 * values, default sets loaded by button or by SeSo TCP message, and the display tab's copy,
 * line-break and instructions window. Seso sets the form's private SeSoTCP_TxMesssage field to ""
 * through reflection, calls ProcessMessage, and returns what that field then holds. Clearing the
 * field first means the returned text is the answer to that message alone.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class ExpertTests
    {
        private static string[] Items(Rig rig, string comboBox)
        {
            // Converts every item to its text so lists of mixed item types can be compared as
            // strings.
            return rig.Get<ComboBox>(comboBox).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        private static string Seso(Rig rig, string message)
        {
            rig.Form.GetType().GetField("SeSoTCP_TxMesssage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rig.Form, "");
            Call(rig.Form, "ProcessMessage", message);
            return rig.Get<string>("SeSoTCP_TxMesssage");
        }

        [Fact]
        public void CurrentSourceListsFitTheStandInsHardware()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                // Hardware version 0.
                Assert.True(Rig.Module1<bool>("HwVersion1xx"));
                // The first entry is an empty string, ahead of "OFF".
                Assert.Equal(new[] { "", "OFF", "50uA", "100uA", "250uA", "500uA", "750uA", "1000uA", "1500uA" }, Items(rig, "comboBox_TempMeasCh1_ISource"));
                Assert.Equal(Items(rig, "comboBox_TempMeasCh1_ISource"), Items(rig, "comboBox_TempMeasCh2_ISource"));
                // Hardware version 0 offers four AIN inputs on this output box.
                Assert.Equal(new[] { "", "OFF", "AIN0 (UB)", "AIN1 (UA)", "AIN2 (IA)", "AIN3" }, Items(rig, "comboBox_PAR_TOBJ_IOUT22"));

                // Hardware version 300 and above: the 10 uA variant.
                rig.Device.Set("PAR_VER_HW_VERSION", 310);
                // Reruns the expert routine after the version change so the hardware flags and the
                // lists are rebuilt; 310 counts as 300 and above.
                Call(rig.Form, "ExpObjectRCurrent_Run");
                Assert.True(Rig.Module1<bool>("HwVersion3xx") && !Rig.Module1<bool>("HwVersion1xx"));
                Assert.Contains("10uA", Items(rig, "comboBox_TempMeasCh2_ISource"));
            }
        }

        [Fact]
        public void WriteConfigSendsTheReferenceOutputsOfHardware300()
        {
            using (var rig = new Rig())
            {
                // The version is set before connecting so the lists are built for hardware 300
                // from the start.
                rig.Device.Set("PAR_VER_HW_VERSION", 310);
                Assert.True(rig.TickUntil(() => rig.Connected));
                // SelectedItem takes the exact item text; a string that matches no item leaves the
                // selection unchanged.
                rig.Get<ComboBox>("comboBox_PAR_TOBJ_IOUT21").SelectedItem = "REFN0";
                rig.Get<ComboBox>("comboBox_PAR_TOBJ_IOUT22").SelectedItem = "REFP0 (IB)";
                rig.Get<Button>("button_WriteConfig").PerformClick();
                // WriteConfigRequest is cleared once every value has been written, so ticking
                // until it is false waits for the whole write.
                Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("WriteConfigRequest")));
                Assert.Equal("7", rig.Device.Get("PAR_TOBJ_IOUT21"));
                // As this test shows, "REFN0" is sent as 7 and "REFP0 (IB)" as 6. The second
                // argument of Get is the instance.
                Assert.Equal("6", rig.Device.Get("PAR_TOBJ_IOUT22", 2));
            }
        }

        [Fact]
        public void LoadingADefaultSetFillsTheBoxesAndWriteConfigSendsThem()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                rig.Get<ComboBox>("comboBox_ExpertTempLoadDefault").SelectedItem = "Pt1000";
                rig.Press("button_ExpertTempLoadDefault");
                // Pressing the load button fills the boxes at once, without a tick.
                Assert.Equal("2", rig.Get<ComboBox>("comboBox_TempMeasCh2PGAGain").SelectedItem);
                Assert.Equal("250uA", rig.Get<ComboBox>("comboBox_TempMeasCh1_ISource").SelectedItem);
                Assert.Equal("5600", rig.Get<TextBox>("textBox_PAR_ME_TOBJ_RV2").Text);
                Assert.Equal("100000", rig.Get<TextBox>("textBox_PAR_TOBJ_RP1").Text);

                rig.Press("button_WriteConfig");
                Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("WriteConfigRequest")));
                // The set holds 5600 for both channels, so the device's RV1 receives 5600 even
                // though the assertions above only read the RV2 box.
                Assert.Equal("5600", rig.Device.Get("PAR_ME_TOBJ_RV1"));
                Assert.Equal("5600", rig.Device.Get("PAR_ME_TOBJ_RV2", 2));
                Assert.Equal("100000", rig.Device.Get("PAR_TOBJ_RP2", 2));
                Assert.Equal("1", rig.Device.Get("PAR_TO1_ADCADJ_A1"));
                Assert.Equal("2", rig.Device.Get("TempMeasCh2PGAGain", 2));
                Assert.Equal("4", rig.Device.Get("TempMeasCh1_ISource"));

                // The same through SeSo TCP.
                Assert.Equal("OK<", Seso(rig, "Temp ADC Calibration|Load Hardware depending Default Settings|Pt100"));
                Assert.Equal("1500", rig.Get<TextBox>("textBox_PAR_ME_TOBJ_RV1").Text);
                Assert.Equal("16", rig.Get<ComboBox>("comboBox_TempMeasCh1PGAGain").SelectedItem);
                // A set this hardware has not: an error, and the boxes keep their values.
                rig.Get<TextBox>("textBox_PAR_ME_TOBJ_RV1").Text = "7";
                Assert.Equal("Error value not available<", Seso(rig, "Temp ADC Calibration|Load Hardware depending Default Settings|NTC 10k"));
                Assert.Equal("7", rig.Get<TextBox>("textBox_PAR_ME_TOBJ_RV1").Text);
            }
        }

        [Fact]
        public void DisplayTabCopiesTextsTypesLineBreaksAndShowsInstructionsAgain()
        {
            using (var rig = new Rig())
            {
                // Set before connecting, so the value arrives with the first reads after the link
                // comes up.
                rig.Device.Set("PAR_DISP_DEF_TEXT1", "Temp|25 C");
                Assert.True(rig.TickUntil(() => rig.Connected));
                var label = rig.Get<Label>("label_PAR_DISP_DEF_TEXT1");
                var box = rig.Get<TextBox>("textBox_PAR_DISP_DEF_TEXT1");
                Assert.Equal("Temp|25 C", label.Text);
                box.Text = "";
                rig.Press("button_COPY_DISP_DEF_TEXT1");
                // The copy button moves the label's text, "|" included, into the box.
                Assert.Equal(label.Text, box.Text);

                // Form1_Load made Enter type the display's line break.
                box.Text = "Line 1";
                box.SelectionStart = box.Text.Length;
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal("Line 1|", box.Text);

                var window = rig.Get<Form>("displayFormatStringInstructions");
                var link = rig.Get<LinkLabel>("linkLabel_DisplayShowInstructions");
                // Runs twice to show that closing the window only hides it, and the link can open
                // it again.
                for (int i = 0; i < 2; i++)
                {
                    Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    Pump();
                    Assert.True(window.Visible);
                    window.Close();
                    Pump();
                    Assert.False(window.Visible || window.IsDisposed);
                }
            }
        }
    }
}
