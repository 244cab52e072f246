/*
 * Status codes 0 to 3: idle, running, and the two outcomes, successful or error.
 */
namespace VelbeNex
{
    public enum BootloaderSeSoTcpStatuses
    {
        Idle = 0,
        Running = 1,
        Successful = 2,
        Error = 3,
    }
}
