/*
 * Shows fixed help on writing display texts in a read-only, scrolling text box that fills the
 * window. The constructor is private, so a form can only come from CreateInstance. When the user
 * closes it, the form is hidden rather than disposed, so the same instance can be shown again
 * later.
 */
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
            // Multiline lets the NewLine separators joined below break the help into rows; without
            // it the text would run as one line.
            textBox_Instructions.Multiline = true;
            textBox_Instructions.ReadOnly = true;
            textBox_Instructions.ScrollBars = ScrollBars.Vertical;
            textBox_Instructions.Dock = DockStyle.Fill;
            textBox_Instructions.Text = string.Join(Environment.NewLine,
                "A display text is written in one line of its box.",
                "'|' starts the next line of the display; Enter types it in the box.",
                "Default Text n is shown normally. Alternative Text Mode n chooses whether Alternative Text n",
                "replaces it while the temperature is in range or while it is out of range.",
                "Startup Text n is shown when the controller starts.",
                "Display Type: LCD 1602 (2 lines of 16 characters) or LCD 2004 (4 lines of 20).",
                "A box turns red when its text is longer than the controller allows.",
                "Copy puts the controller's text into the box; Write Config sends the boxes.");
            Controls.Add(textBox_Instructions);
            // Closing only hides the window, so the link label can show it again.
            FormClosing += (sender, e) =>
            {
                // Other close reasons, such as the application exiting, are not cancelled, so the
                // form still closes and is disposed then.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        /// <summary>
        /// Each call builds a new form, so keeping a single window depends on the caller holding on
        /// to the instance it returns.
        /// </summary>
        public static DisplayFormatStringInstructions CreateInstance()
        {
            return new DisplayFormatStringInstructions();
        }
    }
}
