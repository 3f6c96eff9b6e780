/*
 * Shared by the Win32 stand-ins in this folder: UTF-16 (what CharSet.Unicode passes) to and
 * from UTF-8, and Windows paths to Linux ones.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wch;
typedef int BOOL; /* a bool return is marshalled as a 4-byte BOOL */

/* UTF-16 string to a new UTF-8 string (NULL stays NULL) */
static char *u8(const wch *w)
{
    if (!w) return NULL;
    size_t n = 0;
    while (w[n]) n++;
    unsigned char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return (char *)s;
}

/* UTF-8 into a UTF-16 buffer of cap units, cut to fit with its terminating zero; returns the units written */
static __attribute__((unused)) uint32_t w16(wch *d, uint32_t cap, const char *s)
{
    const unsigned char *p = (const unsigned char *)s;
    uint32_t n = 0;
    if (!cap) return 0;
    while (*p) {
        uint32_t c = *p++;
        int k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= k ? 0x3F >> k : 0x7F;
        while (k-- && (*p & 0xC0) == 0x80) c = c << 6 | (*p++ & 63);
        if (n + (c >= 0x10000) + 1 >= cap) break;
        if (c >= 0x10000) { c -= 0x10000; d[n++] = 0xD800 | c >> 10; d[n++] = 0xDC00 | (c & 0x3FF); }
        else d[n++] = c;
    }
    d[n] = 0;
    return n;
}

/* "C:\dir\file" -> "/dir/file": drops a drive letter and turns backslashes into slashes */
static char *upath(const char *p)
{
    if (!p) return NULL;
    if (isalpha((unsigned char)p[0]) && p[1] == ':') p += 2;
    char *s = strdup(p);
    for (char *q = s; *q; q++) if (*q == '\\') *q = '/';
    return s;
}
