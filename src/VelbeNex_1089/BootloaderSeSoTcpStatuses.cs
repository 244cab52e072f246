namespace VelbeNex_1089
{
    /// <summary>
    /// Status of a bootloader operation. Idle and Running come before the end states Successful and
    /// Error, and the explicit values keep the numbers stable.
    /// </summary>
    public enum BootloaderSeSoTcpStatuses
    {
        Idle = 0,
        Running = 1,
        Successful = 2,
        Error = 3
    }
}
