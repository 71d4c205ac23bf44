/*
 * Stand-in for user32.dll, loaded by Mono in its place through the <dllmap> in
 * IntelliGantt.dll.config. Only the calls the program makes: HideCaret (BelteVel.SynchLogViewer),
 * GetKeyState for the Shift, Control and Alt keys (BelteVel.TDInput) and DestroyIcon for the
 * icons of the shell32 stand-in (FenvoVan.FileImages).
 */
#include <dlfcn.h>
#include <stddef.h>

/*
 * Mono's Windows Forms draws the caret of its text boxes itself, out of reach of a native call,
 * so no caret is hidden: the call fails, as HideCaret does for a window it cannot serve.
 */
int HideCaret(void *hWnd)
{
	return 0;
}

/*
 * Asks the X server whether the key is down (the high bit of the result). The virtual keys are
 * those of the left and right Shift, Control and Alt (Menu) keys, 0xA0 to 0xA5.
 */
short GetKeyState(int nVirtKey)
{
	static const unsigned long keysyms[] = { 0xffe1, 0xffe2, 0xffe3, 0xffe4, 0xffe9, 0xffea };	/* XK_Shift_L ... XK_Alt_R */
	static void *display;
	static unsigned char (*keysymToKeycode)(void *, unsigned long);
	static int (*queryKeymap)(void *, char *);
	char keys[32];
	unsigned char code;

	if (nVirtKey < 0xA0 || nVirtKey > 0xA5) {
		return 0;
	}
	if (display == NULL) {
		void *x11 = dlopen("libX11.so.6", RTLD_NOW);
		void *(*openDisplay)(const char *);
		if (x11 == NULL) {
			return 0;
		}
		openDisplay = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
		keysymToKeycode = (unsigned char (*)(void *, unsigned long))dlsym(x11, "XKeysymToKeycode");
		queryKeymap = (int (*)(void *, char *))dlsym(x11, "XQueryKeymap");
		if ((display = openDisplay(NULL)) == NULL) {
			return 0;
		}
	}
	code = keysymToKeycode(display, keysyms[nVirtKey - 0xA0]);
	if (code == 0 || !queryKeymap(display, keys)) {
		return 0;
	}
	return (keys[code / 8] & (1 << (code % 8))) ? (short)0x8000 : 0;
}

/*
 * Under Mono an HICON is a libgdiplus image (as the shell32 stand-in makes it), so destroying the
 * icon disposes of the image.
 */
int DestroyIcon(void *hIcon)
{
	static int (*disposeImage)(void *);

	if (disposeImage == NULL) {
		void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
		if (gdiplus == NULL) {
			return 0;
		}
		disposeImage = (int (*)(void *))dlsym(gdiplus, "GdipDisposeImage");
	}
	return hIcon != NULL && disposeImage(hIcon) == 0;
}
