/* Stand-in for the Windows DLLs user32.dll and dwmapi.dll, for running under Mono off Windows.
   Built as libuser32.so and libdwmapi.so beside Timer.exe. It only answers the four calls the
   program makes: there is no desktop window manager here, so composition is never enabled. */

int SetProcessDPIAware(void)
{
    return 1;
}

int DwmIsCompositionEnabled(int *pfEnabled)
{
    *pfEnabled = 0;
    return 0;
}

int DwmSetWindowAttribute(void *hwnd, int attr, const void *attrValue, int attrSize)
{
    return 0;
}

int DwmExtendFrameIntoClientArea(void *hWnd, const void *pMarInset)
{
    return 0;
}
