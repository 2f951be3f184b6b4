/* Stand-in for the user32/kernel32 calls of DirectScan's OneInstance and Program (Mono maps User32.dll,
 * user32.dll and Kernel32.dll to this library). Named events are real across processes: a lock file per
 * name under /tmp, held with flock while a handle to it is open; window calls do nothing and find no window.
 * Mono passes `string` as UTF-8 and `bool` as a 4-byte int. */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

/* A handle is the lock file's descriptor + 1, so that 0 stays "no handle". */
static int open_event(const char *name, int flags)
{
    char path[4096];
    snprintf(path, sizeof path, "/tmp/dswin32-event-%s", name);
    for (char *c = path + 5; *c; c++)
        if (*c == '/')
            *c = '_';
    return open(path, flags | O_RDWR | O_CLOEXEC, 0666);
}

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    int fd = name ? open_event(name, O_CREAT) : -1;
    if (fd < 0)
        return NULL;
    flock(fd, LOCK_SH);
    return (void *)(intptr_t)(fd + 1);
}

/* Succeeds only while some process holds the event's lock (an exclusive probe would block). */
void *OpenEvent(uint32_t desiredAccess, int inheritHandle, const char *name)
{
    int fd = open_event(name, 0);
    if (fd < 0)
        return NULL;
    if (flock(fd, LOCK_EX | LOCK_NB) == 0 || flock(fd, LOCK_SH | LOCK_NB) != 0)
    {
        close(fd);
        return NULL;
    }
    return (void *)(intptr_t)(fd + 1);
}

int CloseHandle(void *handle)
{
    return close((int)(intptr_t)handle - 1) == 0;
}

int EnumWindows(void *callback, int lParam) { return 1; }
int GetWindowThreadProcessId(void *hwnd, int *processId) { return 0; }
int ShowWindow(void *hwnd, int show) { return 0; }
int IsWindowVisible(void *hwnd) { return 0; }
int SetForegroundWindow(void *hwnd) { return 0; }
int SetActiveWindow(void *hwnd) { return 0; }
int SendMessage(void *hwnd, uint32_t msg, void *wParam, void *lParam) { return 0; }
int PostMessage(void *hwnd, uint32_t msg, void *wParam, void *lParam) { return 0; }
