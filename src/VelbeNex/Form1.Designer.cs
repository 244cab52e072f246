using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VelbeNex
{
    public partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that are not parameter controls (those come from
        /// InitializeMeParComponents), the tab pages and group boxes, the timers and dialogs, and
        /// wires the handlers (the lookup-table buttons' in eventLUT). Layout: every tab page holds one FlowLayoutPanel for its group boxes;
        /// every group box holds one top-down FlowLayoutPanel (its Controls[0]) for its controls.
        /// A group box sits on the tab page declared before it in Form1.cs, a control in the group
        /// box declared before it, unless that puts it away from the job it serves. tabPage_ME, tabPage_Control and tabPage_Debug start outside
        /// tabControl1; the "hwcfg" login adds them.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel flowLayoutPanel_Top = new FlowLayoutPanel();
            FlowLayoutPanel page;
            this.components = new System.ComponentModel.Container();
            this.timer_com = new System.Windows.Forms.Timer(this.components);
            this.textBox_login = new TextBox();
            this.panel_connect = new Panel();
            this.button_login = new Button();
            this.label_connect = new Label();
            this.label_status = new Label();
            this.button_ReadConfig = new Button();
            this.button_WriteConfig = new Button();
            this.label_MPWR = new Label();
            this.label_M33V = new Label();
            this.label_M10V = new Label();
            this.openFileDialog_Ini = new OpenFileDialog();
            this.tabControl1 = new TabControl();
            this.tabPage_Monitor = new TabPage();
            this.groupBox_Moni_Power = new GroupBox();
            this.tabPage_Maintenance = new TabPage();
            this.groupBox3 = new GroupBox();
            this.label_uc_BuildNumber = new Label();
            this.label_uc_Version = new Label();
            this.tabPage_Settings = new TabPage();
            this.groupBox6 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.tabPage_Debug = new TabPage();
            this.tabPage_Control = new TabPage();
            this.groupBox10 = new GroupBox();
            this.groupBox11 = new GroupBox();
            this.listBox_QueryResult = new ListBox();
            this.groupBox13 = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.label_MoniBasePlateTemp = new Label();
            this.tabPage_TemperatureObject = new TabPage();
            this.groupBox2 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.label_MoniTempObj1_ADC = new Label();
            this.label_CurrentErrorNumber = new Label();
            this.button_StartLogFile = new Button();
            this.groupBox5 = new GroupBox();
            this.label_log_file = new Label();
            this.button_StopLogFile = new Button();
            this.groupBox9 = new GroupBox();
            this.groupBox14 = new GroupBox();
            this.label_MoniTempObj2_ADC = new Label();
            this.groupBox12 = new GroupBox();
            this.groupBox17 = new GroupBox();
            this.groupBox20 = new GroupBox();
            this.tabPage_Temp_PID = new TabPage();
            this.groupBox22 = new GroupBox();
            this.groupBox21 = new GroupBox();
            this.groupBox24 = new GroupBox();
            this.groupBox23 = new GroupBox();
            this.groupBox25 = new GroupBox();
            this.groupBox26 = new GroupBox();
            this.groupBox27 = new GroupBox();
            this.groupBox28 = new GroupBox();
            this.groupBox29 = new GroupBox();
            this.groupBox30 = new GroupBox();
            this.groupBox31 = new GroupBox();
            this.tabPage_ME = new TabPage();
            this.labelM_PAR_VER_HW_SERNR = new Label();
            this.labelM_PAR_VER_HW_VERSION = new Label();
            this.groupBox34 = new GroupBox();
            this.groupBox33 = new GroupBox();
            this.groupBox35 = new GroupBox();
            this.label_TargetObjectTemp2 = new Label();
            this.label_TargetObjectTemp1 = new Label();
            this.button_ImportConfig = new Button();
            this.button_ExportConfig = new Button();
            this.saveFileDialog_Ini = new SaveFileDialog();
            this.groupBox39 = new GroupBox();
            this.groupBox38 = new GroupBox();
            this.tabPage_TemperatureSink = new TabPage();
            this.groupBox43 = new GroupBox();
            this.groupBox37 = new GroupBox();
            this.groupBox42 = new GroupBox();
            this.groupBox36 = new GroupBox();
            this.groupBox18 = new GroupBox();
            this.groupBox45 = new GroupBox();
            this.groupBox44 = new GroupBox();
            this.button_Reset = new Button();
            this.groupBox47 = new GroupBox();
            this.groupBox46 = new GroupBox();
            this.groupBox49 = new GroupBox();
            this.groupBox48 = new GroupBox();
            this.groupBox50 = new GroupBox();
            this.groupBox51 = new GroupBox();
            this.groupBox52 = new GroupBox();
            this.button_UpdateDevice = new Button();
            this.button_LoadHex = new Button();
            this.openFileDialog_hex = new OpenFileDialog();
            this.progressBar_Bootloader = new ProgressBar();
            this.groupBox53 = new GroupBox();
            this.button_SetAsint32Param = new Button();
            this.button_SetAsFloat32Param = new Button();
            this.button_ParRead = new Button();
            this.textBox_ParValue = new TextBox();
            this.textBox_ParInst = new TextBox();
            this.textBox_PramID = new TextBox();
            this.tabPage_Chart = new TabPage();
            this.chart1 = new Chart();
            this.checkBox_Chart_Temp_AutoScroll = new CheckBox();
            this.button_Chart_Temp_Set = new Button();
            this.textBox_Chart_Temp_NrOfPoints = new TextBox();
            this.timer_ChartRun = new System.Windows.Forms.Timer(this.components);
            this.groupBox54 = new GroupBox();
            this.checkBox_Chart_ObjTemp2 = new CheckBox();
            this.checkBox_Chart_ObjTemp1 = new CheckBox();
            this.groupBox55 = new GroupBox();
            this.checkBox_Chart_Current2 = new CheckBox();
            this.checkBox_Chart_Current1 = new CheckBox();
            this.checkBox_Chart_CtrVar1 = new CheckBox();
            this.checkBox_Chart_CtrVar2 = new CheckBox();
            this.groupBox56 = new GroupBox();
            this.groupBox59 = new GroupBox();
            this.checkBox_Chart_Aux_Right_AutoScale = new CheckBox();
            this.textBox_Chart_Aux_Right_Min = new TextBox();
            this.textBox_Chart_Aux_Right_Max = new TextBox();
            this.groupBox58 = new GroupBox();
            this.checkBox_Chart_Aux_Left_AutoScale = new CheckBox();
            this.textBox_Chart_Aux_Left_Min = new TextBox();
            this.textBox_Chart_Aux_Left_Max = new TextBox();
            this.groupBox57 = new GroupBox();
            this.checkBox_Chart_Temp_Left_AutoScale = new CheckBox();
            this.textBox_Chart_Temp_Left_Min = new TextBox();
            this.textBox_Chart_Temp_Left_Max = new TextBox();
            this.dataSet1 = new DataSet();
            this.dataTable_Monitor = new DataTable();
            this.timer_SaveMoniData = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog_CSV = new SaveFileDialog();
            this.button_ResetDevice = new Button();
            this.groupBox19 = new GroupBox();
            this.label_DriverStatus = new Label();
            this.tabPage_Advanced = new TabPage();
            this.groupBox65 = new GroupBox();
            this.groupBox64 = new GroupBox();
            this.groupBox70 = new GroupBox();
            this.groupBox71 = new GroupBox();
            this.label_ObjectSensorType2 = new Label();
            this.label_ObjectSensorType1 = new Label();
            this.label_SinkSensorType2 = new Label();
            this.label_SinkSensorType1 = new Label();
            this.tabPage_AutoTuning = new TabPage();
            this.groupBox73 = new GroupBox();
            this.groupBox75 = new GroupBox();
            this.label_AutoTune_Tu = new Label();
            this.label_AutoTune_Td = new Label();
            this.label_AutoTune_Ku = new Label();
            this.label_AutoTune_Ti = new Label();
            this.label_AutoTune_2d = new Label();
            this.label_AutoTune_Kp = new Label();
            this.label_AutoTune_2a = new Label();
            this.groupBox74 = new GroupBox();
            this.label_AutoTune_Status = new Label();
            this.button_AutoTune_Tuning_Stop = new Button();
            this.progressBar_AutoTune = new ProgressBar();
            this.button_AutoTune_Tuning_Start = new Button();
            this.comboBox_AutoTune_TEC_Instance = new ComboBox();
            this.button_AutoTune_Copy = new Button();
            this.label_AutoTune_RampProxWidth = new Label();
            this.label_AutoTune_RampMaxSpeed = new Label();
            this.groupBox79 = new GroupBox();
            this.checkBox_AutoTune_UseRamp = new CheckBox();
            this.groupBox78 = new GroupBox();
            this.groupBox77 = new GroupBox();
            this.groupBox80 = new GroupBox();
            this.button_ExportLoggedDataToCSV = new Button();
            this.button_SetMonitorlogIntervall = new Button();
            this.textBox_MonitorLoggingInterval = new TextBox();
            this.label_Logger_AnzEntries = new Label();
            this.label_MonitorLoggingInterval = new Label();
            this.label_Mon_PAR_DEVICE_TYPE = new Label();
            this.button_MeParCom_ReadLimit = new Button();
            this.groupBox76 = new GroupBox();
            this.label_ErrorDescription = new Label();
            this.groupBox82 = new GroupBox();
            this.groupBox83 = new GroupBox();
            this.label_Bar_ObjectTemp1 = new Label();
            this.label_Bar_ObjectTemp2 = new Label();
            this.label_Bar_ActCurrent1 = new Label();
            this.label_Bar_ActCurrent2 = new Label();
            this.groupBox84 = new GroupBox();
            this.openFileDialog_LUT = new OpenFileDialog();
            this.groupBox89 = new GroupBox();
            this.label_ATune_Hint = new Label();
            this.groupBox15 = new GroupBox();
            this.textBox_HiComSpeed = new TextBox();
            this.textBox_InitialComSpeed = new TextBox();
            this.checkBox_DisableSericeCom = new CheckBox();
            this.groupBox90 = new GroupBox();
            this.label_Bar_ActVoltage2 = new Label();
            this.label_Bar_ActVoltage1 = new Label();
            this.groupBox92 = new GroupBox();
            this.button_create_meparFile = new Button();
            this.saveFileDialog_mepar = new SaveFileDialog();
            this.groupBox93 = new GroupBox();
            this.textBox_Send_mepar_FileString = new TextBox();
            this.button_Send_mepar_String = new Button();
            this.groupBox91 = new GroupBox();
            this.checkBox_Enable_SetAddress = new CheckBox();
            this.button_SetAddress_Set = new Button();
            this.textBox_SetAddress_DevType = new TextBox();
            this.textBox_SetAddress_NewAddress = new TextBox();
            this.textBox_SetAddress_Option = new TextBox();
            this.textBox_SetAddress_SN = new TextBox();
            this.groupBox81 = new GroupBox();
            this.textBox_ApplicationArguments = new TextBox();
            this.comboBox_ServiceSoftware_Connection = new ComboBox();
            this.label_ServiceSoftware_Connection = new Label();
            this.textBox_Ethernet_IP = new TextBox();
            this.label_Ethernet_IP = new Label();
            this.button_SetDeviceAddressForServiceCom = new Button();
            this.textBox_DeviceAddressForServiceCom = new TextBox();
            this.label_DeviceAddressForServiceCom = new Label();
            this.groupBox94 = new GroupBox();
            this.tabControl_Expert = new TabControl();
            this.tabPage_TempMeas = new TabPage();
            this.tabPage_LUT = new TabPage();
            this.groupBox69 = new GroupBox();
            this.label_TempMeasCh2_ISource = new Label();
            this.label_TempMeasCh2PGAGain = new Label();
            this.comboBox_TempMeasCh2_ISource = new ComboBox();
            this.comboBox_TempMeasCh2PGAGain = new ComboBox();
            this.groupBox68 = new GroupBox();
            this.comboBox_TempMeasCh1_ISource = new ComboBox();
            this.comboBox_TempMeasCh1PGAGain = new ComboBox();
            this.label_TempMeasCh1_ISource = new Label();
            this.label_TempMeasCh1PGAGain = new Label();
            this.checkBox_ImportExpertSettings = new CheckBox();
            this.groupBox87 = new GroupBox();
            this.groupBox88 = new GroupBox();
            this.label_LUT_Hint2 = new Label();
            this.label_LUT2_Status = new Label();
            this.button_LUT2_Cancel = new Button();
            this.button_LUT2_Start = new Button();
            this.textBox_LUT2_NrOfRep = new TextBox();
            this.textBox_LUT2_TableToExe = new TextBox();
            this.groupBox7 = new GroupBox();
            this.groupBox86 = new GroupBox();
            this.label_LUT_Hint1 = new Label();
            this.label_LUT1_Status = new Label();
            this.button_LUT1_Cancel = new Button();
            this.button_LUT1_Start = new Button();
            this.textBox_LUT1_NrOfRep = new TextBox();
            this.textBox_LUT1_TableToExe = new TextBox();
            this.groupBox85 = new GroupBox();
            this.label_LUT_Download_Info = new Label();
            this.progressBar_LUT_Download = new ProgressBar();
            this.button_LUT_LoadCSVFile = new Button();
            this.button_LUT_Download = new Button();
            this.tabPage_Display = new TabPage();
            this.groupBox95 = new GroupBox();
            this.tabPage_GPIO = new TabPage();
            this.tabPage_FAN = new TabPage();
            this.groupBox98 = new GroupBox();
            this.groupBox97 = new GroupBox();
            this.groupBox99 = new GroupBox();
            this.groupBox100 = new GroupBox();
            this.groupBox101 = new GroupBox();
            this.groupBox102 = new GroupBox();
            this.groupBox104 = new GroupBox();
            this.groupBox103 = new GroupBox();
            this.tabPage_Misc = new TabPage();
            this.groupBox105 = new GroupBox();
            this.groupBox106 = new GroupBox();
            this.groupBox108 = new GroupBox();
            this.groupBox_ExpertTempLoadDefault = new GroupBox();
            this.button_ExpertTempLoadDefault = new Button();
            this.comboBox_ExpertTempLoadDefault = new ComboBox();
            this.groupBox110 = new GroupBox();
            this.groupBox111 = new GroupBox();
            this.groupBox109 = new GroupBox();
            this.checkBox_ExportAllValuesToCSV = new CheckBox();
            this.groupBox40 = new GroupBox();
            this.checkBox_AutoTuning_UseSlowPI_Values = new CheckBox();
            this.label_AutoTune_SlowKp = new Label();
            this.label_AutoTune_SlowTi = new Label();
            this.groupBox112 = new GroupBox();
            this.checkBox_AutoTuning_DPartDampingValue = new CheckBox();
            this.label_AutoTuning_DPartDampingValue = new Label();
            this.groupBox16 = new GroupBox();
            this.comboBox_AutoTune_ThermalModelSpeed = new ComboBox();
            this.listBox1 = new ListBox();
            this.button_ClearMonitorData = new Button();
            this.groupBox113 = new GroupBox();
            this.groupBox114 = new GroupBox();
            this.groupBox116 = new GroupBox();
            this.groupBox117 = new GroupBox();
            this.groupBox115 = new GroupBox();
            this.groupBox118 = new GroupBox();
            this.groupBox119 = new GroupBox();
            this.groupBox_SystemDebugValues = new GroupBox();
            this.label_UniqueId = new Label();
            this.groupBox107 = new GroupBox();
            this.tabPage_FastChart = new TabPage();
            this.button_FastChartLoadData = new Button();
            this.groupBox120 = new GroupBox();
            this.checkBox_FastChart_CtrlV_AutoScale = new CheckBox();
            this.textBox_FastChart_CtrlV_Min = new TextBox();
            this.textBox_FastChart_CtrlV_Max = new TextBox();
            this.groupBox121 = new GroupBox();
            this.checkBox_FastChart_Current_AutoScale = new CheckBox();
            this.textBox_FastChart_Current_Min = new TextBox();
            this.textBox_FastChart_Current_Max = new TextBox();
            this.groupBox122 = new GroupBox();
            this.checkBox_FastChart_ObjT_AutoScale = new CheckBox();
            this.textBox_FastChart_ObjT_Min = new TextBox();
            this.textBox_FastChart_ObjT_Max = new TextBox();
            this.groupBox123 = new GroupBox();
            this.checkBox_FastChart_CtrlV2 = new CheckBox();
            this.checkBox_FastChart_CtrlV1 = new CheckBox();
            this.checkBox_FastChart_Current2 = new CheckBox();
            this.checkBox_FastChart_Current1 = new CheckBox();
            this.groupBox124 = new GroupBox();
            this.checkBox_FastChart_ObjTemp2 = new CheckBox();
            this.checkBox_FastChart_ObjTemp1 = new CheckBox();
            this.chart2 = new Chart();
            this.groupBox126 = new GroupBox();
            this.groupBox125 = new GroupBox();
            this.textBox_RS485_CH1_BaudRate = new TextBox();
            this.label_RS485_CH1_BaudRate = new Label();
            this.textBox_debug = new TextBox();
            this.checkBox_EnableDebugOutput = new CheckBox();
            this.groupBox127 = new GroupBox();
            this.button_DSO_StopLogging = new Button();
            this.button_DSO_StartLogging = new Button();
            this.label_DSO_NrOfLogEntrys = new Label();
            this.comboBox_FastChartNrOfPoints = new ComboBox();
            this.label_FastChart_PointsInCache = new Label();
            this.groupBox129 = new GroupBox();
            this.groupBox128 = new GroupBox();
            this.groupBox131 = new GroupBox();
            this.groupBox130 = new GroupBox();
            this.groupBox132 = new GroupBox();
            this.label_TimeBase_TempCtrl2 = new Label();
            this.label_TimeBase_DSO = new Label();
            this.label_TimeBase_TempCtrl1 = new Label();
            this.groupBox60 = new GroupBox();
            this.groupBox61 = new GroupBox();
            this.tabPage_TempConversion = new TabPage();
            this.groupBox136 = new GroupBox();
            this.groupBox135 = new GroupBox();
            this.groupBox134 = new GroupBox();
            this.groupBox133 = new GroupBox();
            this.groupBox67 = new GroupBox();
            this.groupBox66 = new GroupBox();
            this.groupBox63 = new GroupBox();
            this.groupBox62 = new GroupBox();
            this.tabControl_GPIO = new TabControl();
            this.tabPage_GPIODetail = new TabPage();
            this.tabPage_GPIOGeneral = new TabPage();
            this.groupBox137 = new GroupBox();
            this.tabPage_AdsSelfCheck = new TabPage();
            this.groupBox72 = new GroupBox();
            this.button_PAR_ADS_SELFT_TRIGGER1 = new Button();
            this.groupBox96 = new GroupBox();
            this.groupBox138 = new GroupBox();
            this.groupBox139 = new GroupBox();
            this.button_PAR_ADS_SELFT_TRIGGER2 = new Button();
            this.groupBox141 = new GroupBox();
            this.groupBox_TEC2_DriverDebugVal = new GroupBox();
            this.groupBox_TEC1_DriverDebugVal = new GroupBox();
            this.linkLabel_DisplayShowInstructions = new LinkLabel();
            this.button_COPY_DISP_DEF_TEXT4 = new Button();
            this.button_COPY_DISP_ALT_TEXT4 = new Button();
            this.button_COPY_DISP_STARTUP_TEXT4 = new Button();
            this.button_COPY_DISP_DEF_TEXT3 = new Button();
            this.button_COPY_DISP_ALT_TEXT3 = new Button();
            this.button_COPY_DISP_STARTUP_TEXT3 = new Button();
            this.button_COPY_DISP_DEF_TEXT2 = new Button();
            this.button_COPY_DISP_ALT_TEXT2 = new Button();
            this.button_COPY_DISP_STARTUP_TEXT2 = new Button();
            this.button_COPY_DISP_ALT_TEXT1 = new Button();
            this.button_COPY_DISP_STARTUP_TEXT1 = new Button();
            this.button_COPY_DISP_DEF_TEXT1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_MonitorCH2ActualOutputPower = new Label();
            this.label_MonitorCH1ActualOutputPower = new Label();
            this.groupBox142 = new GroupBox();
            this.groupBox41 = new GroupBox();
            this.groupBox140 = new GroupBox();
            this.button_PAR_SINK_FILTER_RESET = new Button();
            this.groupBox32 = new GroupBox();
            this.groupBox143 = new GroupBox();
            this.label_BootloaderStatus = new Label();
            this.textBox_BootloaderPath = new TextBox();
            this.groupBox144 = new GroupBox();
            this.label_ComBranchId = new Label();
            this.groupBoxPowerSupplyTemperatures = new GroupBox();
            this.label_MoniPowerStageTemp3 = new Label();
            this.label_MoniPowerStageTemp1 = new Label();
            this.label_MoniPowerStageTemp2 = new Label();
            this.label_MoniPowerStageTemp4 = new Label();
            this.groupBox145 = new GroupBox();
            this.groupBox147 = new GroupBox();
            this.groupBox146 = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_Monitor)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_com
            // 
            this.timer_com.Interval = 500;
            this.timer_com.Tick += new System.EventHandler(this.timer_com_Tick);
            // 
            // timer_ChartRun
            // 
            this.timer_ChartRun.Enabled = true;
            this.timer_ChartRun.Interval = 1000;
            this.timer_ChartRun.Tick += new System.EventHandler(this.timer_ChartRun_Tick);
            // 
            // timer_SaveMoniData
            // 
            this.timer_SaveMoniData.Enabled = true;
            this.timer_SaveMoniData.Interval = 1000;
            this.timer_SaveMoniData.Tick += new System.EventHandler(this.timer_SaveMoniData_Tick);
            // 
            // file dialogs
            // 
            this.openFileDialog_Ini.Filter = "Ini files (*.ini)|*.ini|All files (*.*)|*.*";
            this.saveFileDialog_Ini.Filter = "Ini files (*.ini)|*.ini|All files (*.*)|*.*";
            this.openFileDialog_hex.Filter = "Hex files (*.hex)|*.hex|All files (*.*)|*.*";
            this.openFileDialog_LUT.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.saveFileDialog_CSV.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            this.saveFileDialog_mepar.Filter = "mepar files (*.mepar)|*.mepar|All files (*.*)|*.*";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dataTable_Monitor });
            // 
            // dataTable_Monitor
            // 
            this.dataTable_Monitor.TableName = "TMonitor";
            // 
            // chart1: 0,1 object temperature, 2,3 current, 4,5 control variable, 6,7 target
            // object temperature (CH1, CH2); the check box handlers index these series.
            // 
            this.chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.chart1.Name = "chart1";
            this.chart1.Size = new Size(900, 400);
            AddSeries(this.chart1, "Object Temp CH1", Color.Red, AxisType.Primary);
            AddSeries(this.chart1, "Object Temp CH2", Color.Blue, AxisType.Primary);
            AddSeries(this.chart1, "Current CH1", Color.Orange, AxisType.Secondary);
            AddSeries(this.chart1, "Current CH2", Color.DeepSkyBlue, AxisType.Secondary);
            AddSeries(this.chart1, "Control Variable CH1", Color.Green, AxisType.Secondary);
            AddSeries(this.chart1, "Control Variable CH2", Color.Magenta, AxisType.Secondary);
            AddSeries(this.chart1, "Target Temp CH1", Color.DarkRed, AxisType.Primary);
            AddSeries(this.chart1, "Target Temp CH2", Color.DarkBlue, AxisType.Primary);
            // 
            // chart2: same index layout as chart1 without the target temperatures; the control
            // variables in a second area, so that each of the three kinds has an axis of its own.
            // 
            this.chart2.ChartAreas.Add(new ChartArea("ChartArea1"));
            this.chart2.ChartAreas.Add(new ChartArea("ChartArea2"));
            this.chart2.Name = "chart2";
            this.chart2.Size = new Size(900, 400);
            AddSeries(this.chart2, "Object Temp CH1", Color.Red, AxisType.Primary);
            AddSeries(this.chart2, "Object Temp CH2", Color.Blue, AxisType.Primary);
            AddSeries(this.chart2, "Current CH1", Color.Orange, AxisType.Secondary);
            AddSeries(this.chart2, "Current CH2", Color.DeepSkyBlue, AxisType.Secondary);
            AddSeries(this.chart2, "Control Variable CH1", Color.Green, AxisType.Primary);
            AddSeries(this.chart2, "Control Variable CH2", Color.Magenta, AxisType.Primary);
            this.chart2.Series[4].ChartArea = "ChartArea2";
            this.chart2.Series[5].ChartArea = "ChartArea2";
            // 
            // panel_connect: red until a device answers, then lime.
            // 
            this.panel_connect.BackColor = Color.Red;
            this.panel_connect.Controls.Add(this.label_status);
            this.panel_connect.Controls.Add(this.label_connect);
            this.panel_connect.Name = "panel_connect";
            this.panel_connect.Size = new Size(260, 40);
            // 
            // label_connect
            // 
            this.label_connect.AutoSize = true;
            this.label_connect.Location = new Point(3, 3);
            this.label_connect.Name = "label_connect";
            this.label_connect.Text = "Connection";
            // 
            // label_status
            // 
            this.label_status.AutoSize = true;
            this.label_status.Location = new Point(3, 20);
            this.label_status.Name = "label_status";
            this.label_status.Text = "";
            // 
            // textBox_login
            // 
            this.textBox_login.Name = "textBox_login";
            this.textBox_login.UseSystemPasswordChar = true;
            this.textBox_login.KeyDown += new KeyEventHandler(this.textBox_login_KeyDown);
            // 
            // button_login
            // 
            this.button_login.AutoSize = true;
            this.button_login.Name = "button_login";
            this.button_login.Text = "Login";
            this.button_login.Click += new System.EventHandler(this.button_login_Click);
            // 
            // button_ReadConfig
            // 
            this.button_ReadConfig.AutoSize = true;
            this.button_ReadConfig.Name = "button_ReadConfig";
            this.button_ReadConfig.Text = "Read Config";
            this.button_ReadConfig.Click += new System.EventHandler(this.button_ReadConfig_Click);
            // 
            // button_WriteConfig
            // 
            this.button_WriteConfig.AutoSize = true;
            this.button_WriteConfig.Name = "button_WriteConfig";
            this.button_WriteConfig.Text = "Write Config";
            this.button_WriteConfig.Click += new System.EventHandler(this.button_WriteConfig_Click);
            // 
            // label_MPWR
            // 
            this.label_MPWR.AutoSize = true;
            this.label_MPWR.Name = "label_MPWR";
            this.label_MPWR.Text = "?";
            // 
            // label_M33V
            // 
            this.label_M33V.AutoSize = true;
            this.label_M33V.Name = "label_M33V";
            this.label_M33V.Text = "?";
            // 
            // label_M10V
            // 
            this.label_M10V.AutoSize = true;
            this.label_M10V.Name = "label_M10V";
            this.label_M10V.Text = "?";
            // 
            // label_uc_Version
            // 
            this.label_uc_Version.AutoSize = true;
            this.label_uc_Version.Name = "label_uc_Version";
            this.label_uc_Version.Text = "VelbeNex";
            // 
            // flowLayoutPanel_Top
            // 
            flowLayoutPanel_Top.AutoSize = true;
            flowLayoutPanel_Top.Dock = DockStyle.Top;
            flowLayoutPanel_Top.Controls.AddRange(new Control[] {
                this.panel_connect, NewCaption("Login:"), this.textBox_login, this.button_login,
                this.button_ReadConfig, this.button_WriteConfig,
                NewCaption("PWR:"), this.label_MPWR, NewCaption("3.3V:"), this.label_M33V,
                NewCaption("10V:"), this.label_M10V, this.label_uc_Version });
            // 
            // label_uc_BuildNumber
            // 
            this.label_uc_BuildNumber.AutoSize = true;
            this.label_uc_BuildNumber.Name = "label_uc_BuildNumber";
            this.label_uc_BuildNumber.Text = "?";
            // 
            // listBox_QueryResult
            // 
            this.listBox_QueryResult.Name = "listBox_QueryResult";
            this.listBox_QueryResult.Size = new Size(400, 150);
            // 
            // label_MoniBasePlateTemp
            // 
            this.label_MoniBasePlateTemp.AutoSize = true;
            this.label_MoniBasePlateTemp.Name = "label_MoniBasePlateTemp";
            this.label_MoniBasePlateTemp.Text = "?";
            // 
            // label_MoniTempObj1_ADC
            // 
            this.label_MoniTempObj1_ADC.AutoSize = true;
            this.label_MoniTempObj1_ADC.Name = "label_MoniTempObj1_ADC";
            this.label_MoniTempObj1_ADC.Text = "?";
            // 
            // label_CurrentErrorNumber
            // 
            this.label_CurrentErrorNumber.AutoSize = true;
            this.label_CurrentErrorNumber.Name = "label_CurrentErrorNumber";
            this.label_CurrentErrorNumber.Text = "?";
            // 
            // button_StartLogFile
            // 
            this.button_StartLogFile.AutoSize = true;
            this.button_StartLogFile.Name = "button_StartLogFile";
            this.button_StartLogFile.Text = "Start Log File";
            this.button_StartLogFile.Click += new System.EventHandler(this.button_StartLogFile_Click);
            // 
            // label_log_file
            // 
            this.label_log_file.AutoSize = true;
            this.label_log_file.Name = "label_log_file";
            this.label_log_file.Text = "";
            // 
            // button_StopLogFile
            // 
            this.button_StopLogFile.AutoSize = true;
            this.button_StopLogFile.Name = "button_StopLogFile";
            this.button_StopLogFile.Text = "Stop Log File";
            this.button_StopLogFile.Click += new System.EventHandler(this.button_StopLogFile_Click);
            // 
            // label_MoniTempObj2_ADC
            // 
            this.label_MoniTempObj2_ADC.AutoSize = true;
            this.label_MoniTempObj2_ADC.Name = "label_MoniTempObj2_ADC";
            this.label_MoniTempObj2_ADC.Text = "?";
            // 
            // labelM_PAR_VER_HW_SERNR
            // 
            this.labelM_PAR_VER_HW_SERNR.AutoSize = true;
            this.labelM_PAR_VER_HW_SERNR.Name = "labelM_PAR_VER_HW_SERNR";
            this.labelM_PAR_VER_HW_SERNR.Text = "?";
            // 
            // labelM_PAR_VER_HW_VERSION
            // 
            this.labelM_PAR_VER_HW_VERSION.AutoSize = true;
            this.labelM_PAR_VER_HW_VERSION.Name = "labelM_PAR_VER_HW_VERSION";
            this.labelM_PAR_VER_HW_VERSION.Text = "?";
            // 
            // label_TargetObjectTemp1
            // 
            this.label_TargetObjectTemp1.AutoSize = true;
            this.label_TargetObjectTemp1.Name = "label_TargetObjectTemp1";
            this.label_TargetObjectTemp1.Text = "?";
            // 
            // label_TargetObjectTemp2
            // 
            this.label_TargetObjectTemp2.AutoSize = true;
            this.label_TargetObjectTemp2.Name = "label_TargetObjectTemp2";
            this.label_TargetObjectTemp2.Text = "?";
            // 
            // button_ImportConfig
            // 
            this.button_ImportConfig.AutoSize = true;
            this.button_ImportConfig.Name = "button_ImportConfig";
            this.button_ImportConfig.Text = "Import Config...";
            this.button_ImportConfig.Click += new System.EventHandler(this.button_ImportConfig_Click);
            // 
            // button_ExportConfig
            // 
            this.button_ExportConfig.AutoSize = true;
            this.button_ExportConfig.Name = "button_ExportConfig";
            this.button_ExportConfig.Text = "Export Config...";
            this.button_ExportConfig.Click += new System.EventHandler(this.button_ExportConfig_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.AutoSize = true;
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Text = "Reset";
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button_UpdateDevice
            // 
            this.button_UpdateDevice.AutoSize = true;
            this.button_UpdateDevice.Name = "button_UpdateDevice";
            this.button_UpdateDevice.Text = "Update Device";
            this.button_UpdateDevice.Click += new System.EventHandler(this.button_UpdateDevice_Click);
            // 
            // button_LoadHex
            // 
            this.button_LoadHex.AutoSize = true;
            this.button_LoadHex.Name = "button_LoadHex";
            this.button_LoadHex.Text = "Load Hex File...";
            this.button_LoadHex.Click += new System.EventHandler(this.button_LoadHex_Click);
            // 
            // progressBar_Bootloader
            // 
            this.progressBar_Bootloader.Name = "progressBar_Bootloader";
            this.progressBar_Bootloader.Size = new Size(200, 20);
            // 
            // button_ParRead
            // 
            this.button_ParRead.AutoSize = true;
            this.button_ParRead.Name = "button_ParRead";
            this.button_ParRead.Text = "Read";
            this.button_ParRead.Click += new System.EventHandler(this.button_ParRead_Click);
            // 
            // button_SetAsFloat32Param
            // 
            this.button_SetAsFloat32Param.AutoSize = true;
            this.button_SetAsFloat32Param.Name = "button_SetAsFloat32Param";
            this.button_SetAsFloat32Param.Text = "Set as FLOAT32";
            this.button_SetAsFloat32Param.Click += new System.EventHandler(this.button_SetAsFloat32Param_Click);
            // 
            // button_SetAsint32Param
            // 
            this.button_SetAsint32Param.AutoSize = true;
            this.button_SetAsint32Param.Name = "button_SetAsint32Param";
            this.button_SetAsint32Param.Text = "Set as INT32";
            this.button_SetAsint32Param.Click += new System.EventHandler(this.button_SetAsint32Param_Click);
            // 
            // textBox_PramID, textBox_ParInst, textBox_ParValue
            // 
            this.textBox_PramID.Name = "textBox_PramID";
            this.textBox_ParInst.Name = "textBox_ParInst";
            this.textBox_ParValue.Name = "textBox_ParValue";
            // 
            // checkBox_Chart_Temp_AutoScroll
            // 
            this.checkBox_Chart_Temp_AutoScroll.AutoSize = true;
            this.checkBox_Chart_Temp_AutoScroll.Checked = true;
            this.checkBox_Chart_Temp_AutoScroll.Name = "checkBox_Chart_Temp_AutoScroll";
            this.checkBox_Chart_Temp_AutoScroll.Text = "Auto Scroll";
            // 
            // textBox_Chart_Temp_NrOfPoints
            // 
            this.textBox_Chart_Temp_NrOfPoints.Name = "textBox_Chart_Temp_NrOfPoints";
            this.textBox_Chart_Temp_NrOfPoints.Text = "600";
            // 
            // button_Chart_Temp_Set
            // 
            this.button_Chart_Temp_Set.AutoSize = true;
            this.button_Chart_Temp_Set.Name = "button_Chart_Temp_Set";
            this.button_Chart_Temp_Set.Text = "Set";
            this.button_Chart_Temp_Set.Click += new System.EventHandler(this.button_Chart_Temp_Set_Click);
            // 
            // checkBox_Chart_ObjTemp1
            // 
            this.checkBox_Chart_ObjTemp1.AutoSize = true;
            this.checkBox_Chart_ObjTemp1.Checked = true;
            this.checkBox_Chart_ObjTemp1.Name = "checkBox_Chart_ObjTemp1";
            this.checkBox_Chart_ObjTemp1.Text = "Object Temp CH1";
            this.checkBox_Chart_ObjTemp1.CheckedChanged += new System.EventHandler(this.checkBox_Chart_ObjTemp1_CheckedChanged);
            // 
            // checkBox_Chart_ObjTemp2
            // 
            this.checkBox_Chart_ObjTemp2.AutoSize = true;
            this.checkBox_Chart_ObjTemp2.Checked = true;
            this.checkBox_Chart_ObjTemp2.Name = "checkBox_Chart_ObjTemp2";
            this.checkBox_Chart_ObjTemp2.Text = "Object Temp CH2";
            this.checkBox_Chart_ObjTemp2.CheckedChanged += new System.EventHandler(this.checkBox_Chart_ObjTemp2_CheckedChanged);
            // 
            // checkBox_Chart_Current1
            // 
            this.checkBox_Chart_Current1.AutoSize = true;
            this.checkBox_Chart_Current1.Checked = true;
            this.checkBox_Chart_Current1.Name = "checkBox_Chart_Current1";
            this.checkBox_Chart_Current1.Text = "Current CH1";
            this.checkBox_Chart_Current1.CheckedChanged += new System.EventHandler(this.checkBox_Chart_Current1_CheckedChanged);
            // 
            // checkBox_Chart_Current2
            // 
            this.checkBox_Chart_Current2.AutoSize = true;
            this.checkBox_Chart_Current2.Checked = true;
            this.checkBox_Chart_Current2.Name = "checkBox_Chart_Current2";
            this.checkBox_Chart_Current2.Text = "Current CH2";
            this.checkBox_Chart_Current2.CheckedChanged += new System.EventHandler(this.checkBox_Chart_Current2_CheckedChanged);
            // 
            // checkBox_Chart_CtrVar1
            // 
            this.checkBox_Chart_CtrVar1.AutoSize = true;
            this.checkBox_Chart_CtrVar1.Checked = true;
            this.checkBox_Chart_CtrVar1.Name = "checkBox_Chart_CtrVar1";
            this.checkBox_Chart_CtrVar1.Text = "Control Variable CH1";
            this.checkBox_Chart_CtrVar1.CheckedChanged += new System.EventHandler(this.checkBox_Chart_CtrVar1_CheckedChanged);
            // 
            // checkBox_Chart_CtrVar2
            // 
            this.checkBox_Chart_CtrVar2.AutoSize = true;
            this.checkBox_Chart_CtrVar2.Checked = true;
            this.checkBox_Chart_CtrVar2.Name = "checkBox_Chart_CtrVar2";
            this.checkBox_Chart_CtrVar2.Text = "Control Variable CH2";
            this.checkBox_Chart_CtrVar2.CheckedChanged += new System.EventHandler(this.checkBox_Chart_CtrVar2_CheckedChanged);
            // 
            // checkBox_Chart_Aux_Right_AutoScale
            // 
            this.checkBox_Chart_Aux_Right_AutoScale.AutoSize = true;
            this.checkBox_Chart_Aux_Right_AutoScale.Checked = true;
            this.checkBox_Chart_Aux_Right_AutoScale.Name = "checkBox_Chart_Aux_Right_AutoScale";
            this.checkBox_Chart_Aux_Right_AutoScale.Text = "Auto Scale";
            // 
            // textBox_Chart_Aux_Right_Min, textBox_Chart_Aux_Right_Max
            // 
            this.textBox_Chart_Aux_Right_Min.Name = "textBox_Chart_Aux_Right_Min";
            this.textBox_Chart_Aux_Right_Min.Text = "-100";
            this.textBox_Chart_Aux_Right_Max.Name = "textBox_Chart_Aux_Right_Max";
            this.textBox_Chart_Aux_Right_Max.Text = "100";
            // 
            // checkBox_Chart_Aux_Left_AutoScale
            // 
            this.checkBox_Chart_Aux_Left_AutoScale.AutoSize = true;
            this.checkBox_Chart_Aux_Left_AutoScale.Checked = true;
            this.checkBox_Chart_Aux_Left_AutoScale.Name = "checkBox_Chart_Aux_Left_AutoScale";
            this.checkBox_Chart_Aux_Left_AutoScale.Text = "Auto Scale";
            // 
            // textBox_Chart_Aux_Left_Min, textBox_Chart_Aux_Left_Max
            // 
            this.textBox_Chart_Aux_Left_Min.Name = "textBox_Chart_Aux_Left_Min";
            this.textBox_Chart_Aux_Left_Min.Text = "-10";
            this.textBox_Chart_Aux_Left_Max.Name = "textBox_Chart_Aux_Left_Max";
            this.textBox_Chart_Aux_Left_Max.Text = "10";
            // 
            // checkBox_Chart_Temp_Left_AutoScale
            // 
            this.checkBox_Chart_Temp_Left_AutoScale.AutoSize = true;
            this.checkBox_Chart_Temp_Left_AutoScale.Checked = true;
            this.checkBox_Chart_Temp_Left_AutoScale.Name = "checkBox_Chart_Temp_Left_AutoScale";
            this.checkBox_Chart_Temp_Left_AutoScale.Text = "Auto Scale";
            // 
            // textBox_Chart_Temp_Left_Min, textBox_Chart_Temp_Left_Max
            // 
            this.textBox_Chart_Temp_Left_Min.Name = "textBox_Chart_Temp_Left_Min";
            this.textBox_Chart_Temp_Left_Min.Text = "0";
            this.textBox_Chart_Temp_Left_Max.Name = "textBox_Chart_Temp_Left_Max";
            this.textBox_Chart_Temp_Left_Max.Text = "100";
            // 
            // button_ResetDevice
            // 
            this.button_ResetDevice.AutoSize = true;
            this.button_ResetDevice.Name = "button_ResetDevice";
            this.button_ResetDevice.Text = "Reset Device";
            this.button_ResetDevice.Click += new System.EventHandler(this.button_ResetDevice_Click);
            // 
            // label_DriverStatus
            // 
            this.label_DriverStatus.AutoSize = true;
            this.label_DriverStatus.Name = "label_DriverStatus";
            this.label_DriverStatus.Text = "?";
            // 
            // label_ObjectSensorType1, label_ObjectSensorType2, label_SinkSensorType1, label_SinkSensorType2
            // 
            this.label_ObjectSensorType1.AutoSize = true;
            this.label_ObjectSensorType1.Name = "label_ObjectSensorType1";
            this.label_ObjectSensorType1.Text = "?";
            this.label_ObjectSensorType2.AutoSize = true;
            this.label_ObjectSensorType2.Name = "label_ObjectSensorType2";
            this.label_ObjectSensorType2.Text = "?";
            this.label_SinkSensorType1.AutoSize = true;
            this.label_SinkSensorType1.Name = "label_SinkSensorType1";
            this.label_SinkSensorType1.Text = "?";
            this.label_SinkSensorType2.AutoSize = true;
            this.label_SinkSensorType2.Name = "label_SinkSensorType2";
            this.label_SinkSensorType2.Text = "?";
            // 
            // label_AutoTune_Kp, _Ti, _Td, _Ku, _Tu, _2a, _2d
            // 
            this.label_AutoTune_Kp.AutoSize = true;
            this.label_AutoTune_Kp.Name = "label_AutoTune_Kp";
            this.label_AutoTune_Kp.Text = "?";
            this.label_AutoTune_Ti.AutoSize = true;
            this.label_AutoTune_Ti.Name = "label_AutoTune_Ti";
            this.label_AutoTune_Ti.Text = "?";
            this.label_AutoTune_Td.AutoSize = true;
            this.label_AutoTune_Td.Name = "label_AutoTune_Td";
            this.label_AutoTune_Td.Text = "?";
            this.label_AutoTune_Ku.AutoSize = true;
            this.label_AutoTune_Ku.Name = "label_AutoTune_Ku";
            this.label_AutoTune_Ku.Text = "?";
            this.label_AutoTune_Tu.AutoSize = true;
            this.label_AutoTune_Tu.Name = "label_AutoTune_Tu";
            this.label_AutoTune_Tu.Text = "?";
            this.label_AutoTune_2a.AutoSize = true;
            this.label_AutoTune_2a.Name = "label_AutoTune_2a";
            this.label_AutoTune_2a.Text = "?";
            this.label_AutoTune_2d.AutoSize = true;
            this.label_AutoTune_2d.Name = "label_AutoTune_2d";
            this.label_AutoTune_2d.Text = "?";
            // 
            // comboBox_AutoTune_TEC_Instance
            // 
            this.comboBox_AutoTune_TEC_Instance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_AutoTune_TEC_Instance.Items.AddRange(new object[] { "CH1", "CH2" });
            this.comboBox_AutoTune_TEC_Instance.Name = "comboBox_AutoTune_TEC_Instance";
            // 
            // button_AutoTune_Tuning_Start
            // 
            this.button_AutoTune_Tuning_Start.AutoSize = true;
            this.button_AutoTune_Tuning_Start.Name = "button_AutoTune_Tuning_Start";
            this.button_AutoTune_Tuning_Start.Text = "Start Tuning";
            this.button_AutoTune_Tuning_Start.Click += new System.EventHandler(this.button_AutoTune_Tuning_Start_Click);
            // 
            // button_AutoTune_Tuning_Stop
            // 
            this.button_AutoTune_Tuning_Stop.AutoSize = true;
            this.button_AutoTune_Tuning_Stop.Name = "button_AutoTune_Tuning_Stop";
            this.button_AutoTune_Tuning_Stop.Text = "Stop Tuning";
            this.button_AutoTune_Tuning_Stop.Click += new System.EventHandler(this.button_AutoTune_Tuning_Stop_Click);
            // 
            // progressBar_AutoTune
            // 
            this.progressBar_AutoTune.Name = "progressBar_AutoTune";
            this.progressBar_AutoTune.Size = new Size(200, 20);
            // 
            // label_AutoTune_Status
            // 
            this.label_AutoTune_Status.AutoSize = true;
            this.label_AutoTune_Status.Name = "label_AutoTune_Status";
            this.label_AutoTune_Status.Text = "";
            // 
            // button_AutoTune_Copy
            // 
            this.button_AutoTune_Copy.AutoSize = true;
            this.button_AutoTune_Copy.Name = "button_AutoTune_Copy";
            this.button_AutoTune_Copy.Text = "Copy Values";
            this.button_AutoTune_Copy.Click += new System.EventHandler(this.button_AutoTune_Copy_Click);
            // 
            // label_AutoTune_RampMaxSpeed, label_AutoTune_RampProxWidth
            // 
            this.label_AutoTune_RampMaxSpeed.AutoSize = true;
            this.label_AutoTune_RampMaxSpeed.Name = "label_AutoTune_RampMaxSpeed";
            this.label_AutoTune_RampMaxSpeed.Text = "?";
            this.label_AutoTune_RampProxWidth.AutoSize = true;
            this.label_AutoTune_RampProxWidth.Name = "label_AutoTune_RampProxWidth";
            this.label_AutoTune_RampProxWidth.Text = "?";
            // 
            // checkBox_AutoTune_UseRamp
            // 
            this.checkBox_AutoTune_UseRamp.AutoSize = true;
            this.checkBox_AutoTune_UseRamp.Name = "checkBox_AutoTune_UseRamp";
            this.checkBox_AutoTune_UseRamp.Text = "Use Ramp";
            // 
            // textBox_MonitorLoggingInterval
            // 
            this.textBox_MonitorLoggingInterval.Name = "textBox_MonitorLoggingInterval";
            this.textBox_MonitorLoggingInterval.Text = "1000";
            // 
            // button_SetMonitorlogIntervall
            // 
            this.button_SetMonitorlogIntervall.AutoSize = true;
            this.button_SetMonitorlogIntervall.Name = "button_SetMonitorlogIntervall";
            this.button_SetMonitorlogIntervall.Text = "Set Interval";
            this.button_SetMonitorlogIntervall.Click += new System.EventHandler(this.button_SetMonitorlogIntervall_Click);
            // 
            // label_MonitorLoggingInterval, label_Logger_AnzEntries
            // 
            this.label_MonitorLoggingInterval.AutoSize = true;
            this.label_MonitorLoggingInterval.Name = "label_MonitorLoggingInterval";
            this.label_MonitorLoggingInterval.Text = "1000";
            this.label_Logger_AnzEntries.AutoSize = true;
            this.label_Logger_AnzEntries.Name = "label_Logger_AnzEntries";
            this.label_Logger_AnzEntries.Text = "0";
            // 
            // button_ExportLoggedDataToCSV
            // 
            this.button_ExportLoggedDataToCSV.AutoSize = true;
            this.button_ExportLoggedDataToCSV.Name = "button_ExportLoggedDataToCSV";
            this.button_ExportLoggedDataToCSV.Text = "Export to CSV...";
            this.button_ExportLoggedDataToCSV.Click += new System.EventHandler(this.button_ExportLoggedDataToCSV_Click);
            // 
            // label_Mon_PAR_DEVICE_TYPE
            // 
            this.label_Mon_PAR_DEVICE_TYPE.AutoSize = true;
            this.label_Mon_PAR_DEVICE_TYPE.Name = "label_Mon_PAR_DEVICE_TYPE";
            this.label_Mon_PAR_DEVICE_TYPE.Text = "0";
            // 
            // button_MeParCom_ReadLimit
            // 
            this.button_MeParCom_ReadLimit.AutoSize = true;
            this.button_MeParCom_ReadLimit.Name = "button_MeParCom_ReadLimit";
            this.button_MeParCom_ReadLimit.Text = "Read Limits";
            this.button_MeParCom_ReadLimit.Click += new System.EventHandler(this.button_MeParCom_ReadLimit_Click);
            // 
            // label_ErrorDescription
            // 
            this.label_ErrorDescription.AutoSize = true;
            this.label_ErrorDescription.Name = "label_ErrorDescription";
            this.label_ErrorDescription.Text = "";
            // 
            // label_Bar_ObjectTemp1, label_Bar_ObjectTemp2, label_Bar_ActCurrent1, label_Bar_ActCurrent2
            // 
            this.label_Bar_ObjectTemp1.AutoSize = true;
            this.label_Bar_ObjectTemp1.Name = "label_Bar_ObjectTemp1";
            this.label_Bar_ObjectTemp1.Text = "Object Temperature CH1";
            this.label_Bar_ObjectTemp2.AutoSize = true;
            this.label_Bar_ObjectTemp2.Name = "label_Bar_ObjectTemp2";
            this.label_Bar_ObjectTemp2.Text = "Object Temperature CH2";
            this.label_Bar_ActCurrent1.AutoSize = true;
            this.label_Bar_ActCurrent1.Name = "label_Bar_ActCurrent1";
            this.label_Bar_ActCurrent1.Text = "Actual Current CH1";
            this.label_Bar_ActCurrent2.AutoSize = true;
            this.label_Bar_ActCurrent2.Name = "label_Bar_ActCurrent2";
            this.label_Bar_ActCurrent2.Text = "Actual Current CH2";
            // 
            // label_ATune_Hint
            // 
            this.label_ATune_Hint.AutoSize = true;
            this.label_ATune_Hint.Name = "label_ATune_Hint";
            this.label_ATune_Hint.Text = "";
            // 
            // textBox_InitialComSpeed, textBox_HiComSpeed
            // 
            this.textBox_InitialComSpeed.Name = "textBox_InitialComSpeed";
            this.textBox_InitialComSpeed.Text = "57600";
            this.textBox_HiComSpeed.Name = "textBox_HiComSpeed";
            this.textBox_HiComSpeed.Text = "57600";
            // 
            // checkBox_DisableSericeCom
            // 
            this.checkBox_DisableSericeCom.AutoSize = true;
            this.checkBox_DisableSericeCom.Name = "checkBox_DisableSericeCom";
            this.checkBox_DisableSericeCom.Text = "Disable Service Communication";
            // 
            // label_Bar_ActVoltage1, label_Bar_ActVoltage2
            // 
            this.label_Bar_ActVoltage1.AutoSize = true;
            this.label_Bar_ActVoltage1.Name = "label_Bar_ActVoltage1";
            this.label_Bar_ActVoltage1.Text = "Actual Voltage CH1";
            this.label_Bar_ActVoltage2.AutoSize = true;
            this.label_Bar_ActVoltage2.Name = "label_Bar_ActVoltage2";
            this.label_Bar_ActVoltage2.Text = "Actual Voltage CH2";
            // 
            // button_create_meparFile
            // 
            this.button_create_meparFile.AutoSize = true;
            this.button_create_meparFile.Name = "button_create_meparFile";
            this.button_create_meparFile.Text = "Create mepar File...";
            this.button_create_meparFile.Click += new System.EventHandler(this.button_create_meparFile_Click);
            // 
            // textBox_Send_mepar_FileString
            // 
            this.textBox_Send_mepar_FileString.AcceptsReturn = true;
            this.textBox_Send_mepar_FileString.Multiline = true;
            this.textBox_Send_mepar_FileString.Name = "textBox_Send_mepar_FileString";
            this.textBox_Send_mepar_FileString.ScrollBars = ScrollBars.Both;
            this.textBox_Send_mepar_FileString.Size = new Size(400, 150);
            // 
            // button_Send_mepar_String
            // 
            this.button_Send_mepar_String.AutoSize = true;
            this.button_Send_mepar_String.Name = "button_Send_mepar_String";
            this.button_Send_mepar_String.Text = "Send to Device";
            this.button_Send_mepar_String.Click += new System.EventHandler(this.button_Send_mepar_String_Click);
            // 
            // checkBox_Enable_SetAddress
            // 
            this.checkBox_Enable_SetAddress.AutoSize = true;
            this.checkBox_Enable_SetAddress.Name = "checkBox_Enable_SetAddress";
            this.checkBox_Enable_SetAddress.Text = "Enable";
            // 
            // textBox_SetAddress_SN, _DevType, _Option, _NewAddress
            // 
            this.textBox_SetAddress_SN.Name = "textBox_SetAddress_SN";
            this.textBox_SetAddress_DevType.Name = "textBox_SetAddress_DevType";
            this.textBox_SetAddress_Option.Name = "textBox_SetAddress_Option";
            this.textBox_SetAddress_NewAddress.Name = "textBox_SetAddress_NewAddress";
            // 
            // button_SetAddress_Set
            // 
            this.button_SetAddress_Set.AutoSize = true;
            this.button_SetAddress_Set.Name = "button_SetAddress_Set";
            this.button_SetAddress_Set.Text = "Set Address";
            this.button_SetAddress_Set.Click += new System.EventHandler(this.button_SetAddress_Set_Click);
            // 
            // comboBox_ServiceSoftware_Connection
            // 
            this.comboBox_ServiceSoftware_Connection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ServiceSoftware_Connection.Items.AddRange(new object[] { "USB", "Ethernet" });
            this.comboBox_ServiceSoftware_Connection.Name = "comboBox_ServiceSoftware_Connection";
            // 
            // textBox_Ethernet_IP
            // 
            this.textBox_Ethernet_IP.Name = "textBox_Ethernet_IP";
            this.textBox_Ethernet_IP.Size = new Size(120, 20);
            // 
            // textBox_DeviceAddressForServiceCom
            // 
            this.textBox_DeviceAddressForServiceCom.Name = "textBox_DeviceAddressForServiceCom";
            this.textBox_DeviceAddressForServiceCom.Text = "0";
            // 
            // button_SetDeviceAddressForServiceCom
            // 
            this.button_SetDeviceAddressForServiceCom.AutoSize = true;
            this.button_SetDeviceAddressForServiceCom.Name = "button_SetDeviceAddressForServiceCom";
            this.button_SetDeviceAddressForServiceCom.Text = "Apply";
            this.button_SetDeviceAddressForServiceCom.Click += new System.EventHandler(this.button_SetDeviceAddressForServiceCom_Click);
            // 
            // label_ServiceSoftware_Connection, label_Ethernet_IP, label_DeviceAddressForServiceCom
            // 
            this.label_ServiceSoftware_Connection.AutoSize = true;
            this.label_ServiceSoftware_Connection.Name = "label_ServiceSoftware_Connection";
            this.label_ServiceSoftware_Connection.Text = "";
            this.label_Ethernet_IP.AutoSize = true;
            this.label_Ethernet_IP.Name = "label_Ethernet_IP";
            this.label_Ethernet_IP.Text = "";
            this.label_DeviceAddressForServiceCom.AutoSize = true;
            this.label_DeviceAddressForServiceCom.Name = "label_DeviceAddressForServiceCom";
            this.label_DeviceAddressForServiceCom.Text = "";
            // 
            // textBox_ApplicationArguments
            // 
            this.textBox_ApplicationArguments.Name = "textBox_ApplicationArguments";
            this.textBox_ApplicationArguments.ReadOnly = true;
            this.textBox_ApplicationArguments.Size = new Size(300, 20);
            // 
            // label_TempMeasCh1_ISource, label_TempMeasCh1PGAGain, label_TempMeasCh2_ISource, label_TempMeasCh2PGAGain
            // 
            this.label_TempMeasCh1_ISource.AutoSize = true;
            this.label_TempMeasCh1_ISource.Name = "label_TempMeasCh1_ISource";
            this.label_TempMeasCh1_ISource.Text = "?";
            this.label_TempMeasCh1PGAGain.AutoSize = true;
            this.label_TempMeasCh1PGAGain.Name = "label_TempMeasCh1PGAGain";
            this.label_TempMeasCh1PGAGain.Text = "?";
            this.label_TempMeasCh2_ISource.AutoSize = true;
            this.label_TempMeasCh2_ISource.Name = "label_TempMeasCh2_ISource";
            this.label_TempMeasCh2_ISource.Text = "?";
            this.label_TempMeasCh2PGAGain.AutoSize = true;
            this.label_TempMeasCh2PGAGain.Name = "label_TempMeasCh2PGAGain";
            this.label_TempMeasCh2PGAGain.Text = "?";
            // 
            // comboBox_TempMeasCh1_ISource, comboBox_TempMeasCh2_ISource (ExpObjectRCurrent_FillDropdown fills them)
            // 
            this.comboBox_TempMeasCh1_ISource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TempMeasCh1_ISource.Name = "comboBox_TempMeasCh1_ISource";
            this.comboBox_TempMeasCh2_ISource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TempMeasCh2_ISource.Name = "comboBox_TempMeasCh2_ISource";
            // 
            // comboBox_TempMeasCh1PGAGain, comboBox_TempMeasCh2PGAGain
            // 
            this.comboBox_TempMeasCh1PGAGain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TempMeasCh1PGAGain.Items.AddRange(new object[] { "", "1", "2", "4", "8", "16", "32", "64", "128" });
            this.comboBox_TempMeasCh1PGAGain.Name = "comboBox_TempMeasCh1PGAGain";
            this.comboBox_TempMeasCh2PGAGain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_TempMeasCh2PGAGain.Items.AddRange(new object[] { "", "1", "2", "4", "8", "16", "32", "64", "128" });
            this.comboBox_TempMeasCh2PGAGain.Name = "comboBox_TempMeasCh2PGAGain";
            // 
            // checkBox_ImportExpertSettings: checked means the import takes these settings
            // (SeSo "Import Expert TMeas|Yes" checks it).
            // 
            this.checkBox_ImportExpertSettings.AutoSize = true;
            this.checkBox_ImportExpertSettings.Name = "checkBox_ImportExpertSettings";
            this.checkBox_ImportExpertSettings.Text = "Import these settings";
            // 
            // label_LUT_Hint1, label_LUT1_Status, label_LUT_Hint2, label_LUT2_Status
            // 
            this.label_LUT_Hint1.AutoSize = true;
            this.label_LUT_Hint1.Name = "label_LUT_Hint1";
            this.label_LUT_Hint1.Text = "";
            this.label_LUT1_Status.AutoSize = true;
            this.label_LUT1_Status.Name = "label_LUT1_Status";
            this.label_LUT1_Status.Text = "?";
            this.label_LUT_Hint2.AutoSize = true;
            this.label_LUT_Hint2.Name = "label_LUT_Hint2";
            this.label_LUT_Hint2.Text = "";
            this.label_LUT2_Status.AutoSize = true;
            this.label_LUT2_Status.Name = "label_LUT2_Status";
            this.label_LUT2_Status.Text = "?";
            // 
            // textBox_LUT1_TableToExe, textBox_LUT1_NrOfRep, textBox_LUT2_TableToExe, textBox_LUT2_NrOfRep
            // 
            this.textBox_LUT1_TableToExe.Name = "textBox_LUT1_TableToExe";
            this.textBox_LUT1_TableToExe.Text = "1";
            this.textBox_LUT1_NrOfRep.Name = "textBox_LUT1_NrOfRep";
            this.textBox_LUT1_NrOfRep.Text = "1";
            this.textBox_LUT2_TableToExe.Name = "textBox_LUT2_TableToExe";
            this.textBox_LUT2_TableToExe.Text = "1";
            this.textBox_LUT2_NrOfRep.Name = "textBox_LUT2_NrOfRep";
            this.textBox_LUT2_NrOfRep.Text = "1";
            // 
            // button_LUT1_Start
            // 
            this.button_LUT1_Start.AutoSize = true;
            this.button_LUT1_Start.Name = "button_LUT1_Start";
            this.button_LUT1_Start.Text = "Start";
            // 
            // button_LUT1_Cancel
            // 
            this.button_LUT1_Cancel.AutoSize = true;
            this.button_LUT1_Cancel.Name = "button_LUT1_Cancel";
            this.button_LUT1_Cancel.Text = "Cancel";
            // 
            // button_LUT2_Start
            // 
            this.button_LUT2_Start.AutoSize = true;
            this.button_LUT2_Start.Name = "button_LUT2_Start";
            this.button_LUT2_Start.Text = "Start";
            // 
            // button_LUT2_Cancel
            // 
            this.button_LUT2_Cancel.AutoSize = true;
            this.button_LUT2_Cancel.Name = "button_LUT2_Cancel";
            this.button_LUT2_Cancel.Text = "Cancel";
            // 
            // button_LUT_LoadCSVFile
            // 
            this.button_LUT_LoadCSVFile.AutoSize = true;
            this.button_LUT_LoadCSVFile.Name = "button_LUT_LoadCSVFile";
            this.button_LUT_LoadCSVFile.Text = "Load CSV File...";
            // 
            // button_LUT_Download
            // 
            this.button_LUT_Download.AutoSize = true;
            this.button_LUT_Download.Name = "button_LUT_Download";
            this.button_LUT_Download.Text = "Download";
            // 
            // progressBar_LUT_Download
            // 
            this.progressBar_LUT_Download.Name = "progressBar_LUT_Download";
            this.progressBar_LUT_Download.Size = new Size(200, 20);
            // 
            // label_LUT_Download_Info
            // 
            this.label_LUT_Download_Info.AutoSize = true;
            this.label_LUT_Download_Info.Name = "label_LUT_Download_Info";
            this.label_LUT_Download_Info.Text = "";
            // 
            // comboBox_ExpertTempLoadDefault (ExpTempLoadDefault_FillDropdown fills it)
            // 
            this.comboBox_ExpertTempLoadDefault.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ExpertTempLoadDefault.Name = "comboBox_ExpertTempLoadDefault";
            this.comboBox_ExpertTempLoadDefault.Size = new Size(200, 21);
            // 
            // button_ExpertTempLoadDefault
            // 
            this.button_ExpertTempLoadDefault.AutoSize = true;
            this.button_ExpertTempLoadDefault.Name = "button_ExpertTempLoadDefault";
            this.button_ExpertTempLoadDefault.Text = "Load Defaults";
            this.button_ExpertTempLoadDefault.Click += new System.EventHandler(this.button_ExpertTempLoadDefault_Click);
            // 
            // checkBox_ExportAllValuesToCSV
            // 
            this.checkBox_ExportAllValuesToCSV.AutoSize = true;
            this.checkBox_ExportAllValuesToCSV.Name = "checkBox_ExportAllValuesToCSV";
            this.checkBox_ExportAllValuesToCSV.Text = "Export All Values to CSV";
            // 
            // checkBox_AutoTuning_UseSlowPI_Values
            // 
            this.checkBox_AutoTuning_UseSlowPI_Values.AutoSize = true;
            this.checkBox_AutoTuning_UseSlowPI_Values.Name = "checkBox_AutoTuning_UseSlowPI_Values";
            this.checkBox_AutoTuning_UseSlowPI_Values.Text = "Use Slow PI Values";
            // 
            // label_AutoTune_SlowKp, label_AutoTune_SlowTi
            // 
            this.label_AutoTune_SlowKp.AutoSize = true;
            this.label_AutoTune_SlowKp.Name = "label_AutoTune_SlowKp";
            this.label_AutoTune_SlowKp.Text = "?";
            this.label_AutoTune_SlowTi.AutoSize = true;
            this.label_AutoTune_SlowTi.Name = "label_AutoTune_SlowTi";
            this.label_AutoTune_SlowTi.Text = "?";
            // 
            // checkBox_AutoTuning_DPartDampingValue
            // 
            this.checkBox_AutoTuning_DPartDampingValue.AutoSize = true;
            this.checkBox_AutoTuning_DPartDampingValue.Name = "checkBox_AutoTuning_DPartDampingValue";
            this.checkBox_AutoTuning_DPartDampingValue.Text = "Use D Part Damping";
            // 
            // label_AutoTuning_DPartDampingValue
            // 
            this.label_AutoTuning_DPartDampingValue.AutoSize = true;
            this.label_AutoTuning_DPartDampingValue.Name = "label_AutoTuning_DPartDampingValue";
            this.label_AutoTuning_DPartDampingValue.Text = "?";
            // 
            // comboBox_AutoTune_ThermalModelSpeed
            // 
            this.comboBox_AutoTune_ThermalModelSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_AutoTune_ThermalModelSpeed.Items.AddRange(new object[] { "Fast", "Slow" });
            this.comboBox_AutoTune_ThermalModelSpeed.Name = "comboBox_AutoTune_ThermalModelSpeed";
            // 
            // listBox1
            // 
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(200, 95);
            // 
            // button_ClearMonitorData
            // 
            this.button_ClearMonitorData.AutoSize = true;
            this.button_ClearMonitorData.Name = "button_ClearMonitorData";
            this.button_ClearMonitorData.Text = "Clear Logged Data";
            this.button_ClearMonitorData.Click += new System.EventHandler(this.button_ClearMonitorData_Click);
            // 
            // label_UniqueId
            // 
            this.label_UniqueId.AutoSize = true;
            this.label_UniqueId.Name = "label_UniqueId";
            this.label_UniqueId.Text = "?";
            // 
            // button_FastChartLoadData
            // 
            this.button_FastChartLoadData.AutoSize = true;
            this.button_FastChartLoadData.Name = "button_FastChartLoadData";
            this.button_FastChartLoadData.Text = "Load Data";
            this.button_FastChartLoadData.Click += new System.EventHandler(this.button_FastChartLoadData_Click);
            // 
            // checkBox_FastChart_CtrlV_AutoScale
            // 
            this.checkBox_FastChart_CtrlV_AutoScale.AutoSize = true;
            this.checkBox_FastChart_CtrlV_AutoScale.Checked = true;
            this.checkBox_FastChart_CtrlV_AutoScale.Name = "checkBox_FastChart_CtrlV_AutoScale";
            this.checkBox_FastChart_CtrlV_AutoScale.Text = "Auto Scale";
            this.checkBox_FastChart_CtrlV_AutoScale.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_CtrlV_AutoScale_CheckedChanged);
            // 
            // textBox_FastChart_CtrlV_Min
            // 
            this.textBox_FastChart_CtrlV_Min.Name = "textBox_FastChart_CtrlV_Min";
            this.textBox_FastChart_CtrlV_Min.Text = "-100";
            this.textBox_FastChart_CtrlV_Min.TextChanged += new System.EventHandler(this.textBox_FastChart_CtrlV_Min_TextChanged);
            // 
            // textBox_FastChart_CtrlV_Max
            // 
            this.textBox_FastChart_CtrlV_Max.Name = "textBox_FastChart_CtrlV_Max";
            this.textBox_FastChart_CtrlV_Max.Text = "100";
            this.textBox_FastChart_CtrlV_Max.TextChanged += new System.EventHandler(this.textBox_FastChart_CtrlV_Max_TextChanged);
            // 
            // checkBox_FastChart_Current_AutoScale
            // 
            this.checkBox_FastChart_Current_AutoScale.AutoSize = true;
            this.checkBox_FastChart_Current_AutoScale.Checked = true;
            this.checkBox_FastChart_Current_AutoScale.Name = "checkBox_FastChart_Current_AutoScale";
            this.checkBox_FastChart_Current_AutoScale.Text = "Auto Scale";
            this.checkBox_FastChart_Current_AutoScale.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_Current_AutoScale_CheckedChanged);
            // 
            // textBox_FastChart_Current_Min
            // 
            this.textBox_FastChart_Current_Min.Name = "textBox_FastChart_Current_Min";
            this.textBox_FastChart_Current_Min.Text = "-10";
            this.textBox_FastChart_Current_Min.TextChanged += new System.EventHandler(this.textBox_FastChart_Current_Min_TextChanged);
            // 
            // textBox_FastChart_Current_Max
            // 
            this.textBox_FastChart_Current_Max.Name = "textBox_FastChart_Current_Max";
            this.textBox_FastChart_Current_Max.Text = "10";
            this.textBox_FastChart_Current_Max.TextChanged += new System.EventHandler(this.textBox_FastChart_Current_Max_TextChanged);
            // 
            // checkBox_FastChart_ObjT_AutoScale
            // 
            this.checkBox_FastChart_ObjT_AutoScale.AutoSize = true;
            this.checkBox_FastChart_ObjT_AutoScale.Checked = true;
            this.checkBox_FastChart_ObjT_AutoScale.Name = "checkBox_FastChart_ObjT_AutoScale";
            this.checkBox_FastChart_ObjT_AutoScale.Text = "Auto Scale";
            this.checkBox_FastChart_ObjT_AutoScale.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_ObjT_AutoScale_CheckedChanged);
            // 
            // textBox_FastChart_ObjT_Min
            // 
            this.textBox_FastChart_ObjT_Min.Name = "textBox_FastChart_ObjT_Min";
            this.textBox_FastChart_ObjT_Min.Text = "0";
            this.textBox_FastChart_ObjT_Min.TextChanged += new System.EventHandler(this.textBox_FastChart_ObjT_Min_TextChanged);
            // 
            // textBox_FastChart_ObjT_Max
            // 
            this.textBox_FastChart_ObjT_Max.Name = "textBox_FastChart_ObjT_Max";
            this.textBox_FastChart_ObjT_Max.Text = "100";
            this.textBox_FastChart_ObjT_Max.TextChanged += new System.EventHandler(this.textBox_FastChart_ObjT_Max_TextChanged);
            // 
            // checkBox_FastChart_ObjTemp1
            // 
            this.checkBox_FastChart_ObjTemp1.AutoSize = true;
            this.checkBox_FastChart_ObjTemp1.Checked = true;
            this.checkBox_FastChart_ObjTemp1.Name = "checkBox_FastChart_ObjTemp1";
            this.checkBox_FastChart_ObjTemp1.Text = "Object Temp CH1";
            this.checkBox_FastChart_ObjTemp1.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_ObjTemp1_CheckedChanged);
            // 
            // checkBox_FastChart_ObjTemp2
            // 
            this.checkBox_FastChart_ObjTemp2.AutoSize = true;
            this.checkBox_FastChart_ObjTemp2.Checked = true;
            this.checkBox_FastChart_ObjTemp2.Name = "checkBox_FastChart_ObjTemp2";
            this.checkBox_FastChart_ObjTemp2.Text = "Object Temp CH2";
            this.checkBox_FastChart_ObjTemp2.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_ObjTemp2_CheckedChanged);
            // 
            // checkBox_FastChart_Current1
            // 
            this.checkBox_FastChart_Current1.AutoSize = true;
            this.checkBox_FastChart_Current1.Checked = true;
            this.checkBox_FastChart_Current1.Name = "checkBox_FastChart_Current1";
            this.checkBox_FastChart_Current1.Text = "Current CH1";
            this.checkBox_FastChart_Current1.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_Current1_CheckedChanged);
            // 
            // checkBox_FastChart_Current2
            // 
            this.checkBox_FastChart_Current2.AutoSize = true;
            this.checkBox_FastChart_Current2.Checked = true;
            this.checkBox_FastChart_Current2.Name = "checkBox_FastChart_Current2";
            this.checkBox_FastChart_Current2.Text = "Current CH2";
            this.checkBox_FastChart_Current2.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_Current2_CheckedChanged);
            // 
            // checkBox_FastChart_CtrlV1
            // 
            this.checkBox_FastChart_CtrlV1.AutoSize = true;
            this.checkBox_FastChart_CtrlV1.Checked = true;
            this.checkBox_FastChart_CtrlV1.Name = "checkBox_FastChart_CtrlV1";
            this.checkBox_FastChart_CtrlV1.Text = "Control Variable CH1";
            this.checkBox_FastChart_CtrlV1.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_CtrlV1_CheckedChanged);
            // 
            // checkBox_FastChart_CtrlV2
            // 
            this.checkBox_FastChart_CtrlV2.AutoSize = true;
            this.checkBox_FastChart_CtrlV2.Checked = true;
            this.checkBox_FastChart_CtrlV2.Name = "checkBox_FastChart_CtrlV2";
            this.checkBox_FastChart_CtrlV2.Text = "Control Variable CH2";
            this.checkBox_FastChart_CtrlV2.CheckedChanged += new System.EventHandler(this.checkBox_FastChart_CtrlV2_CheckedChanged);
            // 
            // textBox_RS485_CH1_BaudRate, label_RS485_CH1_BaudRate
            // 
            this.textBox_RS485_CH1_BaudRate.Name = "textBox_RS485_CH1_BaudRate";
            this.label_RS485_CH1_BaudRate.AutoSize = true;
            this.label_RS485_CH1_BaudRate.Name = "label_RS485_CH1_BaudRate";
            this.label_RS485_CH1_BaudRate.Text = "?";
            // 
            // checkBox_EnableDebugOutput
            // 
            this.checkBox_EnableDebugOutput.AutoSize = true;
            this.checkBox_EnableDebugOutput.Name = "checkBox_EnableDebugOutput";
            this.checkBox_EnableDebugOutput.Text = "Enable Debug Output";
            // 
            // textBox_debug
            // 
            this.textBox_debug.Multiline = true;
            this.textBox_debug.Name = "textBox_debug";
            this.textBox_debug.ScrollBars = ScrollBars.Both;
            this.textBox_debug.Size = new Size(600, 300);
            // 
            // comboBox_FastChartNrOfPoints: index 1 = 1000 points
            // 
            this.comboBox_FastChartNrOfPoints.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_FastChartNrOfPoints.Items.AddRange(new object[] { "500", "1000", "2000", "5000" });
            this.comboBox_FastChartNrOfPoints.Name = "comboBox_FastChartNrOfPoints";
            // 
            // label_FastChart_PointsInCache, label_DSO_NrOfLogEntrys
            // 
            this.label_FastChart_PointsInCache.AutoSize = true;
            this.label_FastChart_PointsInCache.Name = "label_FastChart_PointsInCache";
            this.label_FastChart_PointsInCache.Text = "";
            this.label_DSO_NrOfLogEntrys.AutoSize = true;
            this.label_DSO_NrOfLogEntrys.Name = "label_DSO_NrOfLogEntrys";
            this.label_DSO_NrOfLogEntrys.Text = "0";
            // 
            // button_DSO_StartLogging
            // 
            this.button_DSO_StartLogging.AutoSize = true;
            this.button_DSO_StartLogging.Name = "button_DSO_StartLogging";
            this.button_DSO_StartLogging.Text = "Start Logging";
            this.button_DSO_StartLogging.Click += new System.EventHandler(this.button_DSO_StartLogging_Click);
            // 
            // button_DSO_StopLogging
            // 
            this.button_DSO_StopLogging.AutoSize = true;
            this.button_DSO_StopLogging.Enabled = false;
            this.button_DSO_StopLogging.Name = "button_DSO_StopLogging";
            this.button_DSO_StopLogging.Text = "Stop Logging";
            this.button_DSO_StopLogging.Click += new System.EventHandler(this.button_DSO_StopLogging_Click);
            // 
            // label_TimeBase_TempCtrl1, label_TimeBase_TempCtrl2, label_TimeBase_DSO
            // 
            this.label_TimeBase_TempCtrl1.AutoSize = true;
            this.label_TimeBase_TempCtrl1.Name = "label_TimeBase_TempCtrl1";
            this.label_TimeBase_TempCtrl1.Text = "?";
            this.label_TimeBase_TempCtrl2.AutoSize = true;
            this.label_TimeBase_TempCtrl2.Name = "label_TimeBase_TempCtrl2";
            this.label_TimeBase_TempCtrl2.Text = "?";
            this.label_TimeBase_DSO.AutoSize = true;
            this.label_TimeBase_DSO.Name = "label_TimeBase_DSO";
            this.label_TimeBase_DSO.Text = "?";
            // 
            // button_PAR_ADS_SELFT_TRIGGER1
            // 
            this.button_PAR_ADS_SELFT_TRIGGER1.AutoSize = true;
            this.button_PAR_ADS_SELFT_TRIGGER1.Name = "button_PAR_ADS_SELFT_TRIGGER1";
            this.button_PAR_ADS_SELFT_TRIGGER1.Text = "Trigger Self Check CH1";
            this.button_PAR_ADS_SELFT_TRIGGER1.Click += new System.EventHandler(this.button_PAR_ADS_SELFT_TRIGGER1_Click);
            // 
            // button_PAR_ADS_SELFT_TRIGGER2
            // 
            this.button_PAR_ADS_SELFT_TRIGGER2.AutoSize = true;
            this.button_PAR_ADS_SELFT_TRIGGER2.Name = "button_PAR_ADS_SELFT_TRIGGER2";
            this.button_PAR_ADS_SELFT_TRIGGER2.Text = "Trigger Self Check CH2";
            this.button_PAR_ADS_SELFT_TRIGGER2.Click += new System.EventHandler(this.button_PAR_ADS_SELFT_TRIGGER2_Click);
            // 
            // linkLabel_DisplayShowInstructions
            // 
            this.linkLabel_DisplayShowInstructions.AutoSize = true;
            this.linkLabel_DisplayShowInstructions.Name = "linkLabel_DisplayShowInstructions";
            this.linkLabel_DisplayShowInstructions.Text = "Display format string instructions";
            this.linkLabel_DisplayShowInstructions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_DisplayShowInstructions_LinkClicked);
            // 
            // button_COPY_DISP_DEF_TEXT1
            // 
            this.button_COPY_DISP_DEF_TEXT1.AutoSize = true;
            this.button_COPY_DISP_DEF_TEXT1.Name = "button_COPY_DISP_DEF_TEXT1";
            this.button_COPY_DISP_DEF_TEXT1.Text = "Copy Default Text 1";
            this.button_COPY_DISP_DEF_TEXT1.Click += new System.EventHandler(this.button_COPY_DISP_DEF_TEXT1_Click);
            // 
            // button_COPY_DISP_ALT_TEXT1
            // 
            this.button_COPY_DISP_ALT_TEXT1.AutoSize = true;
            this.button_COPY_DISP_ALT_TEXT1.Name = "button_COPY_DISP_ALT_TEXT1";
            this.button_COPY_DISP_ALT_TEXT1.Text = "Copy Alternative Text 1";
            this.button_COPY_DISP_ALT_TEXT1.Click += new System.EventHandler(this.button_COPY_DISP_ALT_TEXT1_Click);
            // 
            // button_COPY_DISP_STARTUP_TEXT1
            // 
            this.button_COPY_DISP_STARTUP_TEXT1.AutoSize = true;
            this.button_COPY_DISP_STARTUP_TEXT1.Name = "button_COPY_DISP_STARTUP_TEXT1";
            this.button_COPY_DISP_STARTUP_TEXT1.Text = "Copy Startup Text 1";
            this.button_COPY_DISP_STARTUP_TEXT1.Click += new System.EventHandler(this.button_COPY_DISP_STARTUP_TEXT1_Click);
            // 
            // button_COPY_DISP_DEF_TEXT2
            // 
            this.button_COPY_DISP_DEF_TEXT2.AutoSize = true;
            this.button_COPY_DISP_DEF_TEXT2.Name = "button_COPY_DISP_DEF_TEXT2";
            this.button_COPY_DISP_DEF_TEXT2.Text = "Copy Default Text 2";
            this.button_COPY_DISP_DEF_TEXT2.Click += new System.EventHandler(this.button_COPY_DISP_DEF_TEXT2_Click);
            // 
            // button_COPY_DISP_ALT_TEXT2
            // 
            this.button_COPY_DISP_ALT_TEXT2.AutoSize = true;
            this.button_COPY_DISP_ALT_TEXT2.Name = "button_COPY_DISP_ALT_TEXT2";
            this.button_COPY_DISP_ALT_TEXT2.Text = "Copy Alternative Text 2";
            this.button_COPY_DISP_ALT_TEXT2.Click += new System.EventHandler(this.button_COPY_DISP_ALT_TEXT2_Click);
            // 
            // button_COPY_DISP_STARTUP_TEXT2
            // 
            this.button_COPY_DISP_STARTUP_TEXT2.AutoSize = true;
            this.button_COPY_DISP_STARTUP_TEXT2.Name = "button_COPY_DISP_STARTUP_TEXT2";
            this.button_COPY_DISP_STARTUP_TEXT2.Text = "Copy Startup Text 2";
            this.button_COPY_DISP_STARTUP_TEXT2.Click += new System.EventHandler(this.button_COPY_DISP_STARTUP_TEXT2_Click);
            // 
            // button_COPY_DISP_DEF_TEXT3
            // 
            this.button_COPY_DISP_DEF_TEXT3.AutoSize = true;
            this.button_COPY_DISP_DEF_TEXT3.Name = "button_COPY_DISP_DEF_TEXT3";
            this.button_COPY_DISP_DEF_TEXT3.Text = "Copy Default Text 3";
            this.button_COPY_DISP_DEF_TEXT3.Click += new System.EventHandler(this.button_COPY_DISP_DEF_TEXT3_Click);
            // 
            // button_COPY_DISP_ALT_TEXT3
            // 
            this.button_COPY_DISP_ALT_TEXT3.AutoSize = true;
            this.button_COPY_DISP_ALT_TEXT3.Name = "button_COPY_DISP_ALT_TEXT3";
            this.button_COPY_DISP_ALT_TEXT3.Text = "Copy Alternative Text 3";
            this.button_COPY_DISP_ALT_TEXT3.Click += new System.EventHandler(this.button_COPY_DISP_ALT_TEXT3_Click);
            // 
            // button_COPY_DISP_STARTUP_TEXT3
            // 
            this.button_COPY_DISP_STARTUP_TEXT3.AutoSize = true;
            this.button_COPY_DISP_STARTUP_TEXT3.Name = "button_COPY_DISP_STARTUP_TEXT3";
            this.button_COPY_DISP_STARTUP_TEXT3.Text = "Copy Startup Text 3";
            this.button_COPY_DISP_STARTUP_TEXT3.Click += new System.EventHandler(this.button_COPY_DISP_STARTUP_TEXT3_Click);
            // 
            // button_COPY_DISP_DEF_TEXT4
            // 
            this.button_COPY_DISP_DEF_TEXT4.AutoSize = true;
            this.button_COPY_DISP_DEF_TEXT4.Name = "button_COPY_DISP_DEF_TEXT4";
            this.button_COPY_DISP_DEF_TEXT4.Text = "Copy Default Text 4";
            this.button_COPY_DISP_DEF_TEXT4.Click += new System.EventHandler(this.button_COPY_DISP_DEF_TEXT4_Click);
            // 
            // button_COPY_DISP_ALT_TEXT4
            // 
            this.button_COPY_DISP_ALT_TEXT4.AutoSize = true;
            this.button_COPY_DISP_ALT_TEXT4.Name = "button_COPY_DISP_ALT_TEXT4";
            this.button_COPY_DISP_ALT_TEXT4.Text = "Copy Alternative Text 4";
            this.button_COPY_DISP_ALT_TEXT4.Click += new System.EventHandler(this.button_COPY_DISP_ALT_TEXT4_Click);
            // 
            // button_COPY_DISP_STARTUP_TEXT4
            // 
            this.button_COPY_DISP_STARTUP_TEXT4.AutoSize = true;
            this.button_COPY_DISP_STARTUP_TEXT4.Name = "button_COPY_DISP_STARTUP_TEXT4";
            this.button_COPY_DISP_STARTUP_TEXT4.Text = "Copy Startup Text 4";
            this.button_COPY_DISP_STARTUP_TEXT4.Click += new System.EventHandler(this.button_COPY_DISP_STARTUP_TEXT4_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label_MonitorCH1ActualOutputPower, label_MonitorCH2ActualOutputPower
            // 
            this.label_MonitorCH1ActualOutputPower.AutoSize = true;
            this.label_MonitorCH1ActualOutputPower.Name = "label_MonitorCH1ActualOutputPower";
            this.label_MonitorCH1ActualOutputPower.Text = "?";
            this.label_MonitorCH2ActualOutputPower.AutoSize = true;
            this.label_MonitorCH2ActualOutputPower.Name = "label_MonitorCH2ActualOutputPower";
            this.label_MonitorCH2ActualOutputPower.Text = "?";
            // 
            // button_PAR_SINK_FILTER_RESET
            // 
            this.button_PAR_SINK_FILTER_RESET.AutoSize = true;
            this.button_PAR_SINK_FILTER_RESET.Name = "button_PAR_SINK_FILTER_RESET";
            this.button_PAR_SINK_FILTER_RESET.Text = "Reset Sink Filter";
            this.button_PAR_SINK_FILTER_RESET.Click += new System.EventHandler(this.button_PAR_SINK_FILTER_RESET_Click);
            // 
            // textBox_BootloaderPath
            // 
            this.textBox_BootloaderPath.Name = "textBox_BootloaderPath";
            this.textBox_BootloaderPath.Size = new Size(300, 20);
            // 
            // label_BootloaderStatus, label_ComBranchId
            // 
            this.label_BootloaderStatus.AutoSize = true;
            this.label_BootloaderStatus.Name = "label_BootloaderStatus";
            this.label_BootloaderStatus.Text = "";
            this.label_ComBranchId.AutoSize = true;
            this.label_ComBranchId.Name = "label_ComBranchId";
            this.label_ComBranchId.Text = "?";
            // 
            // label_MoniPowerStageTemp1 .. label_MoniPowerStageTemp4
            // 
            this.label_MoniPowerStageTemp1.AutoSize = true;
            this.label_MoniPowerStageTemp1.Name = "label_MoniPowerStageTemp1";
            this.label_MoniPowerStageTemp1.Text = "?";
            this.label_MoniPowerStageTemp2.AutoSize = true;
            this.label_MoniPowerStageTemp2.Name = "label_MoniPowerStageTemp2";
            this.label_MoniPowerStageTemp2.Text = "?";
            this.label_MoniPowerStageTemp3.AutoSize = true;
            this.label_MoniPowerStageTemp3.Name = "label_MoniPowerStageTemp3";
            this.label_MoniPowerStageTemp3.Text = "?";
            this.label_MoniPowerStageTemp4.AutoSize = true;
            this.label_MoniPowerStageTemp4.Name = "label_MoniPowerStageTemp4";
            this.label_MoniPowerStageTemp4.Text = "?";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Monitor);
            this.tabControl1.Controls.Add(this.tabPage_Settings);
            this.tabControl1.Controls.Add(this.tabPage_Maintenance);
            this.tabControl1.Controls.Add(this.tabPage_Chart);
            this.tabControl1.Controls.Add(this.tabPage_AutoTuning);
            this.tabControl1.Controls.Add(this.tabPage_Advanced);
            this.tabControl1.Controls.Add(this.tabPage_FastChart);
            this.tabControl1.Controls.Add(this.tabPage_Misc);
            this.tabControl1.Controls.Add(this.tabPage_AdsSelfCheck);
            this.tabControl1.Controls.Add(this.tabPage_GPIO);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage_Monitor
            // 
            page = this.NewPagePanel(this.tabPage_Monitor, "tabPage_Monitor", "Monitor");
            this.AddGroupBox(page, this.groupBox_Moni_Power, "groupBox_Moni_Power", "Power",
                NewCaption("CH1 Output Power:"), this.label_MonitorCH1ActualOutputPower,
                NewCaption("CH2 Output Power:"), this.label_MonitorCH2ActualOutputPower);
            // 
            // tabPage_Maintenance
            // 
            page = this.NewPagePanel(this.tabPage_Maintenance, "tabPage_Maintenance", "Maintenance");
            this.AddGroupBox(page, this.groupBox3, "groupBox3", "Version", NewCaption("Build:"), this.label_uc_BuildNumber);
            this.AddGroupBox(page, this.groupBox81, "groupBox81", "Service Connection",
                NewCaption("Connection:"), this.comboBox_ServiceSoftware_Connection,
                NewCaption("IP Address:"), this.textBox_Ethernet_IP,
                NewCaption("Device Address:"), this.textBox_DeviceAddressForServiceCom,
                this.button_SetDeviceAddressForServiceCom,
                NewCaption("Active:"), this.label_ServiceSoftware_Connection, this.label_Ethernet_IP,
                this.label_DeviceAddressForServiceCom,
                NewCaption("Program Arguments:"), this.textBox_ApplicationArguments);
            this.AddGroupBox(page, this.groupBox92, "groupBox92", "ME Parameter File", this.button_create_meparFile);
            this.AddGroupBox(page, this.groupBox93, "groupBox93", "Send ME Parameter String",
                this.textBox_Send_mepar_FileString, this.button_Send_mepar_String);
            this.AddGroupBox(page, this.groupBox91, "groupBox91", "Set Address",
                this.checkBox_Enable_SetAddress, NewCaption("Serial Number:"), this.textBox_SetAddress_SN,
                NewCaption("Device Type:"), this.textBox_SetAddress_DevType,
                NewCaption("Option:"), this.textBox_SetAddress_Option,
                NewCaption("New Address:"), this.textBox_SetAddress_NewAddress, this.button_SetAddress_Set);
            // 
            // tabPage_Settings
            // 
            page = this.NewPagePanel(this.tabPage_Settings, "tabPage_Settings", "Settings");
            this.AddGroupBox(page, this.groupBox6, "groupBox6", "CH1 Operating Mode");
            this.AddGroupBox(page, this.groupBox8, "groupBox8", "CH1 Set Current");
            // 
            // tabPage_Debug (added by the login)
            // 
            page = this.NewPagePanel(this.tabPage_Debug, "tabPage_Debug", "Debug",
                this.checkBox_EnableDebugOutput, this.textBox_debug);
            // 
            // tabPage_Control (added by the login)
            // 
            page = this.NewPagePanel(this.tabPage_Control, "tabPage_Control", "Control");
            this.AddGroupBox(page, this.groupBox10, "groupBox10", "Control",
                NewCaption("Parameter ID:"), this.textBox_PramID, NewCaption("Instance:"), this.textBox_ParInst,
                NewCaption("Value:"), this.textBox_ParValue, this.button_ParRead,
                this.button_SetAsFloat32Param, this.button_SetAsint32Param, this.button_MeParCom_ReadLimit,
                this.button_ResetDevice);
            this.AddGroupBox(page, this.groupBox11, "groupBox11", "Query Result", this.listBox_QueryResult);
            this.AddGroupBox(page, this.groupBox13, "groupBox13", "UART Baud Rate");
            this.AddGroupBox(page, this.groupBox1, "groupBox1", "Base Plate Temperature", this.label_MoniBasePlateTemp);
            // 
            // tabPage_ME (added by the login)
            // 
            page = this.NewPagePanel(this.tabPage_ME, "tabPage_ME", "ME",
                NewCaption("Serial Number:"), this.labelM_PAR_VER_HW_SERNR,
                NewCaption("Hardware Version:"), this.labelM_PAR_VER_HW_VERSION);
            this.AddGroupBox(page, this.groupBox34, "groupBox34", "CH2 Actual Output");
            this.AddGroupBox(page, this.groupBox33, "groupBox33", "CH1 Actual Output");
            this.AddGroupBox(page, this.groupBox35, "groupBox35", "General",
                NewCaption("Target Object Temp CH1:"), this.label_TargetObjectTemp1,
                NewCaption("Target Object Temp CH2:"), this.label_TargetObjectTemp2,
                this.button_ImportConfig, this.button_ExportConfig);
            this.AddGroupBox(page, this.groupBox39, "groupBox39", "CH2 Object Temp Limits");
            this.AddGroupBox(page, this.groupBox38, "groupBox38", "CH1 Object Temp Limits");
            // 
            // tabPage_Chart
            // 
            page = this.NewPagePanel(this.tabPage_Chart, "tabPage_Chart", "Chart",
                this.chart1, NewCaption("Number of Points:"), this.textBox_Chart_Temp_NrOfPoints,
                this.button_Chart_Temp_Set, this.checkBox_Chart_Temp_AutoScroll);
            page.SetFlowBreak(this.chart1, true);
            this.AddGroupBox(page, this.groupBox54, "groupBox54", "Object Temperature",
                this.checkBox_Chart_ObjTemp1, this.checkBox_Chart_ObjTemp2);
            this.AddGroupBox(page, this.groupBox55, "groupBox55", "Current / Control Variable",
                this.checkBox_Chart_Current1, this.checkBox_Chart_Current2,
                this.checkBox_Chart_CtrVar1, this.checkBox_Chart_CtrVar2);
            this.AddGroupBox(page, this.groupBox56, "groupBox56", "Axes");
            this.AddGroupBox(page, this.groupBox59, "groupBox59", "Right Aux Axis",
                this.checkBox_Chart_Aux_Right_AutoScale, NewCaption("Min:"), this.textBox_Chart_Aux_Right_Min,
                NewCaption("Max:"), this.textBox_Chart_Aux_Right_Max);
            this.AddGroupBox(page, this.groupBox58, "groupBox58", "Left Aux Axis",
                this.checkBox_Chart_Aux_Left_AutoScale, NewCaption("Min:"), this.textBox_Chart_Aux_Left_Min,
                NewCaption("Max:"), this.textBox_Chart_Aux_Left_Max);
            this.AddGroupBox(page, this.groupBox57, "groupBox57", "Temperature Axis",
                this.checkBox_Chart_Temp_Left_AutoScale, NewCaption("Min:"), this.textBox_Chart_Temp_Left_Min,
                NewCaption("Max:"), this.textBox_Chart_Temp_Left_Max);
            this.AddGroupBox(page, this.groupBox19, "groupBox19", "Temperature Adjustment",
                NewCaption("Driver Status:"), this.label_DriverStatus);
            // 
            // tabPage_Advanced: its group boxes above tabControl_Expert
            // 
            page = this.NewPagePanel(this.tabPage_Advanced, "tabPage_Advanced", "Advanced");
            this.AddGroupBox(page, this.groupBox65, "groupBox65", "CH2 Object Sensor Range");
            this.AddGroupBox(page, this.groupBox64, "groupBox64", "CH1 Object Sensor Range");
            this.AddGroupBox(page, this.groupBox70, "groupBox70", "CH2 Sink Sensor Range");
            this.AddGroupBox(page, this.groupBox71, "groupBox71", "CH1 Sink Sensor Range",
                NewCaption("Object Sensor CH1:"), this.label_ObjectSensorType1,
                NewCaption("Object Sensor CH2:"), this.label_ObjectSensorType2,
                NewCaption("Sink Sensor CH1:"), this.label_SinkSensorType1,
                NewCaption("Sink Sensor CH2:"), this.label_SinkSensorType2);
            this.tabPage_Advanced.Controls.Add(this.tabControl_Expert);
            this.tabControl_Expert.BringToFront();
            // 
            // tabPage_AutoTuning
            // 
            page = this.NewPagePanel(this.tabPage_AutoTuning, "tabPage_AutoTuning", "Auto Tuning");
            this.AddGroupBox(page, this.groupBox73, "groupBox73", "Auto Tuning");
            this.AddGroupBox(page, this.groupBox75, "groupBox75", "Tuning Results",
                NewCaption("Kp:"), this.label_AutoTune_Kp, NewCaption("Ti:"), this.label_AutoTune_Ti,
                NewCaption("Td:"), this.label_AutoTune_Td, NewCaption("Ku:"), this.label_AutoTune_Ku,
                NewCaption("Tu:"), this.label_AutoTune_Tu, NewCaption("2a:"), this.label_AutoTune_2a,
                NewCaption("2d:"), this.label_AutoTune_2d);
            this.AddGroupBox(page, this.groupBox74, "groupBox74", "Tuning",
                NewCaption("Channel:"), this.comboBox_AutoTune_TEC_Instance,
                this.button_AutoTune_Tuning_Start, this.button_AutoTune_Tuning_Stop,
                this.progressBar_AutoTune, this.label_AutoTune_Status, this.button_AutoTune_Copy,
                NewCaption("Ramp Max Speed:"), this.label_AutoTune_RampMaxSpeed,
                NewCaption("Ramp Proximity Width:"), this.label_AutoTune_RampProxWidth);
            this.AddGroupBox(page, this.groupBox79, "groupBox79", "Ramp", this.checkBox_AutoTune_UseRamp);
            this.AddGroupBox(page, this.groupBox78, "groupBox78", "Options");
            this.AddGroupBox(page, this.groupBox77, "groupBox77", "Settings");
            this.AddGroupBox(page, this.groupBox80, "groupBox80", "Monitor Logging",
                NewCaption("Interval [ms]:"), this.textBox_MonitorLoggingInterval, this.button_SetMonitorlogIntervall,
                NewCaption("Active Interval [ms]:"), this.label_MonitorLoggingInterval,
                NewCaption("Entries:"), this.label_Logger_AnzEntries, this.button_ExportLoggedDataToCSV,
                NewCaption("Device Type:"), this.label_Mon_PAR_DEVICE_TYPE);
            this.AddGroupBox(page, this.groupBox76, "groupBox76", "Error Description", this.label_ErrorDescription);
            this.AddGroupBox(page, this.groupBox82, "groupBox82", "CH1 Stability Indicator");
            this.AddGroupBox(page, this.groupBox83, "groupBox83", "CH2 Stability Indicator",
                this.label_Bar_ObjectTemp1, this.label_Bar_ObjectTemp2,
                this.label_Bar_ActCurrent1, this.label_Bar_ActCurrent2);
            this.AddGroupBox(page, this.groupBox84, "groupBox84", "Lookup Table File");
            this.AddGroupBox(page, this.groupBox89, "groupBox89", "Rack Outputs", this.label_ATune_Hint);
            this.AddGroupBox(page, this.groupBox15, "groupBox15", "Service Communication",
                NewCaption("Initial Com Speed:"), this.textBox_InitialComSpeed,
                NewCaption("High Com Speed:"), this.textBox_HiComSpeed, this.checkBox_DisableSericeCom);
            this.AddGroupBox(page, this.groupBox90, "groupBox90", "Output Current Sum",
                this.label_Bar_ActVoltage1, this.label_Bar_ActVoltage2);
            this.AddGroupBox(page, this.groupBox94, "groupBox94", "Output Power Limit");
            // 
            // tabControl_Expert
            // 
            this.tabControl_Expert.Controls.Add(this.tabPage_TempMeas);
            this.tabControl_Expert.Controls.Add(this.tabPage_LUT);
            this.tabControl_Expert.Controls.Add(this.tabPage_TemperatureObject);
            this.tabControl_Expert.Controls.Add(this.tabPage_TemperatureSink);
            this.tabControl_Expert.Controls.Add(this.tabPage_Temp_PID);
            this.tabControl_Expert.Controls.Add(this.tabPage_FAN);
            this.tabControl_Expert.Controls.Add(this.tabPage_TempConversion);
            this.tabControl_Expert.Controls.Add(this.tabPage_Display);
            this.tabControl_Expert.Dock = DockStyle.Fill;
            this.tabControl_Expert.Name = "tabControl_Expert";
            this.tabControl_Expert.SelectedIndex = 0;
            // 
            // tabPage_TempMeas
            // 
            page = this.NewPagePanel(this.tabPage_TempMeas, "tabPage_TempMeas", "Temperature Measurement");
            this.AddGroupBox(page, this.groupBox69, "groupBox69", "CH2 Object Measurement",
                NewCaption("Current Source:"), this.label_TempMeasCh2_ISource, this.comboBox_TempMeasCh2_ISource,
                NewCaption("PGA Gain:"), this.label_TempMeasCh2PGAGain, this.comboBox_TempMeasCh2PGAGain);
            this.AddGroupBox(page, this.groupBox68, "groupBox68", "CH1 Object Measurement",
                NewCaption("Current Source:"), this.label_TempMeasCh1_ISource, this.comboBox_TempMeasCh1_ISource,
                NewCaption("PGA Gain:"), this.label_TempMeasCh1PGAGain, this.comboBox_TempMeasCh1PGAGain,
                this.checkBox_ImportExpertSettings);
            // 
            // tabPage_LUT
            // 
            page = this.NewPagePanel(this.tabPage_LUT, "tabPage_LUT", "Lookup Table");
            this.AddGroupBox(page, this.groupBox87, "groupBox87", "CH2 Lookup Table");
            this.AddGroupBox(page, this.groupBox88, "groupBox88", "CH2 Table Execution",
                NewCaption("Table:"), this.textBox_LUT2_TableToExe, NewCaption("Repetitions:"), this.textBox_LUT2_NrOfRep,
                this.button_LUT2_Start, this.button_LUT2_Cancel, this.label_LUT2_Status, this.label_LUT_Hint2);
            this.AddGroupBox(page, this.groupBox7, "groupBox7", "CH1 Lookup Table");
            this.AddGroupBox(page, this.groupBox86, "groupBox86", "CH1 Table Execution",
                NewCaption("Table:"), this.textBox_LUT1_TableToExe, NewCaption("Repetitions:"), this.textBox_LUT1_NrOfRep,
                this.button_LUT1_Start, this.button_LUT1_Cancel, this.label_LUT1_Status, this.label_LUT_Hint1);
            this.AddGroupBox(page, this.groupBox85, "groupBox85", "Lookup Table Download",
                this.button_LUT_LoadCSVFile, this.button_LUT_Download, this.progressBar_LUT_Download,
                this.label_LUT_Download_Info);
            // 
            // tabPage_TemperatureObject
            // 
            page = this.NewPagePanel(this.tabPage_TemperatureObject, "tabPage_TemperatureObject", "Object Temperature");
            this.AddGroupBox(page, this.groupBox2, "groupBox2", "Object Temperature");
            this.AddGroupBox(page, this.groupBox4, "groupBox4", "CH1 Measurement",
                NewCaption("Object ADC:"), this.label_MoniTempObj1_ADC,
                NewCaption("Error Number:"), this.label_CurrentErrorNumber, this.button_StartLogFile);
            this.AddGroupBox(page, this.groupBox5, "groupBox5", "Log File", this.label_log_file, this.button_StopLogFile);
            this.AddGroupBox(page, this.groupBox9, "groupBox9", "Measurement");
            this.AddGroupBox(page, this.groupBox14, "groupBox14", "CH2 Measurement",
                NewCaption("Object ADC:"), this.label_MoniTempObj2_ADC);
            this.AddGroupBox(page, this.groupBox12, "groupBox12", "CH2 Output / Error");
            this.AddGroupBox(page, this.groupBox17, "groupBox17", "CH1 Temperatures");
            this.AddGroupBox(page, this.groupBox20, "groupBox20", "CH2 Temperatures");
            // 
            // tabPage_TemperatureSink
            // 
            page = this.NewPagePanel(this.tabPage_TemperatureSink, "tabPage_TemperatureSink", "Sink Temperature");
            this.AddGroupBox(page, this.groupBox43, "groupBox43", "CH2 Sink Mode");
            this.AddGroupBox(page, this.groupBox37, "groupBox37", "CH2 Sink Limits");
            this.AddGroupBox(page, this.groupBox42, "groupBox42", "CH1 Sink Mode");
            this.AddGroupBox(page, this.groupBox36, "groupBox36", "CH1 Sink Limits");
            this.AddGroupBox(page, this.groupBox18, "groupBox18", "Max Temperature Ramps");
            this.AddGroupBox(page, this.groupBox45, "groupBox45", "CH2 Output Enable");
            this.AddGroupBox(page, this.groupBox44, "groupBox44", "CH1 Output Enable", this.button_Reset);
            this.AddGroupBox(page, this.groupBox47, "groupBox47", "CH2 Modelization");
            this.AddGroupBox(page, this.groupBox46, "groupBox46", "CH1 Modelization");
            this.AddGroupBox(page, this.groupBox49, "groupBox49", "CH2 Load Resistor");
            this.AddGroupBox(page, this.groupBox48, "groupBox48", "CH1 Load Resistor");
            this.AddGroupBox(page, this.groupBox50, "groupBox50", "CH1 PID Limits");
            this.AddGroupBox(page, this.groupBox51, "groupBox51", "CH2 PID Limits");
            this.AddGroupBox(page, this.groupBox52, "groupBox52", "Firmware Update",
                this.button_LoadHex, NewCaption("File:"), this.textBox_BootloaderPath, this.button_UpdateDevice,
                this.progressBar_Bootloader, this.label_BootloaderStatus);
            // 
            // tabPage_Temp_PID
            // 
            page = this.NewPagePanel(this.tabPage_Temp_PID, "tabPage_Temp_PID", "Temperature Control");
            this.AddGroupBox(page, this.groupBox22, "groupBox22", "CH2 PID Controller");
            this.AddGroupBox(page, this.groupBox21, "groupBox21", "CH1 PID Controller");
            this.AddGroupBox(page, this.groupBox24, "groupBox24", "CH2 Target Temperature");
            this.AddGroupBox(page, this.groupBox23, "groupBox23", "CH1 Target Temperature");
            this.AddGroupBox(page, this.groupBox25, "groupBox25", "CH1 Control Variable");
            this.AddGroupBox(page, this.groupBox26, "groupBox26", "CH2 Control Variable");
            this.AddGroupBox(page, this.groupBox27, "groupBox27", "CH1 Peltier");
            this.AddGroupBox(page, this.groupBox28, "groupBox28", "CH2 Peltier");
            this.AddGroupBox(page, this.groupBox29, "groupBox29", "CH1 Output Limits");
            this.AddGroupBox(page, this.groupBox30, "groupBox30", "CH2 Output Limits");
            this.AddGroupBox(page, this.groupBox31, "groupBox31", "Target Temperature Ramp");
            // 
            // tabPage_FAN
            // 
            page = this.NewPagePanel(this.tabPage_FAN, "tabPage_FAN", "Fan");
            this.AddGroupBox(page, this.groupBox98, "groupBox98", "CH1 Fan Temperature");
            this.AddGroupBox(page, this.groupBox97, "groupBox97", "CH1 Fan Enable");
            this.AddGroupBox(page, this.groupBox99, "groupBox99", "CH1 Fan Controllers");
            this.AddGroupBox(page, this.groupBox100, "groupBox100", "CH2 Fan Speed Controller");
            this.AddGroupBox(page, this.groupBox101, "groupBox101", "CH2 Fan Temperature");
            this.AddGroupBox(page, this.groupBox102, "groupBox102", "CH2 Fan Enable");
            this.AddGroupBox(page, this.groupBox104, "groupBox104", "CH2 Fan State");
            this.AddGroupBox(page, this.groupBox103, "groupBox103", "CH1 Fan State");
            // 
            // tabPage_TempConversion
            // 
            page = this.NewPagePanel(this.tabPage_TempConversion, "tabPage_TempConversion", "Temperature Conversion");
            this.AddGroupBox(page, this.groupBox136, "groupBox136", "CH2 Voltage Conversion");
            this.AddGroupBox(page, this.groupBox135, "groupBox135", "CH2 Sensor Type");
            this.AddGroupBox(page, this.groupBox134, "groupBox134", "CH1 Sensor Type");
            this.AddGroupBox(page, this.groupBox133, "groupBox133", "CH1 Voltage Conversion");
            this.AddGroupBox(page, this.groupBox67, "groupBox67", "CH2 Object NTC");
            this.AddGroupBox(page, this.groupBox66, "groupBox66", "CH1 Object NTC");
            this.AddGroupBox(page, this.groupBox63, "groupBox63", "CH2 Sink NTC");
            this.AddGroupBox(page, this.groupBox62, "groupBox62", "CH1 Sink NTC");
            // 
            // tabPage_Display
            // 
            page = this.NewPagePanel(this.tabPage_Display, "tabPage_Display", "Display",
                this.linkLabel_DisplayShowInstructions,
                this.button_COPY_DISP_DEF_TEXT1, this.button_COPY_DISP_ALT_TEXT1, this.button_COPY_DISP_STARTUP_TEXT1,
                this.button_COPY_DISP_DEF_TEXT2, this.button_COPY_DISP_ALT_TEXT2, this.button_COPY_DISP_STARTUP_TEXT2,
                this.button_COPY_DISP_DEF_TEXT3, this.button_COPY_DISP_ALT_TEXT3, this.button_COPY_DISP_STARTUP_TEXT3,
                this.button_COPY_DISP_DEF_TEXT4, this.button_COPY_DISP_ALT_TEXT4, this.button_COPY_DISP_STARTUP_TEXT4);
            this.AddGroupBox(page, this.groupBox95, "groupBox95", "Display Type");
            // 
            // tabPage_GPIO: tabControl_GPIO fills it
            // 
            page = this.NewPagePanel(this.tabPage_GPIO, "tabPage_GPIO", "GPIO");
            this.tabPage_GPIO.Controls.Add(this.tabControl_GPIO);
            this.tabControl_GPIO.BringToFront();
            // 
            // tabControl_GPIO
            // 
            this.tabControl_GPIO.Controls.Add(this.tabPage_GPIODetail);
            this.tabControl_GPIO.Controls.Add(this.tabPage_GPIOGeneral);
            this.tabControl_GPIO.Dock = DockStyle.Fill;
            this.tabControl_GPIO.Name = "tabControl_GPIO";
            this.tabControl_GPIO.SelectedIndex = 0;
            // 
            // tabPage_GPIODetail, tabPage_GPIOGeneral
            // 
            page = this.NewPagePanel(this.tabPage_GPIODetail, "tabPage_GPIODetail", "GPIO Detail");
            page = this.NewPagePanel(this.tabPage_GPIOGeneral, "tabPage_GPIOGeneral", "GPIO General");
            this.AddGroupBox(page, this.groupBox137, "groupBox137", "GPIO Channels");
            // 
            // tabPage_Misc
            // 
            page = this.NewPagePanel(this.tabPage_Misc, "tabPage_Misc", "Misc");
            this.AddGroupBox(page, this.groupBox105, "groupBox105", "Flash Save");
            this.AddGroupBox(page, this.groupBox106, "groupBox106", "CH1 Object Temp Source");
            this.AddGroupBox(page, this.groupBox108, "groupBox108", "Fan PWM Frequency");
            this.AddGroupBox(page, this.groupBox_ExpertTempLoadDefault, "groupBox_ExpertTempLoadDefault", "Load Default Settings",
                this.comboBox_ExpertTempLoadDefault, this.button_ExpertTempLoadDefault);
            this.AddGroupBox(page, this.groupBox110, "groupBox110", "Auto Reset");
            this.AddGroupBox(page, this.groupBox111, "groupBox111", "CH2 Up/Down Target");
            this.AddGroupBox(page, this.groupBox109, "groupBox109", "CH1 Up/Down Target", this.checkBox_ExportAllValuesToCSV);
            this.AddGroupBox(page, this.groupBox40, "groupBox40", "Slow PI Values",
                this.checkBox_AutoTuning_UseSlowPI_Values, NewCaption("Kp:"), this.label_AutoTune_SlowKp,
                NewCaption("Ti:"), this.label_AutoTune_SlowTi);
            this.AddGroupBox(page, this.groupBox112, "groupBox112", "D Part Damping",
                this.checkBox_AutoTuning_DPartDampingValue, this.label_AutoTuning_DPartDampingValue);
            this.AddGroupBox(page, this.groupBox16, "groupBox16", "Thermal Model",
                NewCaption("Model Speed:"), this.comboBox_AutoTune_ThermalModelSpeed, this.listBox1,
                this.button_ClearMonitorData);
            this.AddGroupBox(page, this.groupBox113, "groupBox113", "Watchdog");
            this.AddGroupBox(page, this.groupBox114, "groupBox114", "CH2 Limit Error Delay");
            this.AddGroupBox(page, this.groupBox116, "groupBox116", "CH1 Limit Error Delay");
            this.AddGroupBox(page, this.groupBox117, "groupBox117", "CH2 Pump Control");
            this.AddGroupBox(page, this.groupBox115, "groupBox115", "CH1 Pump Control");
            this.AddGroupBox(page, this.groupBox118, "groupBox118", "Device Temperature Limits");
            this.AddGroupBox(page, this.groupBox119, "groupBox119", "Device Temperature Mode");
            this.AddGroupBox(page, this.groupBox_SystemDebugValues, "groupBox_SystemDebugValues", "System Debug Values",
                NewCaption("Unique ID:"), this.label_UniqueId);
            this.groupBox_SystemDebugValues.Visible = false;
            this.AddGroupBox(page, this.groupBox107, "groupBox107", "Control Cycle / Observer");
            // 
            // tabPage_FastChart
            // 
            page = this.NewPagePanel(this.tabPage_FastChart, "tabPage_FastChart", "Fast Chart",
                this.chart2, this.button_FastChartLoadData);
            page.SetFlowBreak(this.chart2, true);
            this.AddGroupBox(page, this.groupBox120, "groupBox120", "Control Variable Axis",
                this.checkBox_FastChart_CtrlV_AutoScale, NewCaption("Min:"), this.textBox_FastChart_CtrlV_Min,
                NewCaption("Max:"), this.textBox_FastChart_CtrlV_Max);
            this.AddGroupBox(page, this.groupBox121, "groupBox121", "Current Axis",
                this.checkBox_FastChart_Current_AutoScale, NewCaption("Min:"), this.textBox_FastChart_Current_Min,
                NewCaption("Max:"), this.textBox_FastChart_Current_Max);
            this.AddGroupBox(page, this.groupBox122, "groupBox122", "Temperature Axis",
                this.checkBox_FastChart_ObjT_AutoScale, NewCaption("Min:"), this.textBox_FastChart_ObjT_Min,
                NewCaption("Max:"), this.textBox_FastChart_ObjT_Max);
            this.AddGroupBox(page, this.groupBox123, "groupBox123", "Current / Control Variable",
                this.checkBox_FastChart_Current1, this.checkBox_FastChart_Current2,
                this.checkBox_FastChart_CtrlV1, this.checkBox_FastChart_CtrlV2);
            this.AddGroupBox(page, this.groupBox124, "groupBox124", "Object Temperature",
                this.checkBox_FastChart_ObjTemp1, this.checkBox_FastChart_ObjTemp2);
            this.AddGroupBox(page, this.groupBox126, "groupBox126", "UART Delay");
            this.AddGroupBox(page, this.groupBox125, "groupBox125", "RS485 / Debug",
                NewCaption("RS485 CH1 Baud Rate:"), this.label_RS485_CH1_BaudRate, this.textBox_RS485_CH1_BaudRate);
            this.AddGroupBox(page, this.groupBox127, "groupBox127", "Fast Chart Data",
                NewCaption("Number of Points:"), this.comboBox_FastChartNrOfPoints, this.label_FastChart_PointsInCache,
                this.button_DSO_StartLogging, this.button_DSO_StopLogging,
                NewCaption("Logged Entries:"), this.label_DSO_NrOfLogEntrys);
            this.AddGroupBox(page, this.groupBox129, "groupBox129", "CH2 Cool/Heat Only");
            this.AddGroupBox(page, this.groupBox128, "groupBox128", "CH1 Cool/Heat Only");
            this.AddGroupBox(page, this.groupBox131, "groupBox131", "CH2 Alternative Targets");
            this.AddGroupBox(page, this.groupBox130, "groupBox130", "CH1 Alternative Targets");
            this.AddGroupBox(page, this.groupBox132, "groupBox132", "Time Base",
                NewCaption("Temp Control CH1:"), this.label_TimeBase_TempCtrl1,
                NewCaption("Temp Control CH2:"), this.label_TimeBase_TempCtrl2,
                NewCaption("Fast Chart:"), this.label_TimeBase_DSO);
            this.AddGroupBox(page, this.groupBox60, "groupBox60", "CH2 Sink ADC Calibration");
            this.AddGroupBox(page, this.groupBox61, "groupBox61", "CH1 Sink ADC Calibration");
            // 
            // tabPage_AdsSelfCheck
            // 
            page = this.NewPagePanel(this.tabPage_AdsSelfCheck, "tabPage_AdsSelfCheck", "ADS Self Check");
            this.AddGroupBox(page, this.groupBox72, "groupBox72", "CH1 Self Check", this.button_PAR_ADS_SELFT_TRIGGER1);
            this.AddGroupBox(page, this.groupBox96, "groupBox96", "CH1 References");
            this.AddGroupBox(page, this.groupBox138, "groupBox138", "CH2 References");
            this.AddGroupBox(page, this.groupBox139, "groupBox139", "CH2 Self Check", this.button_PAR_ADS_SELFT_TRIGGER2);
            this.AddGroupBox(page, this.groupBox141, "groupBox141", "Output Stage");
            this.AddGroupBox(page, this.groupBox_TEC2_DriverDebugVal, "groupBox_TEC2_DriverDebugVal", "CH2 Driver Debug Values");
            this.groupBox_TEC2_DriverDebugVal.Visible = false;
            this.AddGroupBox(page, this.groupBox_TEC1_DriverDebugVal, "groupBox_TEC1_DriverDebugVal", "CH1 Driver Debug Values",
                this.pictureBox1);
            this.groupBox_TEC1_DriverDebugVal.Visible = false;
            this.AddGroupBox(page, this.groupBox142, "groupBox142", "Hardware Test");
            this.AddGroupBox(page, this.groupBox41, "groupBox41", "Sink NTC ADC");
            this.AddGroupBox(page, this.groupBox140, "groupBox140", "Sink Filter", this.button_PAR_SINK_FILTER_RESET);
            this.AddGroupBox(page, this.groupBox32, "groupBox32", "System Settings");
            this.AddGroupBox(page, this.groupBox143, "groupBox143", "Bootloader");
            this.AddGroupBox(page, this.groupBox144, "groupBox144", "Com Internals",
                NewCaption("Branch ID:"), this.label_ComBranchId);
            this.AddGroupBox(page, this.groupBoxPowerSupplyTemperatures, "groupBoxPowerSupplyTemperatures", "Power Stage Temperatures",
                NewCaption("Stage 1:"), this.label_MoniPowerStageTemp1, NewCaption("Stage 2:"), this.label_MoniPowerStageTemp2,
                NewCaption("Stage 3:"), this.label_MoniPowerStageTemp3, NewCaption("Stage 4:"), this.label_MoniPowerStageTemp4);
            this.groupBoxPowerSupplyTemperatures.Visible = false;
            this.AddGroupBox(page, this.groupBox145, "groupBox145", "CANopen");
            this.AddGroupBox(page, this.groupBox147, "groupBox147", "CH2 Self Check Results");
            this.AddGroupBox(page, this.groupBox146, "groupBox146", "CH1 Self Check Results");
            // 
            // Form1
            // 
            this.ClientSize = new Size(1280, 860);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(flowLayoutPanel_Top);
            this.Name = "Form1";
            this.Text = "VelbeNex";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable_Monitor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Gives a tab page its name and text and the one flow panel (Dock Top, AutoSize) that
        /// holds its group boxes; controls passed here sit on the page before the group boxes.
        /// The page scrolls, not the panel: Mono lays out a scrolled flow panel with all its rows
        /// at the top, so each layout (a label's new text) put a scrolled page back to its top.
        /// </summary>
        private FlowLayoutPanel NewPagePanel(TabPage page, string name, string text, params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.Dock = DockStyle.Top;
            panel.WrapContents = true;
            panel.Controls.AddRange(controls);
            page.AutoScroll = true;
            page.Controls.Add(panel);
            page.Name = name;
            page.Text = text;
            page.UseVisualStyleBackColor = true;
            return panel;
        }

        /// <summary>
        /// Makes groupBox AutoSize with its only direct child, Controls[0], a top-down flow panel
        /// that holds the group's controls (InitializeMeParComponents adds the parameter controls
        /// there), and adds the group box to its page's flow panel.
        /// </summary>
        private void AddGroupBox(FlowLayoutPanel pagePanel, GroupBox groupBox, string name, string text, params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Location = new Point(6, 18);
            panel.Controls.AddRange(controls);
            groupBox.AutoSize = true;
            groupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox.Controls.Add(panel);
            groupBox.Name = name;
            groupBox.Text = text;
            pagePanel.Controls.Add(groupBox);
        }

        private static Label NewCaption(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            return label;
        }

        private static void AddSeries(Chart chart, string name, Color color, AxisType yAxisType)
        {
            Series series = new Series(name);
            series.ChartArea = "ChartArea1";
            series.ChartType = SeriesChartType.Line;
            series.Color = color;
            series.YAxisType = yAxisType;
            chart.Series.Add(series);
        }
    }
}
