/*
 * Stand-in for shell32.dll, loaded by Mono in its place through the <dllmap> in
 * IntelliGantt.dll.config. Only the call the program makes: SHGetFileInfo for the icon of a
 * file or folder (FenvoVan.FileImages).
 *
 * The icon is the one this machine's desktop shows for the file's type: the type comes from the
 * shared MIME database (/usr/share/mime), the picture from the icon theme (/usr/share/icons).
 * Under Mono an HICON is a libgdiplus image (what Icon.FromHandle reads), so the picture is
 * loaded with libgdiplus.
 */
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define GDIPLUS_NOT_INITIALIZED 18

typedef struct {
	void *hIcon;
} SHFILEINFO;

typedef struct {
	unsigned int GdiplusVersion;
	void *DebugEventCallback;
	int SuppressBackgroundThread;
	int SuppressExternalCodecs;
} GdiplusStartupInput;

/* Reads "key:value" lines of a MIME database file; returns the value of the line chosen by match. */
static int lookup(const char *file, const char *name, int byPattern, char *value, size_t size)
{
	char line[512];
	size_t best = 0, n = strlen(name);
	FILE *f = fopen(file, "r");

	if (f == NULL) {
		return 0;
	}
	while (fgets(line, sizeof(line), f) != NULL) {
		char *sep = strchr(line, ':');
		if (line[0] == '#' || sep == NULL) {
			continue;
		}
		*sep = '\0';
		sep[strcspn(sep + 1, "\r\n") + 1] = '\0';
		if (byPattern) {
			/* a "*.ext" pattern the name ends with; the longest one wins */
			size_t len = strlen(sep + 1) - 1;
			if (sep[1] == '*' && sep[2] == '.' && strcspn(sep + 2, "*?[") == len && len > best && len < n && strcasecmp(name + n - len, sep + 2) == 0) {
				snprintf(value, size, "%s", line);
				best = len;
			}
		} else if (strcmp(line, name) == 0) {
			snprintf(value, size, "%s", sep + 1);
			best = 1;
			break;
		}
	}
	fclose(f);
	return best > 0;
}

/* The icon theme's picture named name at size x size, as a libgdiplus image. */
static void *loadIcon(const char *name, int size)
{
	static const char *themes[] = { "Adwaita", "hicolor" };
	static const char *contexts[] = { "mimetypes", "places" };
	static void *gdiplus;
	int (*fromFile)(const unsigned short *, void **);
	char path[512];
	unsigned short wide[512];
	void *image = NULL;
	size_t t, c, i;

	if (gdiplus == NULL && (gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW)) == NULL) {
		return NULL;
	}
	fromFile = (int (*)(const unsigned short *, void **))dlsym(gdiplus, "GdipCreateBitmapFromFile");
	for (t = 0; t < 2; t++) {
		for (c = 0; c < 2; c++) {
			snprintf(path, sizeof(path), "/usr/share/icons/%s/%dx%d/%s/%s.png", themes[t], size, size, contexts[c], name);
			if (access(path, R_OK) != 0) {
				continue;
			}
			for (i = 0; i <= strlen(path); i++) {
				wide[i] = (unsigned char)path[i];
			}
			if (fromFile(wide, &image) == GDIPLUS_NOT_INITIALIZED) {
				int (*startup)(unsigned long *, const GdiplusStartupInput *, void *) = dlsym(gdiplus, "GdiplusStartup");
				GdiplusStartupInput input = { 1, NULL, 0, 0 };
				unsigned long token;
				startup(&token, &input, NULL);
				fromFile(wide, &image);
			}
			return image;
		}
	}
	return NULL;
}

void *SHGetFileInfo(const char *pszPath, unsigned int dwFileAttributes, SHFILEINFO *psfi, unsigned int cbFileInfo, unsigned int uFlags)
{
	int size = (uFlags & SHGFI_SMALLICON) ? 16 : 32;
	char mime[512], icon[512];
	struct stat st;
	char *slash;

	if (pszPath == NULL || psfi == NULL || !(uFlags & SHGFI_ICON) || stat(pszPath, &st) != 0) {
		return NULL;
	}
	if (S_ISDIR(st.st_mode)) {
		psfi->hIcon = loadIcon("folder", size);
	} else {
		/* as the freedesktop icon naming goes: the type's own icon, its generic icon, then its media's */
		if (!lookup("/usr/share/mime/globs", pszPath, 1, mime, sizeof(mime))) {
			snprintf(mime, sizeof(mime), "application/octet-stream");
		}
		snprintf(icon, sizeof(icon), "%s", mime);
		slash = strchr(icon, '/');
		*slash = '-';
		psfi->hIcon = loadIcon(icon, size);
		if (psfi->hIcon == NULL && lookup("/usr/share/mime/generic-icons", mime, 0, icon, sizeof(icon))) {
			psfi->hIcon = loadIcon(icon, size);
		}
		if (psfi->hIcon == NULL) {
			snprintf(icon, sizeof(icon), "%.*s-x-generic", (int)(strchr(mime, '/') - mime), mime);
			psfi->hIcon = loadIcon(icon, size);
		}
	}
	return psfi->hIcon;
}
