#!/usr/bin/env python3
"""Window activation stand-in for an X display without a window manager (Xvfb).

On Windows the desktop activates a window when it is shown; Mono's WinForms raises Form.Activated
only when the root window's _NET_ACTIVE_WINDOW names the form, which a window manager sets. With no
window manager running, this sets it (and the input focus) to each top-level window when it is
mapped, and back to the previous one when the active window goes away. It exits at once when a
window manager is present, and with the X server. stubs/hostenv.sh starts it when DISPLAY is set.
"""
import ctypes, sys

x = ctypes.cdll.LoadLibrary("libX11.so.6")
x.XOpenDisplay.restype = ctypes.c_void_p
x.XOpenDisplay.argtypes = [ctypes.c_char_p]
x.XDefaultRootWindow.restype = ctypes.c_ulong
x.XDefaultRootWindow.argtypes = [ctypes.c_void_p]
x.XInternAtom.restype = ctypes.c_ulong
x.XInternAtom.argtypes = [ctypes.c_void_p, ctypes.c_char_p, ctypes.c_int]
x.XSelectInput.argtypes = [ctypes.c_void_p, ctypes.c_ulong, ctypes.c_long]
x.XNextEvent.argtypes = [ctypes.c_void_p, ctypes.c_void_p]
x.XChangeProperty.argtypes = [ctypes.c_void_p, ctypes.c_ulong, ctypes.c_ulong, ctypes.c_ulong, ctypes.c_int,
                              ctypes.c_int, ctypes.c_void_p, ctypes.c_int]
x.XSetInputFocus.argtypes = [ctypes.c_void_p, ctypes.c_ulong, ctypes.c_int, ctypes.c_ulong]
x.XFlush.argtypes = [ctypes.c_void_p]
x.XGetWindowProperty.argtypes = [ctypes.c_void_p, ctypes.c_ulong, ctypes.c_ulong, ctypes.c_long, ctypes.c_long,
                                 ctypes.c_int, ctypes.c_ulong, ctypes.POINTER(ctypes.c_ulong),
                                 ctypes.POINTER(ctypes.c_int), ctypes.POINTER(ctypes.c_ulong),
                                 ctypes.POINTER(ctypes.c_ulong), ctypes.POINTER(ctypes.c_void_p)]
ERROR_HANDLER = ctypes.CFUNCTYPE(ctypes.c_int, ctypes.c_void_p, ctypes.c_void_p)(lambda d, e: 0)
x.XSetErrorHandler(ERROR_HANDLER)  # a window gone before its focus is set is not an error here

XA_WINDOW, MAP_NOTIFY, UNMAP_NOTIFY, DESTROY_NOTIFY, SUBSTRUCTURE_NOTIFY = 33, 19, 18, 17, 1 << 19

dpy = x.XOpenDisplay(None)
if not dpy:
    sys.exit(1)
root = x.XDefaultRootWindow(dpy)
active_atom = x.XInternAtom(dpy, b"_NET_ACTIVE_WINDOW", 0)

typ, fmt, n, after, data = ctypes.c_ulong(), ctypes.c_int(), ctypes.c_ulong(), ctypes.c_ulong(), ctypes.c_void_p()
x.XGetWindowProperty(dpy, root, x.XInternAtom(dpy, b"_NET_SUPPORTING_WM_CHECK", 0), 0, 1, 0, 0,
                     ctypes.byref(typ), ctypes.byref(fmt), ctypes.byref(n), ctypes.byref(after), ctypes.byref(data))
if n.value:
    sys.exit(0)  # a window manager does this job


def activate(window):
    value = ctypes.c_ulong(window)
    x.XChangeProperty(dpy, root, active_atom, XA_WINDOW, 32, 0, ctypes.byref(value), 1)
    x.XSetInputFocus(dpy, window, 2, 0)
    x.XFlush(dpy)


x.XSelectInput(dpy, root, SUBSTRUCTURE_NOTIFY)
mapped = []
event = (ctypes.c_long * 24)()
while True:
    x.XNextEvent(dpy, event)  # ends the process when the X server goes
    kind, window = event[0] & 0xFFFFFFFF, event[5]
    if kind == MAP_NOTIFY and not event[6] & 0xFFFFFFFF:  # override-redirect windows (menus, tips) stay out
        mapped.append(window)
        activate(window)
    elif kind in (UNMAP_NOTIFY, DESTROY_NOTIFY) and window in mapped:
        was_active = mapped[-1] == window
        mapped.remove(window)
        if was_active and mapped:
            activate(mapped[-1])
