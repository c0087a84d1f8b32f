/*
 * Part of the radio stand-in: a preload library that lets Debian's Mono 6.8 open a
 * pseudo-terminal as a serial port. Mono sets the modem lines with TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC, which a pseudo-terminal refuses with ENOTTY; for those four requests alone this
 * answers 0 (no line set) instead. A real serial port never gives ENOTTY, so nothing changes for
 * it. Built with gcc -shared -fPIC -o ioctl_preload.so ioctl_preload.c -ldl, used through
 * LD_PRELOAD.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET
                                          || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
