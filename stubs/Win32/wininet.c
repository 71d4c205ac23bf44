/*
 * Stand-in for wininet.dll (Windows Internet API), loaded by Mono in its place through the
 * <dllmap> in IntelliGantt.dll.config. Only the calls the program makes: the connection checks
 * of the server connections (ValsaFen.Implementations.*.Connection.TestConnection).
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <unistd.h>

#define INTERNET_CONNECTION_LAN 0x02

/* True when a network interface other than loopback is up and running. */
int InternetGetConnectedState(unsigned int *lpdwFlags, unsigned int dwReserved)
{
	struct ifaddrs *list, *i;
	int up = 0;

	if (getifaddrs(&list) == 0) {
		for (i = list; i != NULL; i = i->ifa_next) {
			if ((i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK)) {
				up = 1;
			}
		}
		freeifaddrs(list);
	}
	if (lpdwFlags != NULL) {
		*lpdwFlags = up ? INTERNET_CONNECTION_LAN : 0;
	}
	return up;
}

/* Opens a TCP connection to the URL's host and port (the scheme's port when none is given). */
int InternetCheckConnection(const char *lpszUrl, unsigned int dwFlags, unsigned int dwReserved)
{
	char scheme[16], host[256], port[8];
	const char *p, *h, *end;
	struct addrinfo hints, *addrs, *a;
	int ok = 0;

	if (lpszUrl == NULL || (p = strstr(lpszUrl, "://")) == NULL || p - lpszUrl >= (int)sizeof(scheme)) {
		return 0;
	}
	snprintf(scheme, sizeof(scheme), "%.*s", (int)(p - lpszUrl), lpszUrl);
	h = p + 3;
	end = h + strcspn(h, "/?#");
	for (p = h; p < end; p++) {
		if (*p == '@') {
			h = p + 1;
		}
	}
	if (*h == '[') {
		p = memchr(h, ']', end - h);
		if (p == NULL) {
			return 0;
		}
		snprintf(host, sizeof(host), "%.*s", (int)(p - h - 1), h + 1);
		p++;
	} else {
		p = memchr(h, ':', end - h);
		if (p == NULL) {
			p = end;
		}
		snprintf(host, sizeof(host), "%.*s", (int)(p - h), h);
	}
	if (p < end && *p == ':') {
		snprintf(port, sizeof(port), "%.*s", (int)(end - p - 1), p + 1);
	} else {
		snprintf(port, sizeof(port), "%s", strcasecmp(scheme, "https") == 0 ? "443" : strcasecmp(scheme, "ftp") == 0 ? "21" : "80");
	}

	memset(&hints, 0, sizeof(hints));
	hints.ai_socktype = SOCK_STREAM;
	if (getaddrinfo(host, port, &hints, &addrs) != 0) {
		return 0;
	}
	for (a = addrs; a != NULL && !ok; a = a->ai_next) {
		int s = socket(a->ai_family, a->ai_socktype, a->ai_protocol);
		if (s >= 0) {
			ok = connect(s, a->ai_addr, a->ai_addrlen) == 0;
			close(s);
		}
	}
	freeaddrinfo(addrs);
	return ok;
}
