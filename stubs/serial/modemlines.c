/* Stand-in for the modem control lines of a real serial port (RS-232C or USB-serial adapter).
 * The serial line here is a socat pty (socat pty,link=COM3,raw,echo=0 tcp:127.0.0.1:6866), and a
 * pty refuses the modem-line ioctls (ENOTTY) that Mono's SerialPort.Open uses to set DTR/RTS.
 * Preloaded (LD_PRELOAD=.../libmodemlines.so), this wraps ioctl: when the real call fails for
 * TIOCMGET or TIOCMSET (all that Mono asks) it answers success, TIOCMGET giving all lines set.
 * Build: gcc -shared -fPIC -o libmodemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno, result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = saved;
        return 0;
    }
    return result;
}
