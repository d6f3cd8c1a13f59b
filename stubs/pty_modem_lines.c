/*
 * Stand-in for a real serial line's modem-control lines, for running DalveRia and its tests on a
 * pseudo-terminal instead of a board's serial port.
 *
 * Mono's SerialPort reads and sets the modem lines (DTR, RTS, CTS, DSR, CD) when it opens a port,
 * and a pty has none, so the open fails. Loaded with LD_PRELOAD, this library lets the modem-line
 * ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed on a terminal that refuses them. A pty
 * has no parity bit either: the kernel drops PARENB and glibc's tcsetattr then fails, so a port
 * opened with parity (the ROM boot's even parity) is set up without it. Every other call goes to
 * the real function unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/libpty_modem_lines.so stubs/pty_modem_lines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result < 0 && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        /* The lines of a cable with both ends ready. */
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int action, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios without_parity;
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    result = real_tcsetattr(fd, action, termios_p);
    if (result < 0 && errno == EINVAL && (termios_p->c_cflag & PARENB) && isatty(fd)) {
        without_parity = *termios_p;
        without_parity.c_cflag &= ~(PARENB | PARODD);
        result = real_tcsetattr(fd, action, &without_parity);
    }
    return result;
}
