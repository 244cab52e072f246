/*
 * Connects the main form's controls to their actions and handles the form's lifetime. Most buttons
 * only set a boolean request field on Module1 and return, leaving the work to whatever code reads
 * those flags. A few buttons instead call form methods directly, such as CSV export, mepar file
 * creation, LUT file loading and DSO logging. Chart check boxes switch single series of chart1 and
 * chart2 on or off by fixed index, and the fast-chart scale controls all feed into three scale
 * methods. The constructor creates the instructions window before the other setup, and Dispose
 * releases that window last.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Numerics;

#pragma warning disable CS0169, CS1591, CS0108, U0004, no32bitOpt

namespace VelbeNex
{
    #region Form-Designer generated code
    public partial class Form1 : Form
    {
        /// <summary>
        /// The instructions window is created first, so the field already holds the instance that
        /// the link handler shows and Dispose releases. InitializeMeParComponents, eventcommon and
        /// eventLUT run only after InitializeComponent has created the designer controls.
        /// </summary>
        public Form1()
        {
            displayFormatStringInstructions = DisplayFormatStringInstructions.CreateInstance();
            InitializeComponent();
            InitializeMeParComponents();
            eventcommon();
            eventLUT();
        }

        #endregion

        /// <summary>
        /// Series indices are positional: chart1 series 2 to 5 belong to Current1, Current2,
        /// CtrVar1 and CtrVar2, and no handler here toggles series 0 or 1. Reordering the chart's
        /// series in the designer would make these boxes switch the wrong curve.
        /// </summary>
        private void checkBox_Chart_Current1_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series[2].Enabled = checkBox_Chart_Current1.Checked;
        }

        private void checkBox_Chart_Current2_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series[3].Enabled = checkBox_Chart_Current2.Checked;
        }

        private void checkBox_Chart_CtrVar1_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series[4].Enabled = checkBox_Chart_CtrVar1.Checked;
        }

        private void checkBox_Chart_CtrVar2_CheckedChanged(object sender, EventArgs e)
        {
            chart1.Series[5].Enabled = checkBox_Chart_CtrVar2.Checked;
        }

        /// <summary>
        /// Each tick makes one call to CSV_SaveMonitorData_Run, so the timer's interval decides how
        /// often that save pass runs.
        /// </summary>
        private void timer_SaveMoniData_Tick(object sender, EventArgs e)
        {
            CSV_SaveMonitorData_Run();
        }

        /// <summary>
        /// Like the other request handlers, this only raises a flag. A second click before the flag
        /// is serviced stores the same true value again, so repeated clicks collapse into one
        /// request.
        /// </summary>
        private void button_ResetDevice_Click(object sender, EventArgs e)
        {
            Module1.SendResetRequest = true;
        }

        /// <summary>
        /// Start and stop use separate flags, so both can be true at once if the user clicks both
        /// before either is serviced; which one takes effect depends on the code that reads them.
        /// </summary>
        private void button_AutoTune_Tuning_Start_Click(object sender, EventArgs e)
        {
            Module1.AutoTuneStartRequest = true;
        }

        private void button_AutoTune_Tuning_Stop_Click(object sender, EventArgs e)
        {
            Module1.AutoTuneStopRequest = true;
        }

        /// <summary>
        /// Only flags the request; the copy itself runs where Module1.AutoTuneCopyRequest is serviced.
        /// </summary>
        private void button_AutoTune_Copy_Click(object sender, EventArgs e)
        {
            //Copy to File
            Module1.AutoTuneCopyRequest = true;
        }

        /// <summary>
        /// This runs at once on the click rather than through a Module1 flag. The CSV export,
        /// service-communication, mepar file, LUT file and DSO logging buttons work the same way.
        /// </summary>
        private void button_SetMonitorlogIntervall_Click(object sender, EventArgs e)
        {
            CSV_ChangeLogInterval();
        }

        private void button_ExportLoggedDataToCSV_Click(object sender, EventArgs e)
        {
            ExportCSV();
        }

        private void button_MeParCom_ReadLimit_Click(object sender, EventArgs e)
        {
            //Read me_par
            Module1.ReadLimitRequest = true;
        }

        private void button_SetDeviceAddressForServiceCom_Click(object sender, EventArgs e)
        {
            ChangeServiceCommunication();
        }

        /// <summary>
        /// Start and cancel use separate flags, so a cancel set while no transfer runs stays set
        /// until the code that reads Module1.LUT1_CancelRequest handles it.
        /// </summary>
        private void button_LUT1_Start_Click(object sender, EventArgs e)
        {
            // LUT1 Start
            Module1.LUT1_StartRequest = true;
        }

        private void button_LUT1_Cancel_Click(object sender, EventArgs e)
        {
            // LUT1 Cancel
            Module1.LUT1_CancelRequest = true;
        }

        /// <summary>
        /// LUT2 mirrors LUT1 but has its own start and cancel flags, so requests for the two tables
        /// share no state here.
        /// </summary>
        private void button_LUT2_Start_Click(object sender, EventArgs e)
        {
            // LUT2 Start
            Module1.LUT2_StartRequest = true;
        }

        private void button_LUT2_Cancel_Click(object sender, EventArgs e)
        {
            // LUT2 Cancel
            Module1.LUT2_CancelRequest = true;
        }

        private void button_SetAddress_Set_Click(object sender, EventArgs e)
        {
            Module1.SetAddressRequest = true;
        }

        /// <summary>
        /// Writing the file happens immediately on the click, whereas sending the same string to
        /// the device in the next handler is only queued through SendMeparRequest.
        /// </summary>
        private void button_create_meparFile_Click(object sender, EventArgs e)
        {
            //Downloadstring in Datei Schreiben
            CreateFile_mepar();
        }

        private void button_Send_mepar_String_Click(object sender, EventArgs e)
        {
            //Downloadstring direkt an das Device senden
            Module1.SendMeparRequest = true;
        }

        private void button_ExpertTempLoadDefault_Click(object sender, EventArgs e)
        {
            ExpTempLoadDefault_CopySettings();
        }

        /// <summary>
        /// Opening the CSV runs immediately, while the download in the next handler is deferred
        /// through LUT_DownloadRequest.
        /// </summary>
        private void button_LUT_LoadCSVFile_Click_1(object sender, EventArgs e)
        {
            LUT_OpenCSVFile();
        }

        private void button_LUT_Download_Click_1(object sender, EventArgs e)
        {
            Module1.LUT_DownloadRequest = true;
        }

        private void button_ClearMonitorData_Click(object sender, EventArgs e)
        {
            CSV_ClearData();
        }

        private void button_FastChartLoadData_Click(object sender, EventArgs e)
        {
            Module1.FastChartLoadRequest = true;
        }

        /// <summary>
        /// chart2 series 0 to 5 belong, in order, to ObjTemp1, ObjTemp2, Current1, Current2, CtrlV1
        /// and CtrlV2. As with chart1, the mapping is positional.
        /// </summary>
        private void checkBox_FastChart_ObjTemp1_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[0].Enabled = checkBox_FastChart_ObjTemp1.Checked;
        }

        private void checkBox_FastChart_ObjTemp2_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[1].Enabled = checkBox_FastChart_ObjTemp2.Checked;
        }

        private void checkBox_FastChart_Current1_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[2].Enabled = checkBox_FastChart_Current1.Checked;
        }

        private void checkBox_FastChart_Current2_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[3].Enabled = checkBox_FastChart_Current2.Checked;
        }

        private void checkBox_FastChart_CtrlV1_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[4].Enabled = checkBox_FastChart_CtrlV1.Checked;
        }

        private void checkBox_FastChart_CtrlV2_CheckedChanged(object sender, EventArgs e)
        {
            chart2.Series[5].Enabled = checkBox_FastChart_CtrlV2.Checked;
        }

        /// <summary>
        /// The auto-scale box and both limit boxes call the same method, so it runs after every
        /// edit of Min or Max, including while a box is empty or half typed. For example, typing
        /// 120 calls it three times, once each for 1, 12 and 120.
        /// </summary>
        private void checkBox_FastChart_ObjT_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            FastChart_TemperatureScale();
        }

        private void textBox_FastChart_ObjT_Max_TextChanged(object sender, EventArgs e)
        {
            FastChart_TemperatureScale();
        }

        private void textBox_FastChart_ObjT_Min_TextChanged(object sender, EventArgs e)
        {
            FastChart_TemperatureScale();
        }

        /// <summary>
        /// Uses the same pattern as the temperature axis: the toggle and each keystroke in either
        /// limit box call FastChart_CurrentScale.
        /// </summary>
        private void checkBox_FastChart_Current_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            FastChart_CurrentScale();
        }

        private void textBox_FastChart_Current_Max_TextChanged(object sender, EventArgs e)
        {
            FastChart_CurrentScale();
        }

        private void textBox_FastChart_Current_Min_TextChanged(object sender, EventArgs e)
        {
            FastChart_CurrentScale();
        }

        /// <summary>
        /// Uses the same pattern again for the control-variable axis through FastChart_CtrlVScale.
        /// </summary>
        private void checkBox_FastChart_CtrlV_AutoScale_CheckedChanged(object sender, EventArgs e)
        {
            FastChart_CtrlVScale();
        }

        private void textBox_FastChart_CtrlV_Max_TextChanged(object sender, EventArgs e)
        {
            FastChart_CtrlVScale();
        }

        private void textBox_FastChart_CtrlV_Min_TextChanged(object sender, EventArgs e)
        {
            FastChart_CtrlVScale();
        }

        /// <summary>
        /// Start and stop call the logging methods directly on the click, with no request flag in
        /// between.
        /// </summary>
        private void button_DSO_StartLogging_Click(object sender, EventArgs e)
        {
            DSO_CsvStartLogging();
        }

        private void button_DSO_StopLogging_Click(object sender, EventArgs e)
        {
            DSO_CsvStopLogging();
        }

        /// <summary>
        /// Each self-test channel has its own flag, so triggering one channel leaves the other
        /// channel's request untouched.
        /// </summary>
        private void button_PAR_ADS_SELFT_TRIGGER1_Click(object sender, EventArgs e)
        {
            Module1.AdsSelfTest1Request = true;
        }

        private void button_PAR_ADS_SELFT_TRIGGER2_Click(object sender, EventArgs e)
        {
            Module1.AdsSelfTest2Request = true;
        }

        private void button_PAR_SINK_FILTER_RESET_Click(object sender, EventArgs e)
        {
            Module1.SinkFilterResetRequest = true;
        }

        /// <summary>
        /// Show reuses the single instance created in the constructor instead of building a new
        /// window on each click.
        /// </summary>
        private void linkLabel_DisplayShowInstructions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            displayFormatStringInstructions.Show();
        }

        /// <summary>
        /// Each copy button overwrites its text box with the text of the matching label, discarding
        /// any edit not yet sent. If the text differs, the box raises TextChanged as if the user
        /// had typed it. The twelve handlers cover DEF, ALT and STARTUP texts for indices 1 to 4
        /// and differ only in which pair they touch.
        /// </summary>
        private void button_COPY_DISP_DEF_TEXT1_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_DEF_TEXT1.Text = label_PAR_DISP_DEF_TEXT1.Text;
        }

        private void button_COPY_DISP_ALT_TEXT1_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_ALT_TEXT1.Text = label_PAR_DISP_ALT_TEXT1.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT1_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_STARTUP_TEXT1.Text = label_PAR_DISP_STARTUP_TEXT1.Text;
        }

        private void button_COPY_DISP_DEF_TEXT2_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_DEF_TEXT2.Text = label_PAR_DISP_DEF_TEXT2.Text;
        }

        private void button_COPY_DISP_ALT_TEXT2_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_ALT_TEXT2.Text = label_PAR_DISP_ALT_TEXT2.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT2_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_STARTUP_TEXT2.Text = label_PAR_DISP_STARTUP_TEXT2.Text;
        }

        private void button_COPY_DISP_DEF_TEXT3_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_DEF_TEXT3.Text = label_PAR_DISP_DEF_TEXT3.Text;
        }

        private void button_COPY_DISP_ALT_TEXT3_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_ALT_TEXT3.Text = label_PAR_DISP_ALT_TEXT3.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT3_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_STARTUP_TEXT3.Text = label_PAR_DISP_STARTUP_TEXT3.Text;
        }

        private void button_COPY_DISP_DEF_TEXT4_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_DEF_TEXT4.Text = label_PAR_DISP_DEF_TEXT4.Text;
        }

        private void button_COPY_DISP_ALT_TEXT4_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_ALT_TEXT4.Text = label_PAR_DISP_ALT_TEXT4.Text;
        }

        private void button_COPY_DISP_STARTUP_TEXT4_Click(object sender, EventArgs e)
        {
            textBox_PAR_DISP_STARTUP_TEXT4.Text = label_PAR_DISP_STARTUP_TEXT4.Text;
        }

        /// <summary>
        /// When disposing is true, ReleaseComponents, base.Dispose(true) and the instructions
        /// window's Dispose run in that order. The nested finally blocks make each later step run
        /// even if an earlier one throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        displayFormatStringInstructions.Dispose();
                    }
                }
            }
            else
            {
                // On the finalizer path, only the base is called and no other managed object is
                // touched, because those objects may already have been finalized.
                base.Dispose(false);
            }
        }
    }
}
#pragma warning restore CS0169, CS1591, CS0108, U0004, no32bitOpt
