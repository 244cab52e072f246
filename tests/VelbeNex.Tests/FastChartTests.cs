/*
 * Tests for the fast chart (chart2) and the DSO CSV logging. FastRig sets the device's control
 * cycle to 3, which these tests treat as 90 Hz, and sets three monitor values on given instances.
 * The load test and the logging test then find those values again, in chart points and in CSV
 * columns. Logging is started and stopped with SeSo TCP messages, which go through the same Seso
 * helper as in the expert tests.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class FastChartTests
    {
        /// <summary>The stand-in at 90 Hz (control cycle 3) with some known monitor values.</summary>
        private static Rig FastRig(bool startDevice = true)
        {
            // With startDevice false the device is not running yet, so a test can act before any
            // link exists.
            var rig = new Rig(startDevice);
            rig.Device.Set("PAR_TCTRL_CYCLE1", 3);
            rig.Device.Set("PAR_OBJ1_TEMPERATURE", 30.5, 1);
            rig.Device.Set("PAR_TEC2_Act_I", -1.25, 2);
            rig.Device.Set("PAR_TEMP2_CTRL_VAR", 42, 2);
            return rig;
        }

        /// <summary>A SeSo TCP message through the program's dispatch; its answer.</summary>
        private static string Seso(Rig rig, string message)
        {
            rig.Form.GetType().GetField("SeSoTCP_TxMesssage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rig.Form, "");
            Call(rig.Form, "ProcessMessage", message);
            return rig.Get<string>("SeSoTCP_TxMesssage");
        }

        [Fact]
        public void LoadDrawsTheRecordedPointsAndCheckBoxesHideSeries()
        {
            using (var rig = FastRig())
            {
                Assert.True(rig.TickUntil(() => rig.Connected));
                // Form1_Load passes the index of "1000"; the recording gets the count.
                Assert.Equal(1000, Get<float[][]>(rig.Device, "ring").Length);
                // Real time in which the device records samples at 90 Hz; 300 ms is about 27
                // samples, comfortably above the 10 checked below.
                Thread.Sleep(300);

                rig.Press("button_FastChartLoadData");
                // FastChartLoadRequest stays true until the whole recording has been drawn.
                Assert.True(rig.TickUntil(() => !Rig.Module1<bool>("FastChartLoadRequest")));
                var chart = rig.Get<Chart>("chart2");
                int count = chart.Series[0].Points.Count;
                Assert.True(count >= 10, "points: " + count);
                Assert.Equal(count.ToString(), rig.Get<Label>("label_FastChart_PointsInCache").Text);
                Assert.All(chart.Series, s => Assert.Equal(count, s.Points.Count));
                // The newest point carries the values set in FastRig: series 0 is object
                // temperature CH1, series 3 is TEC current 2, and series 5 is control variable 2.
                Assert.Equal(30.5, chart.Series[0].Points[count - 1].YValues[0]);
                Assert.Equal(-1.25, chart.Series[3].Points[count - 1].YValues[0]);
                Assert.Equal(42, chart.Series[5].Points[count - 1].YValues[0]);
                // Samples are 1/90 s apart, so point 1 lies at about 0.011111 s, checked to six
                // decimals.
                Assert.Equal(1.0 / 90, chart.Series[0].Points[1].XValue, 6);

                var box = rig.Get<CheckBox>("checkBox_FastChart_Current2");
                box.Checked = false;
                Assert.False(chart.Series[3].Enabled);
                box.Checked = true;
                Assert.True(chart.Series[3].Enabled);
            }
        }

        [Fact]
        public void ScaleBoxesSetTheAxesAndPartlyTypedTextKeepsTheLastLimits()
        {
            // No device is started, because axis scaling does not need a link.
            using (var rig = new Rig(false))
            {
                var chart = rig.Get<Chart>("chart2");
                Axis temp = chart.ChartAreas[0].AxisY, current = chart.ChartAreas[0].AxisY2, ctrlV = chart.ChartAreas[1].AxisY;
                var min = rig.Get<TextBox>("textBox_FastChart_ObjT_Min");
                var max = rig.Get<TextBox>("textBox_FastChart_ObjT_Max");
                rig.Get<CheckBox>("checkBox_FastChart_ObjT_AutoScale").Checked = false;
                min.Text = "10";
                max.Text = "50";
                Assert.Equal(new[] { 10.0, 50.0 }, new[] { temp.Minimum, temp.Maximum });
                foreach (string text in new[] { "-", "", "60", "1." })
                {
                    min.Text = text;
                    // "-" and "" are not numbers, and "60" is above the maximum of 50, so all
                    // three keep the minimum at 10. Only "1." parses, and it gives 1.
                    Assert.Equal(text == "1." ? 1 : 10, temp.Minimum);
                }
                min.Text = "-500";
                max.Text = "5000";
                // Out-of-range limits are clamped: -500 becomes -273 and 5000 becomes 1000.
                Assert.Equal(new[] { -273.0, 1000.0 }, new[] { temp.Minimum, temp.Maximum });
                rig.Get<CheckBox>("checkBox_FastChart_ObjT_AutoScale").Checked = true;
                // NaN on both limits is the chart's automatic scaling.
                Assert.True(double.IsNaN(temp.Minimum) && double.IsNaN(temp.Maximum));

                rig.Get<CheckBox>("checkBox_FastChart_Current_AutoScale").Checked = false;
                rig.Get<CheckBox>("checkBox_FastChart_CtrlV_AutoScale").Checked = false;
                // Unticking auto scale applies the limits already in the boxes: ±10 for current
                // and ±100 for the control variable.
                Assert.Equal(new[] { -10.0, 10.0 }, new[] { current.Minimum, current.Maximum });
                Assert.Equal(new[] { -100.0, 100.0 }, new[] { ctrlV.Minimum, ctrlV.Maximum });
            }
        }

        [Fact]
        public void LoggingWritesNewSamplesWithTimeUntilStopAndGoesOnAfterAReset()
        {
            string path = Path.Combine(Path.GetTempPath(), "FastChartTests.csv");
            using (var rig = FastRig(false))
            {
                Func<int> entries = () => int.Parse(rig.Get<Label>("label_DSO_NrOfLogEntrys").Text);
                // Logging starts before the device runs, and the next three ticks add no entries
                // because there is no link yet.
                Assert.Equal("OK<", Seso(rig, "DSO|Start|" + path));
                rig.Tick(3);
                Assert.Equal(0, entries());

                rig.Device.Start();
                Assert.True(rig.TickUntil(() => rig.Connected && entries() >= 20));
                // Reset drops the link; entries must grow by more than 10 after it comes back, so
                // logging carries on across the reset.
                rig.Press("button_Reset");
                Assert.True(rig.TickUntil(() => !rig.Connected));
                int before = entries();
                Assert.True(rig.TickUntil(() => rig.Connected && entries() > before + 10));

                Assert.Equal("OK<", Seso(rig, "DSO|Stop"));
                int logged = entries();
                // Waits and ticks after Stop to show that nothing is logged once stopped, and that
                // the start button is enabled again.
                Thread.Sleep(100);
                rig.Tick(3);
                Assert.Equal(logged, entries());
                Assert.True(rig.Get<Button>("button_DSO_StartLogging").Enabled);

                string[] lines = File.ReadAllLines(path);
                Assert.StartsWith("Time;Object Temp CH1;", lines[0]);
                // One header line followed by one line per entry.
                Assert.Equal(logged + 1, lines.Length);
                string[] last = lines[logged].Split(';');
                // lines[logged] is sample number logged − 1, counted from 0, so its time is
                // (logged − 1)/90. For example, 46 entries put the last line at 45/90 = 0.5 s.
                Assert.Equal((logged - 1) / 90.0, double.Parse(last[0], CultureInfo.InvariantCulture), 6);
                // Fields 1, 4 and 6 hold the three values set in FastRig.
                Assert.Equal(new[] { "30.5", "-1.25", "42" }, new[] { last[1], last[4], last[6] });
            }
            // Deleted outside the using block, after the rig has been disposed.
            File.Delete(path);
        }

        [Fact]
        public void DsoCommandWithABadPathOrSubCommandAnswersAnError()
        {
            using (var rig = new Rig(false))
            {
                // A path that cannot be opened makes the answer start with the exception text, and
                // leaves no writer open.
                Assert.StartsWith("ERROR Exception: ", Seso(rig, "DSO|Start|/no/such/dir/x.csv"));
                Assert.Null(rig.Get<StreamWriter>("DSO_StreamWriter"));
                // Pause is not a DSO sub-command, so field 1 is reported as not supported.
                Assert.Equal("Error Field 1 Parameter not supported<", Seso(rig, "DSO|Pause"));
            }
        }
    }
}
