using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void FastChart_DSO_StartDataStream(int index) { }

        private void FastGraph_Run() { }

        private void FastChart_TemperatureScale() { }

        private void FastChart_CurrentScale() { }

        private void FastChart_CtrlVScale() { }

        private void DSO_Run() { }

        private void DSO_CsvStartLogging() { }

        private void TCPIF_DSO(string[] Fields) { }
    }
}
