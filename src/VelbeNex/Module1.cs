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
        public static bool nd;          // link open
        public static bool nc;          // device connected and identified
        public static bool mz;          // wrong firmware version connected
        public static bool nb;          // device answers in bootloader mode
        public static int na;           // device address
        public static bool ls;          // Ethernet, else USB
        public static nint nt;          // FTDI handle
        public static uint nj;          // short reply timeout (ms)
        public static uint lt;          // total reply timeout (ms)
        public static bool lg;          // reset pending
        public static bool ma = true;   // keep polling
        public static int kp;           // service-block countdown
        public static int ke;           // SeSo TCP state
        public static bool li = true;   // SeSo TCP on
        public static int lh = 4440;    // SeSo TCP port
        public static bool lx;          // private parameters writable (login "hwcfg")
        public static FILE* lz;         // log file
        public static uint la = 7777u;  // timer period (7777 = none set)
        public static bool lf;          // fast USB retry
        public static bool lk, ll, lm;  // hardware variant of the object measurement
        public static int lw;           // control-event counter
        public static bool my = true;   // show bootloader message boxes
        public static bool mu;          // firmware update running
        public static bool mv;          // reset request
        public static bool mw;          // write configuration request
        public static bool mx;          // read configuration request
        public static bool mt;          // read parameter request
        public static bool ms;          // set parameter as float request
        public static bool mr;          // set parameter as int request
        public static bool mq;          // reset through a control frame
        public static bool mp;          // auto tuning start
        public static bool mo;          // auto tuning stop
        public static bool mn;          // auto tuning copy results
        public static bool mm;          // read parameter limits
        public static bool ml;          // lookup table download
        public static bool mk;          // lookup table CH1 start
        public static bool mj;          // lookup table CH1 cancel
        public static bool mi;          // lookup table CH2 start
        public static bool mh;          // lookup table CH2 cancel
        public static bool mg;          // set device address by serial number
        public static bool mf;          // send mepar string
        public static bool me;          // fast chart load
        public static bool md;          // ADS self-test CH1
        public static bool mc;          // ADS self-test CH2
        public static bool mb;          // sink filter reset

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
