/*
 * Stand-in for the Windows user32.dll calls of the code, built as libuser32stub.so and mapped to
 * user32.dll by <dllmap> in External.dll.config and SnapShooter2007.exe.config (Mono).
 * Window calls answer from the X server: the window holding the input focus, its title, its
 * rectangle and client area. Window handles are X window ids. The clipboard viewer chain is kept
 * here only, so the program's chain calls run; no clipboard message is delivered.
 */
#include <X11/Xlib.h>
#include <stdio.h>
#include <string.h>

typedef struct { int left, top, right, bottom; } RECT;
typedef struct { int x, y; } POINT;

static Display *display;
static Window viewer;

static Display *dpy(void) {
	if (!display) display = XOpenDisplay(NULL);
	return display;
}

/* The window carrying the title: w itself or, inside a window manager's frame, its first named descendant (none below the root). */
static Window named(Window w) {
	char *name;
	Window root, parent, *kids, found = 0;
	unsigned int n, i;
	if (XFetchName(dpy(), w, &name)) { XFree(name); return w; }
	if (XQueryTree(dpy(), w, &root, &parent, &kids, &n)) {
		for (i = 0; i < n && !found && w != root; i++) found = named(kids[i]);
		if (kids) XFree(kids);
	}
	return found ? found : w;
}

/* The top-level window (child of the root) holding the input focus; with focus following the pointer (no window
   manager), the top-level window under the pointer; the root when there is none. */
Window GetForegroundWindow(void) {
	Window w, root, parent, *kids;
	unsigned int n;
	int revert, x, y;
	if (!dpy()) return 0;
	XGetInputFocus(display, &w, &revert);
	if (w == PointerRoot) XQueryPointer(display, DefaultRootWindow(display), &root, &w, &x, &y, &x, &y, &n);
	if (w == None || w == PointerRoot) return DefaultRootWindow(display);
	while (XQueryTree(display, w, &root, &parent, &kids, &n)) {
		if (kids) XFree(kids);
		if (parent == root) break;
		w = parent;
	}
	return w;
}

int GetWindowText(Window hwnd, char *text, int maxCount) {
	char *name;
	if (maxCount < 1 || !dpy() || !hwnd) return 0;
	text[0] = 0;
	if (!XFetchName(display, named(hwnd), &name)) return 0;
	snprintf(text, maxCount, "%s", name);
	XFree(name);
	return (int)strlen(text);
}

int GetWindowRect(Window hwnd, RECT *rect) {
	XWindowAttributes a;
	Window child;
	if (!dpy() || !hwnd || !XGetWindowAttributes(display, hwnd, &a)) return 0;
	XTranslateCoordinates(display, hwnd, a.root, -a.border_width, -a.border_width, &rect->left, &rect->top, &child);
	rect->right = rect->left + a.width + 2 * a.border_width;
	rect->bottom = rect->top + a.height + 2 * a.border_width;
	return 1;
}

/* The client area is the named window inside a frame, or the window itself without one. */
int GetClientRect(Window hwnd, RECT *rect) {
	XWindowAttributes a;
	if (!dpy() || !hwnd || !XGetWindowAttributes(display, named(hwnd), &a)) return 0;
	rect->left = rect->top = 0;
	rect->right = a.width;
	rect->bottom = a.height;
	return 1;
}

int ClientToScreen(Window hwnd, POINT *point) {
	Window child;
	if (!dpy() || !hwnd) return 0;
	return XTranslateCoordinates(display, named(hwnd), DefaultRootWindow(display), point->x, point->y, &point->x, &point->y, &child);
}

/* Clipboard viewer chain: returns the viewer that was first so the caller can pass it on. */
Window SetClipboardViewer(Window hwndNewViewer) {
	Window next = viewer;
	viewer = hwndNewViewer;
	return next;
}

int ChangeClipboardChain(Window hwndRemove, Window hwndNewNext) {
	if (viewer == hwndRemove) viewer = hwndNewNext;
	return 1;
}

/* No Windows message reaches an X window; the message counts as handled. */
long SendMessage(Window hwnd, int wMsg, void *wParam, void *lParam) {
	return 0;
}
