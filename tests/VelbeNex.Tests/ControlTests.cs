/*
 * Each test builds a Rig through Connect, which waits for the link and then logs in as "hwcfg". It
 * then drives the form the way a user would, by filling text boxes and pressing buttons. Results
 * are checked either in the values held by rig.Device or in the items of listBox_QueryResult.
 * Request fills the three parameter boxes, presses one button, ticks once and returns the list box
 * items, so its result reflects that single request only.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    // The Control and Debug tabs' requests against the stand-in, after the "hwcfg" login.
    public class ControlTests
    {
        /// <summary>
        /// Waits for the link before typing the login, then presses the login button; callers
        /// dispose the returned rig.
        /// </summary>
        private static Rig Connect()
        {
            var rig = new Rig();
            // Fails the test here if the link never comes up, rather than in a later step that
            // would then fail for a less clear reason.
            Assert.True(rig.TickUntil(() => rig.Connected));
            rig.Get<TextBox>("textBox_login").Text = "hwcfg";
            rig.Press("button_login");
            return rig;
        }

        /// <summary>
        /// The value box is always written, with "" by default, so text left over from an earlier
        /// call never reaches a read request.
        /// </summary>
        private static string[] Request(Rig rig, string button, string id, string instance, string value = "")
        {
            rig.Get<TextBox>("textBox_PramID").Text = id;
            rig.Get<TextBox>("textBox_ParInst").Text = instance;
            rig.Get<TextBox>("textBox_ParValue").Text = value;
            rig.Press(button);
            // One Tick after the press lets the request be sent and its answer be placed in the
            // list box before the items are read.
            rig.Tick();
            return rig.Get<ListBox>("listBox_QueryResult").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ReadParameterShowsValueAndBadIdTheError()
        {
            using (var rig = Connect())
            {
                rig.Device.Set("PAR_TEMP1_REGUL_NOM", 42.5);
                // Parameter 2003, instance 1, maps to PAR_TEMP1_REGUL_NOM, so the first result
                // line carries the value set just above.
                Assert.Contains("FLOAT32 42.5", Request(rig, "button_ParRead", "2003", "1")[0]);
                // An unknown id fills the list with the device's error text alone, and the link
                // stays up afterwards.
                Assert.Equal(new[] { "Error: 5 parameter not available" }, Request(rig, "button_ParRead", "999999", "1"));
                Assert.True(rig.Connected);
            }
        }

        [Fact]
        public void SetAsFloatAndAsIntChangeTheStandIn()
        {
            using (var rig = Connect())
            {
                Request(rig, "button_SetAsFloat32Param", "2003", "1", "12.25");
                Assert.Equal("12.25", rig.Device.Get("PAR_TEMP1_REGUL_NOM"));
                Request(rig, "button_SetAsint32Param", "4003", "1", "3");
                Assert.Equal("3", rig.Device.Get("PAR_TSINK1_MODE"));
                // "1.5" is refused by the integer setter before anything is sent, so the mode
                // keeps the 3 written on the line before.
                Assert.Equal(new[] { "Invalid value" }, Request(rig, "button_SetAsint32Param", "4003", "1", "1.5"));
                Assert.Equal("3", rig.Device.Get("PAR_TSINK1_MODE"));
            }
        }

        [Fact]
        public void ReadLimitListsTheLimits()
        {
            using (var rig = Connect())
            {
                string[] result = Request(rig, "button_MeParCom_ReadLimit", "2003", "1");
                // The limit read answers with exactly two lines, the lower limit first and the
                // upper limit second.
                Assert.Equal(2, result.Length);
                Assert.EndsWith("FLOAT32 -100", result[0]);
                Assert.EndsWith("FLOAT32 200", result[1]);
            }
        }

        [Fact]
        public void ResetRestartsTheStandInAndTheProgramReconnects()
        {
            using (var rig = Connect())
            {
                rig.Press("button_ResetDevice");
                rig.Tick();
                // After the reset press and a tick, the link is down and the ResetPending flag in
                // Module1 is set.
                Assert.False(rig.Connected);
                Assert.True(Rig.Module1<bool>("ResetPending"));
                // Waits up to 100 × 20 ms = 2 s in real time for the device to count its restart,
                // because the restart runs outside the form's ticks.
                for (int i = 0; i < 100 && rig.Device.Restarts == 0; i++)
                {
                    Thread.Sleep(20);
                }
                Assert.Equal(1, rig.Device.Restarts);
                Assert.True(rig.TickUntil(() => rig.Connected));
                // Reconnecting clears ResetPending again.
                Assert.False(Rig.Module1<bool>("ResetPending"));
            }
        }

        [Fact]
        public void MeparStringSentBackSetsTheStandInValues()
        {
            using (var rig = Connect())
            {
                rig.Device.Set("PAR_TEMP1_REGUL_NOM", 33.5);
                rig.Device.Set("PAR_TSINK1_MODE", 2);
                // Calling PAR_Config with 0 and then 10 fills the form's meparData string from the
                // device's current values.
                Call(rig.Form, "PAR_Config", 0);
                Call(rig.Form, "PAR_Config", 10);
                string mepar = rig.Get<string>("meparData");
                // Zeroes both values so that the later checks can only pass if the mepar string
                // sent them back.
                rig.Device.Set("PAR_TEMP1_REGUL_NOM", 0);
                rig.Device.Set("PAR_TSINK1_MODE", 0);
                rig.Get<TextBox>("textBox_Send_mepar_FileString").Text = mepar;
                rig.Press("button_Send_mepar_String");
                rig.Tick();
                Assert.Equal("33.5", rig.Device.Get("PAR_TEMP1_REGUL_NOM"));
                Assert.Equal("2", rig.Device.Get("PAR_TSINK1_MODE"));
                // Sending the string also refreshes the monitor label, not just the device.
                Assert.Equal("33.5", rig.Get<Label>("label_PAR_TEMP1_REGUL_NOM").Text);

                rig.Get<TextBox>("textBox_Send_mepar_FileString").Text = "2003,1,F,50\r\n2003,1,F,900\r\n2003,1,X,1";
                rig.Press("button_Send_mepar_String");
                rig.Tick();
                Assert.Equal("50", rig.Device.Get("PAR_TEMP1_REGUL_NOM"));
                Assert.Equal(new[] { "mepar line 2 \"2003,1,F,900\": Error: 6 value out of range", "mepar: 1 values sent" },
                    rig.Get<ListBox>("listBox_QueryResult").Items.Cast<string>());
            }
        }

        [Fact]
        public void SetAddressReachesOnlyTheStandInWithThatSerialNumber()
        {
            using (var rig = Connect())
            {
                rig.Get<TextBox>("textBox_SetAddress_DevType").Text = "1092";
                rig.Get<TextBox>("textBox_SetAddress_Option").Text = "0";
                rig.Get<TextBox>("textBox_SetAddress_NewAddress").Text = "7";
                SetAddress(rig, "1001");
                // While the enable box is unchecked, the set button stays disabled and pressing it
                // leaves the address at 0.
                Assert.False(rig.Get<Button>("button_SetAddress_Set").Enabled);
                Assert.Equal(0, rig.Device.Address);
                rig.Get<CheckBox>("checkBox_Enable_SetAddress").Checked = true;
                // Serial 1002 does not match the device, so even with the button enabled the
                // address does not change.
                SetAddress(rig, "1002");
                Assert.True(rig.Get<Button>("button_SetAddress_Set").Enabled);
                Assert.Equal(0, rig.Device.Address);
                SetAddress(rig, "1001");
                Assert.Equal(7, rig.Device.Address);
            }
        }

        /// <summary>
        /// Fills only the serial box; the device type, option and new-address boxes keep what the
        /// test typed earlier.
        /// </summary>
        private static void SetAddress(Rig rig, string serial)
        {
            rig.Get<TextBox>("textBox_SetAddress_SN").Text = serial;
            rig.Press("button_SetAddress_Set");
            rig.Tick();
        }

        [Fact]
        public void AdsTriggersWriteTheirChannelAndFilterResetItsKey()
        {
            using (var rig = Connect())
            {
                rig.Press("button_PAR_ADS_SELFT_TRIGGER2");
                rig.Tick();
                // Trigger 2 writes 1 to instance 2 of parameter 6051 and leaves instance 1 at 0.
                Assert.Equal("0", rig.Device.Get(6051, 1));
                Assert.Equal("1", rig.Device.Get(6051, 2));
                rig.Press("button_PAR_ADS_SELFT_TRIGGER1");
                // Both presses come before one Tick, so both requests go out in the same tick.
                rig.Press("button_PAR_SINK_FILTER_RESET");
                rig.Tick();
                Assert.Equal("1", rig.Device.Get(6051, 1));
                Assert.Equal("1", rig.Device.Get(16842978, 1));
            }
        }

        [Fact]
        public void ResetButtonWaitsUntilTheFlashIsSaved()
        {
            using (var rig = Connect())
            {
                // Makes the device report a busy flash for one second after a write, so the reset
                // button's disabled state lasts long enough to be seen.
                rig.Device.FlashBusyMilliseconds = 1000;
                Button reset = rig.Get<Button>("button_Reset");
                Assert.True(reset.Enabled);
                Request(rig, "button_SetAsFloat32Param", "2003", "1", "30");
                rig.Tick();
                // The reset button turns off after a parameter write and comes back on within 3000
                // ms of ticking, once the flash is no longer busy.
                Assert.False(reset.Enabled);
                Assert.True(rig.TickUntil(() => reset.Enabled, 3000));
            }
        }
    }
}
