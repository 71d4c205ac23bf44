/*
 * Stand-in for mpr.dll (Windows networking), loaded by Mono in its place through the <dllmap>
 * in IntelliGantt.dll.config. Only the call the program makes: the share connection of the
 * Local work group (ValsaFen.Implementations.Local.FileSystemHelper).
 *
 * Under Mono (MONO_IOMAP=all) the program reaches \\host\share\file as the local path
 * //host/share/file, so a share is connected when that folder exists on this machine.
 */
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67

typedef struct {
	unsigned int dwScope;
	unsigned int dwType;
	unsigned int dwDisplayType;
	unsigned int dwUsage;
	char *lpLocalName;
	char *lpRemoteName;
	char *lpComment;
	char *lpProvider;
} NETRESOURCEA;

unsigned int WNetAddConnection2A(NETRESOURCEA *lpNetResource, const char *lpPassword, const char *lpUserName, unsigned int dwFlags)
{
	char path[4096];
	struct stat st;
	char *c;

	if (lpNetResource == NULL || lpNetResource->lpRemoteName == NULL) {
		return ERROR_BAD_NET_NAME;
	}
	snprintf(path, sizeof(path), "%s", lpNetResource->lpRemoteName);
	for (c = path; *c != '\0'; c++) {
		if (*c == '\\') {
			*c = '/';
		}
	}
	if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)) {
		return ERROR_BAD_NET_NAME;
	}
	return NO_ERROR;
}
