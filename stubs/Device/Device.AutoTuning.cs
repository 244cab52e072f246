// Stand-in for the controller's auto tuning: not the real device. A tuning advances 25 % on each
// state query of its channel and then derives its results from the channel's target temperature
// as a relay test would (commands at the top of src/VelbeNex/Form1.AutoTuning.cs). A channel whose
// temperature controller is not running (output Static OFF or input source not the temperature
// controller) ends its tuning with error 173.
using System;
using System.Globalization;
using System.Linq;

namespace DeviceStandIn
{
    public partial class Device
    {
        private const uint IdTecMode = 1000, IdTecEnable = 1013, IdTargetTemp = 2003;

        /// <summary>Per channel (index = instance): state 0 idle, 1 running, 2 finished, 3 stopped, 4 error.</summary>
        public readonly int[] TuneState = new int[3], TuneProgress = new int[3], TuneError = new int[3];
        private readonly bool[] tuneRamp = new bool[3], tuneSlow = new bool[3];

        partial void RegisterAutoTuning()
        {
            commands["AT"] = a => TuneCommand(a, i =>
            {
                TuneState[i] = 1;
                TuneProgress[i] = TuneError[i] = 0;
                tuneRamp[i] = a.Length > 2 && a[2] == '1';
                tuneSlow[i] = a.Length > 3 && a[3] == '1';
                return "";
            });
            commands["AX"] = a => TuneCommand(a, i =>
            {
                if (TuneState[i] == 1)
                {
                    TuneState[i] = 3;
                }
                return "";
            });
            commands["?AS"] = a => TuneCommand(a, i =>
            {
                if (TuneState[i] == 1 && (Value(IdTecEnable, i) == 0 || Value(IdTecMode, i) != 2))
                {
                    TuneState[i] = 4;
                    TuneError[i] = 173;
                }
                else if (TuneState[i] == 1 && (TuneProgress[i] += 25) >= 100)
                {
                    TuneState[i] = 2;
                }
                return TuneState[i].ToString("X2") + TuneProgress[i].ToString("X2") + TuneError[i].ToString("X2");
            });
            commands["?AR"] = a => TuneCommand(a, i => TuneState[i] == 2 ? TuneResults(i) : "+05");
        }

        private string TuneCommand(string a, Func<uint, string> action)
        {
            return a.Length >= 2 && uint.TryParse(a.Substring(0, 2), NumberStyles.HexNumber, null, out uint i) && (i == 1 || i == 2)
                ? action(i) : "+06";
        }

        private double Value(uint id, uint instance)
        {
            return double.Parse(Get(id, instance) ?? "0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Relay test: output swing 2d = 100 %, temperature swing 2a and period Tu growing with the
        /// target temperature (Tu three times longer with the slow thermal model); Ziegler-Nichols
        /// values from Ku and Tu.
        /// </summary>
        private string TuneResults(uint i)
        {
            double target = Value(IdTargetTemp, i);
            double d2 = 100, a2 = 0.2 + 0.01 * Math.Abs(target);
            double tu = (tuneSlow[i] ? 90 : 30) * (1 + Math.Abs(target - 25) / 100);
            double ku = 4 * d2 / (Math.PI * a2), td = 0.125 * tu;
            double[] results = { 0.6 * ku, 0.5 * tu, td, ku, tu, a2, d2, 0.3 * ku, 1.2 * tu,
                tuneRamp[i] ? 5 * a2 : 0, tuneRamp[i] ? a2 / tu : 0, td / 8 };
            return string.Concat(results.Select(v => BitConverter.ToUInt32(BitConverter.GetBytes((float)v), 0).ToString("X8")));
        }
    }
}
