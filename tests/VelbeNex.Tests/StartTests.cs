/*
 * Starts Form1 without arguments and without a device, then checks that logging in with the Enter
 * key adds the ME, Control and Debug tabs, which the tab control lacks at start.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static VelbeNex.Tests.TestHelpers;

namespace VelbeNex.Tests
{
    public class StartTests
    {
        [Fact]
        public void Form1StartsAndLoginAddsTabs()
        {
            using (var form = new Form1(new string[0]))
            {
                form.Show();
                Pump();
                var tabs = Get<TabControl>(form, "tabControl1");
                Assert.DoesNotContain(Get<TabPage>(form, "tabPage_ME"), tabs.TabPages.Cast<TabPage>());

                var login = Get<TextBox>(form, "textBox_login");
                login.Text = "hwcfg";
                // Enter reaches the box through its protected OnKeyDown, called by reflection as a
                // key press would arrive; Pump then lets the queued messages run.
                Call(login, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Pump();

                Assert.Contains(Get<TabPage>(form, "tabPage_ME"), tabs.TabPages.Cast<TabPage>());
                Assert.Contains(Get<TabPage>(form, "tabPage_Control"), tabs.TabPages.Cast<TabPage>());
                Assert.Contains(Get<TabPage>(form, "tabPage_Debug"), tabs.TabPages.Cast<TabPage>());
                form.Close();
            }
        }
    }
}
