/*
 * Stand-in for the kernel32, user32 and advapi32 functions that FolderProtect.exe calls, for
 * running it under Mono on Linux (FolderProtect.exe.config maps those DLLs to this library).
 * It does the work for real where Linux can: INI files are read and written (in UTF-8, or in
 * UTF-16LE when the file starts with that BOM) and MoveFileEx renames files, at once even with
 * MOVEFILE_DELAY_UNTIL_REBOOT. Where only Windows can act it answers plainly: the foreground
 * window and the registry flush succeed without doing anything, and the volume name is made
 * from /etc/machine-id.
 * Each function is exported under the name Mono binds for its DllImport's CharSet: ...W (UTF-16)
 * for CharSet.Unicode, ...A (UTF-8, what Mono passes for CharSet.Auto on Linux) for RegOpenKeyEx.
 * Paths: a drive letter is dropped and backslashes become slashes.
 */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>
#include "wstr.h"

/* ---- INI files ---- */

/* the whole file as UTF-8 text ("" when it does not exist); *utf16 tells it was UTF-16LE */
static char *slurp(const char *path, int *utf16)
{
    FILE *f = fopen(path, "rb");
    *utf16 = 0;
    if (!f) return strdup("");
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *b = calloc(n + 4, 1);
    n = fread(b, 1, n, f);
    fclose(f);
    if (n >= 2 && (unsigned char)b[0] == 0xFF && (unsigned char)b[1] == 0xFE) {
        char *s = u8((wch *)memmove(b, b + 2, n)); /* b is zero-padded, so the copy ends in a UTF-16 zero */
        free(b);
        *utf16 = 1;
        return s;
    }
    if (n >= 3 && !memcmp(b, "\xEF\xBB\xBF", 3)) memmove(b, b + 3, n);
    return b;
}

static BOOL spit(const char *path, const char *text, int utf16)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    if (utf16) {
        size_t n = strlen(text) + 1;
        wch *w = malloc(n * sizeof(wch));
        n = w16(w, n, text);
        fwrite("\xFF\xFE", 1, 2, f);
        fwrite(w, sizeof(wch), n, f);
        free(w);
    } else fputs(text, f);
    return fclose(f) == 0;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s)) (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1])) (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    return strlen(name) == (size_t)(e - s) && !strncasecmp(s, name, e - s);
}

/* Where key sits in [section] (names compared without case, as Windows does): its line
   [line, next) and value [v, ve), or line NULL; ins is where a new key of the section goes,
   NULL when the section is absent. */
typedef struct { const char *line, *next, *v, *ve, *ins; } spot;

static spot find(const char *t, const char *sec, const char *key)
{
    spot r = { 0 };
    int in = 0;
    for (const char *l = t; *l;) {
        const char *nl = strchr(l, '\n'), *next = nl ? nl + 1 : l + strlen(l);
        const char *s = l, *e = next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *c = memchr(s, ']', e - s);
            if (in) break; /* the section ended without the key */
            if (c) { s++; trim(&s, &c); if ((in = same(s, c, sec))) r.ins = next; }
        } else if (in && s < e) {
            const char *eq = memchr(s, '=', e - s), *ke = eq;
            r.ins = next;
            if (eq) {
                trim(&s, &ke);
                if (same(s, ke, key)) {
                    r.line = l; r.next = next; r.v = eq + 1; r.ve = e;
                    trim(&r.v, &r.ve);
                    if (r.ve - r.v >= 2 && (*r.v == '"' || *r.v == '\'') && r.ve[-1] == *r.v) { r.v++; r.ve--; }
                    return r;
                }
            }
        }
        l = next;
    }
    return r;
}

/* the value of key in [section] of file, else the default; a new string */
static char *ini_get(const char *sec, const char *key, const char *def, const char *file)
{
    char *path = upath(file), *res;
    int utf16;
    char *t = slurp(path ? path : "", &utf16);
    spot r = sec && key ? find(t, sec, key) : (spot){ 0 };
    res = r.line ? strndup(r.v, r.ve - r.v) : strdup(def ? def : "");
    free(t); free(path);
    return res;
}

/* sets key=value in [section] of file (adding either as needed); a NULL value removes the key */
static BOOL ini_set(const char *sec, const char *key, const char *val, const char *file)
{
    if (!sec || !key || !file) return 0;
    char *path = upath(file);
    int utf16;
    char *t = slurp(path, &utf16);
    spot r = find(t, sec, key);
    size_t n = strlen(t);
    char *o = malloc(n + strlen(sec) + strlen(key) + (val ? strlen(val) : 0) + 16);
    const char *cut = r.line ? r.line : r.ins ? r.ins : t + n, *rest = r.line ? r.next : cut;
    int len = sprintf(o, "%.*s", (int)(cut - t), t);
    if (val) {
        if (len && o[len - 1] != '\n') len += sprintf(o + len, "\r\n");
        if (!r.ins) len += sprintf(o + len, "[%s]\r\n", sec);
        len += sprintf(o + len, "%s=%s\r\n", key, val);
    }
    strcpy(o + len, rest);
    BOOL ok = spit(path, o, utf16);
    free(o); free(t); free(path);
    return ok;
}

uint32_t GetPrivateProfileStringW(const wch *sec, const wch *key, const wch *def, wch *buf, uint32_t size, const wch *file)
{
    char *a = u8(sec), *b = u8(key), *c = u8(def), *d = u8(file), *r = ini_get(a, b, c, d);
    uint32_t n = w16(buf, size, r);
    free(a); free(b); free(c); free(d); free(r);
    return n;
}

BOOL WritePrivateProfileStringW(const wch *sec, const wch *key, const wch *val, const wch *file)
{
    char *a = u8(sec), *b = u8(key), *c = u8(val), *d = u8(file);
    BOOL ok = ini_set(a, b, c, d);
    free(a); free(b); free(c); free(d);
    return ok;
}

/* ---- MoveFileEx ---- */

enum { MOVEFILE_REPLACE_EXISTING = 1, MOVEFILE_COPY_ALLOWED = 2, MOVEFILE_DELAY_UNTIL_REBOOT = 4 };

static int copy(const char *from, const char *to)
{
    struct stat st;
    char b[65536];
    ssize_t n = 0;
    int i = open(from, O_RDONLY), o = -1;
    if (i >= 0 && fstat(i, &st) == 0 && (o = open(to, O_WRONLY | O_CREAT | O_TRUNC, st.st_mode & 0777)) >= 0)
        while ((n = read(i, b, sizeof b)) > 0 && write(o, b, n) == n) {}
    if (i >= 0) close(i);
    return o >= 0 && close(o) == 0 && n == 0;
}

/* There is no reboot to wait for, so a delayed move is done at once. Across file systems the
   file is copied and the original removed, as Windows does with MOVEFILE_COPY_ALLOWED. */
static BOOL move(const char *from, const char *to, uint32_t flags)
{
    struct stat st;
    BOOL ok = 0;
    if (!from || !to) { errno = EINVAL; return 0; }
    char *a = upath(from), *b = upath(to);
    if (!(flags & MOVEFILE_REPLACE_EXISTING) && lstat(b, &st) == 0) errno = EEXIST;
    else if (rename(a, b) == 0) ok = 1;
    else if (errno == EXDEV && (flags & (MOVEFILE_COPY_ALLOWED | MOVEFILE_DELAY_UNTIL_REBOOT)))
        ok = copy(a, b) && unlink(a) == 0;
    if (ok) errno = 0;
    free(a); free(b);
    return ok;
}

BOOL MoveFileExW(const wch *from, const wch *to, uint32_t flags)
{
    char *a = u8(from), *b = u8(to);
    BOOL ok = move(a, b, flags);
    free(a); free(b);
    return ok;
}

/* ---- Volume: made from the machine id ---- */

/* the 32 hex digits of /etc/machine-id (zeros when there is none) */
static void machine_id(char id[33])
{
    FILE *f = fopen("/etc/machine-id", "r");
    char b[64] = "";
    if (!f) f = fopen("/var/lib/dbus/machine-id", "r");
    if (f) { if (!fgets(b, sizeof b, f)) b[0] = 0; fclose(f); }
    if (strspn(b, "0123456789abcdefABCDEF") < 32) strcpy(b, "00000000000000000000000000000000");
    memcpy(id, b, 32);
    id[32] = 0;
}

/* "\\?\Volume{GUID}\" whatever the mount point: Linux has no volume GUIDs */
static int volume_name(char out[64])
{
    char id[33];
    machine_id(id);
    return sprintf(out, "\\\\?\\Volume{%.8s-%.4s-%.4s-%.4s-%.12s}\\", id, id + 8, id + 12, id + 16, id + 20);
}

BOOL GetVolumeNameForVolumeMountPointW(const wch *mount, wch *buf, uint32_t len)
{
    char v[64];
    if ((uint32_t)volume_name(v) >= len) { errno = ERANGE; return 0; }
    w16(buf, len, v);
    return 1;
}

/* ---- Only Windows can act: plain answers ---- */

BOOL SetForegroundWindow(void *hwnd) { return 1; }

/* any key "opens" with a dummy handle; flushing and closing it succeed */
int RegOpenKeyExA(int32_t hive, const char *subKey, uint32_t options, int32_t sam, uintptr_t *result) { *result = 1; return 0; }
int RegFlushKey(uintptr_t key) { return 0; }
int RegCloseKey(uintptr_t key) { return 0; }
