// Stand-in for the controller's bootloader: not the real device. It keeps the data of the records it
// receives, checks each record's checksum and the file's sum and identification, and on the reset
// after a good check restarts with the version the file names (commands and the identification:
// top of src/VelbeNex/Form1.Bootloader.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public partial class Device
    {
        private readonly List<byte> bootData = new List<byte>();
        private int bootFlags;
        private uint bootVersion;

        partial void RegisterBootloader()
        {
            commands["BE"] = a =>
            {
                InBootloader = true;
                bootData.Clear();
                bootFlags = 0;
                bootVersion = 0;
                return "";
            };
            commands["BW"] = a =>
            {
                byte[] r = Enumerable.Range(0, a.Length / 2).Select(i => Convert.ToByte(a.Substring(2 * i, 2), 16)).ToArray();
                if (r.Length < 5 || r[0] != r.Length - 5 || r.Sum(b => b) % 256 != 0)
                {
                    bootFlags |= 0x10;
                }
                else if (r[3] == 0)
                {
                    bootData.AddRange(r.Skip(4).Take(r[0]));
                }
                return "";
            };
            commands["BC"] = a =>
            {
                if (Convert.ToUInt32(a, 16) != (uint)bootData.Sum(b => (long)b))
                {
                    bootFlags |= 0x10;
                }
                string text = Encoding.ASCII.GetString(bootData.ToArray());
                int at = text.IndexOf("FWID");
                if (at < 0 || at + 12 > text.Length || text.Substring(at + 4, 4) != DeviceType.ToString("X4")
                    || !uint.TryParse(text.Substring(at + 8, 4), NumberStyles.HexNumber, null, out bootVersion))
                {
                    bootFlags |= 0x20;
                }
                return "";
            };
            commands["?BF"] = a => bootFlags.ToString("X4");
            Func<string, string> reset = commands["RS"];
            commands["RS"] = a =>
            {
                if (InBootloader && bootFlags == 0 && bootVersion != 0)
                {
                    FirmwareVersion = bootVersion;
                }
                InBootloader = false;
                return reset(a);
            };
        }
    }
}
