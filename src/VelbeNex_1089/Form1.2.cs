using Microsoft.VisualBasic.CompilerServices;
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelbeNex_1089
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Owned by this form and disposed last in Dispose, after the base form has released its
        /// controls.
        /// </summary>
        private readonly DisplayFormatStringInstructions displayFormatStringInstructions;
        private CheckBox checkBox_FastChart_CtrlV2;
        private CheckBox checkBox_FastChart_CtrlV1;
        private CheckBox checkBox_FastChart_Current2;
        private CheckBox checkBox_FastChart_Current1;
        private CheckBox checkBox_FastChart_ObjTemp2;
        private CheckBox checkBox_FastChart_ObjTemp1;
        private Chart chart2;
        private Label label_PAR_DISP_STARTUP_TEXT4;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT4;
        private TextBox textBox_PAR_DISP_ALT_TEXT4;
        private Label label_PAR_DISP_DEF_TEXT4;
        private TextBox textBox_PAR_DISP_DEF_TEXT4;
        private Label label_PAR_DISP_ALT_TEXT4;
        private Label label_PAR_DISP_STARTUP_TEXT3;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT3;
        private TextBox textBox_PAR_DISP_ALT_TEXT3;
        private Label label_PAR_DISP_DEF_TEXT3;
        private TextBox textBox_PAR_DISP_DEF_TEXT3;
        private Label label_PAR_DISP_ALT_TEXT3;
        private Label label_PAR_DISP_STARTUP_TEXT2;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT2;
        private Label label_PAR_DISP_STARTUP_TEXT1;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT1;
        private TextBox textBox_PAR_DISP_ALT_TEXT2;
        private TextBox textBox_PAR_DISP_DEF_TEXT2;
        private TextBox textBox_PAR_DISP_ALT_TEXT1;
        private TextBox textBox_PAR_DISP_DEF_TEXT1;
        private Label label_PAR_DISP_ALT_TEXT2;
        private Label label_PAR_DISP_ALT_TEXT1;
        private Label label_PAR_DISP_DEF_TEXT2;
        private Label label_PAR_DISP_DEF_TEXT1;

        /// <summary>
        /// Re-targets the service link at the address the user entered; the work happens in
        /// ChangeServiceCommunication.
        /// </summary>
        private void button_SetDeviceAddressForServiceCom_Click(object sender, EventArgs e)
        {
            this.ChangeServiceCommunication();
        }

        /// <summary>
        /// These buttons only raise a flag in Module1 and return, so the UI thread never blocks on
        /// the serial port; whatever polls the flags does the device exchange later.
        /// </summary>
        private void button_LUT1_Start_Click(object sender, EventArgs e)
        {
            Module1.mm = true;
        }

        /// <summary>
        /// Cancel is a separate flag from Start, so pressing both before the poller runs leaves
        /// both set.
        /// </summary>
        private void button_LUT1_Cancel_Click(object sender, EventArgs e)
        {
            Module1.ml = true;
        }

        private void button_LUT2_Start_Click(object sender, EventArgs e)
        {
            Module1.mk = true;
        }

        private void button_LUT2_Cancel_Click(object sender, EventArgs e)
        {
            Module1.mj = true;
        }

        private void button_SetAddress_Set_Click(object sender, EventArgs e)
        {
            Module1.mi = true;
        }

        private void button_create_meparFile_Click(object sender, EventArgs e)
        {
            this.CreateFile_mepar();
        }

        private void button_Send_mepar_String_Click(object sender, EventArgs e)
        {
            Module1.mh = true;
        }

        private void button_ExpertTempLoadDefault_Click(object sender, EventArgs e)
        {
            this.ExpTempLoadDefault_CopySettings();
        }

        private void button_LUT_LoadCSVFile_Click_1(object sender, EventArgs e)
        {
            this.LUT_OpenCSVFile();
        }

        /// <summary>
        /// Download only requests the transfer; it relies on a table already loaded through
        /// LUT_OpenCSVFile.
        /// </summary>
        private void button_LUT_Download_Click_1(object sender, EventArgs e)
        {
            Module1.mn = true;
        }

        private void button_ClearMonitorData_Click(object sender, EventArgs e)
        {
            this.CSV_ClearData();
        }

        /// <summary>
        /// Loading the fast chart data is deferred through a flag, like the other device requests.
        /// </summary>
        private void button_FastChartLoadData_Click(object sender, EventArgs e)
        {
            Module1.mg = true;
        }

        /// <summary>
        /// Checkbox order maps onto chart2 series indices 0 to 5: object temperature 1 and 2,
        /// current 1 and 2, control voltage 1 and 2. Adding, removing or reordering series in
        /// chart2 breaks this mapping, and a missing index throws.
        /// </summary>
        private void checkBox_FastChart_ObjTemp1_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[0].Enabled = this.checkBox_FastChart_ObjTemp1.Checked;
        }

        private void checkBox_FastChart_ObjTemp2_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[1].Enabled = this.checkBox_FastChart_ObjTemp2.Checked;
        }

        private void checkBox_FastChart_Current1_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[2].Enabled = this.checkBox_FastChart_Current1.Checked;
        }

        private void checkBox_FastChart_Current2_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[3].Enabled = this.checkBox_FastChart_Current2.Checked;
        }

        private void checkBox_FastChart_CtrlV1_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[4].Enabled = this.checkBox_FastChart_CtrlV1.Checked;
        }

        private void checkBox_FastChart_CtrlV2_CheckedChanged(object sender, EventArgs e)
        {
            this.chart2.Series[5].Enabled = this.checkBox_FastChart_CtrlV2.Checked;
        }

        /// <summary>
        /// The auto-scale box and the min/max text boxes all call the same rescale method, so every
        /// keystroke in a limit field recomputes the axis. The method has to cope with partial or
        /// non-numeric text.
        /// </summary>
        private void checkBox_FastChart_ObjT_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            this.FastChart_TemperatureScale();
        }

        private void textBox_FastChart_ObjT_Max_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_TemperatureScale();
        }

        private void textBox_FastChart_ObjT_Min_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_TemperatureScale();
        }

        private void checkBox_FastChart_Current_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            this.FastChart_CurrentScale();
        }

        private void textBox_FastChart_Current_Max_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_CurrentScale();
        }

        private void textBox_FastChart_Current_Min_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_CurrentScale();
        }

        private void checkBox_FastChart_CtrlV_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            this.FastChart_CtrlVScale();
        }

        private void textBox_FastChart_CtrlV_Max_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_CtrlVScale();
        }

        private void textBox_FastChart_CtrlV_Min_TextChanged(object sender, EventArgs e)
        {
            this.FastChart_CtrlVScale();
        }

        /// <summary>
        /// Starting and stopping the CSV logging is handled in DSO_CsvStartLogging and
        /// DSO_CsvStopLogging; these handlers only forward.
        /// </summary>
        private void button_DSO_StartLogging_Click(object sender, EventArgs e)
        {
            this.DSO_CsvStartLogging();
        }

        private void button_DSO_StopLogging_Click(object sender, EventArgs e)
        {
            this.DSO_CsvStopLogging();
        }

        /// <summary>
        /// Self-test triggers for channels 1 and 2 and the sink filter reset are queued as flags,
        /// not sent from here.
        /// </summary>
        private void button_PAR_ADS_SELFT_TRIGGER1_Click(object sender, EventArgs e)
        {
            Module1.mf = true;
        }

        private void button_PAR_ADS_SELFT_TRIGGER2_Click(object sender, EventArgs e)
        {
            Module1.me = true;
        }

        private void button_PAR_SINK_FILTER_RESET_Click(object sender, EventArgs e)
        {
            Module1.md = true;
        }

        /// <summary>
        /// The same instructions window instance is shown each time, so it must not be disposed
        /// while the form is alive.
        /// </summary>
        private void linkLabel_DisplayShowInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.displayFormatStringInstructions.Show();
        }

        /// <summary>
        /// Each copy button writes the default text shown in the label into the editable box. This
        /// overwrites any edits in the box without asking.
        /// </summary>
        private void button_COPY_DISP_DEF_TEXT1_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_DEF_TEXT1.Text = this.label_PAR_DISP_DEF_TEXT1.Text;
        }

        private void button_COPY_DISP_ALT_TEXT1_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_ALT_TEXT1.Text = this.label_PAR_DISP_ALT_TEXT1.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT1_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_STARTUP_TEXT1.Text = this.label_PAR_DISP_STARTUP_TEXT1.Text;
        }

        private void button_COPY_DISP_DEF_TEXT2_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_DEF_TEXT2.Text = this.label_PAR_DISP_DEF_TEXT2.Text;
        }

        private void button_COPY_DISP_ALT_TEXT2_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_ALT_TEXT2.Text = this.label_PAR_DISP_ALT_TEXT2.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT2_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_STARTUP_TEXT2.Text = this.label_PAR_DISP_STARTUP_TEXT2.Text;
        }

        private void button_COPY_DISP_DEF_TEXT3_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_DEF_TEXT3.Text = this.label_PAR_DISP_DEF_TEXT3.Text;
        }

        private void button_COPY_DISP_ALT_TEXT3_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_ALT_TEXT3.Text = this.label_PAR_DISP_ALT_TEXT3.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT3_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_STARTUP_TEXT3.Text = this.label_PAR_DISP_STARTUP_TEXT3.Text;
        }

        private void button_COPY_DISP_DEF_TEXT4_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_DEF_TEXT4.Text = this.label_PAR_DISP_DEF_TEXT4.Text;
        }

        private void button_COPY_DISP_ALT_TEXT4_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_ALT_TEXT4.Text = this.label_PAR_DISP_ALT_TEXT4.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT4_Click(object sender, EventArgs e)
        {
            this.textBox_PAR_DISP_STARTUP_TEXT4.Text = this.label_PAR_DISP_STARTUP_TEXT4.Text;
        }

        /// <summary>
        /// Applying this attribute lets corrupted-state exceptions reach the finally blocks below,
        /// so cleanup still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            // On an explicit dispose, ts runs first. The nested finally blocks make sure the base
            // form and the instructions window are disposed even if an earlier step throws.
            if (A_0)
            {
                try
                {
                    this.ts();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        // Disposed after base.Dispose, so it is released even when the base
                        // dispose fails.
                        this.displayFormatStringInstructions.Dispose();
                    }
                }
            }
            else
                base.Dispose(false);
        }
    }
}
