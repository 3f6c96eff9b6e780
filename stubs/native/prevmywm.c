/*
 * Stand-in for Prevmywm.dll, the watermark renderer whose WatermarkPreview the main form calls
 * to preview a watermark. It renders nothing: it copies the source (the watermark JSON file) to
 * the destination byte for byte, so the caller finds its destination written and can see what
 * it handed over. Paths come as UTF-16 (CharSet.Unicode); a drive letter is dropped and
 * backslashes become slashes. On failure errno is left for Marshal.GetLastWin32Error.
 */
#include <errno.h>
#include <stdio.h>
#include "wstr.h"

void WatermarkPreview(const wch *szSource, const wch *szDestination)
{
    char *s8 = u8(szSource), *d8 = u8(szDestination), *src = upath(s8), *dst = upath(d8);
    FILE *in = src ? fopen(src, "rb") : NULL, *out = in && dst ? fopen(dst, "wb") : NULL;
    char b[65536];
    size_t n;
    int ok = out != NULL;
    if (out) {
        while ((n = fread(b, 1, sizeof b, in)) > 0) ok &= fwrite(b, 1, n, out) == n;
        ok &= fclose(out) == 0;
    }
    if (in) fclose(in);
    if (ok) errno = 0;
    else if (!errno) errno = ENOENT;
    free(s8); free(d8); free(src); free(dst);
}
