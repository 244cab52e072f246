using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

// Fast data: the controller records a sample of object temperature, output current and control
// variable of both channels each control cycle, into a ring of the size the program asks for; a
// sample's number counts up from the start of the recording.
// Commands (numbers as hex digits; a sample is six float32 as 8 hex digits each, in the order
// object temperature CH1, CH2, current CH1, CH2, control variable CH1, CH2):
//   DS points(8)             start recording into a ring of that many samples (clears it)
//   ?DC                      count         -> recorded(8) kept(8): samples taken since the start,
//                                             of them the last `kept` are in the ring
//   ?DD first(8) count(2)    samples       -> count samples from number first on (+06 when they
//                                             are not, or no longer, in the ring)
namespace VelbeNex
{
    public partial class Form1
    {
        private const int FastChart_BlockSize = 32;

        private int FastChart_NrOfPoints;
        private bool FastChart_StreamStarted;
        private long DSO_NextSample;
        private int DSO_NrOfLogEntrys;

        /// <summary>Takes the point count; DSO_Run starts the recording once the controller is connected.</summary>
        private void FastChart_DSO_StartDataStream(int index)
        {
            FastChart_NrOfPoints = Convert.ToInt32(comboBox_FastChartNrOfPoints.Items[index]);
            FastChart_StreamStarted = false;
        }

        private bool FastChart_GetCount(out long recorded, out long kept)
        {
            recorded = kept = 0;
            if (!MeQuery("?DC") || RxPayload.Length != 16)
            {
                return false;
            }
            recorded = Convert.ToInt64(RxPayload.Substring(0, 8), 16);
            kept = Convert.ToInt64(RxPayload.Substring(8, 8), 16);
            return true;
        }

        /// <summary>Reads count samples from number first on, in blocks; false when one read fails.</summary>
        private bool FastChart_ReadSamples(long first, long count, List<float[]> samples)
        {
            while (count > 0)
            {
                int n = (int)Math.Min(count, FastChart_BlockSize);
                if (!MeQuery("?DD" + first.ToString("X8") + n.ToString("X2")) || RxPayload.Length != n * 48)
                {
                    return false;
                }
                for (int i = 0; i < n; i++)
                {
                    float[] sample = new float[6];
                    for (int k = 0; k < 6; k++)
                    {
                        sample[k] = ParFloat(Convert.ToUInt32(RxPayload.Substring(i * 48 + k * 8, 8), 16));
                    }
                    samples.Add(sample);
                }
                first += n;
                count -= n;
            }
            return true;
        }

        /// <summary>Time of the sample at that place: in seconds, or the place itself while the step is unknown.</summary>
        private double FastChart_Time(long place)
        {
            double step = DSO_GetTimeStep();
            return step > 0 ? place * step : place;
        }

        private void FastGraph_Run()
        {
            if (!Module1.FastChartLoadRequest)
            {
                return;
            }
            Module1.FastChartLoadRequest = false;
            List<float[]> samples = new List<float[]>();
            if (!FastChart_GetCount(out long recorded, out long kept) || !FastChart_ReadSamples(recorded - kept, kept, samples))
            {
                return;
            }
            for (int k = 0; k < 6; k++)
            {
                chart2.Series[k].Points.Clear();
                for (int i = 0; i < samples.Count; i++)
                {
                    chart2.Series[k].Points.AddXY(FastChart_Time(i), samples[i][k]);
                }
            }
            label_FastChart_PointsInCache.Text = samples.Count.ToString();
        }

        /// <summary>
        /// Auto scale, or the limits in the boxes once both are numbers and min is below max; else
        /// the axis keeps its last limits.
        /// </summary>
        private void FastChart_SetAxis(Axis axis, CheckBox autoScale, TextBox minBox, TextBox maxBox, Func<float, float> limit)
        {
            if (autoScale.Checked)
            {
                axis.Minimum = double.NaN;
                axis.Maximum = double.NaN;
            }
            else if (float.TryParse(minBox.Text, out float min) && float.TryParse(maxBox.Text, out float max) && limit(min) < limit(max))
            {
                axis.Minimum = limit(min);
                axis.Maximum = limit(max);
            }
        }

        // chart2: temperatures on AxisY and currents on AxisY2 of the first area, control variables
        // on AxisY of the second.
        private void FastChart_TemperatureScale()
        {
            FastChart_SetAxis(chart2.ChartAreas[0].AxisY, checkBox_FastChart_ObjT_AutoScale, textBox_FastChart_ObjT_Min, textBox_FastChart_ObjT_Max, FastChart_LimitTempRange);
        }

        private void FastChart_CurrentScale()
        {
            FastChart_SetAxis(chart2.ChartAreas[0].AxisY2, checkBox_FastChart_Current_AutoScale, textBox_FastChart_Current_Min, textBox_FastChart_Current_Max, v => v);
        }

        private void FastChart_CtrlVScale()
        {
            FastChart_SetAxis(chart2.ChartAreas[1].AxisY, checkBox_FastChart_CtrlV_AutoScale, textBox_FastChart_CtrlV_Min, textBox_FastChart_CtrlV_Max, v => v);
        }

        /// <summary>
        /// Starts the recording on a newly connected controller, and while logging writes the
        /// samples taken since the last tick to the CSV file.
        /// </summary>
        private void DSO_Run()
        {
            if (!Module1.DeviceConnected)
            {
                FastChart_StreamStarted = false;
                return;
            }
            if (!FastChart_StreamStarted)
            {
                FastChart_StreamStarted = true;
                MeSet("DS" + FastChart_NrOfPoints.ToString("X8"), (byte)Module1.DeviceAddress);
            }
            if (DSO_StreamWriter == null)
            {
                return;
            }
            if (!FastChart_GetCount(out long recorded, out long kept))
            {
                return;
            }
            // -1: logging has just started, the samples from now on are logged. Samples the ring
            // has lost, or a recording started anew, move on to the oldest sample kept.
            if (DSO_NextSample < 0)
            {
                DSO_NextSample = recorded;
            }
            if (DSO_NextSample < recorded - kept || DSO_NextSample > recorded)
            {
                DSO_NextSample = recorded - kept;
            }
            List<float[]> samples = new List<float[]>();
            if (!FastChart_ReadSamples(DSO_NextSample, recorded - DSO_NextSample, samples))
            {
                return;
            }
            DSO_NextSample = recorded;
            foreach (float[] sample in samples)
            {
                DSO_StreamWriter.WriteLine(FastChart_Time(DSO_NrOfLogEntrys).ToString(CultureInfo.InvariantCulture) + ";"
                    + string.Join(";", sample.Select(v => v.ToString(CultureInfo.InvariantCulture))));
                DSO_NrOfLogEntrys++;
            }
            DSO_StreamWriter.Flush();
            label_DSO_NrOfLogEntrys.Text = DSO_NrOfLogEntrys.ToString();
        }

        private void DSO_CsvStartLogging()
        {
            saveFileDialog_CSV.FileName = "Fast Chart Log";
            if (saveFileDialog_CSV.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DSO_CsvStartLoggingToFile(saveFileDialog_CSV.FileName);
        }

        /// <summary>Opens the file and writes the header; DSO_Run adds the samples.</summary>
        private void DSO_CsvStartLoggingToFile(string path)
        {
            DSO_CsvStopLogging();
            DSO_StreamWriter = new StreamWriter(path);
            DSO_StreamWriter.WriteLine("Time;" + string.Join(";", chart2.Series.Select(s => s.Name)));
            DSO_NextSample = -1;
            DSO_NrOfLogEntrys = 0;
            label_DSO_NrOfLogEntrys.Text = "0";
            button_DSO_StartLogging.Enabled = false;
            button_DSO_StopLogging.Enabled = true;
        }

        // DSO|Start|<csv file path> starts logging to that file, DSO|Stop stops it.
        private void TCPIF_DSO(string[] Fields)
        {
            try
            {
                if (Fields[1] == "Start")
                {
                    DSO_CsvStartLoggingToFile(Fields[2]);
                    SeSoTCP_AddTxMessage("OK");
                }
                else if (Fields[1] == "Stop")
                {
                    DSO_CsvStopLogging();
                    SeSoTCP_AddTxMessage("OK");
                }
                else
                {
                    SeSoTCP_AddTxMessage("Error Field 1 Parameter not supported");
                }
            }
            catch (Exception ex)
            {
                SeSoTCP_AddTxMessage("ERROR Exception: " + ex.Message);
            }
        }
    }
}
