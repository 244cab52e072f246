using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Module1's flags are static and every Form1 shares them: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelbeNex.Tests
{
    // Reaches the program's private members and lets queued window messages run.
    internal static class TestHelpers
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Any).GetValue(obj);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, Any).Invoke(obj, args);
        }

        public static void Pump(int times = 10)
        {
            for (int i = 0; i < times; i++)
                Application.DoEvents();
        }
    }
}
