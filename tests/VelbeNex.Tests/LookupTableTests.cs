/*
 * Drives the lookup-table feature of Form1 through a Rig. A CSV is loaded by the form's private
 * loader, downloaded to the test device in parts by timer ticks, then started and cancelled per
 * channel. Load, Download and Click wrap the steps the tests repeat. Each test first waits for the
 * connection, since downloads and starts go through the connected device.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class LookupTableTests
    {
        // Tables 1 and 2 set a target temperature and wait a minute; table 3 ends at once.
        private const string Tables = "1;1\n2;30000\n3,60000\n\n1;2\n2;40000\n3;60000\n1;3\n2;20000\n";

        private static void Load(Rig rig, string csv)
        {
            // The loader takes a path, so the text goes through a temporary file that is deleted
            // once the call returns.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, csv);
            Call(rig.Form, "LUT_LoadCSVFile", path);
            File.Delete(path);
        }

        private static string Download(Rig rig)
        {
            rig.Press("button_LUT_Download");
            rig.Tick();
            // A negative download position marks the end of the download; TickUntil gives up after
            // ten seconds, so a stalled download fails the test instead of hanging it.
            Assert.True(rig.TickUntil(() => rig.Get<int>("LUT_DownloadPos") < 0));
            return rig.Get<Label>("label_LUT_Download_Info").Text;
        }

        private static void Click(Rig rig, string button)
        {
            rig.Press(button);
            // The tests read the status only after two ticks, giving a start or cancel time to
            // reach the label.
            rig.Tick(2);
        }

        [Fact]
        public void LoadsCsvAndDownloadsItInParts()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                // One start line and 299 set lines make 300 instructions, more than a single part
                // of 256 records can carry.
                Load(rig, "1;1\n" + string.Concat(Enumerable.Repeat("2;25000\n", 299)));
                Assert.Contains(": 300 instructions loaded, CRC ", rig.Get<Label>("label_LUT_Download_Info").Text);

                var bar = rig.Get<ProgressBar>("progressBar_LUT_Download");
                rig.Press("button_LUT_Download");
                rig.Tick();
                // The first tick sends 256 records and the second the remaining 45 of 301, so the
                // record count is one above the 300 instructions.
                Assert.Equal(256, bar.Value);
                Assert.Equal("Downloading: 256 of 301 records", rig.Get<Label>("label_LUT_Download_Info").Text);
                rig.Tick();
                Assert.Equal(301, bar.Maximum);
                Assert.Equal(301, bar.Value);
                Assert.Equal("Download done: 300 instructions", rig.Get<Label>("label_LUT_Download_Info").Text);
                // Table 1 holds only the 299 set lines.
                Assert.Equal(299, rig.Device.LutTables[1].Length);
            }
        }

        [Fact]
        public void StartsAndCancelsTableOnEachChannel()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                Load(rig, Tables);
                Assert.Equal("Download done: 8 instructions", Download(rig));
                for (int ch = 1; ch <= 2; ch++)
                {
                    // Channel ch runs table ch, so channel 1 expects 30 and channel 2 expects 40
                    // from the second line of its table.
                    rig.Get<TextBox>("textBox_LUT" + ch + "_TableToExe").Text = ch.ToString();
                    var status = rig.Get<Label>("label_LUT" + ch + "_Status");
                    Click(rig, "button_LUT" + ch + "_Start");
                    Assert.StartsWith("Running table " + ch + ": ", status.Text);
                    Assert.Equal(ch == 1 ? "30" : "40", rig.Device.Get("PAR_TEMP" + ch + "_REGUL_NOM", (uint)ch));
                    Click(rig, "button_LUT" + ch + "_Cancel");
                    Assert.Equal("Idle", status.Text);
                }
                // Table 3 has no wait line, so even with three repetitions it is done within
                // Click's two ticks and leaves 20 as the nominal.
                rig.Get<TextBox>("textBox_LUT1_TableToExe").Text = "3";
                rig.Get<TextBox>("textBox_LUT1_NrOfRep").Text = "3";
                Click(rig, "button_LUT1_Start");
                Assert.Equal("Done: table 3", rig.Get<Label>("label_LUT1_Status").Text);
                Assert.Equal("20", rig.Device.Get("PAR_TEMP1_REGUL_NOM", 1));
            }
        }

        [Fact]
        public void RefusesBrokenCrcAndMissingTable()
        {
            using (var rig = new Rig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                Load(rig, Tables);
                // Changing one record after loading makes the table differ from the CRC computed
                // when it was loaded.
                rig.Get<sLUT_Data_Record[]>("LUT_Table")[1].Value++;
                Assert.Equal("Download refused: table CRC does not match", Download(rig));
                // The refused download puts no table on the device, so starting table 2 below has
                // nothing to run.
                Assert.Empty(rig.Device.LutTables);

                Click(rig, "button_LUT2_Start");
                Assert.StartsWith("Not started", rig.Get<Label>("label_LUT_Hint2").Text);
                Assert.Equal("Idle", rig.Get<Label>("label_LUT2_Status").Text);
            }
        }
    }
}
