using System;
using System.Runtime.InteropServices;

namespace VelbeNex
{
    /// <summary>
    /// The program's globals: link state, request flags that the buttons raise and the timer
    /// handlers clear, and the native functions the program calls.
    /// </summary>
    internal static unsafe class Module1
    {
        public static bool ComOpen; // link open
        public static bool DeviceConnected; // device connected and identified
        public static bool WrongVersionConnected;
        public static bool BootloaderConnected; // device answers in bootloader mode
        public static int DeviceAddress;
        public static bool UseEthernet;
        public static nint FTDI_Handle;
        public static uint ReadTimeout; // each read of a reply (ms)
        public static uint ReplyTimeout; // a whole reply (ms)
        public static bool ResetPending;
        public static bool KeepPolling = true;
        public static int ServiceBlockCountdown; // ticks until the next service block
        public static int SeSoTCP_State; // 0 start, 1 wait for a client, 2 read a command, 3 answer
        public static bool SeSoTCP_Enabled = true;
        public static int SeSoTCP_Port = 4440;
        public static bool PrivateParametersWritable; // after the login
        public static FILE* LogFile;
        public static uint TimerPeriod = 7777u; // 7777 = none set
        public static bool FastUSBRetry;
        public static bool HwVersion1xx, HwVersion2xx, HwVersion3xx; // hardware variant of the object measurement
        public static int ControlEventCount;
        public static bool ShowBootloaderMessages = true;
        public static bool FirmwareUpdateRunning;
        public static bool ResetRequest;
        public static bool WriteConfigRequest;
        public static bool ReadConfigRequest;
        public static bool ReadParameterRequest;
        public static bool SetFloatParameterRequest;
        public static bool SetIntParameterRequest;
        public static bool SendResetRequest; // reset through a control frame
        public static bool AutoTuneStartRequest;
        public static bool AutoTuneStopRequest;
        public static bool AutoTuneCopyRequest;
        public static bool ReadLimitRequest; // read parameter limits
        public static bool LUT_DownloadRequest;
        public static bool LUT1_StartRequest;
        public static bool LUT1_CancelRequest;
        public static bool LUT2_StartRequest;
        public static bool LUT2_CancelRequest;
        public static bool SetAddressRequest; // set device address by serial number
        public static bool SendMeparRequest;
        public static bool FastChartLoadRequest;
        public static bool AdsSelfTest1Request;
        public static bool AdsSelfTest2Request;
        public static bool SinkFilterResetRequest;

        // FTDI D2XX driver
        [DllImport("FTD2XX.DLL")] public static extern uint FT_CreateDeviceInfoList(ref uint numDevs);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_Open(int index, ref IntPtr handle);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_Close(IntPtr handle);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_ResetPort(IntPtr handle);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_SetBaudRate(IntPtr handle, uint baudRate);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_SetTimeouts(IntPtr handle, uint readTimeout, uint writeTimeout);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_Purge(IntPtr handle, uint mask);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_Write(IntPtr handle, byte[] buffer, uint count, ref uint written);
        [DllImport("FTD2XX.DLL")] public static extern uint FT_Read(IntPtr handle, byte[] buffer, uint count, ref uint read);

        // C runtime (msvcrt; Mono maps it to libc)
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern FILE* fopen(string name, string mode);
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern int fprintf(FILE* file, string format);
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern int fclose(FILE* file);
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)] public static extern int rand();

        [DllImport("winmm.dll")] public static extern uint timeEndPeriod(uint period);
    }

    /// <summary>Reply timeouts that CommSetTimeout sets.</summary>
    public enum STimeout
    {
        STimeout0,
        STimeout1,
        STimeout2,
        STimeout3,
    }

    /// <summary>The C runtime's opaque file.</summary>
    public struct FILE
    {
    }

    /// <summary>
    /// One lookup-table instruction: the low byte of the first word is the instruction (254 ends
    /// a table), the second word is its value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct sLUT_Data_Record
    {
        public uint Instruction;
        public uint Value;
    }
}
