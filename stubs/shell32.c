/*
 * Stands in for shell32.dll's ShellExecute on Linux (mapped by <dllmap> in SytaTor.exe.config).
 * It opens the target (a URL or a file) with xdg-open in a detached process, as the Windows shell would open it
 * with its associated program, and returns at once. The operation, parameters, folder and show mode are not used.
 * Returns a value above 32 when the process was started, 2 otherwise (Windows' "file not found").
 */
#include <stdint.h>
#include <stdlib.h>
#include <sys/types.h>
#include <sys/wait.h>
#include <unistd.h>

intptr_t ShellExecute(void *hwnd, const char *lpOperation, const char *lpFile, const char *lpParameters,
                      const char *lpDirectory, int nShowCmd)
{
    pid_t pid;
    int status = 0;
    if (lpFile == NULL || *lpFile == '\0') return 2;
    pid = fork();
    if (pid < 0) return 2;
    if (pid == 0)
    {
        /* The middle process exits at once, so the opener is not left as a child of the program. */
        setsid();
        if (fork() == 0)
        {
            execlp("xdg-open", "xdg-open", lpFile, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, &status, 0);
    return 42;
}
