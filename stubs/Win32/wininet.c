/* Stand-in for wininet.dll, which Linux and Mono have not: the two connection checks the
   program's server connections call, written from those calls and doing the real checks with
   sockets. Built as libwininet.so, which Mono loads for "wininet.dll". */

#include <errno.h>
#include <fcntl.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <poll.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define INTERNET_CONNECTION_LAN 0x02

/* TRUE when a TCP connection to the URL's host and port (80, or 443 for https, when the URL
   names none) is made within five seconds; flags and reserved are not needed for that. */
int InternetCheckConnection(const char *url, int flags, int reserved)
{
	char host[256], port[8];
	const char *scheme = strstr(url, "://");
	const char *start = scheme ? scheme + 3 : url;
	size_t n = strcspn(start, ":/?#"), m;
	struct addrinfo hints, *found, *ai;
	int ok = 0;

	if (n == 0 || n >= sizeof host)
		return 0;
	memcpy(host, start, n);
	host[n] = 0;
	if (start[n] == ':')
	{
		m = strcspn(start + n + 1, "/?#");
		if (m == 0 || m >= sizeof port)
			return 0;
		memcpy(port, start + n + 1, m);
		port[m] = 0;
	}
	else
		strcpy(port, strncmp(url, "https", 5) == 0 ? "443" : "80");

	memset(&hints, 0, sizeof hints);
	hints.ai_socktype = SOCK_STREAM;
	if (getaddrinfo(host, port, &hints, &found) != 0)
		return 0;
	for (ai = found; ai != NULL && !ok; ai = ai->ai_next)
	{
		int s = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
		if (s < 0)
			continue;
		fcntl(s, F_SETFL, O_NONBLOCK);
		if (connect(s, ai->ai_addr, ai->ai_addrlen) == 0)
			ok = 1;
		else if (errno == EINPROGRESS)
		{
			struct pollfd pfd = { s, POLLOUT, 0 };
			int error = 0;
			socklen_t length = sizeof error;
			ok = poll(&pfd, 1, 5000) == 1 && getsockopt(s, SOL_SOCKET, SO_ERROR, &error, &length) == 0 && error == 0;
		}
		close(s);
	}
	freeaddrinfo(found);
	return ok;
}

/* TRUE when a network interface other than loopback is up, and then *flags says LAN. */
int InternetGetConnectedState(int *flags, int reserved)
{
	struct ifaddrs *list, *i;
	int up = 0;

	*flags = 0;
	if (getifaddrs(&list) != 0)
		return 0;
	for (i = list; i != NULL; i = i->ifa_next)
		if ((i->ifa_flags & IFF_UP) && !(i->ifa_flags & IFF_LOOPBACK))
			up = 1;
	freeifaddrs(list);
	if (up)
		*flags = INTERNET_CONNECTION_LAN;
	return up;
}
