/* Stand-in for Windows' user32.dll over X11, used only off Windows.
   Mono resolves DllImport("user32.dll") to this libuser32.so when its folder
   is on LD_LIBRARY_PATH. It holds only the seven functions that src/USER32.cs
   declares: the top-level windows are the children of the X root window.
   Build: gcc -shared -fPIC -o stubs/user32/libuser32.so stubs/user32/user32.c -lX11 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <string.h>

#define GA_ROOTOWNER 3
#define SW_SHOWNORMAL 1
#define SW_SHOWMINIMIZED 2

typedef int (*EnumerateWindowsCallback)(Window hwnd, int lParam);
typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct
{
    unsigned int length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

static Display *s_pDisplay = NULL;
static Atom s_wmState = None;

/* a window closed during an enumeration must not end the process */
static int IgnoreError(Display *pDisplay, XErrorEvent *pEvent)
{
    return 0;
}

static Display *OpenDisplay(void)
{
    if (s_pDisplay == NULL)
    {
        XSetErrorHandler(IgnoreError);
        s_pDisplay = XOpenDisplay(NULL);
        if (s_pDisplay != NULL)
        {
            s_wmState = XInternAtom(s_pDisplay, "WM_STATE", False);
        }
    }
    return s_pDisplay;
}

/* copies at most iMax-1 bytes plus a 0, returns the length copied */
static int CopyText(const char *pText, size_t uLength, char *pBuffer, int iMax)
{
    if (iMax <= 0)
    {
        return 0;
    }
    if ((size_t)(iMax - 1) < uLength)
    {
        uLength = (size_t)(iMax - 1);
    }
    memcpy(pBuffer, pText, uLength);
    pBuffer[uLength] = '\0';
    return (int)uLength;
}

int EnumWindows(EnumerateWindowsCallback pCallback, int lParam)
{
    Display *pDisplay = OpenDisplay();
    Window root, parent, *pChildren = NULL;
    unsigned int uCount = 0, i;
    int iReturn = 1;

    if (pDisplay == NULL
        || !XQueryTree(pDisplay, DefaultRootWindow(pDisplay), &root, &parent, &pChildren, &uCount))
    {
        return 0;
    }
    /* XQueryTree lists bottom to top; Windows lists topmost first */
    for (i = uCount; 0 < i; i--)
    {
        if (!pCallback(pChildren[i - 1], lParam))
        {
            iReturn = 0;
            break;
        }
    }
    if (pChildren != NULL)
    {
        XFree(pChildren);
    }
    return iReturn;
}

int IsWindowVisible(Window hwnd)
{
    XWindowAttributes attr;

    return OpenDisplay() != NULL && XGetWindowAttributes(s_pDisplay, hwnd, &attr)
        && attr.map_state == IsViewable;
}

int GetClassName(Window hwnd, char *pBuffer, int iMax)
{
    XClassHint hint = { NULL, NULL };
    int iReturn = 0;

    if (OpenDisplay() != NULL && XGetClassHint(s_pDisplay, hwnd, &hint))
    {
        if (hint.res_class != NULL)
        {
            iReturn = CopyText(hint.res_class, strlen(hint.res_class), pBuffer, iMax);
            XFree(hint.res_class);
        }
        if (hint.res_name != NULL)
        {
            XFree(hint.res_name);
        }
    }
    return iReturn;
}

/* the WM_NAME title, copied as GetWindowText does; returns its whole length */
static int ReadName(Window hwnd, char *pBuffer, int iMax)
{
    XTextProperty name;
    int iReturn = 0;

    if (OpenDisplay() != NULL && XGetWMName(s_pDisplay, hwnd, &name))
    {
        if (name.value != NULL)
        {
            iReturn = (pBuffer == NULL) ? (int)name.nitems
                : CopyText((const char *)name.value, name.nitems, pBuffer, iMax);
            XFree(name.value);
        }
    }
    return iReturn;
}

int GetWindowTextLength(Window hwnd)
{
    return ReadName(hwnd, NULL, 0);
}

int GetWindowText(Window hwnd, char *pBuffer, int iMax)
{
    return ReadName(hwnd, pBuffer, iMax);
}

Window GetAncestor(Window hwnd, unsigned int uFlags)
{
    Window owner;
    int i;

    if (uFlags != GA_ROOTOWNER || OpenDisplay() == NULL)
    {
        return 0;
    }
    /* follow WM_TRANSIENT_FOR to the last owner; a bound stops an owner cycle */
    for (i = 0; i < 64 && XGetTransientForHint(s_pDisplay, hwnd, &owner) && owner != 0; i++)
    {
        hwnd = owner;
    }
    return hwnd;
}

int GetWindowPlacement(Window hwnd, WINDOWPLACEMENT *pPlacement)
{
    XWindowAttributes attr;
    Window child;
    Atom type;
    int iFormat, x = 0, y = 0;
    unsigned long uItems, uAfter;
    unsigned char *pData = NULL;

    if (pPlacement->length != sizeof(WINDOWPLACEMENT) || OpenDisplay() == NULL
        || !XGetWindowAttributes(s_pDisplay, hwnd, &attr))
    {
        return 0;
    }
    XTranslateCoordinates(s_pDisplay, hwnd, attr.root, 0, 0, &x, &y, &child);
    pPlacement->rcNormalPosition.left = x;
    pPlacement->rcNormalPosition.top = y;
    pPlacement->rcNormalPosition.right = x + attr.width;
    pPlacement->rcNormalPosition.bottom = y + attr.height;
    pPlacement->showCmd = SW_SHOWNORMAL;
    if (XGetWindowProperty(s_pDisplay, hwnd, s_wmState, 0, 1, False, s_wmState, &type, &iFormat,
                           &uItems, &uAfter, &pData) == Success && pData != NULL)
    {
        if (uItems == 1 && *(long *)pData == IconicState)
        {
            pPlacement->showCmd = SW_SHOWMINIMIZED;
        }
        XFree(pData);
    }
    return 1;
}
