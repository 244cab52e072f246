using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void AutoTune_Run() { }

        private void ResetATuneRampPlot() { }

        private void ResetAutoTuning_UI() { }
    }
}
