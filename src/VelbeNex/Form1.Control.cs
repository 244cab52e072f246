using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private bool Control_ReadParameter() { return false; }

        private bool Control_SetAsFloatParameter() { return false; }

        private bool Control_SetAsintParameter() { return false; }

        private bool Control_SendReset() { return false; }

        private bool Control_ReadLimit() { return false; }

        private void Send_mepar_FileString() { }

        private void ServiceSpecialFunctions() { }

        private void GetFlashStatus() { }

        private int ComGetRdpLevel() { return 0xFF; }

        private bool ComSetRdpLevel(byte level) { return false; }
    }
}
