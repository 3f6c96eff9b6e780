/*
 * Stand-in for FIntDrv.dll, the user-mode library of the folder-protection device driver
 * that clsElbenor wraps. It exports only the functions clsElbenor calls, with the signatures
 * of its DllImports (strings are UTF-16, BOOL is a 4-byte int, sessions are int). It talks to
 * no driver: it keeps sessions and their entries in memory, so nothing is protected,
 * encrypted or decrypted, and nothing is written to the registry.
 * AFP entries are access-protection rules; ATE entries are encrypted folders.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wch;
enum { AFP = 1, ATE = 2, BUF_CHARS = 8192 }; /* callers size each buffer at 8192 chars */

typedef struct {
    int kind, session, id;
    uint32_t mask, status;          /* operation mask (AFP) or flags (ATE); active state */
    wch *str[4];                    /* file include, file exclude, process include, process exclude */
} entry;

static entry *entries;
static int count, cap, last_session, last_id;

static wch *dup16(const wch *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    wch *d = malloc((n + 1) * sizeof(wch));
    if (n) memcpy(d, s, n * sizeof(wch));
    d[n] = 0;
    return d;
}

static int add(int kind, int session, uint32_t mask, uint32_t status, const wch **s)
{
    if (session <= 0) return -1;
    if (count == cap) entries = realloc(entries, (cap = cap ? cap * 2 : 16) * sizeof(entry));
    entry *e = &entries[count++];
    e->kind = kind; e->session = session; e->id = ++last_id; e->mask = mask; e->status = status;
    for (int i = 0; i < 4; i++) e->str[i] = dup16(s[i]);
    return e->id;
}

static void drop(int at)
{
    for (int i = 0; i < 4; i++) free(entries[at].str[i]);
    memmove(&entries[at], &entries[at + 1], (--count - at) * sizeof(entry));
}

/* Position in the list of the entry with this id, or -1. */
static int find_id(int kind, int session, int id)
{
    for (int i = 0; i < count; i++)
        if (entries[i].kind == kind && entries[i].session == session && entries[i].id == id) return i;
    return -1;
}

/* The idx-th entry of this session, or NULL. */
static entry *nth(int kind, int session, int idx)
{
    for (int i = 0; i < count; i++)
        if (entries[i].kind == kind && entries[i].session == session && idx-- == 0) return &entries[i];
    return NULL;
}

static int enum_entries(int kind, int session)
{
    int n = 0;
    for (int i = 0; i < count; i++) n += entries[i].kind == kind && entries[i].session == session;
    return n;
}

static void terminate(int kind, int session)
{
    for (int i = count - 1; i >= 0; i--)
        if (entries[i].kind == kind && entries[i].session == session) drop(i);
}

static int remove_id(int kind, int session, int id)
{
    int at = find_id(kind, session, id);
    if (at < 0) return 0;
    drop(at);
    return 1;
}

/* Fills the four caller buffers and returns the entry's id, or -1 when there is no such index. */
static int get_entry(int kind, int session, int idx, uint32_t *mask, wch **buf, uint32_t *status)
{
    entry *e = nth(kind, session, idx);
    if (!e) return -1;
    for (int i = 0; i < 4; i++) {
        int n = 0;
        if (buf[i]) {
            for (; e->str[i][n] && n < BUF_CHARS - 1; n++) buf[i][n] = e->str[i][n];
            buf[i][n] = 0;
        }
    }
    *mask = e->mask;
    *status = e->status;
    return e->id;
}

/* AFP: access-protection rules */
int Flt_AFP_initialize(void) { return ++last_session; }
void Flt_AFP_Terminate(int s) { terminate(AFP, s); }
int Flt_AFP_ChangePassword(int s, const wch *pw) { return 1; }
void Flt_AFP_SaveToRegistry(int s) { }

int Flt_AFP_AddEntry(int s, uint32_t op, const wch *finc, const wch *fexc, const wch *pinc, const wch *pexc,
                     uint32_t active, int save)
{
    const wch *str[4] = { finc, fexc, pinc, pexc };
    return add(AFP, s, op, active, str);
}

int Flt_AFP_EnumEntry(int s) { return enum_entries(AFP, s); }
int Flt_AFP_DeleteEntry(int s, int id) { return remove_id(AFP, s, id); }

int Flt_AFP_GetEntryID(int s, int idx, uint32_t *op, wch *finc, wch *fexc, wch *pinc, wch *pexc, uint32_t *status)
{
    wch *buf[4] = { finc, fexc, pinc, pexc };
    return get_entry(AFP, s, idx, op, buf, status);
}

int Flt_AFP_StartStopEntry(int s, int id, uint32_t active)
{
    int at = find_id(AFP, s, id);
    if (at < 0) return 0;
    entries[at].status = active;
    return 1;
}

/* ATE: folder encryption; the password, IV and key id are ignored */
int Flt_ATE_initialize(void) { return ++last_session; }
void Flt_ATE_Terminate(int s) { terminate(ATE, s); }
int Flt_ATE_ChangePassword(int s, const wch *pw) { return 1; }

int Flt_ATE_EncryptFolder(int s, const wch *pass, const wch *iv, const wch *keyid, const wch *folder,
                          const wch *excfolder, const wch *proc, const wch *excproc, uint32_t flags)
{
    const wch *str[4] = { folder, excfolder, proc, excproc };
    return add(ATE, s, flags, 1, str);
}

int Flt_ATE_DecryptFolder(int s, int id) { return remove_id(ATE, s, id); }
int Flt_ATE_EnumEntry(int s) { return enum_entries(ATE, s); }

int Flt_ATE_GetEntryID(int s, int idx, wch *finc, wch *fexc, wch *pinc, wch *pexc, uint32_t *flags, uint32_t *status)
{
    wch *buf[4] = { finc, fexc, pinc, pexc };
    return get_entry(ATE, s, idx, flags, buf, status);
}
