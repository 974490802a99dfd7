/* Stand-in for the two user32.dll mouse calls the program makes (SetCursorPos, mouse_event): there is
 * no Windows mouse here, so they move the X pointer and press and release its buttons through XTest
 * in the running X display. Built as libuser32.so beside the program, where Mono finds it for
 * DllImport("user32.dll"). */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_LEFTDOWN 0x0002
#define MOUSEEVENTF_LEFTUP 0x0004
#define MOUSEEVENTF_RIGHTDOWN 0x0008
#define MOUSEEVENTF_RIGHTUP 0x0010

static Display *display;

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

int SetCursorPos(int x, int y)
{
    Display *d = open_display();
    if (!d)
        return 0;
    XTestFakeMotionEvent(d, -1, x, y, CurrentTime);
    XFlush(d);
    return 1;
}

void mouse_event(unsigned int flags, int dx, int dy, unsigned int data, unsigned long extra)
{
    Display *d = open_display();
    if (!d)
        return;
    if (flags & MOUSEEVENTF_LEFTDOWN)
        XTestFakeButtonEvent(d, 1, True, CurrentTime);
    if (flags & MOUSEEVENTF_LEFTUP)
        XTestFakeButtonEvent(d, 1, False, CurrentTime);
    if (flags & MOUSEEVENTF_RIGHTDOWN)
        XTestFakeButtonEvent(d, 3, True, CurrentTime);
    if (flags & MOUSEEVENTF_RIGHTUP)
        XTestFakeButtonEvent(d, 3, False, CurrentTime);
    XFlush(d);
}
