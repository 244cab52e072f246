/*
 * Tests of monitor logging into the TMonitor table of dataSet1, CSV export of that table, the
 * tab-separated log file, and the monitor chart chart1 with its axes. Connected sets three device
 * values and waits until the object temperature label shows 31.5, so the first logged rows and
 * chart points already hold the set values. Where a test needs exact counts, it disables the
 * matching timer and calls the timer's work method by reflection, so no row or point is added by
 * chance.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class LoggingTests
    {
        private static void ChartTick(Rig rig)
        {
            // Calls the chart timer's handler directly, so points are added even while
            // timer_ChartRun is disabled.
            Call(rig.Form, "timer_ChartRun_Tick", null, EventArgs.Empty);
        }

        private static string[] Split(string line)
        {
            // Export separates fields with the current culture's list separator, so the split has
            // to use the same one.
            return line.Split(new[] { CultureInfo.CurrentCulture.TextInfo.ListSeparator }, StringSplitOptions.None);
        }

        private static Rig Connected()
        {
            var rig = new Rig();
            rig.Device.Set("PAR_OBJ1_TEMPERATURE", 31.5);
            rig.Device.Set("PAR_TEC2_Act_I", -1.25, 2);
            rig.Device.Set("PAR_TEMP2_CTRL_VAR", 42, 2);
            // Waiting for the label to show 31.5, not just for the link, makes sure the set value
            // has been read.
            Assert.True(rig.TickUntil(() => rig.Connected && rig.Get<Label>("label_PAR_OBJ1_TEMPERATURE").Text == "31.5"));
            return rig;
        }

        [Fact]
        public void LoggedRowsGrowAtTheSetInterval()
        {
            using (var rig = Connected())
            {
                var table = rig.Get<DataSet>("dataSet1").Tables["TMonitor"];
                rig.Get<TextBox>("textBox_MonitorLoggingInterval").Text = "100";
                rig.Press("button_SetMonitorlogIntervall");
                // Set succeeded: the label takes the new interval of 100 ms.
                Assert.Equal("100", rig.Get<Label>("label_MonitorLoggingInterval").Text);
                rig.Press("button_ClearMonitorData");
                Assert.Equal(0, table.Rows.Count);

                // Pumps messages for one second so the 100 ms timer can fire; that is about 10
                // rows, and 6 to 11 leaves room for timer jitter.
                var watch = Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 1000)
                {
                    Pump(1);
                    System.Threading.Thread.Sleep(5);
                }
                Assert.InRange(table.Rows.Count, 6, 11);
                Assert.Equal(table.Rows.Count.ToString(), rig.Get<Label>("label_Logger_AnzEntries").Text);

                // Text that is no interval keeps the timer's; no rows while not connected.
                rig.Get<TextBox>("textBox_MonitorLoggingInterval").Text = "0";
                rig.Press("button_SetMonitorlogIntervall");
                Assert.Equal("100", rig.Get<Label>("label_MonitorLoggingInterval").Text);
                // Stops the timer so that only the explicit Run call below could add a row.
                rig.Get<Timer>("timer_SaveMoniData").Enabled = false;
                int rows = table.Rows.Count;
                Rig.SetModule1("DeviceConnected", false);
                Call(rig.Form, "CSV_SaveMonitorData_Run");
                Assert.Equal(rows, table.Rows.Count);
            }
        }

        [Fact]
        public void ExportWritesMainOrAllColumns()
        {
            using (var rig = Connected())
            {
                rig.Get<Timer>("timer_SaveMoniData").Enabled = false;
                var table = rig.Get<DataSet>("dataSet1").Tables["TMonitor"];
                // Starts from an empty table, then two Run calls add exactly two rows.
                table.Rows.Clear();
                Call(rig.Form, "CSV_SaveMonitorData_Run");
                Call(rig.Form, "CSV_SaveMonitorData_Run");
                string path = Path.GetTempFileName();
                try
                {
                    // false exports the main columns only: 13 fields, starting with time.
                    Call(rig.Form, "CSV_DataTableToCSVFile", table, path, false);
                    string[] lines = File.ReadAllLines(path);
                    // A header line and the two rows.
                    Assert.Equal(3, lines.Length);
                    string[] header = Split(lines[0]);
                    Assert.Equal(13, header.Length);
                    Assert.Equal("Time [s]", header[0]);
                    // The column is found by its header text, so the check does not depend on
                    // column order.
                    int column = Array.IndexOf(header, "CH1 Object Temperature [°C]");
                    Assert.Equal("31.5", Split(lines[2])[column]);

                    // true exports every column of the table.
                    Call(rig.Form, "CSV_DataTableToCSVFile", table, path, true);
                    lines = File.ReadAllLines(path);
                    Assert.Equal(table.Columns.Count, Split(lines[0]).Length);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void LogFileGetsALineEachTickAndStopsGrowingAfterStop()
        {
            string directory = Environment.CurrentDirectory;
            // The log file is created in the current directory, so it is moved to the temp folder
            // for the test; the finally block restores it and deletes the file.
            Environment.CurrentDirectory = Path.GetTempPath();
            string name = null;
            try
            {
                using (var rig = Connected())
                {
                    rig.Press("button_StartLogFile");
                    name = rig.Get<Label>("label_log_file").Text;
                    Assert.StartsWith(Path.GetTempPath(), name);
                    rig.Tick(3);
                    rig.Press("button_StopLogFile");
                    string[] lines = File.ReadAllLines(name);
                    // Three ticks give four lines in all, and the last line's second tab-separated
                    // field is object temperature 31.5.
                    Assert.Equal(4, lines.Length);
                    Assert.Equal("31.5", lines[3].Split('\t')[1]);

                    // Stopped: ticks and a second stop leave the closed file alone.
                    rig.Tick(3);
                    rig.Press("button_StopLogFile");
                    Assert.Equal(4, File.ReadAllLines(name).Length);
                }
            }
            finally
            {
                Environment.CurrentDirectory = directory;
                if (name != null)
                {
                    File.Delete(name);
                }
            }
        }

        [Fact]
        public void ChartDrawsTheValuesKeepsItsPointsAndCheckBoxesHideSeries()
        {
            using (var rig = Connected())
            {
                // Disables the chart timer so only ChartTick adds points and the counts stay
                // exact.
                rig.Get<Timer>("timer_ChartRun").Enabled = false;
                var chart = rig.Get<Chart>("chart1");
                // Form1_Load set the chart up: the control variables have an area of their own.
                Assert.Equal("ChartArea2", chart.Series[4].ChartArea);
                foreach (Series series in chart.Series)
                {
                    series.Points.Clear();
                }
                // Limits every series to 3 points; five ticks still leave exactly 3.
                rig.Get<TextBox>("textBox_Chart_Temp_NrOfPoints").Text = "3";
                rig.Press("button_Chart_Temp_Set");
                for (int i = 0; i < 5; i++)
                {
                    ChartTick(rig);
                }
                Assert.All(chart.Series, s => Assert.Equal(3, s.Points.Count));
                Assert.Equal(31.5, chart.Series[0].Points[2].YValues[0]);
                Assert.Equal(-1.25, chart.Series[3].Points[2].YValues[0]);
                Assert.Equal(42, chart.Series[5].Points[2].YValues[0]);

                // Without auto scroll a full chart holds; temperatures are bounded.
                rig.Device.Set("PAR_OBJ2_TEMPERATURE", 5000, 2);
                rig.Tick();
                rig.Get<CheckBox>("checkBox_Chart_Temp_AutoScroll").Checked = false;
                ChartTick(rig);
                // With auto scroll off, a full chart takes no new point, so point 2 keeps the
                // earlier CH2 value of 25.
                Assert.Equal(25, chart.Series[1].Points[2].YValues[0]);
                rig.Get<CheckBox>("checkBox_Chart_Temp_AutoScroll").Checked = true;
                ChartTick(rig);
                // With auto scroll on, the new point is added, and 5000 is bounded to 1000.
                Assert.Equal(1000, chart.Series[1].Points[2].YValues[0]);

                var box = rig.Get<CheckBox>("checkBox_Chart_ObjTemp1");
                box.Checked = false;
                // The CH1 box hides and shows series 0 and series 6 together.
                Assert.False(chart.Series[0].Enabled || chart.Series[6].Enabled);
                box.Checked = true;
                Assert.True(chart.Series[0].Enabled && chart.Series[6].Enabled);
            }
        }

        [Fact]
        public void AxisBoxesSetTheScale()
        {
            using (var rig = Connected())
            {
                var chart = rig.Get<Chart>("chart1");
                rig.Get<CheckBox>("checkBox_Chart_Temp_Left_AutoScale").Checked = false;
                rig.Get<TextBox>("textBox_Chart_Temp_Left_Min").Text = "10";
                rig.Get<TextBox>("textBox_Chart_Temp_Left_Max").Text = "40";
                rig.Get<CheckBox>("checkBox_Chart_Aux_Left_AutoScale").Checked = false;
                rig.Get<TextBox>("textBox_Chart_Aux_Left_Min").Text = "5";
                rig.Get<TextBox>("textBox_Chart_Aux_Left_Max").Text = "1";
                // The axis boxes only take effect when the set button is pressed.
                rig.Press("button_Chart_Temp_Set");

                Assert.Equal(10, chart.ChartAreas[0].AxisY.Minimum);
                Assert.Equal(40, chart.ChartAreas[0].AxisY.Maximum);
                // Min above max, or auto scale ticked: auto scale.
                Assert.True(double.IsNaN(chart.ChartAreas[1].AxisY.Minimum));
                Assert.True(double.IsNaN(chart.ChartAreas[0].AxisY2.Maximum));
            }
        }
    }
}
