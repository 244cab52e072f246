using System;
using System.Windows.Forms;

namespace VelbeNex
{
    /// <summary>
    /// The window that explains how a display text is written; one instance serves every click.
    /// </summary>
    public class DisplayFormatStringInstructions : Form
    {
        private readonly TextBox textBox_Instructions = new TextBox();

        private DisplayFormatStringInstructions()
        {
            Text = "Display Format String Instructions";
            Width = 520;
            Height = 360;
            textBox_Instructions.Multiline = true;
            textBox_Instructions.ReadOnly = true;
            textBox_Instructions.ScrollBars = ScrollBars.Vertical;
            textBox_Instructions.Dock = DockStyle.Fill;
            Controls.Add(textBox_Instructions);
            // Closing only hides the window, so the link label can show it again.
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public static DisplayFormatStringInstructions CreateInstance()
        {
            return new DisplayFormatStringInstructions();
        }
    }
}
