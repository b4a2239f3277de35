/*
 * Stand-in for the part of Windows' kernel32.dll that SX650 calls, over POSIX termios, so the
 * serial link runs under Mono (SX650.exe.config maps kernel32.dll here). A handle is a file
 * descriptor. CreateFile("COMn") opens the tty that the environment variable COMn names, else
 * /dev/ttyS(n-1). ReadFile honours the timeouts that SetCommTimeouts set.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef struct {
	unsigned DCBlength, BaudRate, fBits;
	unsigned short wReserved, XonLim, XoffLim;
	unsigned char ByteSize, Parity, StopBits;
	char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
	unsigned short wReserved1;
} DCB;

typedef struct {
	unsigned ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant;
	unsigned WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

#define MAXH 1024
static COMMTIMEOUTS timeouts[MAXH];
static const struct { unsigned baud; speed_t speed; } speeds[] = {
	{ 1200, B1200 }, { 2400, B2400 }, { 4800, B4800 }, { 9600, B9600 }, { 19200, B19200 },
	{ 38400, B38400 }, { 57600, B57600 }, { 115200, B115200 }, { 0, 0 }
};
static const tcflag_t sizes[] = { CS5, CS6, CS7, CS8 };

int CreateFile(const char *name, unsigned access, unsigned share, void *sa, unsigned disp,
	unsigned flags, int tmpl)
{
	char dev[32];
	const char *com = strstr(name, "COM");
	const char *path = com ? getenv(com) : name;
	if (com && !path) {
		snprintf(dev, sizeof dev, "/dev/ttyS%d", atoi(com + 3) - 1);
		path = dev;
	}
	int fd = open(path, O_RDWR | O_NOCTTY);
	if (fd >= MAXH) {
		close(fd);
		return -1;
	}
	if (fd >= 0)
		memset(&timeouts[fd], 0, sizeof timeouts[fd]);
	return fd;
}

int GetCommState(int h, DCB *dcb)
{
	struct termios t;
	if (tcgetattr(h, &t))
		return 0;
	dcb->BaudRate = 0;
	for (int i = 0; speeds[i].baud; i++)
		if (speeds[i].speed == cfgetospeed(&t))
			dcb->BaudRate = speeds[i].baud;
	for (int b = 0; b < 4; b++)
		if ((t.c_cflag & CSIZE) == sizes[b])
			dcb->ByteSize = 5 + b;
	dcb->Parity = (t.c_cflag & PARENB) ? ((t.c_cflag & PARODD) ? 1 : 2) : 0;
	dcb->StopBits = (t.c_cflag & CSTOPB) ? 2 : 0;
	return 1;
}

/* Raw mode at the DCB's speed, byte size, parity (0 none, 1 odd, 2 even) and stop bits. */
int SetCommState(int h, DCB *dcb)
{
	struct termios t;
	int i = 0;
	while (speeds[i].baud && speeds[i].baud != dcb->BaudRate)
		i++;
	if (!speeds[i].baud || dcb->ByteSize < 5 || dcb->ByteSize > 8 || tcgetattr(h, &t))
		return 0;
	cfmakeraw(&t);
	cfsetispeed(&t, speeds[i].speed);
	cfsetospeed(&t, speeds[i].speed);
	t.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB);
	t.c_cflag |= sizes[dcb->ByteSize - 5] | CLOCAL | CREAD;
	if (dcb->Parity)
		t.c_cflag |= PARENB | (dcb->Parity == 1 ? PARODD : 0);
	if (dcb->StopBits)
		t.c_cflag |= CSTOPB;
	return tcsetattr(h, TCSANOW, &t) == 0;
}

int SetCommTimeouts(int h, COMMTIMEOUTS *to)
{
	if (h < 0 || h >= MAXH)
		return 0;
	timeouts[h] = *to;
	return 1;
}

int SetupComm(int h, unsigned in, unsigned out)
{
	return isatty(h);
}

int PurgeComm(int h, unsigned flags)
{
	return tcflush(h, TCIOFLUSH) == 0;
}

static long now_ms(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec * 1000L + ts.tv_nsec / 1000000;
}

/*
 * Returns when n bytes are in, when the total timeout (multiplier * n + constant) has run out,
 * or when the interval timeout passes between two bytes. With no timeouts it waits for all n.
 */
int ReadFile(int h, void *buf, unsigned n, unsigned *got, void *overlapped)
{
	COMMTIMEOUTS *to = &timeouts[h];
	long total = (long)to->ReadTotalTimeoutMultiplier * n + to->ReadTotalTimeoutConstant;
	long deadline = now_ms() + total;
	unsigned done = 0;
	while (done < n) {
		long wait = total ? deadline - now_ms() : -1;
		if (total && wait <= 0)
			break;
		if (done && to->ReadIntervalTimeout && (wait < 0 || to->ReadIntervalTimeout < wait))
			wait = to->ReadIntervalTimeout;
		struct pollfd p = { h, POLLIN, 0 };
		int r = poll(&p, 1, (int)wait);
		if (r < 0 && errno == EINTR)
			continue;
		if (r <= 0)
			break;
		ssize_t k = read(h, (char *)buf + done, n - done);
		if (k <= 0)
			break;
		done += k;
	}
	*got = done;
	return 1;
}

int WriteFile(int h, const void *buf, unsigned n, unsigned *written, void *overlapped)
{
	unsigned done = 0;
	while (done < n) {
		ssize_t k = write(h, (const char *)buf + done, n - done);
		if (k < 0 && errno == EINTR)
			continue;
		if (k <= 0)
			break;
		done += k;
	}
	*written = done;
	return done == n;
}

int CloseHandle(int h)
{
	return close(h) == 0;
}

void *GetCurrentProcess(void)
{
	return (void *)-1;
}

int SetProcessWorkingSetSize(void *process, unsigned min, unsigned max)
{
	return 1;
}
