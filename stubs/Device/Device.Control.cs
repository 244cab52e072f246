// Stand-in for the controller's flash status, readout protection and write-only triggers: not the
// real device. After each accepted value write it is busy saving to flash for
// FlashBusyMilliseconds, then ready; the readout protection level is only kept; the ADS self-test
// trigger (6051) and the sink filter reset key (16842978), monitor values in the table, take a
// write and keep its value (commands: top of src/VelbeNex/Form1.Control.cs).
using System;

namespace DeviceStandIn
{
    public partial class Device
    {
        public int FlashBusyMilliseconds = 300;
        public int RdpLevel;
        private DateTime flashBusyUntil;

        partial void RegisterControl()
        {
            Func<string, string> setValue = commands["VS"];
            commands["VS"] = a =>
            {
                string reply;
                if (a.Length == 18 && ParseId(a, out uint id, out uint instance) && (id == 6051 || id == 16842978))
                {
                    values[(id, instance)] = ((int)Convert.ToUInt32(a.Substring(10), 16)).ToString();
                    reply = "";
                }
                else
                {
                    reply = setValue(a);
                }
                if (reply == "")
                {
                    flashBusyUntil = DateTime.Now.AddMilliseconds(FlashBusyMilliseconds);
                }
                return reply;
            };
            commands["?FL"] = a => DateTime.Now < flashBusyUntil ? "1" : "0";
            commands["?RP"] = a => RdpLevel.ToString("X2");
            commands["RP"] = a =>
            {
                if (a.Length != 2 || !byte.TryParse(a, System.Globalization.NumberStyles.HexNumber, null, out byte level) || level > 2)
                {
                    return "+06";
                }
                RdpLevel = level;
                return "";
            };
        }
    }
}
