using System;
using System.Data;
using System.Windows.Forms;

namespace VelbeNex
{
    public partial class Form1
    {
        private void CSV_SaveMonitorData_Run() { }

        private void CSV_ChangeLogInterval() { }

        private void CSV_DataTableToCSVFile(DataTable table, string path, bool all) { }

        private void open_new_file() { }

        private void Debug_WriteMonitorDataToFile() { }

        private void Chart_Temp_Set() { }

        private void GraphFunctions_Run() { }
    }
}
