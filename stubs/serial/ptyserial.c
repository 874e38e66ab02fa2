/*
 * Stand-in for a meter's serial cable (UT61E/UT61C on a real COM port): its line settings.
 *
 * Preloaded (LD_PRELOAD) into the program or the tests so that Mono's SerialPort can open the
 * program's end of the pseudo-terminal pair made by serial-meter.sh as ES51922 sets it up.
 * On a pseudo-terminal only:
 *  - a tcsetattr that fails with EINVAL counts as done. A pseudo-terminal keeps 8 data bits and
 *    no parity, and the C library reports that as EINVAL from the second opening of the same
 *    pseudo-terminal on;
 *  - TIOCMGET and TIOCMSET (the modem lines, set for DtrEnable), which a pseudo-terminal refuses
 *    with ENOTTY, succeed with no lines set (TIOCMGET gives 0).
 * Every other call keeps its own result.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>
#include <linux/major.h>

/* True for the program's side of a Unix98 pseudo-terminal (/dev/pts/N). */
static int is_pty(int fd)
{
	struct stat st;

	if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
		return 0;
	return major(st.st_rdev) >= UNIX98_PTY_SLAVE_MAJOR &&
	       major(st.st_rdev) < UNIX98_PTY_SLAVE_MAJOR + UNIX98_PTY_MAJOR_COUNT;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
	static int (*real)(int, int, const struct termios *);
	int r;

	if (!real)
		real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	r = real(fd, optional_actions, termios_p);
	if (r != 0 && errno == EINVAL && is_pty(fd))
		return 0;
	return r;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	/* Every ioctl takes at most one further argument, an int or a pointer; passing it on as a
	 * pointer-sized value keeps it intact either way. */
	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r != 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET) && is_pty(fd)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
