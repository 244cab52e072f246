/* Stand-in for the FTDI D2XX driver (FTD2XX.DLL): not the real driver. It has only the FT_*
 * functions VelbeNex calls and reports one device when VELBENEX_FTDI_PORT names the TCP port of
 * the controller stand-in on 127.0.0.1; the bytes written and read go over that connection.
 * Build: gcc -shared -fPIC -o libFTD2XX.DLL.so ftd2xx.c */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <stdlib.h>
#include <sys/socket.h>
#include <unistd.h>

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_IO_ERROR 4

typedef struct { int fd; unsigned read_timeout; } device_t;

static int port(void)
{
    const char *p = getenv("VELBENEX_FTDI_PORT");
    return p ? atoi(p) : 0;
}

unsigned FT_CreateDeviceInfoList(unsigned *count)
{
    *count = port() > 0 ? 1 : 0;
    return FT_OK;
}

unsigned FT_Open(int index, void **handle)
{
    struct sockaddr_in addr = { 0 };
    int one = 1, fd;
    device_t *dev;
    if (index != 0 || port() <= 0)
        return FT_DEVICE_NOT_FOUND;
    fd = socket(AF_INET, SOCK_STREAM, 0);
    addr.sin_family = AF_INET;
    addr.sin_port = htons(port());
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (fd < 0 || connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        if (fd >= 0)
            close(fd);
        return FT_DEVICE_NOT_FOUND;
    }
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    dev = malloc(sizeof *dev);
    dev->fd = fd;
    dev->read_timeout = 300;
    *handle = dev;
    return FT_OK;
}

unsigned FT_Close(device_t *dev)
{
    if (!dev)
        return FT_INVALID_HANDLE;
    close(dev->fd);
    free(dev);
    return FT_OK;
}

unsigned FT_ResetPort(device_t *dev) { return dev ? FT_OK : FT_INVALID_HANDLE; }

unsigned FT_SetBaudRate(device_t *dev, unsigned baud) { (void)baud; return dev ? FT_OK : FT_INVALID_HANDLE; }

unsigned FT_SetTimeouts(device_t *dev, unsigned read_timeout, unsigned write_timeout)
{
    (void)write_timeout;
    if (!dev)
        return FT_INVALID_HANDLE;
    dev->read_timeout = read_timeout;
    return FT_OK;
}

/* Drops whatever the device sent that nobody read. */
unsigned FT_Purge(device_t *dev, unsigned mask)
{
    char buf[256];
    struct pollfd p;
    (void)mask;
    if (!dev)
        return FT_INVALID_HANDLE;
    p.fd = dev->fd;
    p.events = POLLIN;
    while (poll(&p, 1, 0) > 0 && (p.revents & POLLIN) && recv(dev->fd, buf, sizeof buf, 0) > 0)
        ;
    return FT_OK;
}

unsigned FT_Write(device_t *dev, const void *buf, unsigned count, unsigned *written)
{
    ssize_t n;
    if (!dev)
        return FT_INVALID_HANDLE;
    n = send(dev->fd, buf, count, MSG_NOSIGNAL);
    if (n < 0)
        return FT_IO_ERROR;
    *written = (unsigned)n;
    return FT_OK;
}

/* Returns what arrives within the read timeout, fewer bytes than asked when it runs out. */
unsigned FT_Read(device_t *dev, void *buf, unsigned count, unsigned *read)
{
    struct pollfd p;
    unsigned got = 0;
    ssize_t n;
    if (!dev)
        return FT_INVALID_HANDLE;
    p.fd = dev->fd;
    p.events = POLLIN;
    while (got < count) {
        if (poll(&p, 1, (int)dev->read_timeout) <= 0)
            break;
        n = recv(dev->fd, (char *)buf + got, count - got, 0);
        if (n <= 0) {
            *read = got;
            return FT_IO_ERROR;
        }
        got += (unsigned)n;
    }
    *read = got;
    return FT_OK;
}
