/*
 * Stand-in for the native driver library AGLink40 (see agl40.h): NCK (Sinumerik) and drive
 * variables, files copied to the NC, block files (WLD) with backup/restore, and the conversion
 * helpers (BCD, S5 time, KG, S7 strings and dates, address texts).
 */
#define _GNU_SOURCE
#include "agl40.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <math.h>
#include <time.h>

/* ---------------------------------------------------------------- variables by key */

static agl_var *var_find(agl_plc *p, const uint8_t key[16])
{
    for (agl_var *v = p->vars; v; v = v->next) if (!memcmp(v->key, key, 16)) return v;
    return NULL;
}

int agl_var_read(agl_plc *p, const uint8_t key[16], uint8_t *out, int len)
{
    agl_lock();
    agl_var *v = var_find(p, key);
    int err = !v ? AGL40_PARA_DOES_NOT_EXIST : v->len > len ? AGL40_BUFF_TOO_SHORT : AGL40_SUCCESS;
    if (!err) { memset(out, 0, len); memcpy(out, v->data, v->len); }
    agl_unlock();
    return err;
}

void agl_var_write(agl_plc *p, const uint8_t key[16], const uint8_t *in, int len)
{
    agl_lock();
    agl_var *v = var_find(p, key);
    if (!v) { v = calloc(1, sizeof *v); memcpy(v->key, key, 16); v->next = p->vars; p->vars = v; }
    free(v->data);
    v->data = malloc(len ? len : 1);
    memcpy(v->data, in, len);
    v->len = len;
    agl_unlock();
}

static int var_len(agl_plc *p, const uint8_t key[16])
{
    agl_var *v = var_find(p, key);
    return v ? v->len : -1;
}

/* ---------------------------------------------------------------- NCK variables */

/* NckDataRW_ (Pack = 1): Area, Unit, Block, RowCount, Column, Row, Result@8, Buff@12,
 * BuffLen@12+ptr, DDEVarType, MDBVarType. */
#define NCK_BUFF 12
#define NCK_LEN (12 + (int)sizeof(void *))
#define NCK_SIZE (NCK_LEN + 12)

static void nck_key(const uint8_t *e, uint8_t key[16])
{
    memset(key, 0, 16);
    key[0] = 'N';
    memcpy(key + 1, e, 3);          /* Area, Unit, Block */
    memcpy(key + 4, e + 4, 4);      /* Column, Row */
}

/* Every entry carries its own Result; a job that ran returns 0. */
static int nck_mix(agl_plc *p, uint8_t *e, int num, int what)
{
    for (int i = 0; i < num; i++, e += NCK_SIZE) {
        uint8_t key[16], *buf;
        int32_t len, r = 0;
        nck_key(e, key);
        memcpy(&buf, e + NCK_BUFF, sizeof buf);
        memcpy(&len, e + NCK_LEN, 4);
        agl_lock();
        if (what == 2) { int l = var_len(p, key); if (l < 0) r = AGL40_PARA_DOES_NOT_EXIST; else memcpy(e + NCK_LEN, &l, 4); }
        else if (!buf || len <= 0) r = AGL40_PARAMETER_ERROR;
        else if (what == 1) agl_var_write(p, key, buf, len);
        else r = agl_var_read(p, key, buf, len);
        agl_unlock();
        memcpy(e + 8, &r, 4);
    }
    return AGL40_SUCCESS;
}

static int nck_job(int ConnNr, void *Buff, int Num, int Timeout, void *UserVal, int what)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0) return AGL40_PARAMETER_ERROR;
    return agl_finish(-1, ConnNr, Timeout, UserVal, nck_mix(p, Buff, Num, what));
}

AGL_EXPORT int AGL_NCK_ReadMixEx(int c, void *b, int n, int t, void *u) { return nck_job(c, b, n, t, u, 0); }
AGL_EXPORT int AGL_NCK_WriteMixEx(int c, void *b, int n, int t, void *u) { return nck_job(c, b, n, t, u, 1); }
AGL_EXPORT int AGL_NCK_CheckVarSize(int c, void *b, int n, int t, void *u) { return nck_job(c, b, n, t, u, 2); }

/* NCK cyclic reads. */
#define MAX_NCYC 64
static struct { int used, conn, started, num; } g_ncyc[MAX_NCYC];

AGL_EXPORT int AGL_NCK_InitCyclicReadEx(int ConnNr, int CycleTime, int OnlyChanged, void *Buff, int Num, int *Handle, int Timeout, void *UserVal)
{
    (void)CycleTime; (void)OnlyChanged;
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0 || !Handle) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int h;
    for (h = 0; h < MAX_NCYC && g_ncyc[h].used; h++) ;
    if (h < MAX_NCYC) { g_ncyc[h].used = 1; g_ncyc[h].conn = ConnNr; g_ncyc[h].num = Num; g_ncyc[h].started = 0; *Handle = h; }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, h < MAX_NCYC ? AGL40_SUCCESS : AGL40_OUT_OF_MEMORY);
}

static int ncyc(int ConnNr, int Handle, int Timeout, void *UserVal, int what, void *Buff, int Num)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    int err = AGL40_CYCL_JOB_DOES_NOT_EXIST;
    agl_lock();
    if (Handle >= 0 && Handle < MAX_NCYC && g_ncyc[Handle].used && g_ncyc[Handle].conn == ConnNr) {
        err = AGL40_SUCCESS;
        if (what == 3) err = !Buff ? AGL40_PARAMETER_ERROR : !g_ncyc[Handle].started ? AGL40_CYCL_INVALID_JOB_STATE : nck_mix(p, Buff, Num, 0);
        else if (what == 2) g_ncyc[Handle].used = 0;
        else g_ncyc[Handle].started = what;
    }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}
AGL_EXPORT int AGL_NCK_StartCyclicRead(int c, int h, int t, void *u) { return ncyc(c, h, t, u, 1, NULL, 0); }
AGL_EXPORT int AGL_NCK_StopCyclicRead(int c, int h, int t, void *u) { return ncyc(c, h, t, u, 0, NULL, 0); }
AGL_EXPORT int AGL_NCK_ExitCyclicRead(int c, int h, int t, void *u) { return ncyc(c, h, t, u, 2, NULL, 0); }
AGL_EXPORT int AGL_NCK_GetCyclicReadEx(int c, void *b, int n, int h, int t, void *u) { return ncyc(c, h, t, u, 3, b, n); }

/* NCK optimized jobs. */
typedef struct { int conn, num, write, job; void *rw; AGL_CB cb; } nck_opt;
static int nopt_init(int ConnNr, void *Buff, int Num, void **Opt, int write)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0 || !Opt) return AGL40_PARAMETER_ERROR;
    nck_opt *o = calloc(1, sizeof *o);
    o->conn = ConnNr; o->num = Num; o->write = write; o->rw = Buff;
    *Opt = o;
    return AGL40_SUCCESS;
}
static int nopt_run(int ConnNr, nck_opt *o, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!o || o->conn != ConnNr) return AGL40_INVALID_HANDLE;
    int err = nck_mix(p, o->rw, o->num, o->write);
    return agl_finish_cb(-1, ConnNr, Timeout, UserVal, err, o->cb, &o->job);
}
static int ndev(int ConnNr) { agl_conn *c = agl_conn_get(ConnNr); return c ? c->dev : -1; }
AGL_EXPORT int AGL_NCK_InitOptReadMixEx(int c, void *b, int n, void **o) { return nopt_init(c, b, n, o, 0); }
AGL_EXPORT int AGL_NCK_InitOptWriteMixEx(int c, void *b, int n, void **o) { return nopt_init(c, b, n, o, 1); }
AGL_EXPORT int AGL_NCK_ReadOptReadMixEx(int c, void *o, int t, void *u) { return nopt_run(c, o, t, u); }
AGL_EXPORT int AGL_NCK_WriteOptWriteMixEx(int c, void *o, int t, void *u) { return nopt_run(c, o, t, u); }
AGL_EXPORT int AGL_NCK_EndOptReadMixEx(void *o) { free(o); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_NCK_EndOptWriteMixEx(void *o) { free(o); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_NCK_SetOptNotification(void *Opt, const AGL_NOTIFICATION *N)
{
    if (!Opt || !N) return AGL40_PARAMETER_ERROR;
    ((nck_opt *)Opt)->cb = N->CB;
    return AGL40_SUCCESS;
}
AGL_EXPORT int AGL_NCK_WaitForOptJob(int c, void *o) { return o && ((nck_opt *)o)->job ? AGL_WaitForJob(ndev(c), ((nck_opt *)o)->job) : AGL40_INVALID_JOB; }
AGL_EXPORT int AGL_NCK_GetOptJobResult(int c, void *o, AGL_RESULT40 *r) { return o && ((nck_opt *)o)->job ? AGL_GetJobResult(ndev(c), ((nck_opt *)o)->job, r) : AGL40_INVALID_JOB; }
AGL_EXPORT int AGL_NCK_DeleteOptJob(int c, void *o)
{
    if (!o || !((nck_opt *)o)->job) return AGL40_INVALID_JOB;
    int r = AGL_DeleteJob(ndev(c), ((nck_opt *)o)->job);
    ((nck_opt *)o)->job = 0;
    return r;
}

/* ---------------------------------------------------------------- files on the NC */

static agl_buf *ncfile(agl_plc *p, const char *name)
{
    for (agl_buf *b = p->ncfiles; b; b = b->next) if (!strcmp(b->name, name)) return b;
    return NULL;
}

static void ncfile_put(agl_plc *p, const char *name, const void *data, int len)
{
    agl_buf *b = ncfile(p, name);
    if (!b) { b = calloc(1, sizeof *b); snprintf(b->name, sizeof b->name, "%s", name); b->next = p->ncfiles; p->ncfiles = b; }
    free(b->data);
    b->data = malloc(len ? len : 1);
    memcpy(b->data, data, len);
    b->len = len;
}

static void ncfile_delete(agl_plc *p, const char *name)
{
    for (agl_buf **pp = &p->ncfiles; *pp; pp = &(*pp)->next)
        if (!strcmp((*pp)->name, name)) { agl_buf *b = *pp; *pp = b->next; free(b->data); free(b); return; }
}

AGL_EXPORT int AGL_NCK_CopyToNC(int ConnNr, const char *Name, const void *Buff, int Len, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Name || !Buff || Len < 0) return AGL40_PARAMETER_ERROR;
    agl_lock();
    ncfile_put(p, Name, Buff, Len);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

AGL_EXPORT int AGL_NCK_CopyFromNC(int ConnNr, const char *Name, void *Buff, int Len, int *Needed, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Name || !Buff) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_buf *b = ncfile(p, Name);
    int err = !b ? AGL40_FILE_NOT_FOUND : b->len > Len ? AGL40_BUFF_TOO_SHORT : AGL40_SUCCESS;
    if (b && Needed) *Needed = b->len;
    if (!err) memcpy(Buff, b->data, b->len);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_NCK_CopyFromNCAlloc(int ConnNr, const char *Name, void **Buff, int *Len, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Name || !Buff || !Len) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_buf *b = ncfile(p, Name);
    int err = b ? AGL40_SUCCESS : AGL40_FILE_NOT_FOUND;
    if (b) { *Buff = malloc(b->len ? b->len : 1); memcpy(*Buff, b->data, b->len); *Len = b->len; }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_NCK_FreeBuff(void *Buff) { free(Buff); return AGL40_SUCCESS; }

AGL_EXPORT int AGL_NCK_CopyFileToNC(int ConnNr, const char *NCName, const char *PCName, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!NCName || !PCName) return AGL40_PARAMETER_ERROR;
    FILE *f = fopen(PCName, "rb");
    if (!f) return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_FILE_NOT_FOUND);
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    uint8_t *d = malloc(n ? n : 1);
    n = (long)fread(d, 1, n, f);
    fclose(f);
    agl_lock();
    ncfile_put(p, NCName, d, (int)n);
    agl_unlock();
    free(d);
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

AGL_EXPORT int AGL_NCK_CopyFileFromNC(int ConnNr, const char *NCName, const char *PCName, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!NCName || !PCName) return AGL40_PARAMETER_ERROR;
    int err = AGL40_SUCCESS;
    agl_lock();
    agl_buf *b = ncfile(p, NCName);
    if (!b) err = AGL40_FILE_NOT_FOUND;
    else {
        FILE *f = fopen(PCName, "wb");
        if (!f || fwrite(b->data, 1, b->len, f) != (size_t)b->len) err = AGL40_FILE_NOT_CREATED;
        if (f) fclose(f);
    }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

/* PI services: the simulated NC accepts them; the file services act on the files above. */
static int pi(int ConnNr, int Timeout, void *UserVal)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}
static int pi_file(int ConnNr, const char *from, const char *to, int Timeout, void *UserVal, int what)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!from || (what && !to)) return AGL40_PARAMETER_ERROR;
    int err = AGL40_SUCCESS;
    agl_lock();
    agl_buf *b = ncfile(p, from);
    if (!b) err = AGL40_FILE_NOT_FOUND;
    else if (what == 0) ncfile_delete(p, from);
    else if (what == 1) snprintf(b->name, sizeof b->name, "%s", to);
    else ncfile_put(p, to, b->data, b->len);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_NCK_PI_StartAll(int c, void *Para, int ParaLen, void *Cmd, int t, void *u) { (void)Para; (void)ParaLen; (void)Cmd; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_EXTERN(int c, int ch, void *n, int t, void *u) { (void)ch; (void)n; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_EXTMOD(int c, int ch, void *n, int t, void *u) { (void)ch; (void)n; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_SELECT(int c, int ch, void *n, int t, void *u) { (void)ch; (void)n; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_DELE(int c, const char *f, int t, void *u) { return pi_file(c, f, NULL, t, u, 0); }
AGL_EXPORT int AGL_NCK_PI_F_XFER(int c, void *f, int t, void *u) { (void)f; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_PROT(int c, void *f, void *p, int t, void *u) { (void)f; (void)p; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_RENA(int c, const char *o, const char *n, int t, void *u) { return pi_file(c, o, n, t, u, 1); }
AGL_EXPORT int AGL_NCK_PI_LOGIN(int c, void *pw, int t, void *u) { (void)pw; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_LOGOUT(int c, int t, void *u) { return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_OPEN(int c, void *f, void *w, int t, void *u) { (void)f; (void)w; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_OPER(int c, void *f, void *w, int t, void *u) { (void)f; (void)w; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_SEEK(int c, void *w, int m, int sp, int ws, void *cs, int sc, int t, void *u) { (void)w; (void)m; (void)sp; (void)ws; (void)cs; (void)sc; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_CLOS(int c, void *w, int t, void *u) { (void)w; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_F_COPY(int c, int dir, const char *s, const char *d, int t, void *u) { (void)dir; return pi_file(c, s, d, t, u, 2); }
AGL_EXPORT int AGL_NCK_PI_F_PROR(int c, void *f, void *p, int t, void *u) { (void)f; (void)p; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_CANCEL(int c, int t, void *u) { return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_CRCEDN(int c, int a, int tn, int dn, int t, void *u) { (void)a; (void)tn; (void)dn; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_DELECE(int c, int a, int tn, int dn, int t, void *u) { (void)a; (void)tn; (void)dn; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_DELETO(int c, int a, int tn, int t, void *u) { (void)a; (void)tn; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_IBN_SS(int c, int s, int t, void *u) { (void)s; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_MMCSEM(int c, int ch, int f, int s, int t, void *u) { (void)ch; (void)f; (void)s; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_TMCRTO(int c, int a, void *id, int tn, int dn, int t, void *u) { (void)a; (void)id; (void)tn; (void)dn; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_TMCRTC(int c, int a, void *id, int tn, int dn, int en, int t, void *u) { (void)a; (void)id; (void)tn; (void)dn; (void)en; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_TMMVTL(int c, int a, int tn, int sp, int sm, int dp, int dm, int t, void *u) { (void)a; (void)tn; (void)sp; (void)sm; (void)dp; (void)dm; return pi(c, t, u); }
AGL_EXPORT int AGL_NCK_PI_CREATO(int c, int a, int tn, int t, void *u) { (void)a; (void)tn; return pi(c, t, u); }

/* NC-DDE item texts are a format the stand-in cannot read (variable files, alarm buffers: nckfiles.c). */
AGL_EXPORT int AGL_NCK_GetNCKDataRWByNCDDEItem(void *i, void *rw, int *pos) { (void)i; (void)rw; if (pos) *pos = 0; return AGL40_FUNC_NOT_SUPPORTED; }

/* ---------------------------------------------------------------- drives */

/* DATA_RW40_DRIVE_: OpType, OpAnz, Dev, ParamNum, ParaInd, AlignWord, Result@12, value@16.
 * Every entry carries its own Result; a job that ran returns 0. */
static int drive_job(int ConnNr, uint8_t *e, int Num, int Timeout, void *UserVal, int ex, int write)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!e || Num <= 0) return AGL40_PARAMETER_ERROR;
    for (int i = 0; i < Num; i++, e += 24) {
        uint16_t type, anz;
        memcpy(&type, e, 2); memcpy(&anz, e + 2, 2);
        int n = ex ? anz : 1, es = type <= 3 ? 1 : type <= 5 ? 2 : 4;   /* DTYP_BIT..INT8, WORD/INT16, DWORD/INT32/REAL */
        uint8_t key[16] = { 'D' }, *buf = e + 16;
        memcpy(key + 1, e + 4, 6);               /* Dev, ParamNum, ParaInd */
        if (ex) memcpy(&buf, e + 16, sizeof buf);
        int32_t r = 0;
        if (!buf || n <= 0) r = AGL40_PARAMETER_ERROR;
        else if (write) agl_var_write(p, key, buf, n * es);
        else { if (!ex) memset(e + 16, 0, 4); r = agl_var_read(p, key, buf, n * es); }
        memcpy(e + 12, &r, 4);
    }
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

AGL_EXPORT int AGL_Drive_ReadMix(int c, void *b, int n, int t, void *u) { return drive_job(c, b, n, t, u, 0, 0); }
AGL_EXPORT int AGL_Drive_ReadMixEx(int c, void *b, int n, int t, void *u) { return drive_job(c, b, n, t, u, 1, 0); }
AGL_EXPORT int AGL_Drive_WriteMix(int c, void *b, int n, int t, void *u) { return drive_job(c, b, n, t, u, 0, 1); }
AGL_EXPORT int AGL_Drive_WriteMixEx(int c, void *b, int n, int t, void *u) { return drive_job(c, b, n, t, u, 1, 1); }

/* ---------------------------------------------------------------- block files (WLD) */

/* A block file of the stand-in's own format: "BLOCK <type> <nr> <len> <hex>" lines, optionally
 * XOR-ed with a key (the encrypted form). */
typedef struct { char file[1024]; int access; uint8_t key[64]; int keylen; agl_plc blocks; } wld;

static void xor_key(uint8_t *d, long n, const uint8_t *k, int kl) { for (long i = 0; kl > 0 && i < n; i++) d[i] ^= k[i % kl]; }

static uint8_t *slurp(const char *f, long *n)
{
    FILE *fp = fopen(f, "rb");
    if (!fp) return NULL;
    fseek(fp, 0, SEEK_END);
    *n = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    uint8_t *d = malloc(*n + 1);
    *n = (long)fread(d, 1, *n, fp);
    d[*n] = 0;
    fclose(fp);
    return d;
}

static int wld_load(wld *w, uint8_t *d, long n)
{
    xor_key(d, n, w->key, w->keylen);
    char *s = (char *)d, *line;
    if (strncmp(s, "AGLINK40-WLD", 12)) return AGL40_WLD_READ_ERROR;
    while ((line = strsep(&s, "\n"))) {
        int type, nr, len, off = 0;
        if (sscanf(line, "BLOCK %d %d %d %n", &type, &nr, &len, &off) != 3 || len < 0) continue;
        agl_block *b = agl_block_put(&w->blocks, type, nr, len, NULL);
        for (int i = 0; i < len; i++) { unsigned v = 0; sscanf(line + off + 2 * i, "%2x", &v); b->data[i] = (uint8_t)v; }
    }
    return AGL40_SUCCESS;
}

static int wld_save(wld *w, const char *file)
{
    size_t cap = 64, n = 0;
    for (agl_block *b = w->blocks.blocks; b; b = b->next) cap += 40 + 2 * b->len;
    char *s = malloc(cap);
    n += sprintf(s, "AGLINK40-WLD 1\n");
    for (agl_block *b = w->blocks.blocks; b; b = b->next) {
        n += sprintf(s + n, "BLOCK %d %d %d ", b->type, b->nr, b->len);
        for (int i = 0; i < b->len; i++) n += sprintf(s + n, "%02x", b->data[i]);
        s[n++] = '\n';
    }
    xor_key((uint8_t *)s, n, w->key, w->keylen);
    FILE *f = fopen(file, "wb");
    int err = (!f || fwrite(s, 1, n, f) != n) ? AGL40_FILE_NOT_CREATED : AGL40_SUCCESS;
    if (f) fclose(f);
    free(s);
    return err;
}

static int wld_open(const char *FileName, int Access, const uint8_t *Key, unsigned Len, void **Handle)
{
    if (!FileName || !Handle) return AGL40_PARAMETER_ERROR;
    wld *w = calloc(1, sizeof *w);
    snprintf(w->file, sizeof w->file, "%s", FileName);
    w->access = Access;
    if (Key) { w->keylen = Len > 64 ? 64 : (int)Len; memcpy(w->key, Key, w->keylen); }
    long n;
    uint8_t *d = (Access & 8) ? NULL : slurp(FileName, &n);   /* WLD_ACCESS_TRUNCATE */
    int err = AGL40_SUCCESS;
    if (d) { err = wld_load(w, d, n); free(d); }
    else if (!(Access & 4)) err = AGL40_FILE_NOT_FOUND;         /* WLD_ACCESS_CREATE */
    if (err) { free(w); return err; }
    *Handle = w;
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_WLD_OpenFile(const char *f, int a, void **h) { return wld_open(f, a, NULL, 0, h); }
AGL_EXPORT int AGL_WLD_OpenFileEncrypted(const char *f, int a, const uint8_t *k, unsigned l, void **h) { return wld_open(f, a, k, l, h); }

AGL_EXPORT int AGL_WLD_CloseFile(void *Handle)
{
    wld *w = Handle;
    if (!w) return AGL40_INVALID_HANDLE;
    int err = (w->access & 2) ? wld_save(w, w->file) : AGL40_SUCCESS;   /* WLD_ACCESS_WRITE */
    for (agl_block *b = w->blocks.blocks, *n; b; b = n) { n = b->next; free(b->data); free(b); }
    free(w);
    return err;
}

static int wld_convert(const char *In, const char *Out, const uint8_t *inKey, int inLen, const uint8_t *outKey, int outLen)
{
    if (!In || !Out) return AGL40_PARAMETER_ERROR;
    void *h;
    int err = wld_open(In, 1, inKey, inLen, &h);
    if (err) return err;
    wld *w = h;
    w->keylen = outLen > 64 ? 64 : outLen;
    if (outKey) memcpy(w->key, outKey, w->keylen);
    err = wld_save(w, Out);
    w->access = 0;
    AGL_WLD_CloseFile(w);
    return err;
}
AGL_EXPORT int AGL_WLD_EncryptFile(const char *In, const char *Out, int Access, const uint8_t *Key, unsigned Len) { (void)Access; return wld_convert(In, Out, NULL, 0, Key, (int)Len); }
AGL_EXPORT int AGL_WLD_DecryptFile(const char *In, const char *Out, const uint8_t *Key, unsigned Len) { return wld_convert(In, Out, Key, (int)Len, NULL, 0); }

AGL_EXPORT int AGL_WLD_ReadAllBlockCount(void *Handle, int32_t *pBC)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    if (!pBC) return AGL40_PARAMETER_ERROR;
    agl_all_block_count(((wld *)Handle)->blocks.blocks, pBC);
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_WLD_ReadBlockCount(void *Handle, int Type, int *Count)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    if (!Count) return AGL40_PARAMETER_ERROR;
    *Count = 0;
    for (agl_block *b = ((wld *)Handle)->blocks.blocks; b; b = b->next) *Count += b->type == Type;
    return AGL40_SUCCESS;
}

/* Two words per block (number, 0); with too small a list only the count is returned. */
AGL_EXPORT int AGL_WLD_ReadBlockList(void *Handle, int Type, int *Count, uint16_t *List)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    if (!Count || !List) return AGL40_PARAMETER_ERROR;
    int n = 0, cap = *Count;
    for (agl_block *b = ((wld *)Handle)->blocks.blocks; b; b = b->next) {
        if (b->type != Type) continue;
        if (n < cap) { List[2 * n] = (uint16_t)b->nr; List[2 * n + 1] = 0; }
        n++;
    }
    *Count = n;
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_WLD_ReadBlockLen(void *Handle, int Type, int Nr, int *Len)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    if (!Len) return AGL40_PARAMETER_ERROR;
    agl_block *b = agl_block_find(&((wld *)Handle)->blocks, Type, Nr);
    if (!b) return AGL40_INVALID_BLOCK_NUMBER;
    *Len = b->len;
    return AGL40_SUCCESS;
}

/* A block list text: items like "DB10", "OB1", "FC3" separated by ',', ';' or blanks; empty or
 * "ALL" means every block. Calls f for each matching block of src. */
static const struct { const char *name; int type; } g_bnames[] = {
    { "SDB", 0x0B }, { "SFC", 0x0D }, { "SFB", 0x0F }, { "OB", 0x08 }, { "DB", 0x0A }, { "FC", 0x0C }, { "FB", 0x0E } };

static int parse_blocks(const char *list, int *types, int *nrs, int max)
{
    int n = 0;
    if (!list) return -1;
    while (*list) {
        while (*list && strchr(",; \t", *list)) list++;
        if (!*list) break;
        if (!strncasecmp(list, "ALL", 3)) return -1;
        int i;
        for (i = 0; i < 7 && strncasecmp(list, g_bnames[i].name, strlen(g_bnames[i].name)); i++) ;
        if (i == 7) return -2;
        list += strlen(g_bnames[i].name);
        char *end;
        long nr = strtol(list, &end, 10);
        if (end == list) return -2;
        list = end;
        if (n < max) { types[n] = g_bnames[i].type; nrs[n] = (int)nr; n++; }
    }
    return n ? n : -1;
}

static int copy_blocks(agl_plc *from, agl_plc *to, const char *list, int del)
{
    int types[256], nrs[256], n = parse_blocks(list, types, nrs, 256);
    if (n == -2) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int err = AGL40_SUCCESS;
    if (n < 0) {
        for (agl_block *b = from->blocks, *nx; b; b = nx) {
            nx = b->next;
            if (del) agl_block_delete(from, b->type, b->nr); else agl_block_put(to, b->type, b->nr, b->len, b->data);
        }
    } else for (int i = 0; i < n; i++) {
        agl_block *b = agl_block_find(from, types[i], nrs[i]);
        if (!b) { err = AGL40_INVALID_BLOCK_NUMBER; continue; }
        if (del) agl_block_delete(from, b->type, b->nr); else agl_block_put(to, b->type, b->nr, b->len, b->data);
    }
    agl_unlock();
    return err;
}

AGL_EXPORT int AGL_WLD_DeleteBlocks(void *Handle, const char *Blocks)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    return copy_blocks(&((wld *)Handle)->blocks, NULL, Blocks, 1);
}

AGL_EXPORT int AGL_WLD_GetReport(void *Handle, int *Length, char *Buffer)
{
    if (!Handle) return AGL40_INVALID_HANDLE;
    if (!Length) return AGL40_PARAMETER_ERROR;
    char r[8192];
    int n = snprintf(r, sizeof r, "%s\n", ((wld *)Handle)->file);
    for (agl_block *b = ((wld *)Handle)->blocks.blocks; b && n < (int)sizeof r - 64; b = b->next) {
        const char *nm = "?";
        for (int i = 0; i < 7; i++) if (g_bnames[i].type == b->type) nm = g_bnames[i].name;
        n += snprintf(r + n, sizeof r - n, "%s%d %d\n", nm, b->nr, b->len);
    }
    if (!Buffer) { *Length = n + 1; return AGL40_SUCCESS; }
    if (*Length < n + 1) return AGL40_BUFF_TOO_SHORT;
    memcpy(Buffer, r, n + 1);
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_PLC_Backup(int ConnNr, void *Handle, const char *Blocks, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Handle) return AGL40_INVALID_HANDLE;
    return agl_finish(-1, ConnNr, Timeout, UserVal, copy_blocks(p, &((wld *)Handle)->blocks, Blocks, 0));
}

AGL_EXPORT int AGL_PLC_Restore(int ConnNr, void *Handle, const char *Blocks, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Handle) return AGL40_INVALID_HANDLE;
    return agl_finish(-1, ConnNr, Timeout, UserVal, copy_blocks(&((wld *)Handle)->blocks, p, Blocks, 0));
}

AGL_EXPORT int AGL_PLC_DeleteBlocks(int ConnNr, const char *Blocks, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    return agl_finish(-1, ConnNr, Timeout, UserVal, copy_blocks(p, NULL, Blocks, 1));
}

/* ---------------------------------------------------------------- conversions */

static uint16_t be16(const uint8_t *b) { return (uint16_t)(b[0] << 8 | b[1]); }
static uint32_t be32(const uint8_t *b) { return (uint32_t)b[0] << 24 | (uint32_t)b[1] << 16 | (uint32_t)b[2] << 8 | b[3]; }
static void wbe16(uint8_t *b, uint16_t v) { b[0] = v >> 8; b[1] = v & 0xff; }
static void wbe32(uint8_t *b, uint32_t v) { b[0] = v >> 24; b[1] = (v >> 16) & 0xff; b[2] = (v >> 8) & 0xff; b[3] = v & 0xff; }

AGL_EXPORT int16_t AGL_ReadInt16(const uint8_t *b) { return (int16_t)be16(b); }
AGL_EXPORT int32_t AGL_ReadInt32(const uint8_t *b) { return (int32_t)be32(b); }
AGL_EXPORT uint16_t AGL_ReadWord(const uint8_t *b) { return be16(b); }
AGL_EXPORT uint32_t AGL_ReadDWord(const uint8_t *b) { return be32(b); }
AGL_EXPORT float AGL_ReadReal(const uint8_t *b) { uint32_t v = be32(b); float f; memcpy(&f, &v, 4); return f; }
AGL_EXPORT void AGL_WriteInt16(uint8_t *b, int16_t v) { wbe16(b, (uint16_t)v); }
AGL_EXPORT void AGL_WriteInt32(uint8_t *b, int32_t v) { wbe32(b, (uint32_t)v); }
AGL_EXPORT void AGL_WriteWord(uint8_t *b, uint16_t v) { wbe16(b, v); }
AGL_EXPORT void AGL_WriteDWord(uint8_t *b, uint32_t v) { wbe32(b, v); }
AGL_EXPORT void AGL_WriteReal(uint8_t *b, float f) { uint32_t v; memcpy(&v, &f, 4); wbe32(b, v); }

/* S5TIME: bits 12-13 time base (10 ms, 100 ms, 1 s, 10 s), bits 0-11 three BCD digits. */
static int s5_to_ms(uint16_t w)
{
    static const int base[4] = { 10, 100, 1000, 10000 };
    int v = ((w >> 8) & 15) * 100 + ((w >> 4) & 15) * 10 + (w & 15);
    return v * base[(w >> 12) & 3];
}
static uint16_t ms_to_s5(int ms)
{
    static const int base[4] = { 10, 100, 1000, 10000 };
    int b = 0;
    if (ms < 0) ms = 0;
    while (b < 3 && ms / base[b] > 999) b++;
    int v = ms / base[b];
    if (v > 999) v = 999;
    return (uint16_t)(b << 12 | (v / 100) << 8 | ((v / 10) % 10) << 4 | (v % 10));
}
AGL_EXPORT int AGL_ReadS5Time(const uint8_t *b) { return s5_to_ms(be16(b)); }
AGL_EXPORT int AGL_ReadS5TimeW(const uint16_t *w) { return s5_to_ms(*w); }
AGL_EXPORT void AGL_WriteS5Time(uint8_t *b, int ms) { wbe16(b, ms_to_s5(ms)); }
AGL_EXPORT void AGL_WriteS5TimeW(uint16_t *w, int ms) { *w = ms_to_s5(ms); }

AGL_EXPORT void AGL_Byte2Word(uint16_t *o, const uint8_t *in, int n) { for (int i = 0; i < n; i++) o[i] = be16(in + 2 * i); }
AGL_EXPORT void AGL_Byte2DWord(uint32_t *o, const uint8_t *in, int n) { for (int i = 0; i < n; i++) o[i] = be32(in + 4 * i); }
AGL_EXPORT void AGL_Byte2Real(float *o, const uint8_t *in, int n) { for (int i = 0; i < n; i++) o[i] = AGL_ReadReal(in + 4 * i); }
AGL_EXPORT void AGL_Word2Byte(uint8_t *o, const uint16_t *in, int n) { for (int i = 0; i < n; i++) wbe16(o + 2 * i, in[i]); }
AGL_EXPORT void AGL_DWord2Byte(uint8_t *o, const uint32_t *in, int n) { for (int i = 0; i < n; i++) wbe32(o + 4 * i, in[i]); }
AGL_EXPORT void AGL_Real2Byte(uint8_t *o, const float *in, int n) { for (int i = 0; i < n; i++) AGL_WriteReal(o + 4 * i, in[i]); }

AGL_EXPORT int AGL_GetBit(uint8_t v, int bit) { return (bit >= 0 && bit < 8) ? (v >> bit) & 1 : AGL40_PARAMETER_ERROR; }
AGL_EXPORT uint8_t AGL_SetBit(uint8_t *b, int bit) { if (bit >= 0 && bit < 8) *b |= 1 << bit; return *b; }
AGL_EXPORT uint8_t AGL_ResetBit(uint8_t *b, int bit) { if (bit >= 0 && bit < 8) *b &= ~(1 << bit); return *b; }
AGL_EXPORT uint8_t AGL_SetBitVal(uint8_t *b, int bit, int val) { return val ? AGL_SetBit(b, bit) : AGL_ResetBit(b, bit); }

AGL_EXPORT int AGL_Buff2String(const uint8_t *b, char *t, int n) { if (!b || !t || n < 0) return AGL40_PARAMETER_ERROR; memcpy(t, b, n); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_String2Buff(uint8_t *b, const char *t, int n) { if (!b || !t || n < 0) return AGL40_PARAMETER_ERROR; memcpy(b, t, n); return AGL40_SUCCESS; }

/* S7 STRING: byte 0 maximum length, byte 1 actual length, then the characters. */
AGL_EXPORT int AGL_S7String2String(const uint8_t *s7, char *text, int maxChars)
{
    if (!s7 || !text || maxChars <= 0) return AGL40_PARAMETER_ERROR;
    int n = s7[1];
    if (n > maxChars - 1) n = maxChars - 1;
    memcpy(text, s7 + 2, n);
    text[n] = 0;
    return n;
}

/* maxChars is the text's byte count with its terminator, as AGL4.String2S7String passes it. Byte 0
 * (the S7 string's maximum length, set by the caller) is kept and limits the characters copied. */
AGL_EXPORT int AGL_String2S7String(uint8_t *s7, const char *text, int maxChars)
{
    if (!s7 || !text || maxChars <= 0) return AGL40_PARAMETER_ERROR;
    int n = (int)strnlen(text, maxChars);
    if (n > s7[0]) n = s7[0];
    s7[1] = (uint8_t)n;
    memcpy(s7 + 2, text, n);
    return AGL40_SUCCESS;
}

static int bcd_to_int(uint32_t v, int digits, int *out)
{
    int r = 0, m = 1;
    for (int i = 0; i < digits; i++, v >>= 4, m *= 10) { if ((v & 15) > 9) return AGL40_PARAMETER_ERROR; r += (v & 15) * m; }
    *out = r;
    return AGL40_SUCCESS;
}
static int int_to_bcd(int v, int digits, uint32_t *out)
{
    uint32_t r = 0;
    for (int i = 0; i < digits; i++, v /= 10) r |= (uint32_t)(v % 10) << (4 * i);
    if (v) return AGL40_PARAMETER_ERROR;
    *out = r;
    return AGL40_SUCCESS;
}
/* 16 bit: sign in the top nibble (F negative), three digits; 32 bit: sign nibble, seven digits. */
AGL_EXPORT int AGL_BCD2Int16(int16_t bcd, int16_t *dual)
{
    int v; uint16_t u = (uint16_t)bcd;
    if (!dual) return AGL40_PARAMETER_ERROR;
    int r = bcd_to_int(u & 0x0fff, 3, &v);
    if (!r) *dual = (int16_t)((u & 0xf000) ? -v : v);
    return r;
}
AGL_EXPORT int AGL_Int162BCD(int16_t dual, int16_t *bcd)
{
    uint32_t b;
    if (!bcd) return AGL40_PARAMETER_ERROR;
    int r = int_to_bcd(dual < 0 ? -dual : dual, 3, &b);
    if (!r) *bcd = (int16_t)(b | (dual < 0 ? 0xf000 : 0));
    return r;
}
AGL_EXPORT int AGL_BCD2Int32(int32_t bcd, int32_t *dual)
{
    int v; uint32_t u = (uint32_t)bcd;
    if (!dual) return AGL40_PARAMETER_ERROR;
    int r = bcd_to_int(u & 0x0fffffff, 7, &v);
    if (!r) *dual = (u & 0xf0000000u) ? -v : v;
    return r;
}
AGL_EXPORT int AGL_Int322BCD(int32_t dual, int32_t *bcd)
{
    uint32_t b;
    if (!bcd) return AGL40_PARAMETER_ERROR;
    int r = int_to_bcd(dual < 0 ? -dual : dual, 7, &b);
    if (!r) *bcd = (int32_t)(b | (dual < 0 ? 0xf0000000u : 0));
    return r;
}

AGL_EXPORT float AGL_LongAsFloat(int32_t v) { float f; memcpy(&f, &v, 4); return f; }
AGL_EXPORT int32_t AGL_FloatAsLong(float f) { int32_t v; memcpy(&v, &f, 4); return v; }

/* S5 KG floating point: exponent byte (two's complement), 24-bit two's complement mantissa
 * m, value = m / 2^23 * 2^exponent. Stored big-endian as two words or one double word. */
static uint32_t float_to_kg(float f)
{
    int e;
    double m = frexp(f, &e);
    int32_t mi = (int32_t)lrint(m * (1 << 23));
    if (mi >= (1 << 23)) { mi >>= 1; e++; }
    if (f == 0) { mi = 0; e = 0; }
    return (uint32_t)(uint8_t)(int8_t)e << 24 | ((uint32_t)mi & 0xffffff);
}
static float kg_to_float(uint32_t kg)
{
    int e = (int8_t)(kg >> 24);
    int32_t m = (int32_t)(kg << 8) >> 8;
    return (float)ldexp((double)m / (1 << 23), e);
}
AGL_EXPORT int AGL_Float2KG(uint16_t *kg, const float *f, int n) { for (int i = 0; i < n; i++) { uint32_t v = float_to_kg(f[i]); kg[2 * i] = v >> 16; kg[2 * i + 1] = v & 0xffff; } return AGL40_SUCCESS; }
AGL_EXPORT int AGL_KG2Float(float *f, const uint16_t *kg, int n) { for (int i = 0; i < n; i++) f[i] = kg_to_float((uint32_t)kg[2 * i] << 16 | kg[2 * i + 1]); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_Float2DWKG(uint32_t *kg, const float *f, int n) { for (int i = 0; i < n; i++) kg[i] = float_to_kg(f[i]); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_DWKG2Float(float *f, const uint32_t *kg, int n) { for (int i = 0; i < n; i++) f[i] = kg_to_float(kg[i]); return AGL40_SUCCESS; }

/* S7 DATE_AND_TIME (8 BCD bytes) and TOD <-> SYSTEMTIME. */
static int unbcd8(uint8_t b) { return (b >> 4) * 10 + (b & 15); }
static uint8_t tobcd(int v) { return (uint8_t)(((v / 10) % 10) << 4 | (v % 10)); }
static int dt2sys(const uint8_t *d, int ms, AGL_SYSTEMTIME *st)
{
    int y = unbcd8(d[0]);
    memset(st, 0, sizeof *st);
    st->wYear = (uint16_t)(y >= 90 ? 1900 + y : 2000 + y);
    st->wMonth = unbcd8(d[1]); st->wDay = unbcd8(d[2]); st->wHour = unbcd8(d[3]);
    st->wMinute = unbcd8(d[4]); st->wSecond = unbcd8(d[5]); st->wMilliseconds = (uint16_t)ms;
    struct tm tm = { 0 };
    tm.tm_year = st->wYear - 1900; tm.tm_mon = st->wMonth - 1; tm.tm_mday = st->wDay;
    time_t t = timegm(&tm);
    struct tm r;
    gmtime_r(&t, &r);
    st->wDayOfWeek = (uint16_t)r.tm_wday;
    return st->wMonth >= 1 && st->wMonth <= 12 && st->wDay >= 1 && st->wDay <= 31 ? AGL40_SUCCESS : AGL40_PARAMETER_ERROR;
}
static void sys2dt(const AGL_SYSTEMTIME *st, uint8_t *d)
{
    d[0] = tobcd(st->wYear % 100); d[1] = tobcd(st->wMonth); d[2] = tobcd(st->wDay); d[3] = tobcd(st->wHour);
    d[4] = tobcd(st->wMinute); d[5] = tobcd(st->wSecond); d[6] = tobcd(st->wMilliseconds / 10);
    d[7] = (uint8_t)((st->wMilliseconds % 10) << 4 | (st->wDayOfWeek + 1));
}
AGL_EXPORT int AGL_S7DT2SysTime(const uint8_t *b, AGL_SYSTEMTIME *st)
{
    if (!b || !st) return AGL40_PARAMETER_ERROR;
    return dt2sys(b, unbcd8(b[6]) * 10 + (b[7] >> 4), st);
}
AGL_EXPORT int AGL_SysTime2S7DT(const AGL_SYSTEMTIME *st, uint8_t *b)
{
    if (!b || !st) return AGL40_PARAMETER_ERROR;
    sys2dt(st, b);
    return AGL40_SUCCESS;
}
/* TOD: ClockStatus, Year, Month, Day, Hour, Minute, Second (BCD), Zero, Weekday. */
AGL_EXPORT int AGL_TOD2SysTime(const uint8_t *tod, AGL_SYSTEMTIME *st)
{
    if (!tod || !st) return AGL40_PARAMETER_ERROR;
    return dt2sys(tod + 2, unbcd8(tod[8]) * 10, st);
}
AGL_EXPORT int AGL_SysTime2TOD(const AGL_SYSTEMTIME *st, uint8_t *tod)
{
    if (!tod || !st) return AGL40_PARAMETER_ERROR;
    uint8_t d[8];
    sys2dt(st, d);
    tod[0] = tod[1] = 0;
    memcpy(tod + 2, d, 6);
    tod[8] = d[6]; tod[9] = d[7] & 15;
    return AGL40_SUCCESS;
}
/* S7 DATE: days since 1990-01-01. */
AGL_EXPORT int AGL_S7Date2YMD(uint16_t date, uint16_t *y, uint16_t *m, uint16_t *d)
{
    if (!y || !m || !d) return AGL40_PARAMETER_ERROR;
    time_t t = 631152000 + (time_t)date * 86400;
    struct tm tm;
    gmtime_r(&t, &tm);
    *y = (uint16_t)(tm.tm_year + 1900); *m = (uint16_t)(tm.tm_mon + 1); *d = (uint16_t)tm.tm_mday;
    return AGL40_SUCCESS;
}

static const char *skip_sp(const char *s) { while (*s == ' ' || *s == '\t') s++; return s; }

/* Address texts and DATA_RW40_: compact ("DB10.DBW4", "MB3", "E1.2"/"I1.2", "AW0"/"QW0", "T5",
 * "Z3"/"C3", "MD8") or spaced as in AGL4.Text2DataRW's comment ("DB 1007 DBB 0"), each optionally
 * followed by a count ("DB 1007 DBB 0 3": three bytes) and, after a byte count, "STR": an S7 string
 * of that maximum length with its two length bytes ("DB 7 DBB 4 240 STR": 242 bytes). The German
 * mnemonics are written, both are read. */
AGL_EXPORT int AGL_Text2DataRW(const char *text, AGL_DATA_RW40 *rw)
{
    if (!text || !rw) return AGL40_PARAMETER_ERROR;
    const char *s = skip_sp(text);
    memset(rw, 0, sizeof *rw);
    rw->OpAnz = 1;
    char c = (char)toupper((unsigned char)*s);
    if (c == 'D' && toupper((unsigned char)s[1]) == 'B') {
        char *end;
        long db = strtol(s + 2, &end, 10);
        if (end == s + 2) return AGL40_WRONG_CHAR_ERROR;
        s = skip_sp(*end == '.' ? end + 1 : end);
        if (toupper((unsigned char)s[0]) != 'D' || toupper((unsigned char)s[1]) != 'B') return AGL40_WRONG_CHAR_ERROR;
        rw->OpArea = AREA_DATA; rw->DBNr = (uint16_t)db;
        s += 2;
        c = (char)toupper((unsigned char)*s);
    } else if (c == 'E' || c == 'I') rw->OpArea = AREA_IN;
    else if (c == 'A' || c == 'Q') rw->OpArea = AREA_OUT;
    else if (c == 'M' || c == 'F') rw->OpArea = AREA_FLAG;
    else if (c == 'T') rw->OpArea = AREA_TIMER;
    else if (c == 'Z' || c == 'C') rw->OpArea = AREA_COUNTER;
    else return AGL40_WRONG_CHAR_ERROR;
    if (rw->OpArea != AREA_DATA) s++;
    if (rw->OpArea == AREA_TIMER || rw->OpArea == AREA_COUNTER) rw->OpType = rw->OpArea == AREA_TIMER ? 5 : 4;
    else {
        char t = (char)toupper((unsigned char)*s);
        if (rw->OpArea == AREA_DATA && t == 'X') { rw->OpType = 0; s++; }
        else if (t == 'B') { rw->OpType = 1; s++; }
        else if (t == 'W') { rw->OpType = 2; s++; }
        else if (t == 'D') { rw->OpType = 3; s++; }
        else rw->OpType = 0;
    }
    s = skip_sp(s);
    if (!isdigit((unsigned char)*s)) return AGL40_WRONG_CHAR_ERROR;
    char *end;
    rw->Offset = (uint16_t)strtol(s, &end, 10);
    if (rw->OpType == 0 && rw->OpArea != AREA_TIMER && rw->OpArea != AREA_COUNTER) {
        if (*end != '.' || end[1] < '0' || end[1] > '7') return AGL40_WRONG_CHAR_ERROR;
        rw->BitNr = (uint16_t)(end[1] - '0');
        end += 2;
    }
    s = skip_sp(end);
    if (!isdigit((unsigned char)*s)) return AGL40_SUCCESS;
    long n = strtol(s, &end, 10);
    if (n <= 0 || n > 65535) return AGL40_WRONG_CHAR_ERROR;
    rw->OpAnz = (uint16_t)n;
    s = skip_sp(end);
    if (strncasecmp(s, "STR", 3)) return AGL40_SUCCESS;
    if (rw->OpType != 1 || n > 254) return AGL40_WRONG_CHAR_ERROR;
    rw->OpAnz += 2;
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_DataRW2Text(const AGL_DATA_RW40 *rw, char *text)
{
    if (!rw || !text) return AGL40_PARAMETER_ERROR;
    static const char tc[4] = { 'X', 'B', 'W', 'D' };
    switch (rw->OpArea) {
    case AREA_DATA:
        if (rw->OpType > 3) return AGL40_PARAMETER_ERROR;
        if (rw->OpType == 0) sprintf(text, "DB%u.DBX%u.%u", rw->DBNr, rw->Offset, rw->BitNr);
        else sprintf(text, "DB%u.DB%c%u", rw->DBNr, tc[rw->OpType], rw->Offset);
        return AGL40_SUCCESS;
    case AREA_IN: case AREA_OUT: case AREA_FLAG: {
        char a = rw->OpArea == AREA_IN ? 'E' : rw->OpArea == AREA_OUT ? 'A' : 'M';
        if (rw->OpType > 3) return AGL40_PARAMETER_ERROR;
        if (rw->OpType == 0) sprintf(text, "%c%u.%u", a, rw->Offset, rw->BitNr);
        else sprintf(text, "%c%c%u", a, tc[rw->OpType], rw->Offset);
        return AGL40_SUCCESS;
    }
    case AREA_TIMER: sprintf(text, "T%u", rw->Offset); return AGL40_SUCCESS;
    case AREA_COUNTER: sprintf(text, "Z%u", rw->Offset); return AGL40_SUCCESS;
    }
    return AGL40_PARAMETER_ERROR;
}

AGL_EXPORT void *AGL_calloc(int size, int n) { return calloc(n, size); }
AGL_EXPORT void *AGL_memcpy(void *d, const void *s, int n) { return memcpy(d, s, n); }
AGL_EXPORT void *AGL_memmove(void *d, const void *s, int n) { return memmove(d, s, n); }
AGL_EXPORT void AGL_free(void *p) { free(p); }

AGL_EXPORT int AGL_GetLocalIPAddresses(void *p, unsigned n) { (void)p; (void)n; return 0; }
