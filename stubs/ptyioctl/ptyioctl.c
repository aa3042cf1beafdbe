/*
 * Stand-in for the modem-control lines of a real serial port (DTR/RTS/CTS...), for the serial
 * line between the program and the detector stand-in, which is a pseudo-terminal pair (socat).
 * Mono's SerialPort.Open issues TIOCMGET/TIOCMSET on the port; a pty answers ENOTTY and Open
 * throws. Preloaded with LD_PRELOAD, this wraps ioctl: where the real call fails
 * with ENOTTY, TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed (TIOCMGET gives 0). Every other call
 * is passed through unchanged.
 * A pty keeps no parity flag either (the kernel clears PARENB/PARODD) and glibc's tcsetattr then
 * fails with EINVAL, so Mono's Open fails for 8E1 (the bootloader link, FlashCortex): where that
 * happens the settings are applied without parity, and the parity asked for is kept per fd and
 * given back by tcgetattr.
 *
 * Build: gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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

static tcflag_t parity[1024];

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios c;
    int rc;
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, act, t);
    if (t && fd >= 0 && fd < 1024)
        parity[fd] = t->c_cflag & (PARENB | PARODD);
    if (rc == -1 && errno == EINVAL && t && (t->c_cflag & PARENB))
    {
        c = *t;
        c.c_cflag &= ~(PARENB | PARODD);
        rc = real_tcsetattr(fd, act, &c);
    }
    return rc;
}

int tcgetattr(int fd, struct termios *t)
{
    static int (*real_tcgetattr)(int, struct termios *);
    int rc;
    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    rc = real_tcgetattr(fd, t);
    if (rc == 0 && fd >= 0 && fd < 1024)
        t->c_cflag |= parity[fd];
    return rc;
}
