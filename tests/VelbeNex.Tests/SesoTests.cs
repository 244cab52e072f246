/*
 * Runs the built program as a separate Mono process against the test device and talks to it over
 * its SeSo text port, 4440, one command line at a time. SesoProgram starts the device, then the
 * program, then a client, and waits until the program reports the connection; Dispose stops them
 * in reverse. xUnit builds it once for SesoTests, so its tests share one program, one device and
 * their settings. Commands joined by "<" come back as answers joined by "<".
 */
extern alias device;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using device::DeviceStandIn;
using Xunit;

namespace VelbeNex.Tests
{
    /// <summary>The program started as the README starts it, connected to the stand-in, and one SeSo client.</summary>
    public sealed class SesoProgram : IDisposable
    {
        public readonly Device Device = new Device(Rig.Port);
        private readonly Process program;
        private TcpClient client;
        private StreamReader reader;

        public SesoProgram()
        {
            Device.Start();
            // The program is looked up beside the assembly that holds Form1.
            string exe = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "VelbeNex.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" /IP 127.0.0.1") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            program = Process.Start(start);
            Connect();
            // Up to 60 tries half a second apart, about 30 seconds, before the fixture fails.
            for (int i = 0; Ask("Is Connected") != "OK"; i++)
            {
                Assert.True(i < 60, "the program does not connect to the stand-in");
                Thread.Sleep(500);
            }
        }

        /// <summary>Closes the client, if any, and connects a new one.</summary>
        public void Connect()
        {
            client?.Close();
            client = new TcpClient();
            // A refused connection while the program starts is retried every half second; the
            // filter stops catching at the 121st failure, about a minute in, and that exception
            // ends the fixture.
            for (int i = 0; !client.Connected; i++)
            {
                try
                {
                    client.Connect("127.0.0.1", 4440);
                }
                catch (SocketException) when (i < 120)
                {
                    Thread.Sleep(500);
                }
            }
            // The reader belongs to this client's stream and is replaced with it on every Connect.
            reader = new StreamReader(client.GetStream(), Encoding.ASCII);
        }

        /// <summary>Sends ">command\r" and returns the answer without its ">" and line end.</summary>
        public string Ask(string command)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(">" + command + "\r");
            client.GetStream().Write(bytes, 0, bytes.Length);
            // Mono's socket read can outlast ReceiveTimeout, so the wait for the answer has its own limit.
            var line = reader.ReadLineAsync();
            // A missing answer fails the test after 20 seconds instead of blocking it.
            Assert.True(line.Wait(20000), "no answer to " + command);
            string answer = line.Result;
            Assert.StartsWith(">", answer);
            return answer.Substring(1);
        }

        public void Dispose()
        {
            // The client is closed before the program is killed; the device stops last, after the
            // program has exited or five seconds have passed.
            client.Close();
            if (!program.HasExited)
            {
                program.Kill();
            }
            program.WaitForExit(5000);
            Device.Stop();
        }
    }

    public class SesoTests : IClassFixture<SesoProgram>
    {
        private readonly SesoProgram seso;

        public SesoTests(SesoProgram seso)
        {
            this.seso = seso;
        }

        [Fact]
        public void SetWriteReadAndGetParameters()
        {
            // A parameter is named by its menu path joined with dots, with the value after "|";
            // Write Config then puts it on the device.
            Assert.Equal("OK", seso.Ask("Set Parameter|Temperature Control.CH1 Nominal Temperature.Target Object Temp|30"));
            Assert.Equal("OK", seso.Ask("Write Config"));
            Assert.Equal("30", seso.Device.Get("PAR_TEMP1_REGUL_NOM"));
            Assert.Equal("OK<OK", seso.Ask("Set Parameter|Expert.Temperature Measurement.CH1 Object.ADC Calibration Offset|0.5<Write Config"));
            Assert.Equal("0.5", seso.Device.Get("PAR_TO1_ADCADJ_A0"));
            Assert.Equal(0.5, Number(seso.Ask("Get Parameter|Expert.Temperature Measurement.CH1 Object.ADC Calibration Offset")));

            // 300 is refused as out of range, while an empty value is accepted.
            Assert.Equal("Error value out of Range", seso.Ask("Set Parameter|Temperature Control.CH1 Nominal Temperature.Target Object Temp|300"));
            Assert.Equal("OK", seso.Ask("Set Parameter|Temperature Control.CH1 Nominal Temperature.Target Object Temp|"));
            Assert.Equal("Error value not available", seso.Ask("Set Parameter|Operation.CH1 Output Stage Enable.Output Enable|no such item"));

            // Read Config pulls the device's new values into the program, so Get Parameter then
            // reports them.
            seso.Device.Set("PAR_OBJ1_TEMPERATURE", 42.5);
            seso.Device.Set("PAR_TO1_ADCADJ_A0", 1.25);
            Assert.Equal("OK", seso.Ask("Read Config"));
            Assert.Equal(42.5, Number(seso.Ask("Get Parameter|Monitor.CH1 Temperature Measurement.Object Temperature")));
            Assert.Equal(1.25, Number(seso.Ask("Get Parameter|Expert.Temperature Measurement.CH1 Object.ADC Calibration Offset")));
            Assert.Equal("Error Parameter not supported", seso.Ask("Get Parameter|No.Such.Parameter"));
        }

        [Fact]
        public void ExportAndImportConfig()
        {
            string path = Path.Combine(Path.GetTempPath(), "seso-export.ini");
            File.Delete(path);
            // Export Config writes an ini file naming the parameters; importing it back answers
            // OK, and importing a missing file answers anything but OK.
            Assert.Equal("OK", seso.Ask("Export Config|" + path));
            Assert.Contains("PAR_TEMP1_REGUL_NOM", File.ReadAllText(path));
            Assert.Equal("OK", seso.Ask("Import Config|" + path));
            Assert.NotEqual("OK", seso.Ask("Import Config|" + path + ".missing"));

            // Expert temperature-measurement settings come from the file only after "Yes".
            seso.Device.Set("PAR_TO1_ADCADJ_A0", 0.75);
            Assert.Equal("OK", seso.Ask("Read Config"));
            Assert.Equal("OK", seso.Ask("Export Config|" + path));
            // The device changes after the export, so 0.75 can only come from the file, and only
            // with Import Expert TMeas set to Yes first.
            seso.Device.Set("PAR_TO1_ADCADJ_A0", 0.25);
            Assert.Equal("OK", seso.Ask("Read Config"));
            Assert.Equal("OK<OK<OK", seso.Ask("Import Expert TMeas|Yes<Import Config|" + path + "<Write Config"));
            Assert.Equal("0.75", seso.Device.Get("PAR_TO1_ADCADJ_A0"));
        }

        [Fact]
        public void DeviceCommands()
        {
            Assert.Equal("Yes", seso.Ask("IsFlashReady"));
            Assert.Equal("OK", seso.Ask("Import Expert TMeas|Yes"));
            Assert.Equal("Error Field 1 Parameter not supported", seso.Ask("Import Expert TMeas|Maybe"));
            seso.Device.Set("PAR_OBJ1_TEMPERATURE", 21.25);
            // Read MeComParameter takes the numeric id from Form1's table and a channel; an id not
            // in the table answers with an error.
            Assert.Equal(21.25, Number(seso.Ask("Read MeComParameter|" + IdOf("PAR_OBJ1_TEMPERATURE") + "|1")));
            Assert.StartsWith("Error", seso.Ask("Read MeComParameter|99999|1"));
            Assert.Equal("OK", seso.Ask("JTAG RDP|Set RDP Level|RDP Level 1"));
            Assert.Equal("RDP Level 1", seso.Ask("JTAG RDP|Get RDP Level"));
            Assert.Equal("Unknown RDP Level", seso.Ask("JTAG RDP|Set RDP Level|RDP Level 7"));
            Assert.Equal("Command not supported", seso.Ask("Make Coffee"));
            Assert.Equal("OK<Command not supported", seso.Ask("Is Connected<Make Coffee"));

            // The program serves the next client once this one has closed its connection.
            seso.Connect();
            Assert.Equal("OK", seso.Ask("Is Connected"));
        }

        [Fact]
        public void SecondProgramRunsOnBesideTheFirst()
        {
            // The fixture's program holds the SeSo port; one more program started beside it goes on without it.
            using (var rig = new Rig(false))
            {
                // Rig(false) leaves its own Device unstarted, as the fixture's device is already
                // running; three ticks run the second form's timer handler three times.
                rig.Tick(3);
            }
            // After the second form is disposed, the first program still answers on its client.
            Assert.Equal("OK", seso.Ask("Is Connected"));
        }

        /// <summary>
        /// Parses with the invariant culture so answers such as 0.5 read the same in any locale;
        /// the answer text is the failure message.
        /// </summary>
        private static double Number(string text)
        {
            Assert.True(double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double value), text);
            return value;
        }

        private static uint IdOf(string name)
        {
            // ParTable is a private static array on Form1, read by reflection; a name not in it
            // throws ArgumentException.
            var table = (ParDef[])typeof(Form1).GetField("ParTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            foreach (var p in table)
            {
                if (p.Name == name)
                {
                    return p.Id;
                }
            }
            throw new ArgumentException(name);
        }
    }
}
