/*
 * Stand-in for Windows' Restart Manager (rstrtmgr.dll) on Linux. The installer's build compiles it
 * into librstrtmgr.so beside CustomInstaller.exe, which Mono loads for [DllImport("rstrtmgr.dll")].
 *
 * It exports the five functions RestartManagerClient imports, with their Windows signatures and
 * error codes, and does their work from /proc: a process holds a registered file when one of its
 * open descriptors or mapped files is that file. RmShutdown ends the processes that hold them.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <limits.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/types.h>
#include <time.h>
#include <unistd.h>

typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef int32_t BOOL;

#define ERROR_SUCCESS              0
#define ERROR_INVALID_HANDLE       6
#define ERROR_OUTOFMEMORY          14
#define ERROR_INVALID_PARAMETER    87
#define ERROR_MORE_DATA            234
#define ERROR_FAIL_SHUTDOWN        351
#define ERROR_MAX_SESSIONS_REACHED 353

#define CCH_RM_SESSION_KEY  32
#define CCH_RM_MAX_APP_NAME 255
#define CCH_RM_MAX_SVC_NAME 63
#define RM_FORCE_SHUTDOWN   0x1

typedef struct { DWORD dwLowDateTime, dwHighDateTime; } FILETIME;
typedef struct { DWORD dwProcessId; FILETIME ProcessStartTime; } RM_UNIQUE_PROCESS;
typedef enum { RmUnknownApp = 0, RmConsole = 5 } RM_APP_TYPE;
typedef struct {
    RM_UNIQUE_PROCESS Process;
    WCHAR strAppName[CCH_RM_MAX_APP_NAME + 1];
    WCHAR strServiceShortName[CCH_RM_MAX_SVC_NAME + 1];
    RM_APP_TYPE ApplicationType;
    DWORD AppStatus;
    DWORD TSSessionId;
    BOOL bRestartable;
} RM_PROCESS_INFO;

#define RM_STATUS_RUNNING 1
#define MAX_SESSIONS 64

struct session { int used; char **files; size_t count; };
static struct session sessions[MAX_SESSIONS];

struct holder { pid_t pid; char name[CCH_RM_MAX_APP_NAME + 1]; int console; };

static struct session *find_session(DWORD handle)
{
    return handle < MAX_SESSIONS && sessions[handle].used ? &sessions[handle] : NULL;
}

/* UTF-16 from .NET to UTF-8 for the file system. */
static char *to_utf8(const WCHAR *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    if (!out) return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | c >> 6);
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | c >> 12);
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | c >> 18);
            *p++ = (char)(0x80 | (c >> 12 & 0x3F));
            *p++ = (char)(0x80 | (c >> 6 & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = 0;
    return out;
}

/* UTF-8 from /proc to UTF-16 for .NET, cut to fit (cap includes the terminator). */
static void to_utf16(const char *s, WCHAR *out, size_t cap)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p && n + 2 < cap) {
        uint32_t c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more ? 0x3F >> more : 0x7F;
        while (more-- && (*p & 0xC0) == 0x80)
            c = c << 6 | (*p++ & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            out[n++] = (WCHAR)(0xD800 + (c >> 10));
            out[n++] = (WCHAR)(0xDC00 + (c & 0x3FF));
        } else {
            out[n++] = (WCHAR)c;
        }
    }
    out[n] = 0;
}

static int is_registered(const struct session *s, const char *path)
{
    for (size_t i = 0; i < s->count; i++)
        if (strcmp(s->files[i], path) == 0) return 1;
    return 0;
}

/* Name, state and terminal from /proc/PID/stat; 0 when the process is gone. */
static int read_stat(pid_t pid, char *name, size_t cap, char *state, int *tty)
{
    char path[64], buf[1024];
    snprintf(path, sizeof path, "/proc/%d/stat", (int)pid);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    size_t len = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[len] = 0;
    char *open = strchr(buf, '('), *close = strrchr(buf, ')');
    if (!open || !close || close < open) return 0;
    size_t n = (size_t)(close - open - 1) < cap - 1 ? (size_t)(close - open - 1) : cap - 1;
    memcpy(name, open + 1, n);
    name[n] = 0;
    return sscanf(close + 1, " %c %*d %*d %*d %d", state, tty) == 2;
}

static int is_alive(pid_t pid)
{
    char name[CCH_RM_MAX_APP_NAME + 1], state;
    int tty;
    return read_stat(pid, name, sizeof name, &state, &tty) && state != 'Z' && state != 'X';
}

static int holds_file(pid_t pid, const struct session *s)
{
    char path[64], link[PATH_MAX], target[PATH_MAX];
    snprintf(path, sizeof path, "/proc/%d/fd", (int)pid);
    DIR *d = opendir(path);
    if (d) {
        struct dirent *e;
        while ((e = readdir(d))) {
            if (e->d_name[0] == '.') continue;
            snprintf(link, sizeof link, "%s/%s", path, e->d_name);
            ssize_t n = readlink(link, target, sizeof target - 1);
            if (n <= 0) continue;
            target[n] = 0;
            if (is_registered(s, target)) { closedir(d); return 1; }
        }
        closedir(d);
    }

    snprintf(path, sizeof path, "/proc/%d/maps", (int)pid);
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    char line[PATH_MAX + 128];
    int found = 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *file = strchr(line, '/');
        if (!file) continue;
        file[strcspn(file, "\n")] = 0;
        found = is_registered(s, file);
    }
    fclose(f);
    return found;
}

/* Every live process holding a registered file, each once; the count, or -1 without memory. */
static long list_holders(const struct session *s, struct holder **out)
{
    *out = NULL;
    long count = 0, cap = 0;
    DIR *d = opendir("/proc");
    if (!d) return 0;
    struct dirent *e;
    while ((e = readdir(d))) {
        if (!isdigit((unsigned char)e->d_name[0])) continue;
        pid_t pid = (pid_t)atoi(e->d_name);
        struct holder h = { .pid = pid };
        char state;
        int tty;
        if (!read_stat(pid, h.name, sizeof h.name, &state, &tty) || state == 'Z' || state == 'X')
            continue;
        if (!holds_file(pid, s)) continue;
        h.console = tty != 0;
        if (count == cap) {
            cap = cap ? cap * 2 : 8;
            struct holder *grown = realloc(*out, (size_t)cap * sizeof **out);
            if (!grown) { free(*out); *out = NULL; closedir(d); return -1; }
            *out = grown;
        }
        (*out)[count++] = h;
    }
    closedir(d);
    return count;
}

DWORD RmStartSession(DWORD *pSessionHandle, DWORD dwSessionFlags, WCHAR strSessionKey[])
{
    (void)dwSessionFlags;
    if (!pSessionHandle || !strSessionKey) return ERROR_INVALID_PARAMETER;
    for (DWORD i = 0; i < MAX_SESSIONS; i++) {
        if (sessions[i].used) continue;
        sessions[i] = (struct session){ .used = 1 };
        char key[CCH_RM_SESSION_KEY + 1];
        snprintf(key, sizeof key, "%08x%08x%08x%08x", (unsigned)getpid(), (unsigned)i,
                 (unsigned)time(NULL), (unsigned)rand());
        to_utf16(key, strSessionKey, CCH_RM_SESSION_KEY + 1);
        *pSessionHandle = i;
        return ERROR_SUCCESS;
    }
    return ERROR_MAX_SESSIONS_REACHED;
}

DWORD RmRegisterResources(DWORD dwSessionHandle, unsigned nFiles, const WCHAR *rgsFilenames[],
                          unsigned nApplications, RM_UNIQUE_PROCESS rgApplications[],
                          unsigned nServices, const WCHAR *rgsServiceNames[])
{
    (void)nApplications; (void)rgApplications; (void)nServices; (void)rgsServiceNames;
    struct session *s = find_session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    if (nFiles && !rgsFilenames) return ERROR_INVALID_PARAMETER;
    char **files = realloc(s->files, (s->count + nFiles) * sizeof *files);
    if (nFiles && !files) return ERROR_OUTOFMEMORY;
    s->files = files;
    for (unsigned i = 0; i < nFiles; i++) {
        char *name = to_utf8(rgsFilenames[i]);
        if (!name) return ERROR_OUTOFMEMORY;
        /* /proc shows absolute, resolved paths, so each name is kept in that form. */
        char *resolved = realpath(name, NULL);
        if (resolved) { free(name); name = resolved; }
        s->files[s->count++] = name;
    }
    return ERROR_SUCCESS;
}

DWORD RmGetList(DWORD dwSessionHandle, unsigned *pnProcInfoNeeded, unsigned *pnProcInfo,
                RM_PROCESS_INFO rgAffectedApps[], DWORD *lpdwRebootReasons)
{
    struct session *s = find_session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    if (!pnProcInfoNeeded || !pnProcInfo || !lpdwRebootReasons || (*pnProcInfo && !rgAffectedApps))
        return ERROR_INVALID_PARAMETER;

    struct holder *holders;
    long count = list_holders(s, &holders);
    if (count < 0) return ERROR_OUTOFMEMORY;
    *pnProcInfoNeeded = (unsigned)count;
    *lpdwRebootReasons = 0;
    if ((unsigned long)count > *pnProcInfo) {
        *pnProcInfo = 0;
        free(holders);
        return ERROR_MORE_DATA;
    }

    for (long i = 0; i < count; i++) {
        RM_PROCESS_INFO *info = &rgAffectedApps[i];
        memset(info, 0, sizeof *info);
        info->Process.dwProcessId = (DWORD)holders[i].pid;
        to_utf16(holders[i].name, info->strAppName, CCH_RM_MAX_APP_NAME + 1);
        info->ApplicationType = holders[i].console ? RmConsole : RmUnknownApp;
        info->AppStatus = RM_STATUS_RUNNING;
    }
    *pnProcInfo = (unsigned)count;
    free(holders);
    return ERROR_SUCCESS;
}

/* Waits up to the given milliseconds for every listed process to end; 1 when they all have. */
static int wait_for_exit(const struct holder *holders, long count, int ms)
{
    for (;; ms -= 50) {
        int alive = 0;
        for (long i = 0; i < count; i++)
            alive |= is_alive(holders[i].pid);
        if (!alive) return 1;
        if (ms <= 0) return 0;
        usleep(50 * 1000);
    }
}

DWORD RmShutdown(DWORD dwSessionHandle, unsigned long lActionFlags, void *fnStatus)
{
    (void)fnStatus;
    struct session *s = find_session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;

    struct holder *holders;
    long count = list_holders(s, &holders);
    if (count < 0) return ERROR_OUTOFMEMORY;

    DWORD result = ERROR_SUCCESS;
    for (long i = 0; i < count; i++)
        if (kill(holders[i].pid, SIGTERM) != 0 && errno != ESRCH)
            result = ERROR_FAIL_SHUTDOWN;

    if (!wait_for_exit(holders, count, 5000)) {
        if (lActionFlags & RM_FORCE_SHUTDOWN)
            for (long i = 0; i < count; i++)
                kill(holders[i].pid, SIGKILL);
        if (!wait_for_exit(holders, count, 2000))
            result = ERROR_FAIL_SHUTDOWN;
    }
    free(holders);
    return result;
}

DWORD RmEndSession(DWORD dwSessionHandle)
{
    struct session *s = find_session(dwSessionHandle);
    if (!s) return ERROR_INVALID_HANDLE;
    for (size_t i = 0; i < s->count; i++)
        free(s->files[i]);
    free(s->files);
    *s = (struct session){ 0 };
    return ERROR_SUCCESS;
}
