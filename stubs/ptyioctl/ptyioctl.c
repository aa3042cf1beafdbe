/*
 * Stand-in for the modem-control lines of a real serial port (DTR/RTS/CTS...), for the serial
 * line between the program and the detector stand-in, which is a pseudo-terminal pair (socat).
 * Mono's SerialPort.Open issues TIOCMGET/TIOCMSET on the port; a pty answers ENOTTY and Open
 * throws (PROTOCOL.md §6). Preloaded with LD_PRELOAD, this wraps ioctl: where the real call fails
 * with ENOTTY, TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed (TIOCMGET gives 0). Every other call
 * is passed through unchanged.
 *
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            if (arg)
                *(int *)arg = 0;
            errno = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            errno = 0;
            return 0;
        }
    }
    return rc;
}
