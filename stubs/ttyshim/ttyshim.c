/*
 * Stand-in for the modem lines of a serial port, for running AlohaND6Comm on a socat pty pair.
 * Loaded with LD_PRELOAD. A pty has no modem lines, so the ioctls TIOCMGET, TIOCMSET, TIOCMBIS
 * and TIOCMBIC fail on it with ENOTTY, and Mono's SerialPort cannot open it. Where the real
 * ioctl fails so, this one answers instead: setting lines does nothing, and reading them reports
 * RTS, DTR, CTS, DSR and CD as on. With ND6_CTS=off in the environment (read at each call) CTS
 * is reported off, as with a device that holds the line. Every other ioctl is passed through.
 * A pty also has no data bits or parity: it keeps 8 bits without parity, and glibc's tcsetattr
 * then fails with EINVAL; on a pty that is taken as success, as the line settings of a port.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = NULL;
    va_list ap;
    void *arg;
    int ret;
    const char *cts;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == 0 || errno != ENOTTY) return ret;

    switch (request) {
    case TIOCMGET:
        cts = getenv("ND6_CTS");
        *(int *)arg = TIOCM_RTS | TIOCM_DTR | TIOCM_DSR | TIOCM_CD
                      | (cts != NULL && strcmp(cts, "off") == 0 ? 0 : TIOCM_CTS);
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        return 0;
    default:
        return ret;
    }
}

int tcsetattr(int fd, int action, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *) = NULL;
    const char *name;
    int ret;

    if (real_tcsetattr == NULL) real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    ret = real_tcsetattr(fd, action, termios_p);
    if (ret != 0 && errno == EINVAL && (name = ttyname(fd)) != NULL && strncmp(name, "/dev/pts/", 9) == 0) return 0;
    return ret;
}
