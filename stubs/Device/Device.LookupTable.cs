// Stand-in for the controller's lookup tables: not the real device. It keeps the table the
// program downloads (commands and instructions at the top of src/VelbeNex/Form1.LookupTable.cs)
// after checking its CRC and instructions, and runs a table per channel in time: TEMP sets the
// channel's target temperature, WAIT holds; each status query moves the run on to the present.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceStandIn
{
    public partial class Device
    {
        private sealed class LutRun
        {
            public uint Channel;
            public int State;       // 0 idle, 1 running, 2 done
            public uint Table;
            public (uint Instruction, uint Value)[] Records;
            public int Reps, Rep, Pos;
            public DateTime Since;  // when the current instruction's time began
        }

        private readonly List<(uint Instruction, uint Value)> lutReceived = new List<(uint, uint)>();
        /// <summary>The kept tables by number: their TEMP and WAIT records.</summary>
        public Dictionary<uint, (uint Instruction, uint Value)[]> LutTables = new Dictionary<uint, (uint, uint)[]>();
        private readonly LutRun[] lutRuns = { new LutRun { Channel = 1 }, new LutRun { Channel = 2 } };

        partial void RegisterLookupTable()
        {
            commands["LD"] = LutPart;
            commands["LF"] = a => LutFinish();
            commands["LS"] = LutStart;
            commands["LC"] = a =>
            {
                if (!LutChannel(a, out LutRun run))
                {
                    return "+06";
                }
                run.State = 0;
                return "";
            };
            commands["?LS"] = LutStatus;
        }

        private static uint Crc32(uint crc, uint data)
        {
            crc ^= data;
            for (int i = 0; i < 32; i++)
            {
                crc = (crc & 0x80000000u) != 0 ? (crc << 1) ^ 0x04C11DB7u : crc << 1;
            }
            return crc;
        }

        private bool LutChannel(string a, out LutRun run)
        {
            run = a.StartsWith("01") ? lutRuns[0] : a.StartsWith("02") ? lutRuns[1] : null;
            return run != null;
        }

        private string LutPart(string a)
        {
            if (a.Length < 6)
            {
                return "+02";
            }
            int offset = Convert.ToInt32(a.Substring(0, 4), 16);
            int count = Convert.ToInt32(a.Substring(4, 2), 16);
            if (offset == 0)
            {
                lutReceived.Clear();
            }
            if (offset != lutReceived.Count || offset + count > 8192 || a.Length != 6 + 16 * count)
            {
                return "+06";
            }
            for (int i = 0; i < count; i++)
            {
                lutReceived.Add((Convert.ToUInt32(a.Substring(6 + 16 * i, 8), 16), Convert.ToUInt32(a.Substring(14 + 16 * i, 8), 16)));
            }
            return "";
        }

        private string LutFinish()
        {
            int end = lutReceived.FindIndex(r => (r.Instruction & 255) == 254);
            uint crc = uint.MaxValue;
            foreach (var r in lutReceived.Take(end))
            {
                crc = Crc32(Crc32(crc, r.Instruction), r.Value);
            }
            if (end < 0 || crc != lutReceived[end].Value)
            {
                return "+02";
            }
            Dictionary<uint, List<(uint, uint)>> tables = new Dictionary<uint, List<(uint, uint)>>();
            List<(uint, uint)> table = null;
            foreach (var r in lutReceived.Take(end))
            {
                uint instruction = r.Instruction & 255;
                if (instruction < 1 || instruction > 3)
                {
                    return "+B4";
                }
                if (instruction == 1 ? r.Value == 0 || r.Value > 255 || tables.ContainsKey(r.Value) : table == null)
                {
                    return "+B5";
                }
                if (instruction == 1)
                {
                    tables[r.Value] = table = new List<(uint, uint)>();
                }
                else
                {
                    table.Add(r);
                }
            }
            LutTables = tables.ToDictionary(t => t.Key, t => t.Value.ToArray());
            return "";
        }

        private string LutStart(string a)
        {
            if (a.Length != 8 || !LutChannel(a, out LutRun run)
                || !LutTables.TryGetValue(Convert.ToUInt32(a.Substring(2, 2), 16), out var records) || Convert.ToInt32(a.Substring(4, 4), 16) == 0)
            {
                return "+06";
            }
            run.Table = Convert.ToUInt32(a.Substring(2, 2), 16);
            run.Records = records;
            run.Reps = Convert.ToInt32(a.Substring(4, 4), 16);
            run.Rep = run.Pos = 0;
            run.Since = DateTime.Now;
            run.State = 1;
            return "";
        }

        private string LutStatus(string a)
        {
            if (!LutChannel(a, out LutRun run))
            {
                return "+06";
            }
            LutAdvance(run);
            int total = run.Reps * (run.Records?.Length ?? 0);
            int percent = total == 0 ? 100 : 100 * (run.Rep * run.Records.Length + run.Pos) / total;
            return run.State + run.Table.ToString("X2") + percent.ToString("X2");
        }

        private void LutAdvance(LutRun run)
        {
            while (run.State == 1)
            {
                if (run.Pos == run.Records.Length)
                {
                    run.Pos = 0;
                    if (++run.Rep == run.Reps)
                    {
                        run.State = 2;
                    }
                    continue;
                }
                var r = run.Records[run.Pos];
                if ((r.Instruction & 255) == 3)
                {
                    if (DateTime.Now < run.Since.AddMilliseconds(r.Value))
                    {
                        return;
                    }
                    run.Since = run.Since.AddMilliseconds(r.Value);
                }
                else
                {
                    Set("PAR_TEMP" + run.Channel + "_REGUL_NOM", (int)r.Value / 1000.0, run.Channel);
                }
                run.Pos++;
            }
        }
    }
}
