// Stand-in for the controller's fast data recorder: not the real device. Once started it records a
// sample of six monitor values (object temperature, output current and control variable of both
// channels) at the control rate of channel 1 into a ring, and hands out the samples in blocks
// (commands at the top of src/VelbeNex/Form1.FastChart.cs).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public partial class Device
    {
        private static readonly (string, uint)[] SampleValues =
        {
            ("PAR_OBJ1_TEMPERATURE", 1), ("PAR_OBJ2_TEMPERATURE", 2), ("PAR_TEC1_Act_I", 1),
            ("PAR_TEC2_Act_I", 2), ("PAR_TEMP1_CTRL_VAR", 1), ("PAR_TEMP2_CTRL_VAR", 2),
        };

        private float[][] ring;
        private long recorded;
        private Timer recorder;

        partial void RegisterFastData()
        {
            commands["DS"] = StartRecording;
            commands["?DC"] = a => recorded.ToString("X8") + Math.Min(recorded, ring?.Length ?? 0).ToString("X8");
            commands["?DD"] = ReadSamples;
        }

        private string StartRecording(string a)
        {
            if (!int.TryParse(a, NumberStyles.HexNumber, null, out int points) || points < 1 || points > 100000)
            {
                return "+06";
            }
            ring = new float[points][];
            recorded = 0;
            if (recorder == null)
            {
                recorder = new Timer(_ => Record(), null, 0, Timeout.Infinite);
            }
            return "";
        }

        /// <summary>Takes one sample and waits one control cycle (PAR_TCTRL_CYCLE1: 1, 2, 10, 80/90 Hz).</summary>
        private void Record()
        {
            int hz = 1;
            try
            {
            lock (Lock)
            {
                ring[recorded % ring.Length] = SampleValues.Select(v => float.Parse(Get(v.Item1, v.Item2), CultureInfo.InvariantCulture)).ToArray();
                recorded++;
                int cycle = int.Parse(Get("PAR_TCTRL_CYCLE1"));
                hz = new[] { 1, 2, 10, DeviceType == 1092 ? 90 : 80 }[Math.Max(0, Math.Min(3, cycle))];
            }
            }
            catch (Exception)
            {
                // A value a test set that is no number: no sample this cycle.
            }
            recorder.Change(1000 / hz, Timeout.Infinite);
        }

        /// <summary>first (8 hex digits) count (2): the samples, each six floats as 8 hex digits.</summary>
        private string ReadSamples(string a)
        {
            if (a.Length != 10 || ring == null || !long.TryParse(a.Substring(0, 8), NumberStyles.HexNumber, null, out long first)
                || !int.TryParse(a.Substring(8), NumberStyles.HexNumber, null, out int count)
                || first < recorded - ring.Length || first + count > recorded)
            {
                return "+06";
            }
            StringBuilder reply = new StringBuilder();
            for (long i = first; i < first + count; i++)
            {
                foreach (float v in ring[i % ring.Length])
                {
                    reply.Append(BitConverter.ToUInt32(BitConverter.GetBytes(v), 0).ToString("X8"));
                }
            }
            return reply.ToString();
        }
    }
}
