/*
 * Tests of the device link. They cover connecting over Ethernet and recovering after the device
 * stops and starts again, connecting over USB at the address given by /DevAddr, refusing another
 * firmware version or the bootloader as the device, rejecting a reply with a bad CRC, and
 * reconnecting after a reset. Status is read from label_status, from panel_connect's colour, and
 * from flags in Module1.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class LinkTests
    {
        [Fact]
        public void ConnectsOverEthernetAndFindsALostLinkAgain()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                // A good link shows "Connected" on a lime panel and the device type 1092 read from
                // the device.
                Assert.Equal("Connected", rig.Get<Label>("label_status").Text);
                Assert.Equal(Color.Lime, rig.Get<Panel>("panel_connect").BackColor);
                Assert.Equal("1092", rig.Get<Label>("label_Mon_PAR_DEVICE_TYPE").Text);

                rig.Device.Stop();
                Assert.True(rig.TickUntil(() => !rig.Connected));
                // Losing the link shows the communication error on a red panel; starting the
                // device again brings the link back without any press.
                Assert.Equal("Communication error with Device", rig.Get<Label>("label_status").Text);
                Assert.Equal(Color.Red, rig.Get<Panel>("panel_connect").BackColor);

                rig.Device.Start();
                Assert.True(rig.TickUntil(() => rig.Connected));
            }
        }

        [Fact]
        public void ConnectsOverUsbWithTheDeviceAddressOfTheArguments()
        {
            // The arguments select USB; the device is then given address 5 so it answers to the
            // address they name.
            using (var rig = new Rig("/DevAddr", "5"))
            {
                rig.Device.Address = 5;
                Assert.Equal("USB", rig.Get<ComboBox>("comboBox_ServiceSoftware_Connection").SelectedItem);
                Assert.True(rig.TickUntil(() => rig.Connected));
                Assert.False(Rig.Module1<bool>("UseEthernet"));
                Assert.Contains("/DevAddr 5", rig.Get<TextBox>("textBox_ApplicationArguments").Text);
                Assert.EndsWith("Address 5", rig.Form.Text);
            }
        }

        [Fact]
        public void AnotherFirmwareOrTheBootloaderIsNotTakenForTheDevice()
        {
            using (var rig = new Rig())
            {
                rig.Device.FirmwareVersion = 0x0301;
                // A device with that firmware version sets WrongVersionConnected and is not
                // counted as connected.
                Assert.True(rig.TickUntil(() => Rig.Module1<bool>("WrongVersionConnected")));
                Assert.False(rig.Connected);

                rig.Device.InBootloader = true;
                // Pressing this button reruns the search, so the device, now in its bootloader, is
                // detected as such.
                rig.Press("button_SetDeviceAddressForServiceCom");
                Assert.True(rig.TickUntil(() => Rig.Module1<bool>("BootloaderConnected")));
                Assert.False(rig.Connected);
            }
        }

        [Fact]
        public void AReplyWithABadCrcIsRejected()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                rig.Device.CorruptNextReply = true;
                // The arguments are boxed as uint so they match the types of the reflected method.
                var args = new object[] { 1000u, 1u, 0u };
                // Only the next reply is corrupted; the read returns false and the link is marked
                // down.
                Assert.False((bool)Call(rig.Form, "MeParGetRaw", args));
                Assert.False(rig.Connected);
            }
        }

        [Fact]
        public void ResetRestartsTheControllerAndTheLinkComesBack()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                rig.Press("button_Reset");
                rig.Tick();
                // Waits for exactly one restart and a new link; ResetPending is cleared by then.
                Assert.True(rig.TickUntil(() => rig.Device.Restarts == 1 && rig.Connected));
                Assert.False(Rig.Module1<bool>("ResetPending"));
            }
        }
    }
}
