/* A stand-in for the three Windows user32.dll entry points the program calls (SetProcessDPIAware,
   SetForegroundWindow, mouse_event), written from its callers. Under Mono the windows are X11
   windows that Mono's own Windows Forms places and scales, so these do nothing and report success.
   Built as libuser32.so by user32.targets; ZENVIVIK.exe.config maps user32.dll to it. */

int SetProcessDPIAware(void)
{
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    (void)hWnd;
    return 1;
}

void mouse_event(unsigned int dwFlags, unsigned int dx, unsigned int dy, unsigned int dwData, void *dwExtraInfo)
{
    (void)dwFlags; (void)dx; (void)dy; (void)dwData; (void)dwExtraInfo;
}
