using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

// Monitor data logging and the Chart tab.
//   TMonitor table: a column "Time [s]" (seconds since the first row) and one column per monitor
//   value, named by its caption in ParTable, filled from the parameter labels.
//   CSV export: a header line and one line a row, separated by the culture's list separator; all
//   columns, or only the time and the main monitor values below.
//   Log file (Module1.LogFile): a header line, then one line a connected timer_com tick: the time and
//   the main monitor values, tab separated.
//   Chart: series 0,1 object temperatures, 2,3 currents, 4,5 control variables, 6,7 target
//   temperatures. As in chart2, the first area has the temperatures on its left axis (Temperature
//   Axis) and the currents on its right one (Right Aux Axis); Chart_Temp_Set adds a second area
//   for the control variables (Left Aux Axis).
namespace VelbeNex
{
    public partial class Form1
    {
        private static readonly string[] MonitorMainValues =
        {
            "PAR_OBJ1_TEMPERATURE", "PAR_OBJ2_TEMPERATURE", "PAR_SINK1_TEMPERATURE", "PAR_SINK2_TEMPERATURE",
            "PAR_TEMP1_NOM_RAMP_NOM", "PAR_TEMP2_NOM_RAMP_NOM", "PAR_TEC1_Act_I", "PAR_TEC2_Act_I",
            "PAR_TEC1_Act_U", "PAR_TEC2_Act_U", "PAR_TEMP1_CTRL_VAR", "PAR_TEMP2_CTRL_VAR",
        };

        // In the order of chart1's series.
        private static readonly string[] ChartValues =
        {
            "PAR_OBJ1_TEMPERATURE", "PAR_OBJ2_TEMPERATURE", "PAR_TEC1_Act_I", "PAR_TEC2_Act_I",
            "PAR_TEMP1_CTRL_VAR", "PAR_TEMP2_CTRL_VAR", "PAR_TEMP1_NOM_RAMP_NOM", "PAR_TEMP2_NOM_RAMP_NOM",
        };

        private const string CSV_TimeColumn = "Time [s]";
        private DateTime CSV_StartTime;
        private int Chart_Temp_NrOfPoints = 600;
        private double Chart_Temp_Time;

        private void CSV_SaveMonitorData_Run()
        {
            if (!Module1.DeviceConnected)
            {
                return;
            }
            DataTable table = dataSet1.Tables["TMonitor"];
            if (table.Rows.Count == 0)
            {
                CSV_StartTime = DateTime.Now;
            }
            CSV_MonitorDataRow = table.NewRow();
            table.Rows.Add(CSV_MonitorDataRow);
            CSV_SaveMonitorValueToMonitorTable(CSV_TimeColumn, (DateTime.Now - CSV_StartTime).TotalSeconds.ToString("0.000"));
            for (int i = 0; i < ParTable.Length; i++)
            {
                if (ParTable[i].Kind == ParKind.Monitor && ParLabels[i] != null)
                {
                    CSV_SaveMonitorValueToMonitorTable(ParTable[i].Caption, ParLabels[i].Text);
                }
            }
            label_Logger_AnzEntries.Text = table.Rows.Count.ToString();
        }

        private void CSV_ChangeLogInterval()
        {
            int interval;
            if (int.TryParse(textBox_MonitorLoggingInterval.Text, out interval) && interval > 0)
            {
                timer_SaveMoniData.Interval = interval;
            }
            label_MonitorLoggingInterval.Text = timer_SaveMoniData.Interval.ToString();
        }

        private void CSV_DataTableToCSVFile(DataTable table, string path, bool all)
        {
            string[] main = MonitorMainValues.Select(name => ParTable[ParIndex(name)].Caption).ToArray();
            DataColumn[] columns = table.Columns.Cast<DataColumn>()
                .Where(column => all || column.ColumnName == CSV_TimeColumn || main.Contains(column.ColumnName)).ToArray();
            string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                writer.WriteLine(string.Join(separator, columns.Select(column => column.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    writer.WriteLine(string.Join(separator, columns.Select(column => row[column].ToString())));
                }
            }
        }

        private unsafe void open_new_file()
        {
            Stop_Log_file();
            string name = Path.GetFullPath("VelbeNex_Log_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".txt");
            Module1.LogFile = Module1.fopen(name, "w");
            label_log_file.Text = Module1.LogFile != (FILE*)0 ? name : "";
            Log_WriteLine("Time", MonitorMainValues.Select(value => ParTable[ParIndex(value)].Caption));
        }

        private void Debug_WriteMonitorDataToFile()
        {
            Log_WriteLine(DateTime.Now.ToString("HH:mm:ss.fff"), MonitorMainValues.Select(value => ParLabels[ParIndex(value)].Text));
        }

        /// <summary>One tab-separated line to the open log file; '%' is escaped for fprintf.</summary>
        private unsafe void Log_WriteLine(string first, IEnumerable<string> values)
        {
            if (Module1.LogFile != (FILE*)0)
            {
                Module1.fprintf(Module1.LogFile, (first + "\t" + string.Join("\t", values) + "\n").Replace("%", "%%"));
            }
        }

        private void Chart_Temp_Set()
        {
            int points;
            if (int.TryParse(textBox_Chart_Temp_NrOfPoints.Text, out points) && points > 0)
            {
                Chart_Temp_NrOfPoints = points;
            }
            textBox_Chart_Temp_NrOfPoints.Text = Chart_Temp_NrOfPoints.ToString();
            if (chart1.ChartAreas.Count == 1)
            {
                chart1.ChartAreas.Add("ChartArea2");
                for (int i = 4; i < 6; i++)
                {
                    chart1.Series[i].ChartArea = "ChartArea2";
                    chart1.Series[i].YAxisType = AxisType.Primary;
                }
            }
            Chart_SetAxis(chart1.ChartAreas[0].AxisY, checkBox_Chart_Temp_Left_AutoScale, textBox_Chart_Temp_Left_Min, textBox_Chart_Temp_Left_Max);
            Chart_SetAxis(chart1.ChartAreas[0].AxisY2, checkBox_Chart_Aux_Right_AutoScale, textBox_Chart_Aux_Right_Min, textBox_Chart_Aux_Right_Max);
            Chart_SetAxis(chart1.ChartAreas[1].AxisY, checkBox_Chart_Aux_Left_AutoScale, textBox_Chart_Aux_Left_Min, textBox_Chart_Aux_Left_Max);
        }

        /// <summary>Fixed limits from the boxes, or auto scale (NaN) when ticked or the limits do not parse.</summary>
        private void Chart_SetAxis(Axis axis, CheckBox autoScale, TextBox min, TextBox max)
        {
            double low, high;
            if (autoScale.Checked || !double.TryParse(min.Text, out low) || !double.TryParse(max.Text, out high) || low >= high)
            {
                low = high = double.NaN;
            }
            axis.Minimum = low;
            axis.Maximum = high;
        }

        /// <summary>
        /// Adds the values while scrolling, or until the chart holds its number of points, and drops
        /// the oldest points beyond that number.
        /// </summary>
        private void GraphFunctions_Run()
        {
            if (!Module1.DeviceConnected)
            {
                return;
            }
            bool add = checkBox_Chart_Temp_AutoScroll.Checked || chart1.Series[0].Points.Count < Chart_Temp_NrOfPoints;
            if (add)
            {
                Chart_Temp_Time += timer_ChartRun.Interval / 1000.0;
            }
            for (int i = 0; i < ChartValues.Length; i++)
            {
                DataPointCollection points = chart1.Series[i].Points;
                double value;
                if (add && ParNumber(ChartValues[i], out value))
                {
                    // Only the temperatures (0, 1, 6, 7) are bounded.
                    points.AddXY(Chart_Temp_Time, i < 2 || i > 5 ? LimitTempRange((float)value) : value);
                }
                while (points.Count > Chart_Temp_NrOfPoints)
                {
                    points.RemoveAt(0);
                }
            }
        }
    }
}
