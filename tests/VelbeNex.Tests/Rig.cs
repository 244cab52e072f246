extern alias device;
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using device::DeviceStandIn;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    /// <summary>
    /// The controller stand-in on 127.0.0.1:50000 and Form1 started as Program.Main starts it, with
    /// the given arguments; Tick runs timer_com's handler as the timer would.
    /// </summary>
    internal sealed class Rig : IDisposable
    {
        public const int Port = 50000;
        public readonly Device Device;
        public readonly Form1 Form;

        public Rig(params string[] args) : this(true, args)
        {
        }

        public Rig(bool startDevice, params string[] args)
        {
            ResetModule1();
            Environment.SetEnvironmentVariable("VELBENEX_FTDI_PORT", Port.ToString());
            Device = new Device(Port) { RestartMilliseconds = 300 };
            if (startDevice)
            {
                Device.Start();
            }
            Form = new Form1(args.Length == 0 ? new[] { "/IP", "127.0.0.1" } : args);
            Get<Timer>("timer_com").Enabled = false;
            Form.Show();
            Pump();
        }

        /// <summary>Module1's fields back to their start values, as in a new process.</summary>
        private static void ResetModule1()
        {
            Type module = typeof(Form1).Assembly.GetType("VelbeNex.Module1");
            foreach (FieldInfo f in module.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsLiteral && !f.IsInitOnly)
                {
                    f.SetValue(null, f.FieldType.IsValueType && !f.FieldType.IsPointer ? Activator.CreateInstance(f.FieldType) : null);
                }
            }
            module.TypeInitializer.Invoke(null, null);
        }

        public static T Module1<T>(string name)
        {
            return (T)typeof(Form1).Assembly.GetType("VelbeNex.Module1").GetField(name).GetValue(null);
        }

        public static void SetModule1(string name, object value)
        {
            typeof(Form1).Assembly.GetType("VelbeNex.Module1").GetField(name).SetValue(null, value);
        }

        public void Tick(int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                Call(Form, "timer_com_Tick", null, EventArgs.Empty);
                Pump(2);
            }
        }

        /// <summary>Ticks until the condition holds; false after the time runs out.</summary>
        public bool TickUntil(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Tick();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Clicks the button as a user would, its tab pages brought to the front first; a button
        /// that is disabled, hidden or not on the form (a login's page not yet added) is not clicked.
        /// </summary>
        public void Press(string button)
        {
            var b = Get<Button>(button);
            for (Control c = b; c != null; c = c.Parent)
            {
                if (c is TabPage page && page.Parent is TabControl tabs)
                {
                    tabs.SelectedTab = page;
                }
            }
            if (b.FindForm() == Form)
            {
                b.PerformClick();
            }
        }

        public bool Connected => Module1<bool>("DeviceConnected");

        public T Get<T>(string field) => TestHelpers.Get<T>(Form, field);

        public void Dispose()
        {
            Get<TcpListener>("SeSoTCP_Listener")?.Stop();
            Get<TcpClient>("SeSoTCP_Client")?.Close();
            Form.Close();
            Form.Dispose();
            Device.Stop();
            // Mono crashed now and then building the next form while this one's memory was still
            // being finalized.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
