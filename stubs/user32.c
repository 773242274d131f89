/*
 * Stand-in for Windows' user32 on X11: a small native library that Mono loads for "user32.dll"
 * (as libuser32.so beside the exe). It exports only the user32 functions that the Velnelia code
 * imports. An HWND is an X window id.
 *
 * Global hotkeys are key grabs on the root window, made on a display of this library's own; a
 * thread waits for their presses and posts WM_HOTKEY to the registering window the way Mono posts
 * messages (a _SWF_PostMessageAtom client message), so it reaches the NativeWindow's WndProc.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <poll.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x1
#define MOD_CONTROL 0x2
#define MOD_SHIFT 0x4
#define MOD_WIN 0x8
#define SW_RESTORE 9
#define MAX_HOTKEYS 64

typedef int BOOL;
typedef unsigned long HWND;
typedef BOOL (*WNDENUMPROC)(HWND, long);

struct hotkey {
	HWND hwnd;
	int id;
	unsigned int mods;
	unsigned int vk;
	KeyCode code;
	unsigned int state;
};

static Display *dpy;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct hotkey hotkeys[MAX_HOTKEYS];
static int hotkey_count;
static int x_error;
static XErrorHandler previous_handler;

/* Lock and NumLock must not stop a hotkey, so each grab is made with every mix of the two. */
static const unsigned int lock_variants[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

/* The X error handler is process-wide: errors on this library's display are caught here, all
   others go on to the handler that was there before (Mono's). */
static int on_error(Display *display, XErrorEvent *event)
{
	if (display == dpy) {
		x_error = event->error_code;
		return 0;
	}
	return previous_handler ? previous_handler(display, event) : 0;
}

static void post_hotkey(struct hotkey *key)
{
	XEvent event;
	memset(&event, 0, sizeof event);
	event.xclient.type = ClientMessage;
	event.xclient.window = key->hwnd;
	event.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
	event.xclient.format = 32;
	event.xclient.data.l[0] = key->hwnd;
	event.xclient.data.l[1] = WM_HOTKEY;
	event.xclient.data.l[2] = key->id;
	event.xclient.data.l[3] = key->mods | key->vk << 16;
	XSendEvent(dpy, key->hwnd, False, NoEventMask, &event);
	XFlush(dpy);
}

static void *wait_for_hotkeys(void *unused)
{
	struct pollfd fd = { ConnectionNumber(dpy), POLLIN, 0 };
	for (;;) {
		/* A timeout, because a reply read by another call may have queued a press already. */
		poll(&fd, 1, 100);
		pthread_mutex_lock(&lock);
		while (XPending(dpy)) {
			XEvent event;
			XNextEvent(dpy, &event);
			if (event.type != KeyPress)
				continue;
			unsigned int state = event.xkey.state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
			for (int i = 0; i < hotkey_count; i++) {
				if (hotkeys[i].code == event.xkey.keycode && hotkeys[i].state == state)
					post_hotkey(&hotkeys[i]);
			}
		}
		pthread_mutex_unlock(&lock);
	}
	return unused;
}

/* Takes the lock and opens the display on first use. Returns 0 when there is no display. */
static int begin(void)
{
	pthread_mutex_lock(&lock);
	if (!dpy) {
		dpy = XOpenDisplay(NULL);
		if (!dpy) {
			pthread_mutex_unlock(&lock);
			return 0;
		}
		pthread_t thread;
		pthread_create(&thread, NULL, wait_for_hotkeys, NULL);
		pthread_detach(thread);
	}
	XErrorHandler handler = XSetErrorHandler(on_error);
	if (handler != on_error)
		previous_handler = handler;
	x_error = 0;
	return 1;
}

static void end(void)
{
	pthread_mutex_unlock(&lock);
}

static KeySym vk_to_keysym(unsigned int vk)
{
	if (vk >= 'A' && vk <= 'Z')
		return XK_a + (vk - 'A');
	if (vk >= '0' && vk <= '9')
		return XK_0 + (vk - '0');
	if (vk >= 0x60 && vk <= 0x69)
		return XK_KP_0 + (vk - 0x60);
	if (vk >= 0x70 && vk <= 0x87)
		return XK_F1 + (vk - 0x70);
	switch (vk) {
	case 0x08: return XK_BackSpace;
	case 0x09: return XK_Tab;
	case 0x0D: return XK_Return;
	case 0x13: return XK_Pause;
	case 0x1B: return XK_Escape;
	case 0x20: return XK_space;
	case 0x21: return XK_Prior;
	case 0x22: return XK_Next;
	case 0x23: return XK_End;
	case 0x24: return XK_Home;
	case 0x25: return XK_Left;
	case 0x26: return XK_Up;
	case 0x27: return XK_Right;
	case 0x28: return XK_Down;
	case 0x2C: return XK_Print;
	case 0x2D: return XK_Insert;
	case 0x2E: return XK_Delete;
	default: return NoSymbol;
	}
}

static void ungrab(struct hotkey *key, int variants)
{
	for (int i = 0; i < variants; i++)
		XUngrabKey(dpy, key->code, key->state | lock_variants[i], DefaultRootWindow(dpy));
}

BOOL RegisterHotKey(HWND hwnd, int id, unsigned int mods, unsigned int vk)
{
	if (!begin())
		return 0;
	struct hotkey key = { hwnd, id, mods, vk, 0, 0 };
	key.code = XKeysymToKeycode(dpy, vk_to_keysym(vk));
	if (mods & MOD_ALT) key.state |= Mod1Mask;
	if (mods & MOD_CONTROL) key.state |= ControlMask;
	if (mods & MOD_SHIFT) key.state |= ShiftMask;
	if (mods & MOD_WIN) key.state |= Mod4Mask;

	BOOL taken = key.code == 0 || hotkey_count == MAX_HOTKEYS;
	for (int i = 0; i < hotkey_count; i++)
		taken |= hotkeys[i].code == key.code && hotkeys[i].state == key.state;
	for (int i = 0; !taken && i < 4; i++) {
		XGrabKey(dpy, key.code, key.state | lock_variants[i], DefaultRootWindow(dpy), False, GrabModeAsync, GrabModeAsync);
		XSync(dpy, False);
		if (x_error) {
			ungrab(&key, i);
			XSync(dpy, False);
			taken = 1;
		}
	}
	if (!taken)
		hotkeys[hotkey_count++] = key;
	end();
	return !taken;
}

BOOL UnregisterHotKey(HWND hwnd, int id)
{
	if (!begin())
		return 0;
	BOOL found = 0;
	for (int i = 0; i < hotkey_count; i++) {
		if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
			ungrab(&hotkeys[i], 4);
			XSync(dpy, False);
			hotkeys[i--] = hotkeys[--hotkey_count];
			found = 1;
		}
	}
	end();
	return found;
}

/* The pid of the window or, under a window manager's frame, of the first descendant that has one. */
static unsigned long window_pid(Window window)
{
	Atom type;
	int format;
	unsigned long count, after, pid = 0;
	unsigned char *data = NULL;
	if (XGetWindowProperty(dpy, window, XInternAtom(dpy, "_NET_WM_PID", False), 0, 1, False, XA_CARDINAL,
			&type, &format, &count, &after, &data) == Success && data) {
		if (count == 1)
			pid = *(unsigned long *)data;
		XFree(data);
		if (pid)
			return pid;
	}
	Window root, parent, *children = NULL;
	unsigned int n = 0;
	if (XQueryTree(dpy, window, &root, &parent, &children, &n)) {
		for (unsigned int i = 0; i < n && !pid; i++)
			pid = window_pid(children[i]);
		if (children)
			XFree(children);
	}
	return pid;
}

unsigned int GetWindowThreadProcessId(HWND hwnd, unsigned int *pid)
{
	*pid = 0;
	if (!begin())
		return 0;
	if (hwnd)
		*pid = window_pid(hwnd);
	end();
	return *pid;
}

BOOL EnumWindows(WNDENUMPROC callback, long param)
{
	if (!begin())
		return 0;
	Window root, parent, *children = NULL;
	unsigned int n = 0;
	XQueryTree(dpy, DefaultRootWindow(dpy), &root, &parent, &children, &n);
	end();
	/* The callback calls back into this library, so the lock is not held while it runs. */
	for (unsigned int i = 0; i < n && callback(children[i], param); i++)
		;
	if (children)
		XFree(children);
	return 1;
}

BOOL IsWindowVisible(HWND hwnd)
{
	XWindowAttributes attributes;
	if (!begin())
		return 0;
	BOOL visible = XGetWindowAttributes(dpy, hwnd, &attributes) && attributes.map_state == IsViewable;
	end();
	return visible;
}

BOOL IsIconic(HWND hwnd)
{
	Atom type;
	int format;
	unsigned long count, after;
	unsigned char *data = NULL;
	if (!begin())
		return 0;
	Atom wm_state = XInternAtom(dpy, "WM_STATE", False);
	BOOL iconic = XGetWindowProperty(dpy, hwnd, wm_state, 0, 1, False, wm_state, &type, &format, &count, &after, &data) == Success
		&& data && count == 1 && *(unsigned long *)data == IconicState;
	if (data)
		XFree(data);
	end();
	return iconic;
}

BOOL ShowWindow(HWND hwnd, int command)
{
	if (!begin())
		return 0;
	if (command == SW_RESTORE)
		XMapRaised(dpy, hwnd);
	XSync(dpy, False);
	end();
	return 1;
}

/* Asks a window manager to activate the window, and raises and focuses it where there is none. */
BOOL SetForegroundWindow(HWND hwnd)
{
	if (!begin())
		return 0;
	XEvent event;
	memset(&event, 0, sizeof event);
	event.xclient.type = ClientMessage;
	event.xclient.window = hwnd;
	event.xclient.message_type = XInternAtom(dpy, "_NET_ACTIVE_WINDOW", False);
	event.xclient.format = 32;
	event.xclient.data.l[0] = 1;
	event.xclient.data.l[1] = CurrentTime;
	XSendEvent(dpy, DefaultRootWindow(dpy), False, SubstructureRedirectMask | SubstructureNotifyMask, &event);
	XRaiseWindow(dpy, hwnd);
	XSetInputFocus(dpy, hwnd, RevertToParent, CurrentTime);
	XSync(dpy, False);
	BOOL done = !x_error;
	end();
	return done;
}

/* The top-level window (the child of the root) that holds the input focus. */
HWND GetForegroundWindow(void)
{
	Window focus, root, parent, *children;
	unsigned int n;
	int revert;
	if (!begin())
		return 0;
	XGetInputFocus(dpy, &focus, &revert);
	root = DefaultRootWindow(dpy);
	while (focus != None && focus != PointerRoot && focus != root) {
		if (!XQueryTree(dpy, focus, &root, &parent, &children, &n))
			break;
		if (children)
			XFree(children);
		if (parent == root)
			break;
		focus = parent;
	}
	HWND hwnd = focus == PointerRoot || focus == root ? 0 : focus;
	end();
	return hwnd;
}
