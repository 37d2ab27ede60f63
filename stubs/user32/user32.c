/*
 * Stand-in for the Windows DLL user32.dll (FindWindow and SendMessage only), for running the
 * programs under Mono on X11. Mapped by a dllmap in HelloAloha3.exe.config and
 * HelloAloha3Sim.exe.config.
 *
 * FindWindow(className, title): the first top-level X11 window whose title (_NET_WM_NAME in
 * UTF-8, else WM_NAME) is exactly the given title; 0 when there is none or no display. Windows of
 * the calling process (as the X server tells through X-Resource) are passed over: a title that it has just changed may not
 * have reached the X server yet, while on Windows the change is seen at once.
 * SendMessage(window, WM_CLOSE, ...): asks that window to close the way a window manager does,
 * with a WM_PROTOCOLS / WM_DELETE_WINDOW client message. Other messages are ignored.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/extensions/XRes.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define WM_CLOSE 0x0010

static char *window_title(Display *dpy, Window w)
{
    Atom net_wm_name = XInternAtom(dpy, "_NET_WM_NAME", False);
    Atom utf8 = XInternAtom(dpy, "UTF8_STRING", False);
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *data = NULL;
    char *name = NULL;

    if (XGetWindowProperty(dpy, w, net_wm_name, 0, 4096, False, utf8, &type, &format, &count, &after, &data) == Success && data != NULL) {
        name = strdup((char *)data);
        XFree(data);
        return name;
    }
    if (XFetchName(dpy, w, (char **)&data) && data != NULL) {
        name = strdup((char *)data);
        XFree(data);
    }
    return name;
}

static int is_own_window(Display *dpy, Window w)
{
    XResClientIdSpec spec;
    XResClientIdValue *ids = NULL;
    long i, count = 0;
    int own = 0;

    /* ask the X server which client made the window, and that client's process */
    spec.client = w;
    spec.mask = XRES_CLIENT_ID_PID_MASK;
    if (XResQueryClientIds(dpy, 1, &spec, &count, &ids) != Success) return 0;
    for (i = 0; i < count; i++)
        if (ids[i].spec.mask == XRES_CLIENT_ID_PID_MASK && XResGetClientPid(&ids[i]) == getpid()) own = 1;
    XResClientIdsDestroy(count, ids);
    return own;
}

static Window find_window(Display *dpy, Window parent, const char *title, int depth)
{
    Window root, dummy, *children = NULL, found = 0;
    unsigned int n, i;

    if (!XQueryTree(dpy, parent, &root, &dummy, &children, &n)) return 0;
    for (i = 0; i < n && !found; i++) {
        char *name = window_title(dpy, children[i]);
        if (name != NULL && strcmp(name, title) == 0 && !is_own_window(dpy, children[i])) found = children[i];
        free(name);
    }
    /* a window manager may put each top-level window into a frame of its own */
    for (i = 0; i < n && !found && depth > 0; i++) found = find_window(dpy, children[i], title, depth - 1);
    if (children) XFree(children);
    return found;
}

void *FindWindow(const char *className, const char *title)
{
    Display *dpy;
    Window w;

    if (title == NULL || (dpy = XOpenDisplay(NULL)) == NULL) return NULL;
    w = find_window(dpy, DefaultRootWindow(dpy), title, 1);
    XCloseDisplay(dpy);
    return (void *)w;
}

void *SendMessage(void *hWnd, unsigned int msg, void *wParam, void *lParam)
{
    Display *dpy;
    XEvent ev;

    if (msg != WM_CLOSE || (dpy = XOpenDisplay(NULL)) == NULL) return NULL;
    memset(&ev, 0, sizeof(ev));
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)hWnd;
    ev.xclient.message_type = XInternAtom(dpy, "WM_PROTOCOLS", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = XInternAtom(dpy, "WM_DELETE_WINDOW", False);
    ev.xclient.data.l[1] = CurrentTime;
    XSendEvent(dpy, (Window)hWnd, False, NoEventMask, &ev);
    XFlush(dpy);
    XCloseDisplay(dpy);
    return NULL;
}
