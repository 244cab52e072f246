using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void InitializeMeParComponents() { }

        private void eventcommon() { }

        private void PAR_Config(int mode) { }

        private void PAR_Set(uint key, uint instance, int value) { }

        private void SetStateInfo() { }

        private void CalculateMonitorCHxActualOutputPower() { }

        private void ImportIniConfig() { }

        private void ExportIniConfig() { }

        private void TCPIF_ImportConfig(string[] Fields) { }

        private void TCPIF_ExportConfig(string[] Fields) { }

        private void SeSoTCP_ReadMeComPar(int id, int instance) { }
    }
}
