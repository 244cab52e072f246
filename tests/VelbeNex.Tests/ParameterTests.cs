/*
 * Checks Form1's parameter fields against the connected test device. It covers input validation
 * shown by back colour, writing through button presses and timer ticks, the monitor labels, and a
 * private setting written only after the login.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void InputsAreCheckedAgainstTheControllersLimits()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                var box = rig.Get<TextBox>("textBox_PAR_TEMP1_REGUL_NOM");
                foreach (var valid in new[] { "200", "-100", "" })
                {
                    box.Text = valid;
                    // PAR_Config is called directly with 8 to run the check that colours the box;
                    // valid text, the empty box included, keeps the window colour.
                    Call(rig.Form, "PAR_Config", 8);
                    Assert.Equal(SystemColors.Window, box.BackColor);
                }
                // The limits tested are 200 and -100: a value past them by a fraction, or text
                // that is no number, is marked.
                foreach (var invalid in new[] { "200.1", "-100.5", "abc" })
                {
                    box.Text = invalid;
                    Call(rig.Form, "PAR_Config", 8);
                    Assert.NotEqual(SystemColors.Window, box.BackColor);
                }
                // 300 is past the upper limit, so Write Config leaves the device at its own value
                // of 25.
                box.Text = "300";
                rig.Press("button_WriteConfig");
                rig.Tick();
                Assert.Equal("25", rig.Device.Get("PAR_TEMP1_REGUL_NOM"));
            }
        }

        [Fact]
        public void MonitorShowsTheControllersValuesAndErrorDescription()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                rig.Device.Set("PAR_OBJ2_TEMPERATURE", 33.5, 2);
                rig.Device.Set("CurrentErrorNumber", 173);
                rig.Tick();
                // The label keeps the raw value in its Tag as invariant-culture text, which is
                // what is parsed here.
                Assert.Equal(33.5, double.Parse((string)rig.Get<Label>("label_PAR_OBJ2_TEMPERATURE").Tag, System.Globalization.CultureInfo.InvariantCulture));
                Assert.StartsWith("Auto Tune Error", rig.Get<Label>("label_ErrorDescription").Text);
            }
        }

        [Fact]
        public void PrivateSettingsAreWrittenOnlyAfterTheLogin()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                rig.Get<TextBox>("textBox_PAR_MIN_FW_VERSION").Text = "7";
                rig.Press("button_WriteConfig");
                rig.Tick();
                // Before the login the written value does not reach the device, which keeps 0.
                Assert.Equal("0", rig.Device.Get("PAR_MIN_FW_VERSION"));

                rig.Get<TextBox>("textBox_login").Text = "hwcfg";
                rig.Press("button_login");
                // After the login the same entry and the same press put 7 on the device.
                rig.Get<TextBox>("textBox_PAR_MIN_FW_VERSION").Text = "7";
                rig.Press("button_WriteConfig");
                rig.Tick();
                Assert.Equal("7", rig.Device.Get("PAR_MIN_FW_VERSION"));
            }
        }
    }
}
