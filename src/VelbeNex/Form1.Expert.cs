using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void ExpObjectRCurrent_Run() { }

        private void ExpTempLoadDefault_FillDropdown() { }

        private void ExpTempLoadDefault_CopySettings() { }

        private void SetLineBreaks(TextBox textBox, int start, string lineBreak) { }
    }
}
