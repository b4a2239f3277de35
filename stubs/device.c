/*
 * Stand-in for the SX650 device on the serial link: opens a pseudo-terminal, links its name to
 * LINK and answers the program's requests there, holding its setup block in FILE (zeros when
 * new), of SIZE bytes (192468 unless given).
 *   'R'                        -> ACK, the length (4 bytes, big-endian), the block
 *   'W', length, block         -> ACK once the block is stored; NAK (NG) for a block of
 *                                 another length or one that stops short
 *   usage: sx650dev LINK FILE [SIZE]
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define ACK 0x06
#define NAK 0x15

/* Reads up to n bytes; gives up when no byte comes for ms milliseconds (-1: waits for ever). */
static long get(int fd, unsigned char *buf, long n, int ms)
{
	long done = 0;
	while (done < n) {
		struct pollfd p = { fd, POLLIN, 0 };
		if (poll(&p, 1, ms) <= 0)
			break;
		long k = read(fd, buf + done, n - done);
		if (k <= 0)
			break;
		done += k;
	}
	return done;
}

static void put(int fd, const unsigned char *buf, long n)
{
	while (n > 0) {
		long k = write(fd, buf, n);
		if (k <= 0)
			return;
		buf += k;
		n -= k;
	}
}

int main(int argc, char **argv)
{
	if (argc < 3) {
		fprintf(stderr, "usage: %s LINK FILE [SIZE]\n", argv[0]);
		return 2;
	}
	long size = argc > 3 ? atol(argv[3]) : 192468;
	unsigned char *blk = calloc(size, 1);
	FILE *f = fopen(argv[2], "rb");
	if (f) {
		fread(blk, 1, size, f);
		fclose(f);
	}
	int m = posix_openpt(O_RDWR | O_NOCTTY);
	if (m < 0 || grantpt(m) || unlockpt(m)) {
		perror("pty");
		return 1;
	}
	/* The device keeps the terminal's own end open too, so the link stays up between clients. */
	int s = open(ptsname(m), O_RDWR | O_NOCTTY);
	struct termios t;
	tcgetattr(s, &t);
	cfmakeraw(&t);
	tcsetattr(s, TCSANOW, &t);
	unlink(argv[1]);
	if (symlink(ptsname(m), argv[1])) {
		perror(argv[1]);
		return 1;
	}
	for (;;) {
		unsigned char c, head[5];
		if (get(m, &c, 1, -1) != 1)
			continue;
		if (c == 'R') {
			head[0] = ACK;
			for (int i = 0; i < 4; i++)
				head[1 + i] = (unsigned char)(size >> (24 - 8 * i));
			put(m, head, 5);
			put(m, blk, size);
		} else if (c == 'W') {
			if (get(m, head, 4, 2000) != 4)
				continue;
			long n = (long)head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3];
			unsigned char *in = malloc(n > 0 ? n : 1);
			long got = in ? get(m, in, n, 2000) : 0;
			head[0] = NAK;
			if (got == n && n == size && (f = fopen(argv[2], "wb"))) {
				memcpy(blk, in, size);
				int stored = fwrite(blk, 1, size, f) == (size_t)size;
				head[0] = fclose(f) == 0 && stored ? ACK : NAK;
			}
			free(in);
			put(m, head, 1);
		}
	}
}
