/*
 * Stand-in for the modem lines of the ESC's USB-serial adapter, used by the tests only.
 * The tests play the ESC on a pseudo-terminal, which has no modem lines, so the ioctls that
 * Mono's SerialPort sends to read and set them fail and the port will not open. Preloaded
 * (LD_PRELOAD), this library answers those ioctls where the device refuses them, and passes
 * every other call on to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    int *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, int *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == 0 || (errno != ENOTTY && errno != EINVAL))
        return result;

    switch (request) {
    case TIOCMGET:
        *arg = modem_lines;
        return 0;
    case TIOCMSET:
        modem_lines = *arg;
        return 0;
    case TIOCMBIS:
        modem_lines |= *arg;
        return 0;
    case TIOCMBIC:
        modem_lines &= ~*arg;
        return 0;
    }
    return result;
}
