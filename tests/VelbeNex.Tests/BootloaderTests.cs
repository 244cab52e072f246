using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class BootloaderTests
    {
        /// <summary>
        /// An Intel HEX file of 40 data records of 16 bytes whose data starts with the
        /// identification id; the record numbered broken gets a wrong checksum.
        /// </summary>
        private static string[] HexFile(string id, int broken = -1)
        {
            // The id is padded to 640 bytes so there is exactly 16 bytes for each of the 40
            // records.
            byte[] data = Encoding.ASCII.GetBytes(id.PadRight(640, '.'));
            return Enumerable.Range(0, 40).Select(n =>
            {
                // The address is 16 * n as two big-endian bytes, with the cast keeping only the
                // low byte. For n = 20: 20 >> 4 = 0x01 and (byte)(20 << 4) = 0x40, giving 0x0140 =
                // 320. The record type is 0.
                byte[] r = new byte[] { 16, (byte)(n >> 4), (byte)(n << 4), 0 }.Concat(data.Skip(16 * n).Take(16)).ToArray();
                // The checksum is the two's complement of the byte sum, so a whole record sums to
                // 0 mod 256. Adding 1 breaks only the chosen record.
                return ":" + string.Concat(r.Select(b => b.ToString("X2"))) + ((byte)(0 - r.Sum(b => b) + (n == broken ? 1 : 0))).ToString("X2");
            }).Concat(new[] { ":00000001FF" }).ToArray();
        }

        private static void Update(Rig rig)
        {
            rig.Press("button_UpdateDevice");
            Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("FirmwareUpdateRunning")));
        }

        /// <summary>
        /// Without ticks until the stand-in has restarted (the link would otherwise come back to it
        /// before it stops), then until the program is connected again.
        /// </summary>
        private static void Restarted(Rig rig)
        {
            Assert.True(SpinWait.SpinUntil(() => rig.Device.Restarts == 1, 5000));
            Assert.True(rig.TickUntil(() => rig.Connected));
        }

        private static string SeSo(Rig rig, string message)
        {
            // The reply field is cleared first so only this message's answer comes back. The
            // trailing '<' that ends every answer is trimmed.
            typeof(Form1).GetField("SeSoTCP_TxMesssage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rig.Form, "");
            Call(rig.Form, "ProcessMessage", message);
            return rig.Get<string>("SeSoTCP_TxMesssage").TrimEnd('<');
        }

        [Fact]
        public void HexFileBesideTheProgramUpdatesTheController()
        {
            string path = Path.Combine(Application.StartupPath, "bootloader-test.hex");
            // The file is written before the Rig exists, because the form finds it beside the
            // program while starting up.
            File.WriteAllLines(path, HexFile("FWID04440402"));
            try
            {
                using (var rig = new Rig())
                {
                    Assert.Equal(path, rig.Get<TextBox>("textBox_BootloaderPath").Text);
                    Assert.True(rig.Get<Button>("button_UpdateDevice").Enabled);
                    Assert.True(rig.TickUntil(() => rig.Connected));
                    Rig.SetModule1("ShowBootloaderMessages", false);
                    Update(rig);
                    var bar = rig.Get<ProgressBar>("progressBar_Bootloader");
                    Assert.Equal(bar.Maximum, bar.Value);
                    Assert.Equal(BootloaderSeSoTcpStatuses.Successful, rig.Get<BootloaderSeSoTcpStatuses>("BootloaderSeSoTcpStatus"));
                    Restarted(rig);
                    Assert.Equal(0x0402u, rig.Device.FirmwareVersion);
                    Assert.False(Rig.Module1<bool>("ResetPending"));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SeSoStartsTheUpdateAndReportsItsStatus()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var rig = new Rig())
                {
                    Assert.True(rig.TickUntil(() => rig.Connected));
                    Assert.Equal("Idle|0|", SeSo(rig, "Bootloader|Get Status"));

                    // Record 20 is broken, so the update fails partway and the controller is left
                    // in its bootloader.
                    File.WriteAllLines(path, HexFile("FWID04440402", 20));
                    Assert.Equal("OK", SeSo(rig, "Bootloader|Start|" + path));
                    Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("FirmwareUpdateRunning")));
                    // The answer reads state|progress|error text. It is "Idle|0|" at rest and
                    // "Successful|100|" after success.
                    Assert.StartsWith("Error|0|Firmware Update Error:. CRC error detected", SeSo(rig, "Bootloader|Get Status"));
                    Assert.True(rig.Device.InBootloader);

                    // Again from the bootloader the controller stayed in.
                    File.WriteAllLines(path, HexFile("FWID04440402"));
                    Assert.Equal("OK", SeSo(rig, "Bootloader|Start|" + path));
                    Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("FirmwareUpdateRunning")));
                    Assert.Equal("Successful|100|", SeSo(rig, "Bootloader|Get Status"));
                    Restarted(rig);
                    Assert.Equal(0x0402u, rig.Device.FirmwareVersion);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FaultyFilesStopWithTheirError()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var rig = new Rig())
                {
                    Assert.True(rig.TickUntil(() => rig.Connected));
                    Rig.SetModule1("ShowBootloaderMessages", false);
                    rig.Get<TextBox>("textBox_BootloaderPath").Text = path;
                    // Each case is a file content and part of the error text it must produce. A
                    // null content stands for no file at all.
                    foreach (var (file, error) in new[]
                    {
                        (HexFile("FWID04450402"), "not intended for this device"),
                        (null, "cannot be opened"),
                        (new[] { "Firmware" }, "not an Intel HEX record"),
                    })
                    {
                        // The temp file exists from the start, so it is deleted each time;
                        // otherwise the null case would still find a file.
                        File.Delete(path);
                        if (file != null)
                        {
                            File.WriteAllLines(path, file);
                        }
                        Update(rig);
                        Assert.Equal(BootloaderSeSoTcpStatuses.Error, rig.Get<BootloaderSeSoTcpStatuses>("BootloaderSeSoTcpStatus"));
                        Assert.Contains(error, rig.Get<string>("BootloaderSeSoTcpErrorText"));
                    }
                    // None of the rejected files may change the firmware.
                    Assert.Equal(0x0401u, rig.Device.FirmwareVersion);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
