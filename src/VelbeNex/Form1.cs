using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;

using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;


namespace VelbeNex
{
    public partial class Form1 : System.Windows.Forms.Form

    {
        private TcpClient ETHCom;
        private NetworkStream netStream;

        private DataRow CSV_MonitorDataRow;

        private string meparData;
        private string ServiceSWName;
        private TcpListener SeSoTCP_Listener;
        private TcpClient SeSoTCP_Client;
        private NetworkStream SeSoTCP_Stream;
        private string SeSoTCP_RxMessage;
        private string SeSoTCP_TxMesssage;
        private string AutoADC_Cal_Status;
        private BootloaderSeSoTcpStatuses BootloaderSeSoTcpStatus;
        private string BootloaderSeSoTcpErrorText;
        private Label[] BulkParRecord_LabelValues;
        private ComboBox[] BulkParRecord_ComboValues;
        private StreamWriter DSO_StreamWriter;
        private readonly DisplayFormatStringInstructions displayFormatStringInstructions;
        private BinaryReader BootloaderBinaryReader;

        private System.Windows.Forms.Timer timer_com;
        private TextBox textBox_login;
        private Panel panel_connect;
        private Button button_login;
        private Label label_connect;
        private Label label_status;
        private Button button_ReadConfig;
        private Button button_WriteConfig;
        private Label label10;
        private Label label_MPWR;
        private Label label14;
        private Label label_M33V;
        private Label label16;
        private Label label_M10V;
        private OpenFileDialog openFileDialog_Ini;
        private TabControl tabControl1;
        private TabPage tabPage_Monitor;
        private GroupBox groupBox_Moni_Power;
        private TabPage tabPage_Maintenance;
        private GroupBox groupBox3;
        private Label label_uc_BuildNumber;
        private Label label_uc_Version;
        private Label label18;
        private Label label2;
        private TabPage tabPage_Settings;
        private GroupBox groupBox6;
        private Label label_PAR_TEC1_MODE;
        private Label label21;
        private Label label19;
        private ComboBox comboBox_PAR_TEC1_MODE;
        private GroupBox groupBox8;
        private TextBox textBox_PAR_TEC1_Set_I;
        private Label label_PAR_TEC1_Set_I;
        private Label label26;
        private Label label27;
        private Label label29;
        private TabPage tabPage_Debug;
        private TabPage tabPage_Control;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private ListBox listBox_QueryResult;
        private GroupBox groupBox13;
        private TextBox textBox_PAR_UART_BAUDRATE1;
        private Label label_PAR_UART_BAUDRATE1;
        private Label label34;
        private Label label35;
        private Label label38;
        private GroupBox groupBox1;
        private Label label1;
        private Label label_MoniBasePlateTemp;
        private TabPage tabPage_TemperatureObject;
        private GroupBox groupBox2;
        private Label label4;
        private Label label6;
        private GroupBox groupBox4;
        private Label label3;
        private Label label_MoniTempObj1_ADC;
        private Label label12;
        private Label label_CurrentErrorNumber;
        private Button button_StartLogFile;
        private GroupBox groupBox5;
        private Label label_log_file;
        private Label label11;
        private Button button_StopLogFile;
        private GroupBox groupBox9;
        private Label label22;
        private Label label28;
        private GroupBox groupBox14;
        private Label label20;
        private Label label_MoniTempObj2_ADC;
        private TextBox textBox_PAR_TEC1_Set_U;
        private Label label_PAR_TEC1_Set_U;
        private Label label24;
        private GroupBox groupBox12;
        private TextBox textBox_PAR_TEC2_Set_U;
        private TextBox textBox_PAR_TEC2_Set_I;
        private Label label_PAR_TEC2_Set_U;
        private Label label_PAR_TEC2_Set_I;
        private Label label33;
        private Label label37;
        private Label label42;
        private Label label43;
        private Label label51;
        private Label label46;
        private Label label_PAR_ERROR_PARAMETER;
        private Label label_PAR_ERROR_INSTANCE;
        private GroupBox groupBox17;
        private Label label23;
        private Label label53;
        private Label label_PAR_SINK1_TEMPERATURE;
        private Label label_PAR_OBJ1_TEMPERATURE;
        private Label label58;
        private Label label_PAR_NTC_SINK_CH1_ADC;
        private Label label56;
        private Label label_PAR_NTC_SINK_CH2_ADC;
        private GroupBox groupBox20;
        private Label label83;
        private Label label84;
        private Label label_PAR_SINK2_TEMPERATURE;
        private Label label_PAR_OBJ2_TEMPERATURE;
        private TabPage tabPage_Temp_PID;
        private GroupBox groupBox22;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label93;
        private Label label94;
        private TextBox textBox_PAR_TEMP2_REGUL_TD;
        private TextBox textBox_PAR_TEMP2_REGUL_KP;
        private Label label_PAR_TEMP2_REGUL_KP;
        private Label label_PAR_TEMP2_REGUL_TD;
        private TextBox textBox_PAR_TEMP2_REGUL_TI;
        private Label label_PAR_TEMP2_REGUL_TI;
        private GroupBox groupBox21;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label91;
        private Label label92;
        private TextBox textBox_PAR_TEMP1_REGUL_TD;
        private TextBox textBox_PAR_TEMP1_REGUL_KP;
        private Label label_PAR_TEMP1_REGUL_KP;
        private Label label_PAR_TEMP1_REGUL_TD;
        private TextBox textBox_PAR_TEMP1_REGUL_TI;
        private Label label_PAR_TEMP1_REGUL_TI;
        private GroupBox groupBox24;
        private Label label96;
        private Label label97;
        private Label label101;
        private TextBox textBox_PAR_TEMP2_REGUL_NOM;
        private Label label_PAR_TEMP2_REGUL_NOM;
        private GroupBox groupBox23;
        private Label label95;
        private Label label98;
        private Label label99;
        private TextBox textBox_PAR_TEMP1_REGUL_NOM;
        private Label label_PAR_TEMP1_REGUL_NOM;
        private GroupBox groupBox25;
        private Label label102;
        private Label label_PAR_TEMP1_CTRL_VAR;
        private GroupBox groupBox26;
        private Label label100;
        private Label label_PAR_TEMP2_CTRL_VAR;
        private GroupBox groupBox27;
        private Label label112;
        private Label label103;
        private Label label104;
        private Label label105;
        private TextBox textBox_PAR_PELT1_MAXDT;
        private Label label_PAR_PELT1_MAXDT;
        private TextBox textBox_PAR_PELT1_MAXI;
        private Label label_PAR_PELT1_MAXI;
        private GroupBox groupBox28;
        private Label label113;
        private Label label116;
        private Label label117;
        private Label label118;
        private TextBox textBox_PAR_PELT2_MAXDT;
        private Label label_PAR_PELT2_MAXDT;
        private TextBox textBox_PAR_PELT2_MAXI;
        private Label label_PAR_PELT2_MAXI;
        private Label label109;
        private Label label_PAR_PELT2_NORM_INOM;
        private Label label106;
        private Label label_PAR_PELT1_NORM_INOM;
        private GroupBox groupBox29;
        private TextBox textBox_PAR_TEC1_ERRORLIMIT_U;
        private TextBox textBox_PAR_TEC1_LIMIT_U;
        private TextBox textBox_PAR_TEC1_ERRORLIMIT_I;
        private Label label_PAR_TEC1_ERRORLIMIT_U;
        private TextBox textBox_PAR_TEC1_LIMIT_I;
        private Label label_PAR_TEC1_ERRORLIMIT_I;
        private Label label_PAR_TEC1_LIMIT_U;
        private Label label_PAR_TEC1_LIMIT_I;
        private Label label119;
        private Label label124;
        private Label label120;
        private Label label123;
        private Label label121;
        private Label label122;
        private GroupBox groupBox30;
        private TextBox textBox_PAR_TEC2_ERRORLIMIT_U;
        private TextBox textBox_PAR_TEC2_LIMIT_U;
        private TextBox textBox_PAR_TEC2_ERRORLIMIT_I;
        private Label label_PAR_TEC2_ERRORLIMIT_U;
        private TextBox textBox_PAR_TEC2_LIMIT_I;
        private Label label_PAR_TEC2_ERRORLIMIT_I;
        private Label label_PAR_TEC2_LIMIT_U;
        private Label label_PAR_TEC2_LIMIT_I;
        private Label label127;
        private Label label128;
        private Label label129;
        private Label label130;
        private Label label131;
        private Label label132;
        private GroupBox groupBox31;
        private Label label_PAR_TEC2_MODE;
        private Label label111;
        private Label label125;
        private ComboBox comboBox_PAR_TEC2_MODE;
        private Label label135;
        private Label label_PAR_TEMP2_NOM_RAMP_NOM;
        private Label label133;
        private Label label_PAR_TEMP1_NOM_RAMP_NOM;
        private TextBox textBox_PAR_TEMP1_NOM_RAMP_T;
        private Label label_PAR_TEMP1_NOM_RAMP_T;
        private Label label144;
        private Label label143;
        private TextBox textBox_PAR_TEMP2_NOM_RAMP_S2;
        private TextBox textBox_PAR_TEMP2_NOM_RAMP_T;
        private Label label_PAR_TEMP2_NOM_RAMP_T;
        private Label label_PAR_TEMP2_NOM_RAMP_S2;
        private Label label139;
        private Label label107;
        private TextBox textBox_PAR_TEMP1_NOM_RAMP_S2;
        private Label label_PAR_TEMP1_NOM_RAMP_S2;
        private TabPage tabPage_ME;
        private Label labelM_PAR_VER_HW_SERNR;
        private Label labelM_PAR_VER_HW_VERSION;
        private Label label156;
        private Label label155;
        private GroupBox groupBox34;
        private Label label161;
        private Label label162;
        private Label label_PAR_TEC2_Act_U;
        private Label label_PAR_TEC2_Act_I;
        private GroupBox groupBox33;
        private Label label145;
        private Label label152;
        private Label label_PAR_TEC1_Act_U;
        private Label label_PAR_TEC1_Act_I;
        private TextBox textBox_PAR_RS485_1_ADDRESS;
        private Label label_PAR_RS485_1_ADDRESS;
        private Label label159;
        private GroupBox groupBox35;
        private Label label_PAR_GENERAL_MODE;
        private Label label165;
        private Label label167;
        private ComboBox comboBox_PAR_GENERAL_MODE;
        private Label label186;
        private Label label_TargetObjectTemp2;
        private Label label185;
        private Label label_TargetObjectTemp1;
        private Button button_ImportConfig;
        private Button button_ExportConfig;
        private SaveFileDialog saveFileDialog_Ini;
        private GroupBox groupBox39;
        private Label label184;
        private Label label179;
        private Label label180;
        private Label label183;
        private TextBox textBox_PAR_TOBJECT2_UNDER;
        private Label label_PAR_TOBJECT2_UNDER;
        private Label label_PAR_TOBJECT2_OVER;
        private TextBox textBox_PAR_TOBJECT2_OVER;
        private GroupBox groupBox38;
        private Label label178;
        private Label label175;
        private Label label177;
        private Label label176;
        private TextBox textBox_PAR_TOBJECT1_UNDER;
        private TextBox textBox_PAR_TOBJECT1_OVER;
        private Label label_PAR_TOBJECT1_OVER;
        private Label label_PAR_TOBJECT1_UNDER;
        private TabPage tabPage_TemperatureSink;
        private GroupBox groupBox43;
        private Label label148;
        private Label label150;
        private TextBox textBox_PAR_TSINK2_FIXED_TEMP;
        private Label label_PAR_TSINK2_FIXED_TEMP;
        private ComboBox comboBox_PAR_TSINK2_MODE;
        private Label label_PAR_TSINK2_MODE;
        private Label label206;
        private Label label207;
        private GroupBox groupBox37;
        private Label label158;
        private Label label157;
        private Label label169;
        private Label label174;
        private TextBox textBox_PAR_TSINK2_TEMP_OVER;
        private TextBox textBox_PAR_TSINK2_TEMP_UNDER;
        private Label label_PAR_TSINK2_TEMP_UNDER;
        private Label label_PAR_TSINK2_TEMP_OVER;
        private GroupBox groupBox42;
        private Label label141;
        private TextBox textBox_PAR_TSINK1_FIXED_TEMP;
        private Label label_PAR_TSINK1_FIXED_TEMP;
        private Label label15454;
        private ComboBox comboBox_PAR_TSINK1_MODE;
        private Label label_PAR_TSINK1_MODE;
        private Label label202;
        private Label label203;
        private GroupBox groupBox36;
        private Label label153;
        private Label label154;
        private Label label171;
        private Label label173;
        private TextBox textBox_PAR_TSINK1_TEMP_UNDER;
        private Label label_PAR_TSINK1_TEMP_UNDER;
        private Label label_PAR_TSINK1_TEMP_OVER;
        private TextBox textBox_PAR_TSINK1_TEMP_OVER;
        private GroupBox groupBox18;
        private Label label63;
        private Label label64;
        private Label label204;
        private TextBox textBox_PAR_TO_MAX_RAMP2;
        private Label label_PAR_TO_MAX_RAMP2;
        private Label label201;
        private TextBox textBox_PAR_TO_MAX_RAMP1;
        private Label label_PAR_TO_MAX_RAMP1;
        private Label label210;
        private TextBox textBox_PAR_TS_MAX_RAMP2;
        private Label label_PAR_TS_MAX_RAMP2;
        private Label label208;
        private TextBox textBox_PAR_TS_MAX_RAMP1;
        private Label label_PAR_TS_MAX_RAMP1;
        private GroupBox groupBox45;
        private Label label209;
        private ComboBox comboBox_PAR_TEC_EN2;
        private Label label_PAR_TEC_EN2;
        private Label label216;
        private Label label217;
        private GroupBox groupBox44;
        private Label label212;
        private ComboBox comboBox_PAR_TEC_EN1;
        private Label label_PAR_TEC_EN1;
        private Label label214;
        private Label label215;
        private Button button_Reset;
        private Label label211;
        private GroupBox groupBox47;
        private Label label_PAR_MODELIZATION_MODE2;
        private Label label222;
        private Label label223;
        private ComboBox comboBox_PAR_MODELIZATION_MODE2;
        private GroupBox groupBox46;
        private Label label_PAR_MODELIZATION_MODE1;
        private Label label219;
        private Label label220;
        private ComboBox comboBox_PAR_MODELIZATION_MODE1;
        private GroupBox groupBox49;
        private Label label224;
        private Label label225;
        private Label label230;
        private Label label231;
        private TextBox textBox_PAR_RESISTOR_MAXI2;
        private Label label_PAR_RESISTOR_MAXI2;
        private TextBox textBox_PAR_RESISTOR_RESISTANCE2;
        private Label label_PAR_RESISTOR_RESISTANCE2;
        private GroupBox groupBox48;
        private Label label226;
        private Label label227;
        private Label label228;
        private Label label229;
        private TextBox textBox_PAR_RESISTOR_MAXI1;
        private Label label_PAR_RESISTOR_MAXI1;
        private TextBox textBox_PAR_RESISTOR_RESISTANCE1;
        private Label label_PAR_RESISTOR_RESISTANCE1;
        private GroupBox groupBox50;
        private Label label_PAR_PID_LIM_P1;
        private Label label232;
        private Label label_PAR_PID_LIM_N1;
        private Label label218;
        private GroupBox groupBox51;
        private Label label_PAR_PID_LIM_P2;
        private Label label235;
        private Label label_PAR_PID_LIM_N2;
        private Label label237;
        private GroupBox groupBox52;
        private Button button_UpdateDevice;
        private Button button_LoadHex;
        private OpenFileDialog openFileDialog_hex;
        private ProgressBar progressBar_Bootloader;
        private GroupBox groupBox53;
        private Button button_SetAsint32Param;
        private Button button_SetAsFloat32Param;
        private Button button_ParRead;
        private Label label234;
        private Label label233;
        private Label label221;
        private TextBox textBox_ParValue;
        private TextBox textBox_ParInst;
        private TextBox textBox_PramID;
        private Label label236;
        private TabPage tabPage_Chart;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private CheckBox checkBox_Chart_Temp_AutoScroll;
        private Button button_Chart_Temp_Set;
        private TextBox textBox_Chart_Temp_NrOfPoints;
        private System.Windows.Forms.Timer timer_ChartRun;
        private GroupBox groupBox54;
        private CheckBox checkBox_Chart_ObjTemp2;
        private CheckBox checkBox_Chart_ObjTemp1;
        private GroupBox groupBox55;
        private CheckBox checkBox_Chart_Current2;
        private CheckBox checkBox_Chart_Current1;
        private CheckBox checkBox_Chart_CtrVar1;
        private CheckBox checkBox_Chart_CtrVar2;
        private Label label243;
        private Label label242;
        private Label label241;
        private Label label240;
        private Label label239;
        private Label label238;
        private GroupBox groupBox56;
        private Label label244;
        private GroupBox groupBox59;
        private Label label249;
        private Label label250;
        private CheckBox checkBox_Chart_Aux_Right_AutoScale;
        private TextBox textBox_Chart_Aux_Right_Min;
        private TextBox textBox_Chart_Aux_Right_Max;
        private GroupBox groupBox58;
        private Label label247;
        private Label label248;
        private CheckBox checkBox_Chart_Aux_Left_AutoScale;
        private TextBox textBox_Chart_Aux_Left_Min;
        private TextBox textBox_Chart_Aux_Left_Max;
        private GroupBox groupBox57;
        private Label label246;
        private Label label245;
        private CheckBox checkBox_Chart_Temp_Left_AutoScale;
        private TextBox textBox_Chart_Temp_Left_Min;
        private TextBox textBox_Chart_Temp_Left_Max;
        private Label label251;
        private ComboBox comboBox_PAR_PELT_POLARITY1;
        private Label label_PAR_PELT_POLARITY1;
        private Label label254;
        private ComboBox comboBox_PAR_PELT_POLARITY2;
        private Label label_PAR_PELT_POLARITY2;
        private DataSet dataSet1;
        private DataTable dataTable_Monitor;
        private System.Windows.Forms.Timer timer_SaveMoniData;
        private SaveFileDialog saveFileDialog_CSV;
        private Button button_ResetDevice;
        private Label label256;
        private Label label_PAR_TSINK_R2;
        private Label label253;
        private Label label_PAR_TSINK_R1;
        private GroupBox groupBox19;
        private Label label60;
        private Label label65;
        private Label label67;
        private Label label81;
        private TextBox textBox_PAR_TSINK_TADJ_A02;
        private Label label_PAR_TSINK_TADJ_A02;
        private TextBox textBox_PAR_TSINK_TADJ_A12;
        private Label label_PAR_TSINK_TADJ_A12;
        private Label label259;
        private Label label257;
        private TextBox textBox_PAR_TSINK_TADJ_A01;
        private Label label_PAR_TSINK_TADJ_A01;
        private TextBox textBox_PAR_TSINK_TADJ_A11;
        private Label label_PAR_TSINK_TADJ_A11;
        private Label label82;
        private Label label_PAR_TOBJ_R2;
        private Label label73;
        private Label label_PAR_TOBJ_R1;
        private Label label294;
        private Label label279;
        private TextBox textBox_PAR_TOBJ_TADJ_A02;
        private Label label_PAR_TOBJ_TADJ_A02;
        private TextBox textBox_PAR_TOBJ_TADJ_A12;
        private Label label_PAR_TOBJ_TADJ_A12;
        private Label label55;
        private Label label57;
        private TextBox textBox_PAR_TOBJ_TADJ_A01;
        private Label label_PAR_TOBJ_TADJ_A01;
        private TextBox textBox_PAR_TOBJ_TADJ_A11;
        private Label label_PAR_TOBJ_TADJ_A11;
        private Label label309;
        private Label label_DriverStatus;
        private TabPage tabPage_Advanced;
        private GroupBox groupBox65;
        private Label label71;
        private Label label252;
        private Label label269;
        private Label label_PAR_TOBJ_MAX_T2;
        private Label label_PAR_TOBJ_MIN_T2;
        private Label label_PAR_TOBJ_MIN_R2;
        private Label label284;
        private Label label_PAR_TOBJ_MAX_R2;
        private GroupBox groupBox64;
        private Label label255;
        private Label label263;
        private Label label266;
        private Label label_PAR_TOBJ_MAX_T1;
        private Label label_PAR_TOBJ_MIN_T1;
        private Label label_PAR_TOBJ_MIN_R1;
        private Label label281;
        private Label label_PAR_TOBJ_MAX_R1;
        private GroupBox groupBox70;
        private Label label270;
        private Label label272;
        private Label label283;
        private Label label_PAR_TSINK_MAX_T2;
        private Label label_PAR_TSINK_MIN_T2;
        private Label label_PAR_TSINK_MIN_R2;
        private Label label312;
        private Label label_PAR_TSINK_MAX_R2;
        private GroupBox groupBox71;
        private Label label314;
        private Label label317;
        private Label label318;
        private Label label_PAR_TSINK_MAX_T1;
        private Label label_PAR_TSINK_MIN_T1;
        private Label label_PAR_TSINK_MIN_R1;
        private Label label326;
        private Label label_PAR_TSINK_MAX_R1;
        private Label label_ObjectSensorType2;
        private Label label329;
        private Label label_ObjectSensorType1;
        private Label label327;
        private Label label_SinkSensorType2;
        private Label label323;
        private Label label_SinkSensorType1;
        private Label label319;
        private TabPage tabPage_AutoTuning;
        private GroupBox groupBox73;
        private GroupBox groupBox75;
        private Label label334;
        private Label label344;
        private Label label333;
        private Label label343;
        private Label label332;
        private Label label_AutoTune_Tu;
        private Label label_AutoTune_Td;
        private Label label_AutoTune_Ku;
        private Label label_AutoTune_Ti;
        private Label label_AutoTune_2d;
        private Label label_AutoTune_Kp;
        private Label label339;
        private Label label_AutoTune_2a;
        private Label label331;
        private GroupBox groupBox74;
        private Label label_AutoTune_Status;
        private Button button_AutoTune_Tuning_Stop;
        private ProgressBar progressBar_AutoTune;
        private Button button_AutoTune_Tuning_Start;
        private ComboBox comboBox_AutoTune_TEC_Instance;
        private Label label322;
        private Button button_AutoTune_Copy;
        private Label label353;
        private Label label134;
        private Label label_AutoTune_RampProxWidth;
        private Label label_AutoTune_RampMaxSpeed;
        private GroupBox groupBox79;
        private CheckBox checkBox_AutoTune_UseRamp;
        private GroupBox groupBox78;
        private GroupBox groupBox77;
        private GroupBox groupBox80;
        private Button button_ExportLoggedDataToCSV;
        private Button button_SetMonitorlogIntervall;
        private Label label142;
        private Label label356;
        private TextBox textBox_MonitorLoggingInterval;
        private Label label_Logger_AnzEntries;
        private Label label_MonitorLoggingInterval;
        private Label label360;
        private Label label361;
        private Label label354;
        private Label label_Mon_PAR_DEVICE_TYPE;
        private Button button_MeParCom_ReadLimit;
        private GroupBox groupBox76;
        private Label label_ErrorDescription;
        private GroupBox groupBox82;
        private Label label13;
        private Label label160;
        private TextBox textBox_PAR_STABILITY_IND_TEMP1;
        private Label label_PAR_STABILITY_IND_TEMP1;
        private TextBox textBox_PAR_STABILITY_IND_TIME1;
        private Label label_PAR_STABILITY_IND_TIME1;
        private Label label359;
        private Label label362;
        private GroupBox groupBox83;
        private Label label363;
        private Label label364;
        private TextBox textBox_PAR_STABILITY_IND_TEMP2;
        private Label label_PAR_STABILITY_IND_TEMP2;
        private TextBox textBox_PAR_STABILITY_IND_TIME2;
        private Label label_PAR_STABILITY_IND_TIME2;
        private Label label367;
        private Label label368;
        private Label label369;
        private Label label_Bar_ObjectTemp1;
        private Label label371;
        private Label label_Bar_ObjectTemp2;
        private Label label_Bar_ActCurrent1;
        private Label label_Bar_ActCurrent2;
        private GroupBox groupBox84;
        private Label label373;
        private Label label374;
        private OpenFileDialog openFileDialog_LUT;
        private GroupBox groupBox89;
        private Label label31;
        private Label label370;
        private Label label372;
        private Label label375;
        private TextBox textBox_PAR_RACK_OUTPUT_CH1;
        private Label label_PAR_RACK_OUTPUT_CH1;
        private TextBox textBox_PAR_RACK_OUTPUT_CH2;
        private Label label_PAR_RACK_OUTPUT_CH2;
        private Label label_ATune_Hint;
        private GroupBox groupBox15;
        private TextBox textBox_HiComSpeed;
        private TextBox textBox_InitialComSpeed;
        private Label label328;
        private Label label376;
        private CheckBox checkBox_DisableSericeCom;
        private GroupBox groupBox90;
        private Label label378;
        private Label label_PAR_OUT_CURRENT_SUM;
        private Label label_Bar_ActVoltage2;
        private Label label_Bar_ActVoltage1;
        private GroupBox groupBox92;
        private Label label383;
        private Label label382;
        private Button button_create_meparFile;
        private SaveFileDialog saveFileDialog_mepar;
        private GroupBox groupBox93;
        private Label label384;
        private TextBox textBox_Send_mepar_FileString;
        private Button button_Send_mepar_String;
        private GroupBox groupBox91;
        private CheckBox checkBox_Enable_SetAddress;
        private Button button_SetAddress_Set;
        private Label label379;
        private Label label381;
        private Label label380;
        private Label label377;
        private TextBox textBox_SetAddress_DevType;
        private TextBox textBox_SetAddress_NewAddress;
        private TextBox textBox_SetAddress_Option;
        private TextBox textBox_SetAddress_SN;
        private GroupBox groupBox81;
        private TextBox textBox_ApplicationArguments;
        private Label label15;
        private Label label355;
        private ComboBox comboBox_ServiceSoftware_Connection;
        private Label label357;
        private Label label_ServiceSoftware_Connection;
        private Label label385;
        private TextBox textBox_Ethernet_IP;
        private Label label_Ethernet_IP;
        private Button button_SetDeviceAddressForServiceCom;
        private Label label386;
        private TextBox textBox_DeviceAddressForServiceCom;
        private Label label_DeviceAddressForServiceCom;
        private Label label387;
        private Label label388;
        private GroupBox groupBox94;
        private Label label389;
        private Label label392;
        private Label label393;
        private TextBox textBox_PAR_OUTPUT_POWER_LIMIT;
        private Label label_PAR_OUTPUT_POWER_LIMIT;
        private TabControl tabControl_Expert;
        private TabPage tabPage_TempMeas;
        private TabPage tabPage_LUT;
        private GroupBox groupBox69;
        private Label label282;
        private Label label30;
        private Label label39;
        private TextBox textBox_PAR_ME_TOBJ_RV2;
        private Label label_PAR_ME_TOBJ_RV2;
        private Label label_TempMeasCh2_ISource;
        private Label label_TempMeasCh2PGAGain;
        private ComboBox comboBox_TempMeasCh2_ISource;
        private ComboBox comboBox_TempMeasCh2PGAGain;
        private Label label324;
        private Label label325;
        private GroupBox groupBox68;
        private Label label74;
        private Label label9;
        private Label label7;
        private TextBox textBox_PAR_ME_TOBJ_RV1;
        private Label label_PAR_ME_TOBJ_RV1;
        private ComboBox comboBox_TempMeasCh1_ISource;
        private ComboBox comboBox_TempMeasCh1PGAGain;
        private Label label_TempMeasCh1_ISource;
        private Label label_TempMeasCh1PGAGain;
        private Label label320;
        private Label label321;
        private Label label213;
        private CheckBox checkBox_ImportExpertSettings;
        private GroupBox groupBox87;
        private GroupBox groupBox88;
        private Label label_LUT_Hint2;
        private Label label_LUT2_Status;
        private Button button_LUT2_Cancel;
        private Button button_LUT2_Start;
        private TextBox textBox_LUT2_NrOfRep;
        private Label label365;
        private TextBox textBox_LUT2_TableToExe;
        private Label label366;
        private GroupBox groupBox7;
        private GroupBox groupBox86;
        private Label label_LUT_Hint1;
        private Label label_LUT1_Status;
        private Button button_LUT1_Cancel;
        private Button button_LUT1_Start;
        private TextBox textBox_LUT1_NrOfRep;
        private Label label32;
        private TextBox textBox_LUT1_TableToExe;
        private Label label25;
        private GroupBox groupBox85;
        private Label label_LUT_Download_Info;
        private ProgressBar progressBar_LUT_Download;
        private Button button_LUT_LoadCSVFile;
        private Button button_LUT_Download;
        private TabPage tabPage_Display;
        private GroupBox groupBox95;
        private Label label401;
        private Label label_PAR_DISP_TYPE;
        private Label label404;
        private Label label405;
        private TabPage tabPage_GPIO;
        private TabPage tabPage_FAN;
        private GroupBox groupBox98;
        private Label label412;
        private TextBox textBox_PAR_FAN_TEMP_TARGET1;
        private Label label_PAR_FAN_TEMP_TARGET1;
        private Label label394;
        private ComboBox comboBox_PAR_FAN_TEMP_ACT_SRC1;
        private Label label_PAR_FAN_TEMP_ACT_SRC1;
        private Label label402;
        private Label label411;
        private GroupBox groupBox97;
        private Label label414;
        private ComboBox comboBox_PAR_FAN_ENABLE1;
        private Label label_PAR_FAN_ENABLE1;
        private Label label425;
        private Label label426;
        private GroupBox groupBox99;
        private TextBox textBox_PAR_FAN_SPEED_MIN1;
        private Label label429;
        private TextBox textBox_PAR_FAN_SPEED_TD1;
        private Label label_PAR_FAN_SPEED_TD1;
        private Label label431;
        private TextBox textBox_PAR_FAN_SPEED_TI1;
        private Label label_PAR_FAN_SPEED_TI1;
        private Label label433;
        private TextBox textBox_PAR_FAN_SPEED_KP1;
        private Label label_PAR_FAN_SPEED_KP1;
        private Label label435;
        private TextBox textBox_PAR_FAN_SPEED_MAX1;
        private Label label_PAR_FAN_SPEED_MAX1;
        private Label label437;
        private Label label_PAR_FAN_SPEED_MIN1;
        private Label label439;
        private Label label440;
        private Label label427;
        private TextBox textBox_PAR_FAN_TEMPR_TD1;
        private Label label_PAR_FAN_TEMPR_TD1;
        private Label label422;
        private TextBox textBox_PAR_FAN_TEMPR_TI1;
        private Label label_PAR_FAN_TEMPR_TI1;
        private Label label418;
        private TextBox textBox_PAR_FAN_TEMPR_KP1;
        private Label label_PAR_FAN_TEMPR_KP1;
        private GroupBox groupBox100;
        private TextBox textBox_PAR_FAN_SPEED_MIN2;
        private Label label399;
        private TextBox textBox_PAR_FAN_SPEED_TD2;
        private Label label_PAR_FAN_SPEED_TD2;
        private Label label421;
        private TextBox textBox_PAR_FAN_SPEED_TI2;
        private Label label_PAR_FAN_SPEED_TI2;
        private Label label424;
        private TextBox textBox_PAR_FAN_SPEED_KP2;
        private Label label_PAR_FAN_SPEED_KP2;
        private Label label430;
        private TextBox textBox_PAR_FAN_SPEED_MAX2;
        private Label label_PAR_FAN_SPEED_MAX2;
        private Label label434;
        private Label label_PAR_FAN_SPEED_MIN2;
        private Label label438;
        private Label label441;
        private GroupBox groupBox101;
        private Label label442;
        private TextBox textBox_PAR_FAN_TEMPR_TD2;
        private Label label_PAR_FAN_TEMPR_TD2;
        private Label label444;
        private TextBox textBox_PAR_FAN_TEMPR_TI2;
        private Label label_PAR_FAN_TEMPR_TI2;
        private Label label446;
        private TextBox textBox_PAR_FAN_TEMPR_KP2;
        private Label label_PAR_FAN_TEMPR_KP2;
        private Label label448;
        private TextBox textBox_PAR_FAN_TEMP_TARGET2;
        private Label label_PAR_FAN_TEMP_TARGET2;
        private Label label450;
        private ComboBox comboBox_PAR_FAN_TEMP_ACT_SRC2;
        private Label label_PAR_FAN_TEMP_ACT_SRC2;
        private Label label452;
        private Label label453;
        private GroupBox groupBox102;
        private Label label454;
        private ComboBox comboBox_PAR_FAN_ENABLE2;
        private Label label_PAR_FAN_ENABLE2;
        private Label label456;
        private Label label457;
        private GroupBox groupBox104;
        private Label label_PAR_FAN_ACT_SPEED2;
        private Label label443;
        private Label label_PAR_FAN_REL_COOL_POWER2;
        private Label label447;
        private GroupBox groupBox103;
        private Label label_PAR_FAN_ACT_SPEED1;
        private Label label423;
        private Label label_PAR_FAN_REL_COOL_POWER1;
        private Label label432;
        private TabPage tabPage_Misc;
        private GroupBox groupBox105;
        private Label label416;
        private ComboBox comboBox_PAR_FLASH_SAVE_OFF;
        private Label label_PAR_FLASH_SAVE_OFF;
        private Label label436;
        private Label label445;
        private GroupBox groupBox106;
        private Label label428;
        private ComboBox comboBox_PAR_OBJECT_ACT_SOURCE1;
        private Label label_PAR_OBJECT_ACT_SOURCE1;
        private Label label451;
        private Label label455;
        private GroupBox groupBox108;
        private Label label449;
        private ComboBox comboBox_PAR_FAN_SPEED_FPWM;
        private Label label_PAR_FAN_SPEED_FPWM;
        private Label label462;
        private Label label463;
        private Label label459;
        private GroupBox groupBox_ExpertTempLoadDefault;
        private Button button_ExpertTempLoadDefault;
        private ComboBox comboBox_ExpertTempLoadDefault;
        private Label label464;
        private Label label467;
        private TextBox textBox_PAR_STABILITY_IND_MAXT2;
        private Label label_PAR_STABILITY_IND_MAXT2;
        private Label label466;
        private TextBox textBox_PAR_STABILITY_IND_MAXT1;
        private Label label_PAR_STABILITY_IND_MAXT1;
        private GroupBox groupBox110;
        private Label label465;
        private TextBox textBox_PAR_AUTORESET_TIME;
        private Label label_PAR_AUTORESET_TIME;
        private Label label471;
        private Label label472;
        private GroupBox groupBox111;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_MIN2;
        private Label label468;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_STEP2;
        private Label label_PAR_PBC_TT_UPDOWN_STEP2;
        private Label label470;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_MAX2;
        private Label label_PAR_PBC_TT_UPDOWN_MAX2;
        private Label label482;
        private Label label_PAR_PBC_TT_UPDOWN_MIN2;
        private Label label484;
        private Label label485;
        private GroupBox groupBox109;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_MIN1;
        private Label label474;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_STEP1;
        private Label label_PAR_PBC_TT_UPDOWN_STEP1;
        private Label label476;
        private TextBox textBox_PAR_PBC_TT_UPDOWN_MAX1;
        private Label label_PAR_PBC_TT_UPDOWN_MAX1;
        private Label label478;
        private Label label_PAR_PBC_TT_UPDOWN_MIN1;
        private Label label480;
        private Label label481;
        private CheckBox checkBox_ExportAllValuesToCSV;
        private Label label189;
        private ComboBox comboBox_PAR_FAN_SPEED_BYPASS2;
        private Label label_PAR_FAN_SPEED_BYPASS2;
        private Label label163;
        private ComboBox comboBox_PAR_FAN_SPEED_BYPASS1;
        private Label label_PAR_FAN_SPEED_BYPASS1;
        private Label label168;
        private Label label486;
        private TextBox textBox_PAR_TEMP2_REGUL_D_PT1;
        private Label label_PAR_TEMP2_REGUL_D_PT1;
        private Label label479;
        private TextBox textBox_PAR_TEMP1_REGUL_D_PT1;
        private Label label_PAR_TEMP1_REGUL_D_PT1;
        private GroupBox groupBox40;
        private CheckBox checkBox_AutoTuning_UseSlowPI_Values;
        private Label label_AutoTune_SlowKp;
        private Label label_AutoTune_SlowTi;
        private Label label195;
        private Label label469;
        private GroupBox groupBox112;
        private CheckBox checkBox_AutoTuning_DPartDampingValue;
        private Label label_AutoTuning_DPartDampingValue;
        private Label label475;
        private CheckBox checkBox2;
        private GroupBox groupBox16;
        private ComboBox comboBox_AutoTune_ThermalModelSpeed;
        private Label label192;
        private Label label190;
        private ListBox listBox1;
        private Button button_ClearMonitorData;
        private GroupBox groupBox113;
        private Label label193;
        private Label label194;
        private Label label196;
        private TextBox textBox_PAR_CONECT_WATCH_DOG;
        private Label label_PAR_CONECT_WATCH_DOG;
        private Label label473;
        private GroupBox groupBox114;
        private Label label477;
        private Label label483;
        private TextBox textBox_PAR_SUPPLY_LIM_ERR_TIME2;
        private Label label_PAR_SUPPLY_LIM_ERR_TIME2;
        private Label label489;
        private Label label490;
        private GroupBox groupBox116;
        private Label label197;
        private Label label488;
        private TextBox textBox_PAR_SUPPLY_LIM_ERR_TIME1;
        private Label label_PAR_SUPPLY_LIM_ERR_TIME1;
        private Label label492;
        private Label label493;
        private Label label491;
        private Label label_PAR_SINK_MEAS_T2;
        private Label label487;
        private Label label_PAR_SINK_MEAS_T1;
        private GroupBox groupBox117;
        private Label label494;
        private TextBox textBox_PAR_PUMP_OFF_THRESHOLD2;
        private Label label_PAR_PUMP_OFF_THRESHOLD2;
        private Label label496;
        private TextBox textBox_PAR_PUMP_ON_THRESHOLD2;
        private Label label_PAR_PUMP_ON_THRESHOLD2;
        private Label label506;
        private ComboBox comboBox_PAR_PUMP_TEMP_SRC2;
        private Label label_PAR_PUMP_TEMP_SRC2;
        private Label label508;
        private Label label509;
        private GroupBox groupBox115;
        private Label label498;
        private TextBox textBox_PAR_PUMP_OFF_THRESHOLD1;
        private Label label_PAR_PUMP_OFF_THRESHOLD1;
        private Label label500;
        private TextBox textBox_PAR_PUMP_ON_THRESHOLD1;
        private Label label_PAR_PUMP_ON_THRESHOLD1;
        private Label label502;
        private ComboBox comboBox_PAR_PUMP_TEMP_SRC1;
        private Label label_PAR_PUMP_TEMP_SRC1;
        private Label label504;
        private Label label505;
        private Label label501;
        private Label label_PAR_OBJECT_MEAS_T2;
        private Label label497;
        private Label label_PAR_OBJECT_MEAS_T1;
        private GroupBox groupBox118;
        private Label label503;
        private Label label_PAR_DEV_TEMPM_ILIMIT;
        private Label label495;
        private Label label_PAR_DEV_TEMPM_TLIMIT;
        private GroupBox groupBox119;
        private Label label499;
        private ComboBox comboBox_PAR_DEV_TEMPM_MODE;
        private Label label_PAR_DEV_TEMPM_MODE;
        private Label label510;
        private Label label511;
        private GroupBox groupBox_SystemDebugValues;
        private Label label_UniqueId;
        private Label label17;
        private Label label187;
        private Label label507;
        private Label label_PAR_SYSTICK_AVG_CYCLE;
        private Label label_PAR_SYSTICK_MAX_CYCLE;
        private Label label514;
        private ComboBox comboBox_PAR_FAN_ERROR_DISABLE2;
        private Label label_PAR_FAN_ERROR_DISABLE2;
        private Label label512;
        private ComboBox comboBox_PAR_FAN_ERROR_DISABLE1;
        private Label label_PAR_FAN_ERROR_DISABLE1;
        private Label label516;
        private TextBox textBox_PAR_TOBJ_RP2;
        private Label label_PAR_TOBJ_RP2;
        private Label label513;
        private TextBox textBox_PAR_TOBJ_RP1;
        private Label label_PAR_TOBJ_RP1;
        private Label label518;
        private ComboBox comboBox_PAR_TSINK_DIS_NEG_ERR2;
        private Label label_PAR_TSINK_DIS_NEG_ERR2;
        private Label label515;
        private ComboBox comboBox_PAR_TSINK_DIS_NEG_ERR1;
        private Label label_PAR_TSINK_DIS_NEG_ERR1;
        private GroupBox groupBox107;
        private Label label519;
        private ComboBox comboBox_PAR_TCTRL_CYCLE2;
        private Label label_PAR_TCTRL_CYCLE2;
        private Label label521;
        private ComboBox comboBox_PAR_TOBJ_OBSERVE_MODE2;
        private Label label_PAR_TOBJ_OBSERVE_MODE2;
        private Label label523;
        private ComboBox comboBox_PAR_OBJECT_ACT_SOURCE2;
        private Label label_PAR_OBJECT_ACT_SOURCE2;
        private Label label525;
        private Label label526;
        private Label label461;
        private ComboBox comboBox_PAR_TCTRL_CYCLE1;
        private Label label_PAR_TCTRL_CYCLE1;
        private Label label458;
        private ComboBox comboBox_PAR_TOBJ_OBSERVE_MODE1;
        private Label label_PAR_TOBJ_OBSERVE_MODE1;
        private TabPage tabPage_FastChart;
        private Button button_FastChartLoadData;
        private GroupBox groupBox120;
        private Label label460;
        private Label label517;
        private CheckBox checkBox_FastChart_CtrlV_AutoScale;
        private TextBox textBox_FastChart_CtrlV_Min;
        private TextBox textBox_FastChart_CtrlV_Max;
        private GroupBox groupBox121;
        private Label label520;
        private Label label522;
        private CheckBox checkBox_FastChart_Current_AutoScale;
        private TextBox textBox_FastChart_Current_Min;
        private TextBox textBox_FastChart_Current_Max;
        private GroupBox groupBox122;
        private Label label524;
        private Label label527;
        private CheckBox checkBox_FastChart_ObjT_AutoScale;
        private TextBox textBox_FastChart_ObjT_Min;
        private TextBox textBox_FastChart_ObjT_Max;
        private GroupBox groupBox123;
        private Label label528;
        private Label label529;
        private Label label530;
        private Label label531;
        private CheckBox checkBox_FastChart_CtrlV2;
        private CheckBox checkBox_FastChart_CtrlV1;
        private CheckBox checkBox_FastChart_Current2;
        private CheckBox checkBox_FastChart_Current1;
        private GroupBox groupBox124;
        private Label label532;
        private Label label533;
        private CheckBox checkBox_FastChart_ObjTemp2;
        private CheckBox checkBox_FastChart_ObjTemp1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private GroupBox groupBox126;
        private Label label534;
        private TextBox textBox_PAR_UART_DELAY3;
        private Label label_PAR_UART_DELAY3;
        private Label label543;
        private Label label544;
        private GroupBox groupBox125;
        private Label label536;
        private Label label537;
        private TextBox textBox_PAR_RS485_1_RPL_DELAY;
        private Label label_PAR_RS485_1_RPL_DELAY;
        private TextBox textBox_RS485_CH1_BaudRate;
        private Label label_RS485_CH1_BaudRate;
        private Label label540;
        private Label label541;
        private TextBox textBox_debug;
        private CheckBox checkBox_EnableDebugOutput;
        private GroupBox groupBox127;
        private Button button_DSO_StopLogging;
        private Button button_DSO_StartLogging;
        private Label label_DSO_NrOfLogEntrys;
        private Label label93873459874;
        private Label label188;
        private ComboBox comboBox_FastChartNrOfPoints;
        private Label label_FastChart_PointsInCache;
        private GroupBox groupBox129;
        private Label label539;
        private Label label542;
        private Label label545;
        private Label label546;
        private TextBox textBox_PAR_COOLHEAT_ONLY_HIGHT2;
        private Label label_PAR_COOLHEAT_ONLY_HIGHT2;
        private TextBox textBox_PAR_COOLHEAT_ONLY_LOWT2;
        private Label label_PAR_COOLHEAT_ONLY_LOWT2;
        private GroupBox groupBox128;
        private Label label108;
        private Label label110;
        private Label label114;
        private Label label115;
        private TextBox textBox_PAR_COOLHEAT_ONLY_HIGHT1;
        private Label label_PAR_COOLHEAT_ONLY_HIGHT1;
        private TextBox textBox_PAR_COOLHEAT_ONLY_LOWT1;
        private Label label_PAR_COOLHEAT_ONLY_LOWT1;
        private GroupBox groupBox131;
        private TextBox textBox_PAR_ALT_TARGET_TEMP22;
        private Label label538;
        private TextBox textBox_PAR_ALT_TARGET_TEMP23;
        private Label label_PAR_ALT_TARGET_TEMP23;
        private Label label552;
        private TextBox textBox_PAR_ALT_TARGET_TEMP21;
        private Label label_PAR_ALT_TARGET_TEMP21;
        private Label label554;
        private Label label555;
        private Label label556;
        private Label label_PAR_ALT_TARGET_TEMP22;
        private GroupBox groupBox130;
        private TextBox textBox_PAR_ALT_TARGET_TEMP12;
        private Label label535;
        private TextBox textBox_PAR_ALT_TARGET_TEMP13;
        private Label label_PAR_ALT_TARGET_TEMP13;
        private Label label547;
        private TextBox textBox_PAR_ALT_TARGET_TEMP11;
        private Label label_PAR_ALT_TARGET_TEMP11;
        private Label label549;
        private Label label550;
        private Label label551;
        private Label label_PAR_ALT_TARGET_TEMP12;
        private Label label5;
        private TextBox textBox_PAR_UART_BAUDRATE3;
        private Label label_PAR_UART_BAUDRATE3;
        private GroupBox groupBox132;
        private Label label557;
        private Label label559;
        private Label label_TimeBase_TempCtrl2;
        private Label label_TimeBase_DSO;
        private Label label563;
        private Label label_TimeBase_TempCtrl1;
        private GroupBox groupBox60;
        private Label label62;
        private Label label66;
        private Label label358;
        private Label label260;
        private TextBox textBox_PAR_TS2_ADCADJ_A0;
        private Label label_PAR_TS2_ADCADJ_A0;
        private TextBox textBox_PAR_TS2_ADCADJ_A1;
        private Label label_PAR_TS2_ADCADJ_A1;
        private Label label261;
        private Label label262;
        private TextBox textBox_PAR_TSINK_VPS2;
        private Label label_PAR_TSINK_VPS2;
        private TextBox textBox_PAR_ME_TSINK_RV2;
        private Label label_PAR_ME_TSINK_RV2;
        private GroupBox groupBox61;
        private Label label69;
        private Label label70;
        private Label label36;
        private Label label258;
        private TextBox textBox_PAR_TS1_ADCADJ_A0;
        private Label label_PAR_TS1_ADCADJ_A0;
        private TextBox textBox_PAR_TS1_ADCADJ_A1;
        private Label label_PAR_TS1_ADCADJ_A1;
        private Label label275;
        private Label label276;
        private TextBox textBox_PAR_TSINK_VPS1;
        private Label label_PAR_TSINK_VPS1;
        private TextBox textBox_PAR_ME_TSINK_RV1;
        private Label label_PAR_ME_TSINK_RV1;
        private TabPage tabPage_TempConversion;
        private GroupBox groupBox136;
        private Label label570;
        private Label label572;
        private Label label574;
        private Label label575;
        private Label label576;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_RU2;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_SLO2;
        private Label label_PAR_TOBJ_VOLT_CONV_SLO2;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_RT2;
        private Label label_PAR_TOBJ_VOLT_CONV_RT2;
        private Label label_PAR_TOBJ_VOLT_CONV_RU2;
        private GroupBox groupBox135;
        private Label label80;
        private ComboBox comboBox_PAR_TOBJ_SENS_TYPE2;
        private Label label_PAR_TOBJ_SENS_TYPE2;
        private Label label571;
        private Label label573;
        private GroupBox groupBox134;
        private Label label59;
        private Label label584;
        private ComboBox comboBox_PAR_TOBJ_SENS_TYPE1;
        private Label label_PAR_TOBJ_SENS_TYPE1;
        private Label label585;
        private GroupBox groupBox133;
        private Label label561;
        private Label label562;
        private Label label564;
        private Label label565;
        private Label label566;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_RU1;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_SLO1;
        private Label label_PAR_TOBJ_VOLT_CONV_SLO1;
        private TextBox textBox_PAR_TOBJ_VOLT_CONV_RT1;
        private Label label_PAR_TOBJ_VOLT_CONV_RT1;
        private Label label_PAR_TOBJ_VOLT_CONV_RU1;
        private GroupBox groupBox67;
        private Label label351;
        private Label label352;
        private Label label349;
        private Label label350;
        private Label label140;
        private Label label146;
        private Label label147;
        private Label label274;
        private Label label277;
        private Label label295;
        private Label label296;
        private Label label315;
        private TextBox textBox_PAR_TOBJ_NTC_R12;
        private Label label297;
        private Label label316;
        private TextBox textBox_PAR_TOBJ_NTC_R32;
        private Label label298;
        private Label label_PAR_TOBJ_NTC_R32;
        private TextBox textBox_PAR_TOBJ_NTC_T12;
        private TextBox textBox_PAR_TOBJ_NTC_T32;
        private Label label_PAR_TOBJ_NTC_R12;
        private Label label_PAR_TOBJ_NTC_T32;
        private TextBox textBox_PAR_TOBJ_NTC_R22;
        private Label label_PAR_TOBJ_NTC_R22;
        private TextBox textBox_PAR_TOBJ_NTC_T22;
        private Label label_PAR_TOBJ_NTC_T22;
        private Label label_PAR_TOBJ_NTC_T12;
        private GroupBox groupBox66;
        private Label label347;
        private Label label348;
        private Label label345;
        private Label label346;
        private Label label138;
        private Label label79;
        private Label label61;
        private Label label78;
        private Label label77;
        private Label label72;
        private Label label68;
        private Label label301;
        private TextBox textBox_PAR_TOBJ_NTC_R11;
        private Label label299;
        private Label label302;
        private TextBox textBox_PAR_TOBJ_NTC_R31;
        private Label label300;
        private Label label_PAR_TOBJ_NTC_R31;
        private TextBox textBox_PAR_TOBJ_NTC_T11;
        private TextBox textBox_PAR_TOBJ_NTC_T31;
        private Label label_PAR_TOBJ_NTC_R11;
        private Label label_PAR_TOBJ_NTC_T31;
        private TextBox textBox_PAR_TOBJ_NTC_R21;
        private Label label_PAR_TOBJ_NTC_R21;
        private TextBox textBox_PAR_TOBJ_NTC_T21;
        private Label label_PAR_TOBJ_NTC_T21;
        private Label label_PAR_TOBJ_NTC_T11;
        private Label label586;
        private Label label_PAR_TOBJ_MAX_U2;
        private Label label588;
        private Label label_PAR_TOBJ_MIN_U2;
        private Label label582;
        private Label label_PAR_TOBJ_MIN_U1;
        private Label label580;
        private Label label_PAR_TOBJ_MAX_U1;
        private Label label592;
        private Label label_PAR_TOBJ_U2;
        private Label label590;
        private Label label_PAR_TOBJ_U1;
        private GroupBox groupBox63;
        private Label label341;
        private Label label342;
        private Label label338;
        private Label label340;
        private Label label288;
        private Label label289;
        private Label label290;
        private Label label303;
        private Label label304;
        private Label label305;
        private Label label306;
        private Label label291;
        private TextBox textBox_PAR_TSINK_NTC_R12;
        private Label label307;
        private Label label292;
        private TextBox textBox_PAR_TSINK_NTC_R32;
        private Label label308;
        private Label label_PAR_TSINK_NTC_R32;
        private TextBox textBox_PAR_TSINK_NTC_T12;
        private TextBox textBox_PAR_TSINK_NTC_T32;
        private Label label_PAR_TSINK_NTC_R12;
        private Label label_PAR_TSINK_NTC_T32;
        private TextBox textBox_PAR_TSINK_NTC_R22;
        private Label label_PAR_TSINK_NTC_R22;
        private TextBox textBox_PAR_TSINK_NTC_T22;
        private Label label_PAR_TSINK_NTC_T22;
        private Label label_PAR_TSINK_NTC_T12;
        private GroupBox groupBox62;
        private Label label336;
        private Label label337;
        private Label label335;
        private Label label330;
        private Label label264;
        private Label label265;
        private Label label268;
        private Label label273;
        private Label label278;
        private Label label280;
        private Label label285;
        private Label label267;
        private TextBox textBox_PAR_TSINK_NTC_R11;
        private Label label286;
        private Label label271;
        private TextBox textBox_PAR_TSINK_NTC_R31;
        private Label label287;
        private Label label_PAR_TSINK_NTC_R31;
        private TextBox textBox_PAR_TSINK_NTC_T11;
        private TextBox textBox_PAR_TSINK_NTC_T31;
        private Label label_PAR_TSINK_NTC_R11;
        private Label label_PAR_TSINK_NTC_T31;
        private TextBox textBox_PAR_TSINK_NTC_R21;
        private Label label_PAR_TSINK_NTC_R21;
        private TextBox textBox_PAR_TSINK_NTC_T21;
        private Label label_PAR_TSINK_NTC_T21;
        private Label label_PAR_TSINK_NTC_T11;
        private Label label594;
        private ComboBox comboBox_PAR_TOBJ_MEAS_TYPE1;
        private Label label_PAR_TOBJ_MEAS_TYPE1;
        private Label label76;
        private Label label75;
        private TextBox textBox_PAR_TO2_ADCADJ_A1;
        private TextBox textBox_PAR_TO2_ADCADJ_A0;
        private Label label_PAR_TO2_ADCADJ_A0;
        private Label label_PAR_TO2_ADCADJ_A1;
        private Label label596;
        private ComboBox comboBox_PAR_TOBJ_MEAS_TYPE2;
        private Label label_PAR_TOBJ_MEAS_TYPE2;
        private Label label52;
        private Label label45;
        private TextBox textBox_PAR_TO1_ADCADJ_A1;
        private TextBox textBox_PAR_TO1_ADCADJ_A0;
        private Label label_PAR_TO1_ADCADJ_A1;
        private Label label_PAR_TO1_ADCADJ_A0;
        private Label label569;
        private ComboBox comboBox_PAR_TOBJ_IOUT22;
        private Label label_PAR_TOBJ_IOUT22;
        private Label label568;
        private ComboBox comboBox_PAR_TOBJ_IOUT21;
        private Label label_PAR_TOBJ_IOUT21;
        private Label label578;
        private Label label_PAR_TOBJ_PGA_BYPASS2;
        private ComboBox comboBox_PAR_TOBJ_PGA_BYPASS2;
        private Label label567;
        private ComboBox comboBox_PAR_TOBJ_PGA_BYPASS1;
        private Label label_PAR_TOBJ_PGA_BYPASS1;
        private Label label589;
        private Label label587;
        private Label label_PAR_FAN_SPEED_STOP2;
        private Label label_PAR_FAN_SPEED_START2;
        private TextBox textBox_PAR_FAN_SPEED_STOP2;
        private TextBox textBox_PAR_FAN_SPEED_START2;
        private Label label593;
        private Label label591;
        private Label label_PAR_FAN_SPEED_STOP1;
        private Label label_PAR_FAN_SPEED_START1;
        private TextBox textBox_PAR_FAN_SPEED_STOP1;
        private TextBox textBox_PAR_FAN_SPEED_START1;
        private TabControl tabControl_GPIO;
        private TabPage tabPage_GPIODetail;
        private TabPage tabPage_GPIOGeneral;
        private GroupBox groupBox137;
        private Label label610;
        private Label label612;
        private Label label614;
        private Label label616;
        private Label label618;
        private Label label620;
        private Label label622;
        private Label label624;
        private Label label626;
        private Label label627;
        private Label label606;
        private Label label607;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC8;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC7;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC6;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC5;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC4;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC3;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC2;
        private ComboBox comboBox_PAR_PBC_GPIO_FUNC1;
        private Label label_PAR_PBC_GPIO_FUNC8;
        private Label label_PAR_PBC_GPIO_FUNC7;
        private Label label_PAR_PBC_GPIO_FUNC6;
        private Label label_PAR_PBC_GPIO_FUNC5;
        private Label label_PAR_PBC_GPIO_FUNC4;
        private Label label_PAR_PBC_GPIO_FUNC3;
        private Label label_PAR_PBC_GPIO_FUNC2;
        private Label label_PAR_PBC_GPIO_FUNC1;
        private Label label_PAR_PBC_RES_InputState;
        private Label label417;
        private Label label170;
        private Label label8;
        private Label label164;
        private Label label415;
        private Label label413;
        private Label label410;
        private Label label400;
        private Label label398;
        private Label label397;
        private Label label390;
        private Label label599;
        private Label label598;
        private Label label_PAR_PBC_GPIO5_InputState;
        private Label label_PAR_PBC_GPIO6_InputState;
        private Label label_PAR_PBC_GPIO7_InputState;
        private Label label_PAR_PBC_GPIO8_InputState;
        private Label label_PAR_PBC_GPIO4_InputState;
        private Label label_PAR_PBC_GPIO3_InputState;
        private Label label_PAR_PBC_GPIO2_InputState;
        private Label label_PAR_PBC_GPIO1_InputState;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF8;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF7;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF6;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF5;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF4;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF3;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF2;
        private ComboBox comboBox_PAR_PBC_GPIO_HWCONF1;
        private Label label_PAR_PBC_GPIO_HWCONF8;
        private Label label_PAR_PBC_GPIO_HWCONF7;
        private Label label_PAR_PBC_GPIO_HWCONF6;
        private Label label_PAR_PBC_GPIO_HWCONF5;
        private Label label_PAR_PBC_GPIO_HWCONF4;
        private Label label_PAR_PBC_GPIO_HWCONF3;
        private Label label_PAR_PBC_GPIO_HWCONF2;
        private Label label_PAR_PBC_GPIO_HWCONF1;
        private Label label628;
        private Label label629;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC8;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC7;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC6;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC5;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC4;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC3;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC2;
        private ComboBox comboBox_PAR_PBC_GPIO_LOGIC1;
        private Label label_PAR_PBC_GPIO_LOGIC8;
        private Label label_PAR_PBC_GPIO_LOGIC7;
        private Label label_PAR_PBC_GPIO_LOGIC6;
        private Label label_PAR_PBC_GPIO_LOGIC5;
        private Label label_PAR_PBC_GPIO_LOGIC4;
        private Label label_PAR_PBC_GPIO_LOGIC3;
        private Label label_PAR_PBC_GPIO_LOGIC2;
        private Label label_PAR_PBC_GPIO_LOGIC1;
        private Label label608;
        private Label label609;
        private Label label600;
        private Label label420;
        private Label label419;
        private Label label601;
        private ComboBox comboBox_PAR_GPIO_CHANNEL8;
        private ComboBox comboBox_PAR_GPIO_CHANNEL7;
        private ComboBox comboBox_PAR_GPIO_CHANNEL6;
        private ComboBox comboBox_PAR_GPIO_CHANNEL5;
        private ComboBox comboBox_PAR_GPIO_CHANNEL4;
        private ComboBox comboBox_PAR_GPIO_CHANNEL3;
        private ComboBox comboBox_PAR_GPIO_CHANNEL2;
        private ComboBox comboBox_PAR_GPIO_CHANNEL1;
        private Label label_PAR_GPIO_CHANNEL8;
        private Label label_PAR_GPIO_CHANNEL7;
        private Label label_PAR_GPIO_CHANNEL6;
        private Label label_PAR_GPIO_CHANNEL5;
        private Label label_PAR_GPIO_CHANNEL4;
        private Label label_PAR_GPIO_CHANNEL3;
        private Label label_PAR_GPIO_CHANNEL2;
        private Label label_PAR_GPIO_CHANNEL1;
        private Label label619;
        private Label label621;
        private Label label313;
        private Label label311;
        private Label label310;
        private Label label293;
        private Label label603;
        private Label label602;
        private TabPage tabPage_AdsSelfCheck;
        private GroupBox groupBox72;
        private Label label611;
        private ComboBox comboBox_PAR_ADS_SELFT_AUTOERR1;
        private Label label_PAR_ADS_SELFT_AUTOERR1;
        private Button button_PAR_ADS_SELFT_TRIGGER1;
        private Label label604;
        private Label label605;
        private Label label613;
        private Label label615;
        private TextBox textBox_PAR_ADS_SELFT_PERIOD1;
        private Label label_PAR_ADS_SELFT_PERIOD1;
        private Label label_PAR_ADS_SELFT_TRIGGER1;
        private GroupBox groupBox96;
        private Label label630;
        private Label label631;
        private Label label_PAR_ADS_SELFT_IRS1;
        private Label label_PAR_ADS_SELFT_AVDD1;
        private GroupBox groupBox138;
        private Label label623;
        private Label label634;
        private Label label_PAR_ADS_SELFT_IRS2;
        private Label label_PAR_ADS_SELFT_AVDD2;
        private GroupBox groupBox139;
        private Label label637;
        private ComboBox comboBox_PAR_ADS_SELFT_AUTOERR2;
        private Label label_PAR_ADS_SELFT_AUTOERR2;
        private Button button_PAR_ADS_SELFT_TRIGGER2;
        private Label label639;
        private Label label640;
        private Label label641;
        private Label label642;
        private TextBox textBox_PAR_ADS_SELFT_PERIOD2;
        private Label label_PAR_ADS_SELFT_PERIOD2;
        private Label label_PAR_ADS_SELFT_TRIGGER2;
        private Label label_PAR_ADS_SELFT_VREF2;
        private Label label625;
        private Label label_PAR_ADS_SELFT_VREF1;
        private Label label617;
        private Label label_PAR_MIN_FW_VERSION_Moni;
        private Label label632;
        private GroupBox groupBox141;
        private Label label633;
        private Label label638;
        private Label label644;
        private ComboBox comboBox_PAR_OUTPUTSTAGE_SWF;
        private Label label_PAR_OUTPUTSTAGE_SWF;
        private Label label645;
        private Label label_PAR_MIN_FW_VERSION;
        private TextBox textBox_PAR_MIN_FW_VERSION;
        private GroupBox groupBox_TEC2_DriverDebugVal;
        private Label label_PAR_DEBUG_ABS_PWM_LB2;
        private Label label54;
        private Label label_PAR_DEBUG_ABS_PWM_LA2;
        private Label label205;
        private Label label_PAR_DEBUG_REL_PWM_LEV2;
        private Label label646;
        private Label label647;
        private Label label_PAR_SYM_CORR2;
        private Label label648;
        private Label label649;
        private Label label650;
        private Label label_PAR_DEBUG_I2B;
        private Label label_PAR_DEBUG_U2B;
        private Label label_PAR_DEBUG_U2A;
        private Label label651;
        private Label label_PAR_DEBUG_I2A;
        private GroupBox groupBox_TEC1_DriverDebugVal;
        private Label label_PAR_DEBUG_ABS_PWM_LB1;
        private Label label47;
        private Label label_PAR_DEBUG_ABS_PWM_LA1;
        private Label label198;
        private Label label_PAR_DEBUG_REL_PWM_LEV1;
        private Label label40;
        private Label label41;
        private Label label_PAR_SYM_CORR1;
        private Label label44;
        private Label label48;
        private Label label49;
        private Label label_PAR_DEBUG_I1B;
        private Label label_PAR_DEBUG_U1B;
        private Label label_PAR_DEBUG_U1A;
        private Label label50;
        private Label label_PAR_DEBUG_I1A;
        private ComboBox comboBox_PAR_DISP_TYPE;
        private LinkLabel linkLabel_DisplayShowInstructions;
        private Label label391;
        private Label label395;
        private Button button_COPY_DISP_DEF_TEXT4;
        private Button button_COPY_DISP_ALT_TEXT4;
        private Button button_COPY_DISP_STARTUP_TEXT4;
        private Label label_PAR_DISP_STARTUP_TEXT4;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT4;
        private Label label_PAR_DISP_ALT_MODE4;
        private Label label653;
        private ComboBox comboBox_PAR_DISP_ALT_MODE4;
        private TextBox textBox_PAR_DISP_ALT_TEXT4;
        private Label label_PAR_DISP_DEF_TEXT4;
        private TextBox textBox_PAR_DISP_DEF_TEXT4;
        private Label label_PAR_DISP_ALT_TEXT4;
        private Label label656;
        private Label label657;
        private Label label658;
        private Label label659;
        private Label label396;
        private Label label403;
        private Button button_COPY_DISP_DEF_TEXT3;
        private Button button_COPY_DISP_ALT_TEXT3;
        private Button button_COPY_DISP_STARTUP_TEXT3;
        private Label label_PAR_DISP_STARTUP_TEXT3;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT3;
        private Label label_PAR_DISP_ALT_MODE3;
        private Label label406;
        private ComboBox comboBox_PAR_DISP_ALT_MODE3;
        private TextBox textBox_PAR_DISP_ALT_TEXT3;
        private Label label_PAR_DISP_DEF_TEXT3;
        private TextBox textBox_PAR_DISP_DEF_TEXT3;
        private Label label_PAR_DISP_ALT_TEXT3;
        private Label label407;
        private Label label408;
        private Label label409;
        private Label label577;
        private Label label597;
        private Label label595;
        private Label label583;
        private Label label579;
        private Button button_COPY_DISP_DEF_TEXT2;
        private Button button_COPY_DISP_ALT_TEXT2;
        private Button button_COPY_DISP_STARTUP_TEXT2;
        private Label label_PAR_DISP_STARTUP_TEXT2;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT2;
        private Label label581;
        private Button button_COPY_DISP_ALT_TEXT1;
        private Button button_COPY_DISP_STARTUP_TEXT1;
        private Label label_PAR_DISP_STARTUP_TEXT1;
        private Label label652;
        private TextBox textBox_PAR_DISP_STARTUP_TEXT1;
        private Button button_COPY_DISP_DEF_TEXT1;
        private TextBox textBox_PAR_DISP_ALT_TEXT2;
        private TextBox textBox_PAR_DISP_DEF_TEXT2;
        private TextBox textBox_PAR_DISP_ALT_TEXT1;
        private TextBox textBox_PAR_DISP_DEF_TEXT1;
        private Label label654;
        private Label label655;
        private Label label660;
        private Label label661;
        private Label label662;
        private Label label663;
        private Label label664;
        private Label label665;
        private Label label_PAR_DISP_ALT_MODE2;
        private Label label_PAR_DISP_ALT_MODE1;
        private Label label_PAR_DISP_ALT_TEXT2;
        private Label label_PAR_DISP_ALT_TEXT1;
        private Label label_PAR_DISP_DEF_TEXT2;
        private Label label_PAR_DISP_DEF_TEXT1;
        private ComboBox comboBox_PAR_DISP_ALT_MODE2;
        private ComboBox comboBox_PAR_DISP_ALT_MODE1;
        private PictureBox pictureBox1;
        private Label label_MonitorCH2ActualOutputPower;
        private Label label668;
        private Label label_MonitorCH1ActualOutputPower;
        private Label label666;
        private GroupBox groupBox142;
        private ComboBox comboBox_PAR_HWTEST_STATE;
        private Label label_PAR_HWTEST_COMM_ERR_EN;
        private Label label_PAR_HWTEST_GPIO_ERR_EN;
        private Label label_PAR_HWTEST_STATE;
        private Label label672;
        private TextBox textBox_PAR_HWTEST_COMM_ERR_EN;
        private Label label671;
        private Label label670;
        private TextBox textBox_PAR_HWTEST_GPIO_ERR_EN;
        private Label label669;
        private Label label_PAR_HW_TEST_MODE;
        private Label label674;
        private ComboBox comboBox_PAR_HW_TEST_MODE;
        private Label label675;
        private GroupBox groupBox41;
        private Label label191;
        private Label label_PAR_NTC_SINK_CH4_ADC;
        private Label label199;
        private Label label_PAR_NTC_SINK_CH3_ADC;
        private GroupBox groupBox140;
        private Button button_PAR_SINK_FILTER_RESET;
        private Label label635;
        private Label label636;
        private Label label643;
        private Label label_PAR_SINK_FILTER_RESET;
        private GroupBox groupBox32;
        private TextBox textBox_PAR_OUT_CURRENT_MAX;
        private Label label_PAR_OUT_CURRENT_MAX;
        private Label label136;
        private Label label_PAR_IN_VOLT_RANGE;
        private ComboBox comboBox_PAR_IN_VOLT_RANGE;
        private Label label166;
        private Label label137;
        private Label label172;
        private Label label149;
        private Label label151;
        private Label label200;
        private TextBox textBox_PAR_VER_HW_VERSION;
        private Label label_PAR_VER_HW_VERSION;
        private TextBox textBox_PAR_DEVICE_TYPE;
        private TextBox textBox_PAR_VER_HW_SERNR;
        private Label label_PAR_DEVICE_TYPE;
        private Label label_PAR_VER_HW_SERNR;
        private GroupBox groupBox143;
        private Label label548;
        private Label label553;
        private Label label558;
        private ComboBox comboBox_PAR_IGNORE_BRANCH_ID;
        private Label label_PAR_IGNORE_BRANCH_ID;
        private Label label_BootloaderStatus;
        private TextBox textBox_BootloaderPath;
        private Label label181;
        private Label label126;
        private GroupBox groupBox144;
        private Label label667;
        private Label label_ComBranchId;
        private GroupBox groupBoxPowerSupplyTemperatures;
        private Label label182;
        private Label label560;
        private Label label_MoniPowerStageTemp3;
        private Label label676;
        private Label label_MoniPowerStageTemp1;
        private Label label678;
        private Label label_MoniPowerStageTemp2;
        private Label label_MoniPowerStageTemp4;
        private Label label673;
        private Label label677;
        private GroupBox groupBox145;
        private Label label679;
        private Label label680;
        private TextBox textBox_PAR_CANOPEN_NODEID;
        private Label label_PAR_CANOPEN_NODEID;
        private TextBox textBox_PAR_CANOPEN_BITRATE;
        private Label label_PAR_CANOPEN_BITRATE;
        private Label label681;
        private Label label682;
        private Label label683;
        private ComboBox comboBox_PAR_CANOPEN_CAN1EN;
        private Label label_PAR_CANOPEN_CAN1EN;
        private GroupBox groupBox147;
        private Label label_PAR_ADS_SELFT_VUB2;
        private Label label688;
        private Label label689;
        private Label label690;
        private Label label_PAR_ADS_SELFT_VUA2;
        private Label label_PAR_ADS_SELFT_VIA2;
        private GroupBox groupBox146;
        private Label label_PAR_ADS_SELFT_VUB1;
        private Label label685;
        private Label label686;
        private Label label687;
        private Label label_PAR_ADS_SELFT_VUA1;
        private Label label_PAR_ADS_SELFT_VIA1;
        private IContainer components;


        public Form1(string[] Args)
        {
            this.ServiceSWName = System.Reflection.Assembly.GetExecutingAssembly().GetName().ToString();
            InitializeComponent();

            label_uc_Version.Text = "VelbeNex: v" + ServiceSWName.Split('=')[1].Split(',')[0];
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.Visible = true;
            int i;
            BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.ClientNotConnected;

            /* init tabPage Monitor Comboboxes */
            comboBox_PAR_TEC1_MODE.SelectedIndex = 0;
            comboBox_PAR_TEC2_MODE.SelectedIndex = 0;
            comboBox_PAR_GENERAL_MODE.SelectedIndex = 0;
            comboBox_PAR_TOBJ_MEAS_TYPE1.SelectedIndex = 0;

            /* init tabControl Settings Comboboxes */
            comboBox_PAR_TOBJ_MEAS_TYPE2.SelectedIndex = 0;
            // Index 4 is the default entry in the sink mode lists. This index depends on the order
            // of the designer items.
            comboBox_PAR_TSINK1_MODE.SelectedIndex = 4;   // 4->default
            comboBox_PAR_TSINK2_MODE.SelectedIndex = 4;
            comboBox_PAR_TEC_EN1.SelectedIndex = 1;
            comboBox_PAR_TEC_EN2.SelectedIndex = 3;
            comboBox_PAR_MODELIZATION_MODE1.SelectedIndex = 1;
            comboBox_PAR_MODELIZATION_MODE2.SelectedIndex = 1;
            comboBox_PAR_PELT_POLARITY1.SelectedIndex = 1;  // 1->swing
            comboBox_PAR_PELT_POLARITY2.SelectedIndex = 1;
            comboBox_PAR_TEC1_MODE.SelectedIndex = 0;
            comboBox_PAR_TEC2_MODE.SelectedIndex = 0;
            comboBox_PAR_GENERAL_MODE.SelectedIndex = 0;
            comboBox_AutoTune_TEC_Instance.SelectedIndex = 0;

            /* init tabPage GPIO Comboboxes */
            comboBox_PAR_PBC_GPIO_FUNC1.SelectedIndex = 2;  // NTC PullUp
            comboBox_PAR_PBC_GPIO_FUNC2.SelectedIndex = 2;  // NTC PullUp
            comboBox_PAR_PBC_GPIO_FUNC3.SelectedIndex = 2;  // NTC PullUp
            comboBox_PAR_PBC_GPIO_FUNC4.SelectedIndex = 2;  // NTC PullUp
            comboBox_PAR_PBC_GPIO_FUNC5.SelectedIndex = 0;  // VDD
            comboBox_PAR_PBC_GPIO_FUNC6.SelectedIndex = 0;  // VDD
            comboBox_PAR_PBC_GPIO_FUNC7.SelectedIndex = 0;  // VDD
            comboBox_PAR_PBC_GPIO_FUNC8.SelectedIndex = 0;  // VDD

            comboBox_PAR_PBC_GPIO_LOGIC1.SelectedIndex = 0;  // 1=OFF
            comboBox_PAR_PBC_GPIO_LOGIC2.SelectedIndex = 0;  // 1=OFF
            comboBox_PAR_PBC_GPIO_LOGIC3.SelectedIndex = 0;  // 1=OFF
            comboBox_PAR_PBC_GPIO_LOGIC4.SelectedIndex = 0;  // 1=OFF
            comboBox_PAR_PBC_GPIO_LOGIC5.SelectedIndex = 0;  // no Meaning
            comboBox_PAR_PBC_GPIO_LOGIC6.SelectedIndex = 0;  // no Meaning
            comboBox_PAR_PBC_GPIO_LOGIC7.SelectedIndex = 0;  // no Meaning
            comboBox_PAR_PBC_GPIO_LOGIC8.SelectedIndex = 0;  // no Meaning

            comboBox_PAR_PBC_GPIO_HWCONF1.SelectedIndex = 2;  // Hardware Configuration -> voreingestellt
            comboBox_PAR_PBC_GPIO_HWCONF2.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF3.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF4.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF5.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF6.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF7.SelectedIndex = 2;
            comboBox_PAR_PBC_GPIO_HWCONF8.SelectedIndex = 2;

            /* init tabPage FAN Comboboxes */
            comboBox_PAR_FAN_ENABLE1.SelectedIndex = 0;             // Automatik
            comboBox_PAR_FAN_ENABLE2.SelectedIndex = 0;             // Automatik
            comboBox_PAR_FAN_ERROR_DISABLE1.SelectedIndex = 0;      // No
            comboBox_PAR_FAN_ERROR_DISABLE2.SelectedIndex = 0;      // No
            comboBox_PAR_FAN_TEMP_ACT_SRC1.SelectedIndex = 0;
            comboBox_PAR_FAN_TEMP_ACT_SRC2.SelectedIndex = 0;
            comboBox_PAR_FAN_SPEED_BYPASS1.SelectedIndex = 1;       // Generator
            comboBox_PAR_FAN_SPEED_BYPASS2.SelectedIndex = 1;       // Generator
            comboBox_PAR_FAN_SPEED_FPWM.SelectedIndex = 3;          // 24000 Hz

            /* init tabPage Display Comboboxes */
            comboBox_PAR_DISP_ALT_MODE1.SelectedIndex = 1;          // Set Alternative Text while Temperature is In Range
            comboBox_PAR_DISP_ALT_MODE2.SelectedIndex = 1;          // Set Alternative Text while Temperature is In Range
            comboBox_PAR_DISP_ALT_MODE3.SelectedIndex = 1;          // Set Alternative Text while Temperature is In Range
            comboBox_PAR_DISP_ALT_MODE4.SelectedIndex = 1;          // Set Alternative Text while Temperature is In Range

            comboBox_PAR_DISP_TYPE.SelectedIndex = 1;              // LCD 1602


            // set Line Break String Array Values int textBoxes: DISP_DEF_TEXT1+2 and DISP_ALT_TEXT1+2
            for (i = 1; i < 5; i++)
            {

                try
                {
                    // Controls.Find searches child controls recursively. A missing text box makes
                    // index [0] throw, and the empty catch then skips the rest of that i, so later
                    // text kinds for the same number stay unset.
                    Control[] cParDispDefOrAltText = this.Controls.Find("textBox_PAR_DISP_DEF_TEXT" + i, true);
                    SetLineBreaks((TextBox)cParDispDefOrAltText[0], 0, "|");

                    cParDispDefOrAltText = this.Controls.Find("textBox_PAR_DISP_ALT_TEXT" + i, true);
                    SetLineBreaks((TextBox)cParDispDefOrAltText[0], 0, "|");

                    cParDispDefOrAltText = this.Controls.Find("textBox_PAR_DISP_STARTUP_TEXT" + i, true);
                    SetLineBreaks((TextBox)cParDispDefOrAltText[0], 0, "|");
                }
                catch (Exception)
                {
                }
            }

            /* init tabPage FastChart Comboboxes */
            comboBox_FastChartNrOfPoints.SelectedIndex = 1;        // 1000 Points
            label_FastChart_PointsInCache.Text = "";
            // The fast chart stream starts when the form loads, using the selected point count
            // index (1), not the point count itself.
            FastChart_DSO_StartDataStream(this.comboBox_FastChartNrOfPoints.SelectedIndex);

            /* init tabPage Misc Comboboxes */
            comboBox_PAR_FLASH_SAVE_OFF.SelectedIndex = 0; // Enabled
            comboBox_PAR_OBJECT_ACT_SOURCE1.SelectedIndex = 0; // Enabled

            /* init Device Checkbox and Combobox */
            comboBox_PAR_TCTRL_CYCLE1.SelectedIndex = 1;           // 2Hz
            comboBox_PAR_TCTRL_CYCLE2.SelectedIndex = 1;           // 2Hz

            comboBox_PAR_TOBJ_OBSERVE_MODE1.SelectedIndex = 3;     // Mode 3
            comboBox_PAR_TOBJ_OBSERVE_MODE2.SelectedIndex = 3;     // Mode 3

            comboBox_PAR_TSINK_DIS_NEG_ERR1.SelectedIndex = 0;     // Enable
            comboBox_PAR_TSINK_DIS_NEG_ERR2.SelectedIndex = 0;     // Enable

            comboBox_PAR_OBJECT_ACT_SOURCE2.SelectedIndex = 1;     // Observer
            // This overrides the index 0 set a few lines above, so channel 1 ends up on index 1
            // like channel 2.
            comboBox_PAR_OBJECT_ACT_SOURCE1.SelectedIndex = 1;     // Observer

            comboBox_PAR_DEV_TEMPM_MODE.SelectedIndex = 0;         // Dev Temp Meas OFF
            comboBox_PAR_DISP_TYPE.SelectedIndex = 1;              // LCD 1602

            /* init tab Autotuning Combobox */
            comboBox_AutoTune_TEC_Instance.SelectedIndex = 0;
            // The autotuning plot and controls are reset only after the instance combo box has its
            // index, which they may read.
            ResetATuneRampPlot();

            ResetAutoTuning_UI();
        }

        /// <summary>
        /// Connection states count up from 1. Protocol outcomes are negative, except success, which
        /// is 123. A sign test therefore separates link state from most protocol results.
        /// </summary>
        public enum BootloaderSeSoTcpStatuses
        {
            ClientNotConnected = 1,
            ClientConnecting,
            ClientConnected,
            ClientConnectError,

            ProtNotExecuted = -1,
            ProtInProgress = -2,
            ProtExecutedSuccessfully = 123,
            ProtExecutedWithError = -123
        }

        private void button_SeSoStart_Click(object sender, EventArgs e)
        {
            /* check if Button Access Enabled */
            button_SeSoStart.Enabled = false;

            ETH_Close(ref Program.cSerClient);

            /* Port_Init / Start TCP Listener */
            this.SeSoTCP_Listener = new TcpListener(IPAddress.Any, 4440);
            this.SeSoTCP_Listener.Start();

            this.label_SeSoStatus.BackColor = Color.Empty;
            this.label_SeSoStatus.Text = "Waiting For Connection...";
            this.BootloaderSeSoTcpStatus = 0;

            this.BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.ClientConnecting;
            // Enabling the timer only when it is off keeps an already running timer's schedule
            // unchanged.
            if (actionTimer.Enabled == false)
            {
                actionTimer.Enabled = true;
            }
        }

        private void button_SeSoStop_Click(object sender, EventArgs e)
        {
            /* check if Button Access Enabled */
            this.button_SeSoStop.Enabled = false;
            this.actionTimer.Enabled = false;
            this.label_SeSoStatus.BackColor = Color.Empty;
            this.label_SeSoStatus.Text = "Disconnected";

            // Only the connection states (1 to 4) and ProtExecutedSuccessfully (123) are reset
            // here. The other protocol results are negative, so they survive a stop and stay
            // readable.
            if (this.BootloaderSeSoTcpStatus >= 0)
            {
                this.BootloaderSeSoTcpStatus = BootloaderSeSoTcpStatuses.ClientNotConnected;
            }

            // Wir MUESSEN den Bootloader terminieren, ansonsten befinden wir uns danach im Bootloader Sync Modus....
            this.TmpRxTx_ProtError_Status = cMeProtError_ST.N_OK;
            // The target is reset even when stopping, so the device leaves its bootloader. The
            // result message is shown only for the 2-channel device types or an open service
            // connection.
            int error_code = TargetNode_ResetRound(0);
            //if success -> Ende der Bootloading Prozedur
            if ((this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) ||
                (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) ||
                (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER) ||
                (this.BootloaderSeSoTcpStatus == BootloaderSeSoTcpStatuses.ClientConnected))
            {
                if (error_code == RetVal_OK)
                {
                    this.label_BootloaderStatus.BackColor = Color.White;
                    this.label_BootloaderStatus.ForeColor = Color.DarkOrange;
                    this.label_BootloaderStatus.Text = "Restart OK";
                }
                else
                {   //else: Bootloader Ende wird erzwungen
                    this.label_BootloaderStatus.BackColor = Color.White;
                    this.label_BootloaderStatus.ForeColor = Color.DarkOrange;
                    this.label_BootloaderStatus.Text = "Restart failed";
                    // The second assignment replaces "Restart failed", so only the watchdog notice
                    // is shown.
                    this.label_BootloaderStatus.Text = "!!Attention - Software Reset! (Watchdog)";
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Logging is stopped before the link is closed so that it does not write to a closed
            // connection.
            StopDsoContinuousLogging_Async();
            ETH_Close(ref Program.cSerClient);
        }


        private void button_login_Click(object sender, EventArgs e)
        {
            // Both accepted codes open the service tabs. Only the expert code adds the expert tab
            // control, the expert group boxes and the power stage temperatures.
            if ((this.textBox_login.Text == "2024") || (this.textBox_login.Text == "2025"))
            {
                this.button_login.BackColor = System.Drawing.Color.Green;
                this.button_login.Text = "UNLOCKED";

                /* enable access to Hidden Features of TEC Panel */
                this.tabPage_Maintenance.Parent = this.tabControl1;
                this.tabPage_Control.Parent = this.tabControl1;
                this.tabPage_Debug.Parent = this.tabControl1;
                this.tabPage_Bootloader.Parent = this.tabControl1;
                this.tabPage_Chart.Parent = this.tabControl1;
                this.tabPage_AutoTuning.Parent = this.tabControl1;
                this.tabPage_Advanced.Parent = this.tabControl1;
                this.tabPage_FastChart.Parent = this.tabControl1;
                this.tabPage_Misc.Parent = this.tabControl1;
                this.tabPage_AdsSelfCheck.Parent = this.tabControl1;
                this.tabPage_SeSo.Parent = this.tabControl1;
                this.tabPage_GPIO.Parent = this.tabControl1;

                /* Show List of Expert Level Tabpages and Tabcontrols only with TextBox=2025_Expert */
                if (this.textBox_login.Text == "2025")
                {
                    /* Expert Level Tabpages and Tabcontrols */
                    this.tabPage_ME.Parent = this.tabControl1;
                    tabControl_Expert.Parent = this.tabControl1;
                    /* Expert Level Groups */
                    this.groupBox92.Visible = true;
                    this.groupBox68.Visible = true;
                    this.groupBox69.Visible = true;
                    this.groupBox76.Visible = true;
                    this.groupBox140.Visible = true;
                    /* Expert Level Tabpages Expert TempMeasurement */
                    this.tabPage_TempMeas.Parent = this.tabControl_Expert;
                    this.tabPage_LUT.Parent = this.tabControl_Expert;
                    this.tabPage_TemperatureObject.Parent = this.tabControl_Expert;
                    this.tabPage_TemperatureSink.Parent = this.tabControl_Expert;
                    this.tabPage_Temp_PID.Parent = this.tabControl_Expert;
                    this.tabPage_FAN.Parent = this.tabControl_Expert;
                    this.tabPage_TempConversion.Parent = this.tabControl_Expert;
                    this.tabPage_Display.Parent = this.tabControl_Expert;
                    this.label_SerComStatus.Visible = true;
                    this.label_MoniPowerStageTemp1.Visible = true;
                    this.label_MoniPowerStageTemp2.Visible = true;
                    this.label_MoniPowerStageTemp3.Visible = true;
                    this.label_MoniPowerStageTemp4.Visible = true;
                    this.label265AC.Visible = true;
                    this.label266AC.Visible = false;
                    this.groupBoxPowerSupplyTemperatures.Visible = true;
                }
                else if(this.textBox_login.Text == "2024")
                {
                    // With the service code, the expert pages are removed from the tab control
                    // again, even if an earlier expert login had added them.
                    this.tabPage_ME.Parent = null;
                    tabControl_Expert.Parent = null;
                    /* Signal Output Censored for Customer */
                    this.groupBox15.Visible = false;
                    this.groupBox69.Visible = false;
                    this.panel4.Visible = false;
                    this.label265AC.Visible = false;
                    this.label266AC.Visible = true;
                    this.groupBoxPowerSupplyTemperatures.Visible = false;
                }
            }
            else    /* falsches Passwort */
            {
                /* Expert and Debug -> NOT password Protected */
                this.tabPage_ME.Parent = this.tabControl1;       /* ME functions accessible Level 2 */
                tabControl_Expert.Parent = this.tabControl1;     /* Expert Controlls Level 2 */
                this.groupBox76.Visible = false;                    /* ErrorParLimitsStatus */
                this.groupBox69.Visible = false;                    /* FactoryAds Data */
                this.groupBox140.Visible = false;                   /* Filter Reset Button */
                this.label_SerComStatus.Visible = false;
                this.label_MoniPowerStageTemp1.Visible = false;
                this.label_MoniPowerStageTemp2.Visible = false;
                this.label_MoniPowerStageTemp3.Visible = false;
                this.label_MoniPowerStageTemp4.Visible = false;
                this.label265AC.Visible = false;
                this.label266AC.Visible = false;
                this.groupBoxPowerSupplyTemperatures.Visible = false;
                tabPage_TempConversion.Parent = null;           /* Temp Conv Formulas Tab Page Hide */
                this.groupBoxPowerSupplyTemperatures.Visible = false;
            }
        }

        private void tabPage_Monitor_Enter(object sender, EventArgs e)
        {
            // The monitor is polled only while its tab is active. Leaving the tab stops the timer.
            this.timer_com.Enabled = true;
        }

        private void tabPage_Monitor_Leave(object sender, EventArgs e)
        {
            this.timer_com.Enabled = false;
        }

        private void timer_com_Tick(object sender, EventArgs e)
        {
            // The timer is paused while a poll is started. The read is not awaited, so the timer
            // resumes once the async method reaches its first await, not when the read has
            // finished.
            timer_com.Enabled = false;
            this.timer_Moni_read();
            timer_com.Enabled = true;
        }


        private void timer_Moni_read()
        {
            // it is neccessary to call this as an! async function to prevent UI to hang during request transfers
            _ = this.timer_Moni_read_Async();
        }



        private async void button_ReadConfig_Click(object sender, EventArgs eventArgs)
        {
            string iniString = ""; // new text file string
            string RdText;
            byte[] rx;
            uint i;
            string line_str;
            string[] line_strs;
            TBuffer SendBuf;
            bool LineFound = false, format_error = false;
            bool PathAccessErr = true;
            error_code parameter_error = 0;
            int error_flags = 0;
            int err_line = 0, err_num = 0;
            int transmission_error = RetVal_OK;

            if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) // Service Software get no other option
            {
                /* if Executed from Main Controls */
                if (sender == this.toolStripButton_ReadConfig)
                {
                    /* check not OpenDialog needed if Connection to TEC Server exist*/
                }
                else if ((ETHCom == null) || (netStream == null))
                {
                    this.openFileDialog_Ini.CheckFileExists = true;
                    this.openFileDialog_Ini.CheckPathExists = true;
                    this.openFileDialog_Ini.DereferenceLinks = true;
                    this.openFileDialog_Ini.Filter = "config files (*.ini)|*.ini";
                    this.openFileDialog_Ini.FilterIndex = 1;
                    this.openFileDialog_Ini.InitialDirectory = "C:\\Users\\" + Environment.UserName + "\\Desktop";
                    // The dialog repeats only when a file access error was answered with Retry.
                    // Cancel leaves the handler without sending anything.
                    while (PathAccessErr == true)
                    {
                        PathAccessErr = false;
                        this.openFileDialog_Ini.ShowDialog();
                        try
                        {
                            // If the dialog is closed without a choice, FileName stays as it was.
                            // An empty name skips reading, and iniString stays empty.
                            if (this.openFileDialog_Ini.FileName != "")
                            {
                                FileStream iniFile = new FileStream(this.openFileDialog_Ini.FileName, FileMode.Open, FileAccess.ReadWrite);
                                StreamReader iniReader = new StreamReader(iniFile);
                                iniString = iniReader.ReadToEnd();
                                iniReader.Close();
                                iniFile.Close();

                                // parse elements
                                line_strs = iniString.Split(("[").ToCharArray());

                                // The text is split on '[', so each piece starts with a section
                                // name. The search stops at the first piece containing TEC_CONFIG.
                                for (int ii = 0; (ii <= line_strs.GetUpperBound(0)) && (LineFound == false); ii++)
                                {
                                    line_str = (string)line_strs.GetValue(ii);
                                    if (line_str != null)
                                    {
                                        if (line_str.Contains("TEC_CONFIG"))
                                        {
                                            LineFound = true;
                                        }
                                    }
                                }

                                if ((LineFound == false) || (format_error == true))
                                {
                                    MessageBox.Show("TEC_CONFIG Tag not found.", "Error: ReadConfig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            DialogResult dialogResult =
                            MessageBox.Show("Kein Zugriff auf die Datei : \r\n" + ex.Message + " \r\n ", "Error: ReadConfig", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            if (dialogResult == DialogResult.Retry)
                            { PathAccessErr = true; }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
                else
                {   // Active Connection
                    // Get All Parameter of connected TEC Device
                    this.ReadAllParameters(ref iniString);
                }

                // Read Params over Terminal Window Message -> ReadAllParameters() in Initialize()
                // User Selects device he wants to connect too
                // iniString corresponds to text in text File, nut not to Controller parameters
                // example:   "PAR_TEC1_TEMP1_REGUL_KP = 9999.000000000\r\n"


                Program.ParameterErr_Return = false; // Reset ParameterErr_Return Status
                //again user selected device he wants to connect too
                SendBuf = TCP_UART_ReadIni(iniString);
                // An empty frame means the INI text gave nothing to send. Nothing is transmitted
                // and the controls are left as they are.
                if (SendBuf.cLen == 0)
                {
                    return;
                }

                transmission_error = TCP_UART_Transmission_FrameCom(SendBuf, out rx);
                // parameter_error stays 0 (OK) when the transmission itself failed. rx is then
                // read in the error branch only if the status decoded from it is non-OK.
                if (transmission_error == 0)
                {
                    parameter_error = (error_code)TCP_UART_ByteArray_to_Short(rx, 0);
                }

                switch (parameter_error)
                {
                    case error_code.OK:
                        message_textBox.Clear();
                        message_textBox.Text = "Send INI Data - OK";
                        break;

                    default:
                        // The reply holds 16-bit entries, and entry 0 is the overall status.
                        // Scanning starts at byte 2 and steps by 2. Only the byte at the entry's
                        // start is tested for nonzero, and at most 10 flagged entries are logged.
                        for (i = 2; (i < rx.Length) && (error_flags < 10); i += 2)
                        {
                            if (rx[i] != 0)
                            {
                                error_flags += 1;
                                parameter_error = (error_code)TCP_UART_ByteArray_to_Short(rx, i);
                                line_str = "";

                                try
                                {
                                    RdText = Program.displayFormatStringInstructions.MsgId_To_MeParName(parameter_error);
                                    if (RdText != null) { line_str = RdText + " \r\n"; };
                                }
                                catch (Exception ex)
                                { Debug.WriteLine("MsgId To Name Conversion Exception: " + ex.Message); }

                                if (line_str == "")
                                {
                                    line_str = "Unexpected Parameter Error. ID=" + parameter_error + "(Line: " + err_line + " ) \r\n";
                                }

                                switch (parameter_error)
                                {

                                    case error_code.PAR_TEC1_MODE:
                                    case error_code.PAR_TEC2_MODE:
                                    case error_code.PAR_TOBJECT1_UNDER:
                                    case error_code.PAR_TOBJECT2_UNDER:
                                    case error_code.PAR_TSINK1_MODE:
                                    case error_code.PAR_TSINK2_MODE:
                                    case error_code.PAR_TEC_EN1:
                                    case error_code.PAR_TEC_EN2:
                                    case error_code.PAR_MODELIZATION_MODE1:
                                    case error_code.PAR_MODELIZATION_MODE2:
                                    case error_code.PAR_PELT_POLARITY1:
                                    case error_code.PAR_PELT_POLARITY2:
                                    case error_code.PAR_DISP_TYPE:
                                    case error_code.PAR_DISP_ALT_MODE1:
                                    case error_code.PAR_DISP_ALT_MODE2:
                                    case error_code.PAR_DISP_ALT_MODE3:
                                    case error_code.PAR_DISP_ALT_MODE4:
                                    case error_code.PAR_FLASH_SAVE_OFF:
                                    default:
                                        // Every error ID, listed or not, falls through to default.
                                        // A failure to open or write the error log aborts the
                                        // whole handler before the control refresh below.
                                        transmission_error = LL_PS_OpenErrorLog();
                                        if (transmission_error == RetVal_OK)
                                        {
                                            transmission_error = LL_PS_DisplayErrorLog("Parameter Error:  line: " + err_line + " \r\n" + line_str + "\r\n", 0xFFFF);
                                        }

                                        if (transmission_error == RetVal_OK)
                                        {
                                            err_num++;
                                        }
                                        else { return; }
                                        break;
                                }
                            }
                        }

                        // This is integer division, so 1 is added only when the cap of 10 flagged
                        // entries was reached. With 9 entries nothing is added, and with 10 one is
                        // added.
                        err_num += (int)(error_flags / 10);

                        if ((err_num > 0) && (transmission_error == RetVal_OK)) // show parameter error summary
                        {
                            // The total shown is err_line times 10, not err_num. err_num only
                            // appears in the parenthesised part.
                            transmission_error = LL_PS_DisplayErrorLog("Total of " + (err_line * 10) + " Parameter Errors was found (" + err_num + " at Service Parameters)\r\n", 0);
                        }
                        break;
                }

                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateControlst();
                }

                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateCheckBoxst();
                }
                if (transmission_error == RetVal_OK)
                {
                    transmission_error = LL_ETH_AutoUpdateComboBoxst();
                }

                /* Sonderbehandelung Pruefen: Geratetyp */
                if (transmission_error == RetVal_OK)
                {
                    bool findFiled = FindControlField(this, "PAR_DEVICE_TYPE", out Control[] uDeviceType);
                    if (findFiled == true)
                    {
                        // The device type text from the refreshed controls becomes the new
                        // ClientType. A non-numeric text throws here.
                        this.ClientType = (byte)Convert.ToInt32(uDeviceType[0].Text);
                    }
                }

                // This is set only after the send and the control refresh, so status messages are
                // held back until the configuration is in place.
                Program.ParameterErr_Return = true; // prohibit LCD temp (or other useless) messages
            }
        }


        private async void button_WriteConfig_Click(object sender, EventArgs eventArgs)
        {
            string iniStringTopAndForm;
            string iniStringBottomAndDevice;
            string iniStringComplete;
            int busIdTop = 0, busIdBottom;
            int DeviceTypeTop;
            int DeviceTypeBottom;


            // Show "No Com" Dialog (if not ETH or USB) and return "nothing" (or just user choice ?) !!! only valid if sender is from GUI Button !!
            if ((this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER) // Service Software get no other option
                && (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER) // AX9 gets own Update Handler
                && ((ETHCom == null) || (netStream == null)) // test valid for "real" buttons only
                && (sender is System.Windows.Forms.Button))
            {
                MessageBox.Show("No TEC Device Connected with PC! \r\n\r\n Connect and Configure Device BEFORE loading configuration from file", "Error: WriteConfig / TEC Device Control", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Start Download to Master Controller
                // user did not yet decide what to download with the combo box select button
                // so we need an ini String to determine the Device TypId
                int EsrSoupVersion = (int)(((Program.TopPcProgRxVersion & 0x0000FF00) >> 8) * 100000);
                // The packed version is byte1 * 100000 + byte3 * 10000 + byte0, and byte2 is
                // dropped. For example, 0x030000CC gives 0 * 100000 + 3 * 10000 + 204 = 30204, the
                // value tested below.
                EsrSoupVersion += (int)(((Program.TopPcProgRxVersion & 0xFF000000) >> 24) * 10000);
                EsrSoupVersion += (int)(Program.TopPcProgRxVersion & 0xFF);

                /***************/
                /* test if    ReadConfig() exists by sender info from GUI button , not allow sender is Toolbar abored for Servicesoftware*/
                if ((sender == this.toolStripButton_WriteConfig) && (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_CONTROLLER))
                {    /* if Executed from Main Controls -> Toolbar */
                    /* check not Available in Service Software. be sure, that ReadConifg() was executed before */
                    if (this.dataTable_Monitor.Rows.Count < 1)
                    {
                        MessageBox.Show("!! ATTENTION !! \r\n Inconsistent settings: \r\n Please read settings from Device.   \r\n   Process aborted ", "Device Configuration:  Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        await this.ReadDeviceNameAsync();
                        return;
                    }
                    if (this.textBox_PAR_TEC1_Set_I.Text == "1")  // no data Load yet 
                    {
                        MessageBox.Show("!! ATTENTION !! \r\n Inconsistent settings: \r\n Please read settings from Device.   \r\n   Process aborted ", "Device Configuration:  Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        await this.ReadDeviceNameAsync();
                        return;
                    }

                    // SET PAR_TOBJ_OBSERVE_MODE1 to PWM FIX VALUE
                    this.comboBox_PAR_TOBJ_OBSERVE_MODE1.SelectedIndex = 2;
                    _ = FrameComWriteParameterAsync((UInt16)error_code.PAR_TOBJ_OBSERVE_MODE1, 0, 2, 2);
                    // SET PAR_TOBJ_OBSERVE_MODE2 to PWM FIX VALUE
                    this.comboBox_PAR_TOBJ_OBSERVE_MODE2.SelectedIndex = 2;
                    _ = FrameComWriteParameterAsync((UInt16)error_code.PAR_TOBJ_OBSERVE_MODE2, 0, 2, 2);

                    // TO GPIO Default Setting
                    GlobalApFnc.TMeGpioHw_SET_To_Default();
                }
                else if ((ETHCom == null) || (netStream == null))
                {   /* if Executed from Com Program or Service Software */
                    /* Read Ini File Data to String Array */
                    this.saveFileDialog_Ini.CheckFileExists = false;
                    this.saveFileDialog_Ini.CheckPathExists = true;

                    // This reads the file last chosen in openFileDialog_Ini, before the dialog is
                    // reopened. If no file was chosen before, File.ReadAllText throws outside the
                    // try below.
                    iniStringTopAndForm = File.ReadAllText(this.openFileDialog_Ini.FileName);
                    // The "Bus 0" prefix and newline are written into FileName before the dialog
                    // is shown again. The dialog replaces the name only if the user picks a file.
                    this.openFileDialog_Ini.FileName = "Bus " + busIdTop + "\n" + this.openFileDialog_Ini.FileName;//If no TEC is Connected

                    this.openFileDialog_Ini.CheckFileExists = false;
                    this.openFileDialog_Ini.CheckPathExists = true;
                    this.openFileDialog_Ini.DereferenceLinks = true;
                    this.openFileDialog_Ini.Filter = "service config files (*.promscfg;*.prsbl)|*.promscfg;*.prsbl";
                    this.openFileDialog_Ini.FilterIndex = 1;
                    this.openFileDialog_Ini.InitialDirectory = "C:\\Users\\" + Environment.UserName + "\\Desktop";
                    this.openFileDialog_Ini.ShowDialog();

                    try
                    {
                        if (this.openFileDialog_Ini.FileName != "")
                        {
                            iniStringBottomAndDevice = File.ReadAllText(this.openFileDialog_Ini.FileName);

                            FrameComReadUniqueId(out busIdBottom);
                            if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE)
                            {
                                iniStringComplete = iniStringBottomAndDevice;
                                // For any client other than the output stage, only the chosen file
                                // is sent, with device type 41 rewritten to 40. Top type 0 and
                                // bottom type 40 are then used for the checks below.
                                if (iniStringComplete.Contains("PAR_DEVICE_TYPE = 41"))
                                {
                                    iniStringComplete = iniStringComplete.Replace("PAR_DEVICE_TYPE = 41", "PAR_DEVICE_TYPE = 40");
                                }
                                DeviceTypeTop = 0;
                                DeviceTypeBottom = 40;
                            }
                            else
                            {
                                // For the output stage, the earlier file is placed first and the
                                // newly chosen file second, so the second file's lines come later
                                // in the sent text.
                                iniStringComplete = iniStringTopAndForm + iniStringBottomAndDevice;
                                DeviceTypeTop = GetDeviceIdFromIni(iniStringTopAndForm);
                                DeviceTypeBottom = GetDeviceIdFromIni(iniStringBottomAndDevice);
                            }
                            // This flags a file meant for bus ID 0 whose device type is 41, or an
                            // empty top type paired with type 40. The user may still continue.
                            if ((DeviceTypeTop == 0 && iniStringBottomAndDevice.Contains("PAR_DEVICE_TYPE = 41")) ||
                                (DeviceTypeBottom == 0 && iniStringBottomAndDevice.Contains("PAR_DEVICE_TYPE = 40")))
                            {
                                DialogResult dialogResult = MessageBox.Show("Die Konfigurationsdatei:\n" +
                                                                this.openFileDialog_Ini.FileName +
                                                                "\n ist für eine AX9 Anwendung konfiguriert \n Sie kann nicht verwendet werden um eine Bus-ID von 0 zu setzen\n Fortsetzen?", "Device Configuration Reset Device to AX9. ", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    await this.ReadDeviceNameAsync();
                                    return;
                                }
                            }
                            // The write is allowed for an output stage whose packed version is
                            // 30204. It is also allowed when the top type matches the client, or
                            // the client is the output stage, and the bottom type is 41, 40, 0 or
                            // the TEC server ID.
                            if (((this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) && (EsrSoupVersion == 30204)) ||
                                (((DeviceTypeTop == this.ClientType) || (this.ClientType == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE)) &&
                                ((DeviceTypeBottom == 41) || (DeviceTypeBottom == 40) || (DeviceTypeBottom == 0) || (DeviceTypeBottom == DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER))))
                            {
                                DialogResult dialogResult = MessageBox.Show("Write Controller Configuration with Combination of Data from File \r\n\r\n : " +
                                    this.openFileDialog_Ini.FileName + "\r\n Device Sets to Default Settings! Continue ?", "Warning: Device Configuration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    await this.ReadDeviceNameAsync();
                                    return;
                                }

                                // The reset must reach the device before the file data. The pause
                                // gives the device time to apply the defaults before the parameter
                                // lines arrive.
                                TCP_UART_WriteIniMultiln("RESET_DEVICE_TO_DEFAULT", false, this.ClientType);
                                await Task.Delay(100);
                                TCP_UART_WriteIniMultiln(iniStringComplete, true, this.ClientType);
                                //clear all after send to not send availe ini file
                                this.openFileDialog_Ini.FileName = "";
                                this.openFileDialog_Ini.Title = "";
                            }
                            else
                            {
                                MessageBox.Show("Die Konfigurationsdatei:\n" +
                                                                this.openFileDialog_Ini.FileName +
                                                                "\n ist für dieases Gerät nicht verwendet werden. (Ziel TEC Type: " + this.ClientType.ToString() + "- Let: " + DeviceTypeTop + "." + DeviceTypeBottom + ")", "Device Configuration Reset Device to AX9. ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Kein Zugriff auf die Datei : \r\n" + ex.Message + " \r\n ", "Error: Write Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {


                    StreamReader iniFileReader = null;
                    string filePath = @".\Params";
                    string fileName;
                    if (chkboxUniqueIni.Checked && cbDeviceConfiguration.SelectedItem?.ToString() != "Generic")
                    {
                        int busIdPopupGui;
                        UInt16 waitingCount = 0;
                        if (!this.isWaitPopupSerialNumberOpen)
                        {
                            this.isWaitPopupSerialNumberOpen = true;
                            await Task.Delay(1000);
                        }
                        // The wait polls once per second for at most 180 s. The popup flag still
                        // being true afterwards is read as the popup having been answered.
                        while (this.isWaitPopupSerialNumberOpen && waitingCount < 180)
                        {
                            waitingCount++;
                            await Task.Delay(1000);
                        }

                        if (this.isWaitPopupSerialNumberOpen)
                        {
                            busIdPopupGui = (int)waitPopupUniqueId.numericUpDown1.Value;
                            this.isWaitPopupSerialNumberOpen = false;
                        }
                        else
                        {
                            busIdPopupGui = 0;
                            MessageBox.Show("No Device was connected after 180 seconds to the PC, now continue with BusID 0");
                        }

                        // Files are searched in this order: "<bus>_<config>", then "0_<config>",
                        // then "<bus>_Generic". Each name is tried in .\Params, then in
                        // .\Params\BackupAndRestore. As a last resort, .\Params\0_Generic.prsbl is
                        // used.
                        fileName = busIdPopupGui + "_" + cbDeviceConfiguration.SelectedItem + ".prsbl";
                        if (!File.Exists(filePath + @"\" + fileName))
                        {
                            filePath = @".\Params\BackupAndRestore";
                            if (!File.Exists(filePath + @"\" + fileName))
                            {
                                filePath = @".\Params";
                                fileName = "0_" + cbDeviceConfiguration.SelectedItem + ".prsbl";
                                if (!File.Exists(filePath + @"\" + fileName))
                                {
                                    filePath = @".\Params\BackupAndRestore";
                                    if (!File.Exists(filePath + @"\" + fileName))
                                    {
                                        filePath = @".\Params";
                                        fileName = busIdPopupGui + "_Generic.prsbl";
                                        if (!File.Exists(filePath + @"\" + fileName))
                                        {
                                            filePath = @".\Params\BackupAndRestore";
                                            if (!File.Exists(filePath + @"\" + fileName))
                                            {
                                                filePath = @".\Params";
                                                fileName = "0_Generic.prsbl";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // If even the last-resort file is missing, nothing is sent and only the
                        // device name is reread.
                        if (File.Exists(filePath + @"\" + fileName))
                        {
                            iniFileReader = new StreamReader(filePath + @"\" + fileName);
                        }
                        else
                        {
                            MessageBox.Show(fileName + " could not be found in path " + filePath + ".");
                            await this.ReadDeviceNameAsync();
                            return;
                        }

                    }
                    else
                    {
                        fileName = cbDeviceConfiguration.SelectedItem + ".prsbl";
                        // Without a unique INI, only "<config>.prsbl" is tried, in .\Params and
                        // then in BackupAndRestore. If both are missing, the handler returns
                        // silently.
                        if (!File.Exists(filePath + @"\" + fileName))
                        {
                            filePath = @".\Params\BackupAndRestore";
                            if (!File.Exists(filePath + @"\" + fileName))
                            {
                                await this.ReadDeviceNameAsync();
                                return;
                            }
                        }
                        iniFileReader = new StreamReader(filePath + @"\" + fileName);
                    }

                    string inistringComplete = iniFileReader.ReadToEnd();
                    iniFileReader.Close();

                    if ((this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_OUTPUT_STAGE) && (EsrSoupVersion == 30204))
                    {
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Write Controller Configuration with Settings from Selected File \r\n\r\n : " +
                            fileName + "\r\n Device will Reset device to Factory Default Settings! \r\n\r\nContinue ?", "Warning: Device Configuration", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            await this.ReadDeviceNameAsync();
                            return;
                        }
                        // The reset to defaults is skipped only for a non-output-stage client
                        // whose packed version is 30204. In every other case the user confirms the
                        // reset first.
                        TCP_UART_WriteIniMultiln("RESET_DEVICE_TO_DEFAULT", false, this.ClientType);
                    }
                    // The TEC server gets the parameter lines right after the reset. Other devices
                    // get a 200 ms pause first.
                    if (this.ClientType != DeviceIds.DEVICE_ID_MODEL_TEC_2_CHANNEL_TEC_SERVER)
                    {
                        await Task.Delay(200);
                    }
                    TCP_UART_WriteIniMultiln(inistringComplete, true, this.ClientType);
                }
            }
            // The device name is reread after every path that does not return early, including a
            // write that was refused.
            await this.ReadDeviceNameAsync();

        }

        private void button_ImportConfig_Click(object sender, EventArgs e)
        {

        }

        private void button_ExportConfig_Click(object sender, EventArgs e)
        {

        }

        private void button_Reset_Click(object sender, EventArgs e)
        {

        }


        private void textBox_PAR_TEC1_Set_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_Set_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_LIMIT_U_TextChanged_1(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC1_ERRORLIMIT_I_TextChanged_1(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_ERRORLIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_LIMIT_U_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_ERRORLIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void textBox_PAR_TEC2_LIMIT_I_TextChanged(object sender, EventArgs e)
        { }

        private void comboBox_PAR_TEC2_MODE_SelectedIndexChanged(object sender, EventArgs e)
        { }

        private void button_MakeConvTable_Click(object sender, EventArgs e)
        {

            // These are the smallest and largest signed 32-bit raw codes. They are paired with the
            // nominal range -2048 to 2048.
            UInt32[] uObjU = new UInt32[] { 0x80000000, 0x7FFFFFFF };
            float[] fObjU = new float[] { -2048, 2048 };
            double[] dObjT = new double[2];
            byte[] objTbyteArry;
            string AXnstring;

            object ObjT;
            // Select Correct Input Type for uint conversion

            /* select output format for table conversion */
            objTbyteArry = BitConverter.GetBytes((UInt32)uObjU[0]);
            AXnstring = TCP_UART_ByteArray_to_String(objTbyteArry, 0);
            ObjT = GetObjectVoltage_Temperature_From_ADC(AXnstring, 0.1);
            // The conversion yields Kelvin, and 273.00 is subtracted to show Celsius. Note that
            // this is 273, not 273.15.
            dObjT[0] = ((double)ObjT) - 273.00;

            objTbyteArry = BitConverter.GetBytes((UInt32)uObjU[1]);
            AXnstring = TCP_UART_ByteArray_to_String(objTbyteArry, 0);
            ObjT = GetObjectVoltage_Temperature_From_ADC(AXnstring, 0.1);
            dObjT[1] = ((double)ObjT) - 273.00;

            ADD_MessageToDisplay("Calc Test Converion " + uObjU[0] + " is = " + dObjT[0] + " und " + uObjU[1] + " is = " + dObjT[1], 3000);

        }

        // ******** SOUND Functions ************
        private void PlaySoundOnTECDevice(UInt16 parMelody)
        {
            // start output to sound channel 2 !!
            this.meparData = "8;0;2;" + parMelody;  // use origin SeSoTcp canal 8 for mepar data
            this.SeSoTCP_RxMessage = TCP_UART_MePar_Controll_Execution(this.meparData);
            this.meparData = "8;2;0;TEC Melody=" + parMelody;
            this.SeSoTCP_RxMessage = TCP_UART_MePar_Controll_Execution(this.meparData);
        }

        private void Sound_sound()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        private void Sound_Calibration_en()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        private void Sound_Calibration_done()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((int)MELODIES.Mario);
            }
        }

        private void Sound_sound_2()
        {
            /* Play Melody Sound on TEC Server(Tel. 2) as Information, that DSO Logging is now active */

            if (this.checkBoxPlaySoundsOnTECDevice.Checked == true)
            {
                // Start Erfolgreich uebertragen - ID 100
                PlaySoundOnTECDevice((UInt16)MELODIES.Mario);
            }
        }

        /// <summary>
        /// This shows the description for a device error number in the error label, and optionally
        /// hides the numeric "(ERR..." part.
        /// </summary>
        private void DisplayMEParError_withErrNo(short ErrNo, bool hideERR)
        {
            this.displayFormatStringInstructions.DisplayERRId_from_MePar(Program.cSerClient, ErrNo, out string resStr);
            if (hideERR == true)
            {
                // When hideERR is set, everything from "(ERR" on is cut off. A text without that
                // marker is shown unchanged.
                int EndPos = resStr.IndexOf("(ERR");

                if (EndPos >= 0)
                {
                    resStr = resStr.Substring(0, EndPos);
                }
            }

            this.label_ErrorDescription.Text = resStr;
            // The text color changes only for errors marked critical. Otherwise the label keeps
            // its previous color, which may still be set by an earlier critical error.
            if (GlobalApFnc.DetectCriticalDeviceParameterError(ErrNo, out int color))
            {
                this.label_ErrorDescription.ForeColor = Color.FromName((color).ToString());
            }
        }
    }
}
