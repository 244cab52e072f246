using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void LUT_OpenCSVFile() { }

        private void LUT_DownloadManager() { }

        private void LUT_WriteInt(uint id, uint instance, int value) { }

        private void LUT_StatusCH1() { }

        private void LUT_StatusCH2() { }

        private void LUT_EventsCH1() { }

        private void LUT_EventsCH2() { }

        private void eventLUT() { }
    }
}
