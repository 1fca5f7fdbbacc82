/*
 * Stand-in for the modem lines of a serial cable, which a pseudo-terminal lacks: Mono's
 * SerialPort opens its port with DtrEnable = true, and on a pty that ioctl fails with
 * "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this keeps the DTR/RTS/... state of
 * such a descriptor itself, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed there. Every other
 * call, and every call on a device that has modem lines, goes to the real ioctl.
 *
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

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
    if (result == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= 1024)
        return result;
    switch (request) {
    case TIOCMGET:
        *arg = lines[fd];
        return 0;
    case TIOCMSET:
        lines[fd] = *arg;
        return 0;
    case TIOCMBIS:
        lines[fd] |= *arg;
        return 0;
    case TIOCMBIC:
        lines[fd] &= ~*arg;
        return 0;
    default:
        return result;
    }
}
