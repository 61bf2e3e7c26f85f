/*
 * Stand-in for the native driver library AGLink40 (see agl40.h): the simulated PLC's memory and
 * what the read/write, mixed, optimized and cyclic jobs, PLC information and control, blocks,
 * messages, BSEND/BRECEIVE, USEND/URCV and RK512/3964R do with it.
 */
#define _GNU_SOURCE
#include "agl40.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define BLK_TYPE_OB 0x08
#define BLK_TYPE_DB 0x0A
#define BLK_TYPE_SDB 0x0B
#define BLK_TYPE_FC 0x0C
#define BLK_TYPE_SFC 0x0D
#define BLK_TYPE_FB 0x0E
#define BLK_TYPE_SFB 0x0F

/* ---------------------------------------------------------------- memory */

static uint8_t *area(agl_plc *p, int which)
{
    if (!p->area[which]) p->area[which] = calloc(AGL_AREA_SIZE, 1);
    return p->area[which];
}

static uint16_t *words(uint16_t **w)
{
    if (!*w) *w = calloc(AGL_AREA_SIZE, sizeof(uint16_t));
    return *w;
}

agl_block *agl_block_find(agl_plc *p, int type, int nr)
{
    for (agl_block *b = p->blocks; b; b = b->next)
        if (b->type == type && b->nr == nr) return b;
    return NULL;
}

agl_block *agl_block_put(agl_plc *p, int type, int nr, int len, const uint8_t *data)
{
    agl_block *b = agl_block_find(p, type, nr), **pp = &p->blocks;
    if (!b) {
        b = calloc(1, sizeof *b);
        b->type = type; b->nr = nr;
        while (*pp && ((*pp)->type < type || ((*pp)->type == type && (*pp)->nr < nr))) pp = &(*pp)->next;
        b->next = *pp; *pp = b;
    }
    if (len > b->len) { b->data = realloc(b->data, len); memset(b->data + b->len, 0, len - b->len); }
    if (data) { memcpy(b->data, data, len); b->len = len; }
    else if (len > b->len) b->len = len;
    return b;
}

void agl_block_delete(agl_plc *p, int type, int nr)
{
    for (agl_block **pp = &p->blocks; *pp; pp = &(*pp)->next)
        if ((*pp)->type == type && (*pp)->nr == nr) {
            agl_block *b = *pp;
            *pp = b->next;
            free(b->data); free(b);
            return;
        }
}

static int byte_area(int a, int write)
{
    switch (a) {
    case AREA_IN: return PLC_IN;
    case AREA_OUT: return PLC_OUT;
    case AREA_FLAG: return PLC_FLAG;
    case AREA_SFLAG_200: case AREA_SFLAG_S5: return PLC_SFLAG;
    case AREA_VAR_200: return PLC_VAR;
    case AREA_PERIPHERIE: return write ? PLC_OUT : PLC_IN;
    }
    return -1;
}

static int is_word_area(int a) { return a == AREA_TIMER || a == AREA_COUNTER || a == AREA_TIMER_200 || a == AREA_COUNTER_200; }
static uint16_t **word_area(agl_plc *p, int a) { return (a == AREA_TIMER || a == AREA_TIMER_200) ? &p->timer : &p->counter; }

int agl_mem_read(agl_plc *p, int a, int dbnr, int start, int len, uint8_t *out)
{
    if (!p) return AGL40_NOT_CONNECTED;
    if (start < 0 || len < 0 || (len && !out)) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int err = AGL40_SUCCESS;
    if (a == AREA_DATA) {
        agl_block *b = agl_block_find(p, BLK_TYPE_DB, dbnr);
        if (!b) err = AGL40_INVALID_BLOCK_NUMBER;
        else if (start + len > b->len) err = AGL40_WRONG_ADDRESS;
        else memcpy(out, b->data + start, len);
    } else if (is_word_area(a)) {      /* start is the timer/counter number, len in bytes */
        if (start + len / 2 > AGL_AREA_SIZE) err = AGL40_WRONG_ADDRESS;
        else for (int i = 0; i < len / 2; i++) {
            uint16_t v = words(word_area(p, a))[start + i];
            out[2 * i] = v >> 8; out[2 * i + 1] = v & 0xff;
        }
    } else {
        int w = byte_area(a, 0);
        if (w < 0) err = AGL40_PARAMETER_ERROR;
        else if (start + len > AGL_AREA_SIZE) err = AGL40_WRONG_ADDRESS;
        else memcpy(out, area(p, w) + start, len);
    }
    agl_unlock();
    return err;
}

int agl_mem_write(agl_plc *p, int a, int dbnr, int start, int len, const uint8_t *in)
{
    if (!p) return AGL40_NOT_CONNECTED;
    if (start < 0 || len < 0 || (len && !in)) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int err = AGL40_SUCCESS;
    if (a == AREA_DATA) {
        if (dbnr <= 0 || dbnr >= AGL_MAX_DB) err = AGL40_INVALID_BLOCK_NUMBER;
        else if (start + len > 65536) err = AGL40_WRONG_ADDRESS;
        else memcpy(agl_block_put(p, BLK_TYPE_DB, dbnr, start + len, NULL)->data + start, in, len);
    } else if (is_word_area(a)) {
        if (start + len / 2 > AGL_AREA_SIZE) err = AGL40_WRONG_ADDRESS;
        else for (int i = 0; i < len / 2; i++)
            words(word_area(p, a))[start + i] = (uint16_t)(in[2 * i] << 8 | in[2 * i + 1]);
    } else {
        int w = byte_area(a, 1);
        if (w < 0) err = AGL40_PARAMETER_ERROR;
        else if (start + len > AGL_AREA_SIZE) err = AGL40_WRONG_ADDRESS;
        else memcpy(area(p, w) + start, in, len);
    }
    agl_unlock();
    return err;
}

/* Element size of an operand type: TYP_BIT/TYP_BYTE 1, TYP_DWORD 4, the word types 2. */
static int elem_size(int opType) { return opType <= 1 ? 1 : opType == 3 ? 4 : 2; }

static uint32_t get_be(const uint8_t *b, int n) { uint32_t v = 0; for (int i = 0; i < n; i++) v = v << 8 | b[i]; return v; }
static void put_be(uint8_t *b, int n, uint32_t v) { for (int i = n - 1; i >= 0; i--) { b[i] = v & 0xff; v >>= 8; } }
static uint32_t get_host(const void *p, int n) { uint32_t v = 0; if (n == 1) v = *(const uint8_t *)p; else if (n == 2) { uint16_t w; memcpy(&w, p, 2); v = w; } else memcpy(&v, p, 4); return v; }
static void put_host(void *p, int n, uint32_t v) { if (n == 1) *(uint8_t *)p = (uint8_t)v; else if (n == 2) { uint16_t w = (uint16_t)v; memcpy(p, &w, 2); } else memcpy(p, &v, 4); }

static void *rw_buff(AGL_DATA_RW40 *rw) { void *b; memcpy(&b, &rw->u, sizeof b); return b; }

int agl_bit_access(agl_plc *p, int area, int dbnr, int bit, uint8_t *val, int write)
{
    uint8_t b;
    int err = agl_mem_read(p, area, dbnr, bit / 8, 1, &b);
    if (write && area == AREA_DATA && (err == AGL40_INVALID_BLOCK_NUMBER || err == AGL40_WRONG_ADDRESS)) { b = 0; err = AGL40_SUCCESS; }
    if (err) return err;
    if (!write) { *val = (b >> (bit % 8)) & 1; return AGL40_SUCCESS; }
    b = *val ? (b | 1 << (bit % 8)) : (b & ~(1 << (bit % 8)));
    return agl_mem_write(p, area, dbnr, bit / 8, 1, &b);
}

/* Values of one DATA_RW40_ entry in host order, count elements. */
static int rw_access(agl_plc *p, AGL_DATA_RW40 *rw, int ex, int write)
{
    int n = ex ? rw->OpAnz : 1, es = elem_size(rw->OpType), err = AGL40_SUCCESS;
    uint8_t *dst = ex ? rw_buff(rw) : (uint8_t *)&rw->u;
    if (n <= 0 || !dst) return rw->Result = AGL40_PARAMETER_ERROR;
    if (!write && !ex) memset(&rw->u, 0, 4);
    agl_lock();
    if (rw->OpType == 0) {                       /* bits: Offset byte, BitNr, consecutive bits */
        for (int i = 0; i < n && !err; i++)
            err = agl_bit_access(p, rw->OpArea, rw->DBNr, rw->Offset * 8 + rw->BitNr + i, dst + i, write);
    } else if (is_word_area(rw->OpArea)) {       /* timers/counters: Offset is the number */
        uint16_t *w = words(word_area(p, rw->OpArea));
        if (rw->Offset + n > AGL_AREA_SIZE) err = AGL40_WRONG_ADDRESS;
        else for (int i = 0; i < n; i++) {
            if (write) w[rw->Offset + i] = (uint16_t)get_host(dst + 2 * i, 2);
            else put_host(dst + 2 * i, 2, w[rw->Offset + i]);
        }
    } else {
        uint8_t *tmp = malloc(n * es);
        if (write) {
            for (int i = 0; i < n; i++) put_be(tmp + i * es, es, get_host(dst + i * es, es));
            err = agl_mem_write(p, rw->OpArea, rw->DBNr, rw->Offset, n * es, tmp);
        } else {
            err = agl_mem_read(p, rw->OpArea, rw->DBNr, rw->Offset, n * es, tmp);
            if (!err) for (int i = 0; i < n; i++) put_host(dst + i * es, es, get_be(tmp + i * es, es));
        }
        free(tmp);
    }
    agl_unlock();
    return rw->Result = err;
}

int agl_rw_read(agl_plc *p, AGL_DATA_RW40 *rw, int ex) { return rw_access(p, rw, ex, 0); }
int agl_rw_write(agl_plc *p, AGL_DATA_RW40 *rw, int ex) { return rw_access(p, rw, ex, 1); }

/* ---------------------------------------------------------------- byte and word jobs */

static int bytes_job(int ConnNr, int a, int db, int Start, int Num, uint8_t *Buff, int Timeout, void *UserVal, int write)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0) return AGL40_PARAMETER_ERROR;
    int err = write ? agl_mem_write(p, a, db, Start, Num, Buff) : agl_mem_read(p, a, db, Start, Num, Buff);
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

#define BYTES(name, a, w) \
    AGL_EXPORT int AGL_##name(int ConnNr, int Start, int Num, uint8_t *Buff, int Timeout, void *UserVal) \
    { return bytes_job(ConnNr, a, 0, Start, Num, Buff, Timeout, UserVal, w); }
BYTES(ReadInBytes, AREA_IN, 0)
BYTES(ReadPInBytes, AREA_PERIPHERIE, 0)
BYTES(ReadOutBytes, AREA_OUT, 0)
BYTES(ReadFlagBytes, AREA_FLAG, 0)
BYTES(ReadSFlagBytes, AREA_SFLAG_S5, 0)
BYTES(ReadVarBytes, AREA_VAR_200, 0)
BYTES(WriteInBytes, AREA_IN, 1)
BYTES(WriteOutBytes, AREA_OUT, 1)
BYTES(WritePOutBytes, AREA_PERIPHERIE, 1)
BYTES(WriteFlagBytes, AREA_FLAG, 1)
BYTES(WriteSFlagBytes, AREA_SFLAG_S5, 1)
BYTES(WriteVarBytes, AREA_VAR_200, 1)

AGL_EXPORT int AGL_ReadDataBytes(int ConnNr, int DBNr, int Start, int Num, uint8_t *Buff, int Timeout, void *UserVal)
{ return bytes_job(ConnNr, AREA_DATA, DBNr, Start, Num, Buff, Timeout, UserVal, 0); }
AGL_EXPORT int AGL_WriteDataBytes(int ConnNr, int DBNr, int Start, int Num, uint8_t *Buff, int Timeout, void *UserVal)
{ return bytes_job(ConnNr, AREA_DATA, DBNr, Start, Num, Buff, Timeout, UserVal, 1); }

/* Words: host-order ushort values; data words are stored big-endian in the DB (Start in bytes),
 * timers and counters by number. */
static int words_job(int ConnNr, int a, int db, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal, int write)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0) return AGL40_PARAMETER_ERROR;
    uint8_t *tmp = malloc(Num * 2);
    int err;
    if (write) {
        for (int i = 0; i < Num; i++) put_be(tmp + 2 * i, 2, Buff[i]);
        err = agl_mem_write(p, a, db, Start, Num * 2, tmp);
    } else {
        err = agl_mem_read(p, a, db, Start, Num * 2, tmp);
        if (!err) for (int i = 0; i < Num; i++) Buff[i] = (uint16_t)get_be(tmp + 2 * i, 2);
    }
    free(tmp);
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_ReadDataWords(int ConnNr, int DBNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_DATA, DBNr, Start, Num, Buff, Timeout, UserVal, 0); }
AGL_EXPORT int AGL_WriteDataWords(int ConnNr, int DBNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_DATA, DBNr, Start, Num, Buff, Timeout, UserVal, 1); }
AGL_EXPORT int AGL_ReadTimerWords(int ConnNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_TIMER, 0, Start, Num, Buff, Timeout, UserVal, 0); }
AGL_EXPORT int AGL_WriteTimerWords(int ConnNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_TIMER, 0, Start, Num, Buff, Timeout, UserVal, 1); }
AGL_EXPORT int AGL_ReadCounterWords(int ConnNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_COUNTER, 0, Start, Num, Buff, Timeout, UserVal, 0); }
AGL_EXPORT int AGL_WriteCounterWords(int ConnNr, int Start, int Num, uint16_t *Buff, int Timeout, void *UserVal)
{ return words_job(ConnNr, AREA_COUNTER, 0, Start, Num, Buff, Timeout, UserVal, 1); }

/* ---------------------------------------------------------------- mixed jobs */

/* Every entry carries its own Result (a good entry gets its data); a job that ran returns 0. */
static int mix(agl_plc *p, AGL_DATA_RW40 *rw, int Num, int ex, int write)
{
    for (int i = 0; i < Num; i++)
        if (write) agl_rw_write(p, &rw[i], ex); else agl_rw_read(p, &rw[i], ex);
    return AGL40_SUCCESS;
}

static int mix_job(int ConnNr, void *Buff, int Num, int Timeout, void *UserVal, int ex, int write)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0) return AGL40_PARAMETER_ERROR;
    return agl_finish(-1, ConnNr, Timeout, UserVal, mix(p, Buff, Num, ex, write));
}

AGL_EXPORT int AGL_ReadMix(int c, void *b, int n, int t, void *u) { return mix_job(c, b, n, t, u, 0, 0); }
AGL_EXPORT int AGL_ReadMixEx(int c, void *b, int n, int t, void *u) { return mix_job(c, b, n, t, u, 1, 0); }
AGL_EXPORT int AGL_WriteMix(int c, void *b, int n, int t, void *u) { return mix_job(c, b, n, t, u, 0, 1); }
AGL_EXPORT int AGL_WriteMixEx(int c, void *b, int n, int t, void *u) { return mix_job(c, b, n, t, u, 1, 1); }

/* Optimized jobs: the prepared entries stay at the caller's pinned array. */
typedef struct {
    int conn, num, ex, write, job;
    AGL_DATA_RW40 *rw;
    AGL_CB cb;
} agl_opt;

static int opt_init(int ConnNr, void *Buff, int Num, void **Opt, int ex, int write)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0 || !Opt) return AGL40_PARAMETER_ERROR;
    agl_opt *o = calloc(1, sizeof *o);
    o->conn = ConnNr; o->num = Num; o->ex = ex; o->write = write; o->rw = Buff;
    *Opt = o;
    return AGL40_SUCCESS;
}

static int opt_run(int ConnNr, agl_opt *o, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!o || o->conn != ConnNr) return AGL40_INVALID_HANDLE;
    int err = mix(p, o->rw, o->num, o->ex, o->write);
    o->job = 0;
    return agl_finish_cb(-1, ConnNr, Timeout, UserVal, err, o->cb, &o->job);
}

AGL_EXPORT int AGL_InitOptReadMix(int c, void *b, int n, void **o) { return opt_init(c, b, n, o, 0, 0); }
AGL_EXPORT int AGL_InitOptReadMixEx(int c, void *b, int n, void **o) { return opt_init(c, b, n, o, 1, 0); }
AGL_EXPORT int AGL_InitOptWriteMix(int c, void *b, int n, void **o) { return opt_init(c, b, n, o, 0, 1); }
AGL_EXPORT int AGL_InitOptWriteMixEx(int c, void *b, int n, void **o) { return opt_init(c, b, n, o, 1, 1); }
AGL_EXPORT int AGL_ReadOptReadMix(int c, void *o, int t, void *u) { return opt_run(c, o, t, u); }
AGL_EXPORT int AGL_ReadOptReadMixEx(int c, void *o, int t, void *u) { return opt_run(c, o, t, u); }
AGL_EXPORT int AGL_WriteOptWriteMix(int c, void *o, int t, void *u) { return opt_run(c, o, t, u); }
AGL_EXPORT int AGL_WriteOptWriteMixEx(int c, void *o, int t, void *u) { return opt_run(c, o, t, u); }
AGL_EXPORT int AGL_EndOptReadMix(void *o) { free(o); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_EndOptReadMixEx(void *o) { free(o); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_EndOptWriteMix(void *o) { free(o); return AGL40_SUCCESS; }
AGL_EXPORT int AGL_EndOptWriteMixEx(void *o) { free(o); return AGL40_SUCCESS; }

AGL_EXPORT int AGL_SetOptNotification(void *Opt, const AGL_NOTIFICATION *pn)
{
    if (!Opt || !pn) return AGL40_PARAMETER_ERROR;
    ((agl_opt *)Opt)->cb = pn->CB;
    return AGL40_SUCCESS;
}

static int opt_dev(int ConnNr) { agl_conn *c = agl_conn_get(ConnNr); return c ? c->dev : -1; }

AGL_EXPORT int AGL_WaitForOptJob(int ConnNr, void *Opt)
{
    if (!Opt) return AGL40_PARAMETER_ERROR;
    agl_opt *o = Opt;
    return o->job ? AGL_WaitForJob(opt_dev(ConnNr), o->job) : AGL40_INVALID_JOB;
}

AGL_EXPORT int AGL_GetOptJobResult(int ConnNr, void *Opt, AGL_RESULT40 *R)
{
    if (!Opt) return AGL40_PARAMETER_ERROR;
    agl_opt *o = Opt;
    return o->job ? AGL_GetJobResult(opt_dev(ConnNr), o->job, R) : AGL40_INVALID_JOB;
}

AGL_EXPORT int AGL_DeleteOptJob(int ConnNr, void *Opt)
{
    if (!Opt) return AGL40_PARAMETER_ERROR;
    agl_opt *o = Opt;
    int r = o->job ? AGL_DeleteJob(opt_dev(ConnNr), o->job) : AGL40_INVALID_JOB;
    o->job = 0;
    return r;
}

/* Cyclic reads: a handle per connection; each GetCyclicRead reads the entries again. */
#define MAX_CYCLIC 256
static struct { int used, conn, started, num; } g_cyc[MAX_CYCLIC];

static int cyc_init(int ConnNr, int Start, void *Buff, int Num, int *Handle, int Timeout, void *UserVal)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    if (!Buff || Num <= 0 || !Handle) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int h;
    for (h = 0; h < MAX_CYCLIC && g_cyc[h].used; h++) ;
    if (h < MAX_CYCLIC) {
        g_cyc[h].used = 1; g_cyc[h].conn = ConnNr; g_cyc[h].num = Num;
        g_cyc[h].started = (Start & 1) != 0;   /* S7_CYCLIC_READ_START_IMMEDIATE */
        *Handle = h;
    }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, h < MAX_CYCLIC ? AGL40_SUCCESS : AGL40_OUT_OF_MEMORY);
}

static int cyc_set(int ConnNr, int Handle, int Timeout, void *UserVal, int what)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    int err = AGL40_CYCL_JOB_DOES_NOT_EXIST;
    agl_lock();
    if (Handle >= 0 && Handle < MAX_CYCLIC && g_cyc[Handle].used && g_cyc[Handle].conn == ConnNr) {
        if (what == 2) g_cyc[Handle].used = 0; else g_cyc[Handle].started = what;
        err = AGL40_SUCCESS;
    }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

static int cyc_get(int ConnNr, void *Buff, int Num, int Handle, int Timeout, void *UserVal, int ex)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff) return AGL40_PARAMETER_ERROR;
    int err = AGL40_CYCL_JOB_DOES_NOT_EXIST;
    agl_lock();
    if (Handle >= 0 && Handle < MAX_CYCLIC && g_cyc[Handle].used && g_cyc[Handle].conn == ConnNr)
        err = !g_cyc[Handle].started ? AGL40_CYCL_INVALID_JOB_STATE : Num != g_cyc[Handle].num ? AGL40_PARAMETER_ERROR : mix(p, Buff, Num, ex, 0);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_InitCyclicRead(int c, int CycleTime, int Start, void *b, int n, int *h, int t, void *u) { (void)CycleTime; return cyc_init(c, Start, b, n, h, t, u); }
AGL_EXPORT int AGL_InitCyclicReadEx(int c, int CycleTime, int Start, void *b, int n, int *h, int t, void *u) { (void)CycleTime; return cyc_init(c, Start, b, n, h, t, u); }
AGL_EXPORT int AGL_StartCyclicRead(int c, int h, int t, void *u) { return cyc_set(c, h, t, u, 1); }
AGL_EXPORT int AGL_StopCyclicRead(int c, int h, int t, void *u) { return cyc_set(c, h, t, u, 0); }
AGL_EXPORT int AGL_ExitCyclicRead(int c, int h, int t, void *u) { return cyc_set(c, h, t, u, 2); }
AGL_EXPORT int AGL_GetCyclicRead(int c, void *b, int n, int h, int t, void *u) { return cyc_get(c, b, n, h, t, u, 0); }
AGL_EXPORT int AGL_GetCyclicReadEx(int c, void *b, int n, int h, int t, void *u) { return cyc_get(c, b, n, h, t, u, 1); }

/* ---------------------------------------------------------------- events (op state, diagnostics, alarms) */

static uint8_t bcd(int v) { return (uint8_t)(((v / 10) % 10) << 4 | (v % 10)); }

static void dt_now(agl_plc *p, uint8_t dt[8])
{
    AGL_SYSTEMTIME st;
    agl_plc_time(p, &st);
    dt[0] = bcd(st.wYear % 100); dt[1] = bcd(st.wMonth); dt[2] = bcd(st.wDay); dt[3] = bcd(st.wHour);
    dt[4] = bcd(st.wMinute); dt[5] = bcd(st.wSecond); dt[6] = bcd(st.wMilliseconds / 10);
    dt[7] = (uint8_t)(((st.wMilliseconds % 10) << 4) | (st.wDayOfWeek + 1));
}

/* An operating state change: a diagnostic buffer entry and an (unacknowledged) message. */
static void plc_event(agl_plc *p, uint16_t id)
{
    memmove(p->diag[1], p->diag[0], sizeof p->diag - sizeof p->diag[0]);
    memset(p->diag[0], 0, 20);
    p->diag[0][0] = id >> 8; p->diag[0][1] = id & 0xff;
    dt_now(p, p->diag[0] + 12);
    if (p->diag_count < 100) p->diag_count++;
    agl_msg *m = calloc(1, sizeof *m), **pp = &p->msgs;
    m->serial = ++p->msg_serial; m->change = ++p->scan_serial; m->eventId = id; m->state = 1; m->open = 1;
    memcpy(m->stamp, p->diag[0] + 12, 8);
    while (*pp) pp = &(*pp)->next;
    *pp = m;
}

static int set_opstate(int ConnNr, int Timeout, void *UserVal, int need, int state, uint16_t id)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    int err = AGL40_SUCCESS;
    agl_lock();
    if (need >= 0 && p->opstate != need) err = AGL40_WRONG_OP_STATE;
    else if (p->opstate != state) { p->opstate = state; plc_event(p, id); }
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

/* S7 diagnostic event IDs: 0x4304 STOP by a PG stop operation, 0x4302 STARTUP to RUN. */
AGL_EXPORT int AGL_PLCStop(int c, int t, void *u) { return set_opstate(c, t, u, -1, OPSTATE_STOP, 0x4304); }
AGL_EXPORT int AGL_PLCStart(int c, int t, void *u) { return set_opstate(c, t, u, -1, OPSTATE_RUN, 0x4302); }
AGL_EXPORT int AGL_PLCResume(int c, int t, void *u) { return set_opstate(c, t, u, OPSTATE_STOP, OPSTATE_RUN, 0x4302); }
AGL_EXPORT int AGL_PLCColdStart(int c, int t, void *u)
{
    agl_plc *p = agl_conn_plc(c);
    if (p) {   /* a cold start clears the non-retentive areas */
        agl_lock();
        for (int a = PLC_IN; a < PLC_AREAS; a++) if (p->area[a]) memset(p->area[a], 0, AGL_AREA_SIZE);
        if (p->timer) memset(p->timer, 0, AGL_AREA_SIZE * 2);
        if (p->counter) memset(p->counter, 0, AGL_AREA_SIZE * 2);
        agl_unlock();
    }
    return set_opstate(c, t, u, -1, OPSTATE_RUN, 0x4302);
}

AGL_EXPORT int AGL_IsHPLC(int ConnNr, int *IsHPLC, int Timeout, void *UserVal)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    if (!IsHPLC) return AGL40_PARAMETER_ERROR;
    *IsHPLC = 0;
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}
static int no_hplc(int ConnNr, int Timeout, void *UserVal)
{
    if (!agl_conn_plc(ConnNr)) return AGL40_NOT_CONNECTED;
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_NO_H_PLC_FOUND);
}
AGL_EXPORT int AGL_HPLCStop(int c, int cpu, int t, void *u) { (void)cpu; return no_hplc(c, t, u); }
AGL_EXPORT int AGL_HPLCStart(int c, int cpu, int t, void *u) { (void)cpu; return no_hplc(c, t, u); }
AGL_EXPORT int AGL_HPLCColdStart(int c, int cpu, int t, void *u) { (void)cpu; return no_hplc(c, t, u); }

/* An int result computed under the lock by f. */
typedef int (*int_fn)(agl_plc *p, agl_conn *c, void *out, int arg);
static int int_job(int ConnNr, void *out, int arg, int Timeout, void *UserVal, int_fn f)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!out) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int err = f(p, agl_conn_get(ConnNr), out, arg);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

static int f_opstate(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; *(int *)o = p->opstate; return 0; }
/* OPSTATEEX_: STOP_INIT 3, START_WARM 6, RUN_SOLO 8 */
static int f_opstateex(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; *(int *)o = p->opstate == OPSTATE_RUN ? 8 : p->opstate == OPSTATE_START ? 6 : 3; return 0; }
static int f_startopts(agl_plc *p, agl_conn *c, void *o, int a) { (void)p; (void)c; (void)a; *(int *)o = 1 | 2; return 0; }
AGL_EXPORT int AGL_ReadOpState(int c, int *s, int t, void *u) { return int_job(c, s, 0, t, u, f_opstate); }
AGL_EXPORT int AGL_ReadOpStateEx(int c, int *s, int t, void *u) { return int_job(c, s, 0, t, u, f_opstateex); }
AGL_EXPORT int AGL_GetPLCStartOptions(int c, int *s, int t, void *u) { return int_job(c, s, 0, t, u, f_startopts); }

/* Clock: TOD is BCD (Year two digits), like the S7 DATE_AND_TIME. */
static int unbcd(uint8_t b) { return (b >> 4) * 10 + (b & 15); }
static int f_getclock(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    uint8_t *t = o, dt[8];
    dt_now(p, dt);
    t[0] = t[1] = 0;
    memcpy(t + 2, dt, 6);
    t[8] = dt[6]; t[9] = dt[7] & 15;
    return 0;
}
static int f_setclock(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    const uint8_t *t = o;
    struct tm tm = {0};
    int y = unbcd(t[2]);
    tm.tm_year = (y >= 90 ? 1900 + y : 2000 + y) - 1900; tm.tm_mon = unbcd(t[3]) - 1; tm.tm_mday = unbcd(t[4]);
    tm.tm_hour = unbcd(t[5]); tm.tm_min = unbcd(t[6]); tm.tm_sec = unbcd(t[7]);
    if (tm.tm_mon < 0 || tm.tm_mon > 11 || tm.tm_mday < 1 || tm.tm_mday > 31 || tm.tm_hour > 23) return AGL40_PARAMETER_ERROR;
    time_t want = timegm(&tm);
    p->clock_offset = (double)want - (double)time(NULL);
    return 0;
}
AGL_EXPORT int AGL_GetPLCClock(int c, void *tod, int t, void *u) { return int_job(c, tod, 0, t, u, f_getclock); }
AGL_EXPORT int AGL_SetPLCClock(int c, void *tod, int t, void *u) { return int_job(c, tod, 0, t, u, f_setclock); }
static int f_sync(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)o; (void)a; p->clock_offset = 0; return 0; }
AGL_EXPORT int AGL_SyncPLCClock(int c, int t, void *u) { int d; return int_job(c, &d, 0, t, u, f_sync); }

/* Identification of the simulated PLC, made from its device and PLC number. */
static void plc_name(agl_plc *p, char *b, int n, const char *what) { snprintf(b, n, "SIM-%s-D%03d-P%02d", what, p->dev, p->nr); }
static int f_mlfb(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; memset(o, 0, 21); plc_name(p, o, 21, "PLC"); return 0; }
static int f_mlfbex(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    uint16_t v[2] = { 0x0400, 0x0400 };
    memcpy(o, v, 4);
    memset((uint8_t *)o + 4, 0, 21);
    plc_name(p, (char *)o + 4, 21, "PLC");
    return 0;
}
AGL_EXPORT int AGL_ReadMLFBNr(int c, void *m, int t, void *u) { return int_job(c, m, 0, t, u, f_mlfb); }
AGL_EXPORT int AGL_ReadMLFBNrEx(int c, void *m, int t, void *u) { return int_job(c, m, 0, t, u, f_mlfbex); }

/* S7 identification: 16 records of 40 bytes, record i holds the text of S7_IDENT_ index i. */
static int f_ident(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    char *r = o;
    memset(r, 0, 16 * 40);
    plc_name(p, r + 1 * 40, 40, "PLC");
    plc_name(p, r + 2 * 40, 40, "CPU");
    plc_name(p, r + 5 * 40, 40, "SN");
    return 0;
}
AGL_EXPORT int AGL_ReadS7Ident(int c, void *i, int t, void *u) { return int_job(c, i, 0, t, u, f_ident); }
AGL_EXPORT int AGL_S7Ident2String(const char *Ident, int Index, char *Text, int MaxChars)
{
    if (!Ident || !Text || Index < 0 || Index >= 16 || MaxChars <= 0) return AGL40_PARAMETER_ERROR;
    snprintf(Text, MaxChars, "%.40s", Ident + Index * 40);
    return (int)strlen(Text);
}

static int f_led(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    uint32_t *led = o;
    memset(led, 0, 32 * 4);
    led[4] = p->opstate == OPSTATE_RUN;     /* S7_LED_RUN */
    led[5] = p->opstate == OPSTATE_STOP;    /* S7_LED_STOP */
    return 0;
}
AGL_EXPORT int AGL_ReadS7LED(int c, void *l, int t, void *u) { return int_job(c, l, 0, t, u, f_led); }

static int f_extinfo(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    uint8_t *i = o;
    memset(i, 0, 160);
    plc_name(p, (char *)i, 24, "PLC");
    strcpy((char *)i + 40, "SIM-FW");
    strcpy((char *)i + 64, "V4.0");
    return 0;
}
AGL_EXPORT int AGL_GetExtModuleInfo(int c, void *i, int t, void *u) { return int_job(c, i, 0, t, u, f_extinfo); }

/* PLCINFO: sizes of the simulated areas. */
static int f_plcinfo(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)p; (void)c; (void)a;
    uint32_t v[7] = { AGL_AREA_SIZE, AGL_AREA_SIZE, AGL_AREA_SIZE, AGL_AREA_SIZE, AGL_AREA_SIZE, 0, 0 };
    memcpy(o, v, sizeof v);
    return 0;
}
AGL_EXPORT int AGL_ReadPLCInfo(int c, void *i, int t, void *u) { return int_job(c, i, 0, t, u, f_plcinfo); }

/* The simulated PLC has no program: its scan cycle takes no time (0 ms). */
static int f_cycle(agl_plc *p, agl_conn *c, void *o, int a) { (void)p; (void)c; (void)a; memset(o, 0, 12); return 0; }
static int f_cfgcycle(agl_plc *p, agl_conn *c, void *o, int a) { (void)p; (void)c; (void)a; int32_t v[3] = { 0, 0, 150 }; memcpy(o, v, 12); return 0; }
AGL_EXPORT int AGL_ReadCycleTime(int c, void *ct, int t, void *u) { return int_job(c, ct, 0, t, u, f_cycle); }
AGL_EXPORT int AGL_ReadConfiguredCycleTime(int c, void *ct, int t, void *u) { return int_job(c, ct, 0, t, u, f_cfgcycle); }

static int f_prot(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    int32_t v[5] = { 1, p->password_set ? 3 : 1, p->password_set ? 3 : 1, p->opstate == OPSTATE_RUN ? 1 : 3, 0 };
    memcpy(o, v, sizeof v);
    return 0;
}
AGL_EXPORT int AGL_ReadProtLevel(int c, void *pl, int t, void *u) { return int_job(c, pl, 0, t, u, f_prot); }

static int f_checksums(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    int32_t v[3] = { 1, 0, 0 };
    for (agl_block *b = p->blocks; b; b = b->next)
        for (int i = 0; i < b->len; i++) v[b->type == BLK_TYPE_SDB ? 1 : 2] += b->data[i];
    memcpy(o, v, sizeof v);
    return 0;
}
AGL_EXPORT int AGL_ReadChecksums(int c, void *cs, int t, void *u) { return int_job(c, cs, 0, t, u, f_checksums); }

static int f_comm(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    int32_t v[9] = {0};
    v[0] = AGL_MAX_CONNS;
    for (int i = 0; i < AGL_MAX_CONNS; i++) {
        agl_conn *x = agl_conn_get(i);
        if (x && x->dev == p->dev && x->plc == p->nr) v[1]++;
    }
    v[2] = v[0] - v[1];
    memcpy(o, v, sizeof v);
    return 0;
}
AGL_EXPORT int AGL_ReadCommunicationParas(int c, void *cp, int t, void *u) { return int_job(c, cp, 0, t, u, f_comm); }

AGL_EXPORT int AGL_ReadMaxPacketSize(int ConnNr) { return agl_conn_plc(ConnNr) ? 240 : AGL40_NOT_CONNECTED; }

/* Passwords: the simulated PLC has no protection password configured. */
static int f_pwreq(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; *(int *)o = p->password_set; return 0; }
static int f_setpw(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    if (!p->password_set) return AGL40_PASSWORD_NOT_REQUIRED;
    return strncmp(o, p->password, 8) ? AGL40_WRONG_PASSWORD : 0;
}
static int f_unsetpw(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)o; (void)a; return p->password_set ? 0 : AGL40_PASSWORD_NOT_REQUIRED; }
AGL_EXPORT int AGL_IsPasswordReq(int c, int *r, int t, void *u) { return int_job(c, r, 0, t, u, f_pwreq); }
AGL_EXPORT int AGL_SetPassword(int c, const char *pw, int t, void *u) { return int_job(c, (void *)pw, 0, t, u, f_setpw); }
AGL_EXPORT int AGL_UnSetPassword(int c, int t, void *u) { int d; return int_job(c, &d, 0, t, u, f_unsetpw); }

/* SZL: answer = SZL-ID, index, record length, record count (big-endian words), records. */
static int f_szl(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c;
    uint8_t **io = o, *buf = io[0];
    int *len = (int *)io[1], id = a >> 16, index = a & 0xffff, reclen, n = 0;
    uint8_t rec[100][28];
    memset(rec, 0, sizeof rec);
    if (id == 0x0011 || id == 0x0111) {          /* module identification */
        reclen = 28; n = 1;
        rec[0][1] = 1;
        plc_name(p, (char *)rec[0] + 2, 21, "PLC");
    } else if (id == 0x0424 || id == 0x0524) {   /* operating state */
        reclen = 20; n = 1;
        rec[0][3] = p->opstate == OPSTATE_RUN ? 0x08 : p->opstate == OPSTATE_STOP ? 0x04 : 0x03;
    } else if (id == 0x00A0 || id == 0x01A0) {   /* diagnostic buffer */
        reclen = 20; n = p->diag_count < 100 ? p->diag_count : 100;
        for (int i = 0; i < n; i++) memcpy(rec[i], p->diag[i], 20);
    } else return AGL40_UNKNOWN_SZL_ID;
    int need = 8 + n * reclen;
    if (*len < need) return AGL40_BUFF_TOO_SHORT;
    put_be(buf, 2, id); put_be(buf + 2, 2, index); put_be(buf + 4, 2, reclen); put_be(buf + 6, 2, n);
    for (int i = 0; i < n; i++) memcpy(buf + 8 + i * reclen, rec[i], reclen);
    *len = need;
    return 0;
}
AGL_EXPORT int AGL_ReadSzl(int ConnNr, int SzlId, int Index, uint8_t *Buff, int *BuffLen, int Timeout, void *UserVal)
{
    if (!Buff || !BuffLen) return AGL40_PARAMETER_ERROR;
    void *io[2] = { Buff, BuffLen };
    return int_job(ConnNr, io, (SzlId & 0xffff) << 16 | (Index & 0xffff), Timeout, UserVal, f_szl);
}

/* Diagnostic buffer: 20-byte S7 entries, newest first. */
static int f_diagcount(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; *(int *)o = p->diag_count; return 0; }
static int f_diag(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    void **io = o;
    int *entrys = io[0], n = *entrys < p->diag_count ? *entrys : p->diag_count;
    if (n < 0) return AGL40_PARAMETER_ERROR;
    memcpy(io[1], p->diag, n * 20);
    *entrys = n;
    return 0;
}
AGL_EXPORT int AGL_ReadDiagBufferEntrys(int c, int *e, int t, void *u) { return int_job(c, e, 0, t, u, f_diagcount); }
AGL_EXPORT int AGL_ReadDiagBuffer(int ConnNr, int *Entrys, uint8_t *DiagBuff, int Timeout, void *UserVal)
{
    if (!Entrys || !DiagBuff) return AGL40_PARAMETER_ERROR;
    void *io[2] = { Entrys, DiagBuff };
    return int_job(ConnNr, io, 0, Timeout, UserVal, f_diag);
}
AGL_EXPORT int AGL_GetDiagBufferEntry(int Index, const uint8_t *DiagBuff, char *Text, int TextLen)
{
    if (!DiagBuff || !Text || Index < 0 || TextLen <= 0) return AGL40_PARAMETER_ERROR;
    const uint8_t *e = DiagBuff + Index * 20, *t = e + 12;
    int id = e[0] << 8 | e[1];
    const char *what = id == 0x4304 ? "STOP caused by stop request" : id == 0x4302 ? "Mode transition from STARTUP to RUN" : "Event";
    snprintf(Text, TextLen, "%s (ID 16#%04X) %02d.%02d.%02d %02d:%02d:%02d", what, id,
             unbcd(t[2]), unbcd(t[1]), unbcd(t[0]), unbcd(t[3]), unbcd(t[4]), unbcd(t[5]));
    return AGL40_SUCCESS;
}

/* ---------------------------------------------------------------- blocks */

static int count_blocks(agl_plc *p, int type) { int n = 0; for (agl_block *b = p->blocks; b; b = b->next) n += b->type == type; return n; }

static int f_dbcount(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; *(int *)o = count_blocks(p, BLK_TYPE_DB); return 0; }
AGL_EXPORT int AGL_ReadDBCount(int c, int *n, int t, void *u) { return int_job(c, n, 0, t, u, f_dbcount); }

static int f_blocklist(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c;
    void **io = o;
    int *count = io[0], type = a & 0xff, stride = a >> 8, n = 0;
    uint16_t *list = io[1];
    for (agl_block *b = p->blocks; b; b = b->next) {
        if (b->type != type) continue;
        if (n >= *count) return AGL40_BUFF_TOO_SHORT;
        list[n * stride] = (uint16_t)b->nr;
        if (stride == 2) list[n * 2 + 1] = 0;
        n++;
    }
    *count = n;
    return 0;
}
AGL_EXPORT int AGL_ReadDBList(int ConnNr, int *DBCount, uint16_t *DBList, int Timeout, void *UserVal)
{
    if (!DBCount || !DBList) return AGL40_PARAMETER_ERROR;
    void *io[2] = { DBCount, DBList };
    return int_job(ConnNr, io, 1 << 8 | BLK_TYPE_DB, Timeout, UserVal, f_blocklist);
}
AGL_EXPORT int AGL_ReadBlockList(int ConnNr, int BlockType, int *BlockCount, uint16_t *BlockList, int Timeout, void *UserVal)
{
    if (!BlockCount || !BlockList) return AGL40_PARAMETER_ERROR;
    void *io[2] = { BlockCount, BlockList };
    return int_job(ConnNr, io, 2 << 8 | (BlockType & 0xff), Timeout, UserVal, f_blocklist);
}

static int f_blocklen(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c;
    agl_block *b = agl_block_find(p, a >> 16, a & 0xffff);
    if (!b) return AGL40_INVALID_BLOCK_NUMBER;
    *(int *)o = b->len;
    return 0;
}
AGL_EXPORT int AGL_ReadDBLen(int c, int DBNr, int *len, int t, void *u) { return int_job(c, len, BLK_TYPE_DB << 16 | (DBNr & 0xffff), t, u, f_blocklen); }
AGL_EXPORT int AGL_ReadBlockLen(int c, int type, int nr, int *len, int t, void *u) { return int_job(c, len, (type & 0xff) << 16 | (nr & 0xffff), t, u, f_blocklen); }

static int f_blockcount(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; *(int *)o = count_blocks(p, a); return 0; }
AGL_EXPORT int AGL_ReadBlockCount(int c, int type, int *n, int t, void *u) { return int_job(c, n, type, t, u, f_blockcount); }

static const int g_block_types[8] = { BLK_TYPE_OB, BLK_TYPE_DB, BLK_TYPE_SDB, BLK_TYPE_FC, BLK_TYPE_SFC, BLK_TYPE_FB, BLK_TYPE_SFB, 0 };
void agl_all_block_count(agl_block *blocks, int32_t *bc)
{
    for (int i = 0; i < 8; i++) {
        bc[2 * i] = g_block_types[i]; bc[2 * i + 1] = 0;
        for (agl_block *b = blocks; b && g_block_types[i]; b = b->next) bc[2 * i + 1] += b->type == g_block_types[i];
    }
}
static int f_allblocks(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; agl_all_block_count(p->blocks, o); return 0; }
AGL_EXPORT int AGL_ReadAllBlockCount(int c, void *bc, int t, void *u) { return int_job(c, bc, 0, t, u, f_allblocks); }

/* ---------------------------------------------------------------- messages */

static int msg_enable(int ConnNr, int *pOpState, int Timeout, void *UserVal, int which, int on)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    int *flag = which == 0 ? &c->opstate_msg : which == 1 ? &c->diag_msg : which == 2 ? &c->alarm_msg : &c->scan_msg;
    *flag = on;
    if (on) { c->opstate_seen = p->opstate; c->msg_seen = p->msg_serial; }
    if (on && which == 3) c->scan_seen = p->scan_serial;
    if (on && which >= 2) c->chg_seen = p->chg_serial;
    if (pOpState) *pOpState = p->opstate;
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

AGL_EXPORT int AGL_InitOpStateMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 0, 1); }
AGL_EXPORT int AGL_ExitOpStateMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 0, 0); }
AGL_EXPORT int AGL_InitDiagMsg(int c, int *s, int mask, int t, void *u) { (void)mask; return msg_enable(c, s, t, u, 1, 1); }
AGL_EXPORT int AGL_ExitDiagMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 1, 0); }
AGL_EXPORT int AGL_InitAlarmMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 2, 1); }
AGL_EXPORT int AGL_ExitAlarmMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 2, 0); }
AGL_EXPORT int AGL_InitScanMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 3, 1); }
AGL_EXPORT int AGL_ExitScanMsg(int c, int *s, int t, void *u) { return msg_enable(c, s, t, u, 3, 0); }

static int f_opmsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    if (!c->opstate_msg) return AGL40_WRONG_OP_STATE;
    if (c->opstate_seen == (uint32_t)p->opstate) return AGL40_NO_DATA_ERROR;
    *(int *)o = c->opstate_seen = p->opstate;
    return 0;
}
AGL_EXPORT int AGL_GetOpStateMsg(int c, int *s, int t, void *u) { return int_job(c, s, 0, t, u, f_opmsg); }

static agl_msg *next_msg(agl_plc *p, agl_conn *c)
{
    for (agl_msg *m = p->msgs; m; m = m->next)
        if (m->serial > c->msg_seen) { c->msg_seen = m->serial; return m; }
    return NULL;
}

static int f_diagmsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    if (!c->diag_msg) return AGL40_WRONG_OP_STATE;
    agl_msg *m = next_msg(p, c);
    if (!m) return AGL40_NO_DATA_ERROR;
    uint8_t *d = o;                       /* S7_DIAG_MSG_: ID, Res1-3, AnlInfo, DT_ */
    memset(d, 0, 18);
    uint16_t id = (uint16_t)m->eventId;
    memcpy(d, &id, 2);
    memcpy(d + 10, m->stamp, 8);
    return 0;
}
AGL_EXPORT int AGL_GetDiagMsg(int c, void *m, int t, void *u) { return int_job(c, m, 0, t, u, f_diagmsg); }

static int f_alarmmsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    if (!c->alarm_msg) return AGL40_WRONG_OP_STATE;
    agl_msg *m = next_msg(p, c);
    if (!m) return AGL40_NO_DATA_ERROR;
    uint32_t v[9] = { 0, 1, 0, m->state, m->ackState, m->state, m->eventId, 0, 0 };
    memset(o, 0, 48);
    memcpy(o, v, sizeof v);               /* MsgType .. Reserved2, then DT_, AnzAddValues = 0 */
    memcpy((uint8_t *)o + 36, m->stamp, 8);
    return 0;
}
AGL_EXPORT int AGL_GetAlarmMsg(int c, void *m, int t, void *u) { return int_job(c, m, 0, t, u, f_alarmmsg); }

/* S7_SCAN_ (Pack 1): Intervall, DT_ Timestamp, Reserved, AnzValues, 80 S7_SCAN_VALUE_ (State,
 * AckState, EventState, EventId, AnzAddValues, 10 x {DataType, DataLen, Value}). A scan reports the
 * messages that came or were acknowledged since the connection's last scan, in that order; the
 * simulated PLC has no scan cycle (Intervall 0). */
#define SCAN_VALUE_SIZE (20 + 10 * 12)
static int f_scanmsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    if (!c->scan_msg) return AGL40_WRONG_OP_STATE;
    uint8_t *d = o;
    int32_t n = 0;
    uint32_t k;
    memset(d, 0, 20 + 80 * SCAN_VALUE_SIZE);
    for (k = c->scan_seen + 1; k <= p->scan_serial && n < 80; k++)
        for (agl_msg *m = p->msgs; m; m = m->next)
            if (m->change == k) {
                uint32_t v[4] = { m->state, m->ackState, m->state, m->eventId };
                memcpy(d + 20 + n++ * SCAN_VALUE_SIZE, v, sizeof v);
                break;
            }
    c->scan_seen = k - 1;
    if (!n) return AGL40_NO_DATA_ERROR;
    dt_now(p, d + 4);
    memcpy(d + 16, &n, 4);
    return 0;
}
AGL_EXPORT int AGL_GetScanMsg(int c, void *m, int t, void *u) { return int_job(c, m, 0, t, u, f_scanmsg); }

/* Mode 2 (acknowledged at an HMI, i.e. by AckMsg) while an acknowledgement waits for this
 * connection's GetMsgStateChange, else 0. */
static int f_hasack(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    int mode = 0;
    if (c->alarm_msg || c->scan_msg)
        for (agl_msgchg *x = p->changes; x && !mode; x = x->next)
            if (x->serial > c->chg_seen && x->reason == 1) mode = 2;
    *(int *)o = mode;
    return 0;
}
AGL_EXPORT int AGL_HasAckTriggeredMsg(int c, int *m, int t, void *u) { return int_job(c, m, 0, t, u, f_hasack); }

/* S7_OPEN_MSG_STATE_ (72 bytes): State, AckState, EventState, EventId, TimestampC, ... */
static int f_openmsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c; (void)a;
    void **io = o;
    uint8_t *out = io[0];
    int *anz = io[1], n = 0;
    for (agl_msg *m = p->msgs; m; m = m->next) {
        if (!m->open) continue;
        if (n >= *anz) return AGL40_BUFF_TOO_SHORT;
        uint8_t *r = out + n * 72;
        uint32_t v[4] = { m->state, m->ackState, m->state, m->eventId };
        memset(r, 0, 72);
        memcpy(r, v, 16);
        memcpy(r + 16, m->stamp, 8);
        n++;
    }
    *anz = n;
    return 0;
}
AGL_EXPORT int AGL_ReadOpenMsg(int ConnNr, void *State, int *MsgAnz, int MsgType, int Timeout, void *UserVal)
{
    (void)MsgType;
    if (!State || !MsgAnz) return AGL40_PARAMETER_ERROR;
    void *io[2] = { State, MsgAnz };
    return int_job(ConnNr, io, 0, Timeout, UserVal, f_openmsg);
}

/* S7_RCV_MSG_STATE_ (Pack 1): MsgReason, DT_ Timestamp, MsgAnz, 60 S7_MSG_STATE_: the next
 * acknowledgement, lock or unlock (on any connection) this connection has not received yet. */
static int f_msgstate(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)a;
    if (!c->alarm_msg && !c->scan_msg) return AGL40_WRONG_OP_STATE;
    agl_msgchg *x = p->changes;
    while (x && x->serial <= c->chg_seen) x = x->next;
    if (!x) return AGL40_NO_DATA_ERROR;
    c->chg_seen = x->serial;
    uint8_t *d = o;
    memset(d, 0, 16 + 60 * 12);
    memcpy(d, &x->reason, 4);
    memcpy(d + 4, x->stamp, 8);
    memcpy(d + 12, &x->anz, 4);
    memcpy(d + 16, x->msg, x->anz * 12);
    return 0;
}
AGL_EXPORT int AGL_GetMsgStateChange(int c, void *s, int t, void *u) { return int_job(c, s, 0, t, u, f_msgstate); }

/* S7_CHANGE_MSG_STATE_: EventId, AckState, Result; a = 0 ack, 1 lock, 2 unlock (MsgReason a + 1). */
static int f_changemsg(agl_plc *p, agl_conn *c, void *o, int a)
{
    (void)c;
    void **io = o;
    uint32_t *r = io[0];
    int n = *(int *)io[1], err = 0;
    agl_msgchg *ch = calloc(1, sizeof *ch), **pp = &p->changes;
    for (int i = 0; i < n; i++, r += 3) {
        agl_msg *m = p->msgs;
        while (m && m->eventId != r[0]) m = m->next;
        if (!m) { r[2] = (uint32_t)AGL40_PARAMETER_ERROR; err = AGL40_PARAMETER_ERROR; continue; }
        for (agl_msg *x = p->msgs; x && a == 0; x = x->next)
            if (x->eventId == r[0]) { x->ackState = 1; x->open = 0; x->change = ++p->scan_serial; }
        r[1] = 1; r[2] = 0;
        if (ch->anz < 60) { uint32_t v[3] = { m->state, m->eventId, m->ackState }; memcpy(ch->msg[ch->anz++], v, sizeof v); }
    }
    if (!ch->anz) { free(ch); return err; }
    ch->serial = ++p->chg_serial; ch->reason = (uint32_t)a + 1;
    dt_now(p, ch->stamp);
    while (*pp) pp = &(*pp)->next;
    *pp = ch;
    return err;
}
static int change_msg(int ConnNr, void *Msg, int MsgAnz, int Timeout, void *UserVal, int what)
{
    if (!Msg || MsgAnz <= 0) return AGL40_PARAMETER_ERROR;
    void *io[2] = { Msg, &MsgAnz };
    return int_job(ConnNr, io, what, Timeout, UserVal, f_changemsg);
}
AGL_EXPORT int AGL_AckMsg(int c, void *m, int n, int type, int t, void *u) { (void)type; return change_msg(c, m, n, t, u, 0); }
AGL_EXPORT int AGL_LockMsg(int c, void *m, int n, int type, int t, void *u) { (void)type; return change_msg(c, m, n, t, u, 1); }
AGL_EXPORT int AGL_UnlockMsg(int c, void *m, int n, int type, int t, void *u) { (void)type; return change_msg(c, m, n, t, u, 2); }

AGL_EXPORT int AGL_InitARSend(int c, void *m, int n, int t, void *u) { (void)c; (void)m; (void)n; (void)t; (void)u; return AGL40_FUNC_NOT_SUPPORTED; }
AGL_EXPORT int AGL_ExitARSend(int c, void *m, int n, int t, void *u) { (void)c; (void)m; (void)n; (void)t; (void)u; return AGL40_FUNC_NOT_SUPPORTED; }
AGL_EXPORT int AGL_GetARSend(int c, void *w, void *id, int t, void *u) { (void)c; (void)w; (void)id; (void)t; (void)u; return AGL40_FUNC_NOT_SUPPORTED; }

/* RED_CONN_STATE_: one (not redundant) connection. */
static int f_redstate(agl_plc *p, agl_conn *c, void *o, int a) { (void)c; (void)a; int32_t v[5] = { 1, 1, 0, p->opstate, 0 }; memcpy(o, v, sizeof v); return 0; }
AGL_EXPORT int AGL_GetRedConnState(int ConnNr, void *State)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!State) return AGL40_PARAMETER_ERROR;
    return f_redstate(p, NULL, State, 0);
}
AGL_EXPORT int AGL_GetRedConnStateMsg(int c, void *s, int t, void *u) { return int_job(c, s, 0, t, u, f_redstate); }

/* ---------------------------------------------------------------- BSEND/BRECEIVE, USEND/URCV, 3964R */

typedef struct { uint32_t len; uint8_t *buf; } AGL_WSABUF;   /* sequential, natural alignment */

static void push(agl_buf **q, int id, const void *data, int len)
{
    agl_buf *b = calloc(1, sizeof *b);
    b->id = id; b->len = len;
    b->data = malloc(len ? len : 1);
    memcpy(b->data, data, len);
    while (*q) q = &(*q)->next;
    *q = b;
}

/* Takes the first buffer (with that id if id >= 0) into out (cap bytes). */
static int pop(agl_buf **q, int id, void *out, int cap, int *len, int *idOut)
{
    for (; *q; q = &(*q)->next) {
        if (id >= 0 && (*q)->id != id) continue;
        agl_buf *b = *q;
        if (b->len > cap) return AGL40_BUFF_TOO_SHORT;
        memcpy(out, b->data, b->len);
        if (len) *len = b->len;
        if (idOut) *idOut = b->id;
        *q = b->next;
        free(b->data); free(b);
        return AGL40_SUCCESS;
    }
    return AGL40_NO_DATA_ERROR;
}

static int g_bsend_auto = 1;
AGL_EXPORT int AGL_SetBSendAutoResponse(int autoRespond) { g_bsend_auto = autoRespond; return AGL40_SUCCESS; }
AGL_EXPORT int AGL_GetBSendAutoResponse(void) { return g_bsend_auto; }

static int bsend(int ConnNr, AGL_WSABUF *w, int rid, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!w || !w->buf) return AGL40_PARAMETER_ERROR;
    agl_lock();
    push(&p->bsend, rid, w->buf, (int)w->len);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

static int breceive(int ConnNr, AGL_WSABUF *w, int *rid, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!w || !w->buf) return AGL40_PARAMETER_ERROR;
    int len = 0;
    agl_lock();
    int err = pop(&p->bsend, -1, w->buf, (int)w->len, &len, rid);
    if (!err) w->len = (uint32_t)len;
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_BSend(int c, AGL_WSABUF *w, int t, void *u) { return bsend(c, w, 0, t, u); }
AGL_EXPORT int AGL_BSendEx(int c, AGL_WSABUF *w, int rid, int t, void *u) { return bsend(c, w, rid, t, u); }
AGL_EXPORT int AGL_BReceive(int c, AGL_WSABUF *w, int t, void *u) { return breceive(c, w, NULL, t, u); }
AGL_EXPORT int AGL_BReceiveEx(int c, AGL_WSABUF *w, int *rid, int t, void *u) { return breceive(c, w, rid, t, u); }

#define USR_SIZE (8 + 4 * (8 + 456))   /* S7_USEND_URCV_: R_ID, AnzValues, 4 values */
AGL_EXPORT int AGL_USend(int ConnNr, void *pUSR, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!pUSR) return AGL40_PARAMETER_ERROR;
    uint32_t rid;
    memcpy(&rid, pUSR, 4);
    agl_lock();
    push(&p->usend, (int)rid, pUSR, USR_SIZE);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}
AGL_EXPORT int AGL_UReceive(int ConnNr, void *pUSR, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!pUSR) return AGL40_PARAMETER_ERROR;
    uint32_t rid;
    memcpy(&rid, pUSR, 4);
    agl_lock();
    int err = pop(&p->usend, rid ? (int)rid : -1, pUSR, USR_SIZE, NULL, NULL);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_Send_3964(int ConnNr, const void *Buff, int Len, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || Len < 0) return AGL40_PARAMETER_ERROR;
    agl_lock();
    push(&p->rk, 0, Buff, Len);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}
AGL_EXPORT int AGL_Recv_3964(int ConnNr, void *Buff, int *Len, int Timeout, void *UserVal)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!Buff || !Len) return AGL40_PARAMETER_ERROR;
    agl_lock();
    int err = pop(&p->rk, -1, Buff, *Len > 0 ? *Len : 65536, Len, NULL);
    agl_unlock();
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

/* RK512: DATA_RW40_RK_ = OpArea, OpAnz, DBNr, Offset (words), KMByte, KMBit, CPUNr, dummy, then
 * Buff at offset 12. Data blocks, timers and counters are addressed in words, the other areas in
 * bytes (RK512 convention); words travel in host order in Buff. */
static int rk(int ConnNr, uint8_t *e, int Timeout, void *UserVal, int write)
{
    agl_plc *p = agl_conn_plc(ConnNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!e) return AGL40_PARAMETER_ERROR;
    uint16_t area, anz, db, off;
    memcpy(&area, e, 2); memcpy(&anz, e + 2, 2); memcpy(&db, e + 4, 2); memcpy(&off, e + 6, 2);
    uint8_t *buf;
    memcpy(&buf, e + 12, sizeof buf);
    if (!buf || !anz) return AGL40_PARAMETER_ERROR;
    int a, wordsz = 0;
    switch (area) {
    case 'D': case 'X': a = AREA_DATA; wordsz = 1; break;
    case 'E': a = AREA_IN; break;
    case 'A': a = AREA_OUT; break;
    case 'M': a = AREA_FLAG; break;
    case 'P': case 'Q': a = AREA_PERIPHERIE; break;
    case 'T': a = AREA_TIMER; wordsz = 1; break;
    case 'Z': a = AREA_COUNTER; wordsz = 1; break;
    default: return AGL40_PARAMETER_ERROR;
    }
    int start = (a == AREA_DATA) ? off * 2 : off, n = wordsz ? anz * 2 : anz, err;
    uint8_t *tmp = malloc(n);
    if (write) {
        for (int i = 0; i < n; i += 1 + wordsz) {
            if (wordsz) put_be(tmp + i, 2, get_host(buf + i, 2)); else tmp[i] = buf[i];
        }
        err = agl_mem_write(p, a, db, start, n, tmp);
    } else {
        err = agl_mem_read(p, a, db, start, n, tmp);
        for (int i = 0; !err && i < n; i += 1 + wordsz) {
            if (wordsz) put_host(buf + i, 2, get_be(tmp + i, 2)); else buf[i] = tmp[i];
        }
    }
    free(tmp);
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_RKSend(int c, void *b, int t, void *u) { return rk(c, b, t, u, 1); }
AGL_EXPORT int AGL_RKSendEx(int c, void *b, int t, void *u) { return rk(c, b, t, u, 1); }
AGL_EXPORT int AGL_RKFetch(int c, void *b, int t, void *u) { return rk(c, b, t, u, 0); }
AGL_EXPORT int AGL_RKFetchEx(int c, void *b, int t, void *u) { return rk(c, b, t, u, 0); }
AGL_EXPORT int AGL_Send_RKFetch(int c, void *b, int t, void *u) { return rk(c, b, t, u, 0); }
/* The partner's SEND job: its data is what the PLC holds at the address; its FETCH takes ours. */
AGL_EXPORT int AGL_Recv_RKSend(int c, void *b, int t, void *u) { return rk(c, b, t, u, 0); }
AGL_EXPORT int AGL_Recv_RKFetch(int c, void *b, int t, void *u) { return rk(c, b, t, u, 1); }
