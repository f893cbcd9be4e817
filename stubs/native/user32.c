/*
 * Stand-in for Windows' USER32.DLL under Mono on Linux (Windows' own library is not to be had
 * here). Only the functions that TR5xS declares: ProcessCom.cs and Form1.cs (class Native).
 * There are no Win32 windows here, so nothing is found and no message is delivered.
 * Built by the README's build command (gcc, see TR5xS/TR5xS.csproj) and mapped from
 * USER32.DLL, user32.dll and User32.Dll by the dllmap entries in TR5xS/App.config.
 */
#include <stdint.h>

/* The same id (0xC000..0xFFFF) for the same string in every process: a hash of the string. */
int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u;
    if (name == 0)
    {
        return 0;
    }
    for (; *name; name++)
    {
        h = (h ^ (unsigned char)*name) * 16777619u;
    }
    return 0xC000 + (int)(h % 0x4000);
}

void *FindWindow(const char *className, const char *windowName)
{
    return 0;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}

int PostMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}

int IsWindowVisible(void *hWnd)
{
    return 0;
}

int ShowWindow(void *hWnd, int nCmdShow)
{
    return 0;
}

int SetForegroundWindow(void *hWnd)
{
    return 0;
}

/* A non-zero handle; no device-change message ever follows. */
void *RegisterDeviceNotification(void *hRecipient, void *filter, unsigned int flags)
{
    static int handle;
    return &handle;
}

unsigned int UnregisterDeviceNotification(void *handle)
{
    return 1;
}
