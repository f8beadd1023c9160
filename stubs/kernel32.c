/*
 * Stands in for kernel32.dll's GetPrivateProfileString on Linux (mapped by <dllmap> in SytaTor.exe.config).
 * It reads the INI file for real: [section] headers and key=value lines, names compared without case,
 * blanks around names and values trimmed, lines starting with ';' or '#' skipped.
 * Returns the number of characters copied into retVal, as the Windows call does.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static int copy_out(char *retVal, int size, const char *value)
{
    int n;
    if (retVal == NULL || size <= 0) return 0;
    n = (int)strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(retVal, value, n);
    retVal[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char line[4096];
    int inSection = 0;
    FILE *f = filePath ? fopen(filePath, "r") : NULL;
    if (f != NULL && section != NULL && key != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            char *s = trim(line), *eq;
            if (*s == ';' || *s == '#' || *s == '\0') continue;
            if (*s == '[')
            {
                char *end = strchr(s, ']');
                if (end != NULL) *end = '\0';
                inSection = strcasecmp(trim(s + 1), section) == 0;
                continue;
            }
            eq = strchr(s, '=');
            if (!inSection || eq == NULL) continue;
            *eq = '\0';
            if (strcasecmp(trim(s), key) == 0)
            {
                int n = copy_out(retVal, size, trim(eq + 1));
                fclose(f);
                return n;
            }
        }
    }
    if (f != NULL) fclose(f);
    return copy_out(retVal, size, def ? def : "");
}
