/*
 * Stand-in support, not part of the program: an LD_PRELOAD library that lets Mono's SerialPort
 * open a pseudo-terminal (the RS11 stand-in's line). A pty refuses the modem-line requests
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC; when the real call fails, this answers them with
 * success (TIOCMGET gives no lines set). Every other call goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
