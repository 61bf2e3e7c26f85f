/*
 * Stand-in for the native driver library AGLink40 (see agl40.h): global information, licence,
 * error texts, jobs and their completion, devices, parameters and connections.
 */
#define _GNU_SOURCE
#include "agl40.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/stat.h>
#include <sys/time.h>

static pthread_mutex_t g_mtx;
static pthread_once_t g_once = PTHREAD_ONCE_INIT;
static pthread_cond_t g_cond = PTHREAD_COND_INITIALIZER;

static void init_lock(void)
{
    pthread_mutexattr_t a;
    pthread_mutexattr_init(&a);
    pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&g_mtx, &a);
}
void agl_lock(void) { pthread_once(&g_once, init_lock); pthread_mutex_lock(&g_mtx); }
void agl_unlock(void) { pthread_mutex_unlock(&g_mtx); }

/* ---------------------------------------------------------------- devices, PLCs, connections */

#define MAX_PARA_TYPES 32
typedef struct {
    int open, dialed, adapter, devtype;
    uint8_t *para[MAX_PARA_TYPES];
    int paralen[MAX_PARA_TYPES];
    AGL_NOTIFICATION notif;
    int has_notif;
} agl_dev;

static agl_dev g_dev[AGL_MAX_DEVICES];
static agl_plc *g_plc[AGL_MAX_DEVICES][AGL_MAX_PLCS];
static agl_conn g_conn[AGL_MAX_CONNS];
static char g_para_path[1024] = ".";

agl_plc *agl_plc_get(int dev, int plc)
{
    if (dev < 0 || dev >= AGL_MAX_DEVICES || plc < 0 || plc >= AGL_MAX_PLCS) return NULL;
    agl_lock();
    agl_plc *p = g_plc[dev][plc];
    if (!p) {
        p = calloc(1, sizeof *p);
        p->dev = dev; p->nr = plc; p->opstate = OPSTATE_RUN;
        g_plc[dev][plc] = p;
    }
    agl_unlock();
    return p;
}

agl_conn *agl_conn_get(int connNr)
{
    if (connNr < 0 || connNr >= AGL_MAX_CONNS || !g_conn[connNr].used) return NULL;
    return &g_conn[connNr];
}

agl_plc *agl_conn_plc(int connNr)
{
    agl_conn *c = agl_conn_get(connNr);
    return c ? agl_plc_get(c->dev, c->plc) : NULL;
}

static int dev_ok(int dev) { return dev >= 0 && dev < AGL_MAX_DEVICES; }

/* ---------------------------------------------------------------- clock */

void agl_plc_time(agl_plc *p, AGL_SYSTEMTIME *st)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    double t = tv.tv_sec + tv.tv_usec / 1e6 + (p ? p->clock_offset : 0);
    time_t s = (time_t)t;
    struct tm tm;
    gmtime_r(&s, &tm);
    st->wYear = tm.tm_year + 1900; st->wMonth = tm.tm_mon + 1; st->wDayOfWeek = tm.tm_wday;
    st->wDay = tm.tm_mday; st->wHour = tm.tm_hour; st->wMinute = tm.tm_min; st->wSecond = tm.tm_sec;
    st->wMilliseconds = (uint16_t)((t - (double)s) * 1000);
}

/* ---------------------------------------------------------------- jobs */

#define MAX_JOBS 4096
typedef struct {
    int nr, dev, conn, done;
    AGL_CB cb;
    AGL_RESULT40 res;
} agl_job;

static agl_job g_jobs[MAX_JOBS];
static int g_next_job = 1;

static void *job_thread(void *arg)
{
    int nr = (int)(intptr_t)arg;
    usleep(2000);
    agl_lock();
    agl_job *j = &g_jobs[nr % MAX_JOBS];
    AGL_CB cb = NULL;
    AGL_RESULT40 res;
    int conn = j->conn;
    if (j->nr == nr) {
        j->done = 1;
        res = j->res;
        agl_conn *c = agl_conn_get(conn);
        if (c) { c->last = res; if (c->has_notif) cb = c->notif.CB; }
        if (j->cb) cb = j->cb;
        else if (conn < 0 && dev_ok(j->dev) && g_dev[j->dev].has_notif) cb = g_dev[j->dev].notif.CB;
    }
    pthread_cond_broadcast(&g_cond);
    agl_unlock();
    if (cb) cb(conn, nr, &res);
    return NULL;
}

int agl_finish(int dev, int connNr, int timeout, void *userVal, int errCode)
{
    return agl_finish_cb(dev, connNr, timeout, userVal, errCode, NULL, NULL);
}

int agl_finish_cb(int dev, int connNr, int timeout, void *userVal, int errCode, AGL_CB cb, int *jobOut)
{
    agl_lock();
    agl_conn *c = agl_conn_get(connNr);
    if (c) dev = c->dev;
    AGL_RESULT40 r;
    memset(&r, 0, sizeof r);
    r.State = errCode < 0 ? AGL_JOB_ABORTED : AGL_JOB_FINISHED;
    r.ErrCode = errCode < 0 ? errCode : 0;
    r.UserVal = userVal;
    agl_plc_time(NULL, &r.SysTime);
    if (timeout > 0) {
        if (c) c->last = r;
        agl_unlock();
        return errCode;
    }
    int nr = g_next_job++;
    if (g_next_job > 0x3fffffff) g_next_job = 1;
    agl_job *j = &g_jobs[nr % MAX_JOBS];
    j->nr = nr; j->dev = dev; j->conn = c ? connNr : -1; j->done = 0; j->res = r; j->cb = cb;
    if (jobOut) *jobOut = nr;
    agl_unlock();
    pthread_t t;
    pthread_attr_t a;
    pthread_attr_init(&a);
    pthread_attr_setdetachstate(&a, PTHREAD_CREATE_DETACHED);
    pthread_create(&t, &a, job_thread, (void *)(intptr_t)nr);
    pthread_attr_destroy(&a);
    return nr;
}

static agl_job *find_job(int dev, int nr)
{
    agl_job *j = &g_jobs[((unsigned)nr) % MAX_JOBS];
    if (nr <= 0 || j->nr != nr || j->dev != dev) return NULL;
    return j;
}

static int wait_job(int dev, int nr, AGL_RESULT40 *out)
{
    agl_lock();
    agl_job *j = find_job(dev, nr);
    if (!j) { agl_unlock(); return AGL40_INVALID_JOB; }
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    ts.tv_sec += 10;
    while (!j->done && j->nr == nr)
        if (pthread_cond_timedwait(&g_cond, &g_mtx, &ts) != 0) break;
    int ret = j->done ? j->res.ErrCode : AGL40_TIMEOUT;
    if (out && j->done) *out = j->res;
    agl_unlock();
    return ret;
}

AGL_EXPORT int AGL_WaitForJob(int DevNr, int JobNr) { return wait_job(DevNr, JobNr, NULL); }
AGL_EXPORT int AGL_WaitForJobEx(int DevNr, int JobNr, AGL_RESULT40 *Result) { return wait_job(DevNr, JobNr, Result); }

AGL_EXPORT int AGL_GetJobResult(int DevNr, int JobNr, AGL_RESULT40 *pr)
{
    agl_lock();
    agl_job *j = find_job(DevNr, JobNr);
    int ret = AGL40_INVALID_JOB;
    if (j) {
        if (pr) *pr = j->res;
        if (!j->done && pr) pr->State = 3; /* RUNNING */
        ret = j->done ? AGL40_SUCCESS : AGL40_PENDING;
    }
    agl_unlock();
    return ret;
}

AGL_EXPORT int AGL_GetLastJobResult(int ConnNr, AGL_RESULT40 *pR)
{
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    if (c && pR) *pR = c->last;
    agl_unlock();
    return c ? AGL40_SUCCESS : AGL40_NOT_CONNECTED;
}

AGL_EXPORT int AGL_DeleteJob(int DevNr, int JobNr)
{
    agl_lock();
    agl_job *j = find_job(DevNr, JobNr);
    if (j) j->nr = 0;
    pthread_cond_broadcast(&g_cond);
    agl_unlock();
    return j ? AGL40_SUCCESS : AGL40_INVALID_JOB;
}

/* ---------------------------------------------------------------- global information, licence */

static int g_use_systime, g_return_jobnr = 1;

AGL_EXPORT void AGL_Activate(const char *Key) { (void)Key; /* the stand-in accepts no key */ }
AGL_EXPORT int AGL_GetSerialNumber(void) { return 0; /* no licence */ }
AGL_EXPORT int AGL_GetOptions(void) { return 0; }
AGL_EXPORT void AGL_GetVersion(int *Major, int *Minor) { if (Major) *Major = 4; if (Minor) *Minor = 0; }
AGL_EXPORT void AGL_GetVersionEx(int *Major, int *Minor, int *Build, int *Revision, char *Date)
{
    AGL_GetVersion(Major, Minor);
    if (Build) *Build = 0;
    if (Revision) *Revision = 0;
    if (Date) strcpy(Date, __DATE__);
}
AGL_EXPORT char *AGL_GetClientName(char *Name)
{
    if (Name && gethostname(Name, 64) != 0) Name[0] = 0;
    return Name;
}
AGL_EXPORT int AGL_GetMaxDevices(void) { return AGL_MAX_DEVICES; }
AGL_EXPORT int AGL_GetMaxQueues(void) { return AGL_MAX_CONNS; }
AGL_EXPORT int AGL_GetMaxPLCPerDevice(void) { return AGL_MAX_PLCS; }
AGL_EXPORT void AGL_UseSystemTime(int Flag) { g_use_systime = Flag; }
AGL_EXPORT void AGL_ReturnJobNr(int flag) { g_return_jobnr = flag; }
AGL_EXPORT int AGL_GetPCCPConnNames(char *Names, int Len) { if (Names && Len > 0) Names[0] = 0; return 0; }
AGL_EXPORT int AGL_GetPCCPProtocol(char *Name) { if (Name) Name[0] = 0; return 0; }
AGL_EXPORT int AGL_GetTapiModemNames(char *Names, int Len) { if (Names && Len > 0) Names[0] = 0; return 0; }
AGL_EXPORT int AGL_EnableUTF8SupportForFunctionsGroup(uint64_t Flags) { (void)Flags; return AGL40_SUCCESS; }

AGL_EXPORT uint32_t AGL_GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}
AGL_EXPORT uint32_t AGL_GetMicroSecs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000000 + ts.tv_nsec / 1000);
}

AGL_EXPORT int AGL_HasFunc(int DevNr, int PlcNr, int Func)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (PlcNr < 0 || PlcNr >= AGL_MAX_PLCS) return AGL40_INVALID_PLC_NUMBER;
    return Func >= 1 && Func <= 12; /* HAS_FUNC_READ_MLFBNR .. HAS_FUNC_READ_MAXPACKET */
}

AGL_EXPORT int AGL_GetPLCType(int DevNr, int PlcNr)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (PlcNr < 0 || PlcNr >= AGL_MAX_PLCS) return AGL40_INVALID_PLC_NUMBER;
    return g_dev[DevNr].devtype;
}

/* ---------------------------------------------------------------- error texts */

typedef struct { int code; const char *name, *text; } agl_err;
static const agl_err g_errs[] = {
    { AGL40_SUCCESS, "AGL40_SUCCESS", "No error" },
    { AGL40_PENDING, "AGL40_PENDING", "Job is still running" },
    { AGL40_FUNC_NOT_IMPLEMENTED, "AGL40_FUNC_NOT_IMPLEMENTED", "Function not implemented" },
    { AGL40_PARAMETER_ERROR, "AGL40_PARAMETER_ERROR", "Parameter error" },
    { AGL40_INVALID_DEV_NUMBER, "AGL40_INVALID_DEV_NUMBER", "Invalid device number" },
    { AGL40_NOT_CONNECTED, "AGL40_NOT_CONNECTED", "Not connected" },
    { AGL40_INVALID_PLC_NUMBER, "AGL40_INVALID_PLC_NUMBER", "Invalid PLC number" },
    { AGL40_INVALID_PARA_TYPE, "AGL40_INVALID_PARA_TYPE", "Invalid parameter type" },
    { AGL40_TIMEOUT, "AGL40_TIMEOUT", "Timeout" },
    { AGL40_OUT_OF_MEMORY, "AGL40_OUT_OF_MEMORY", "Out of memory" },
    { AGL40_DEVICE_NOT_OPEN, "AGL40_DEVICE_NOT_OPEN", "Device is not open" },
    { AGL40_WRONG_OP_STATE, "AGL40_WRONG_OP_STATE", "Wrong operating state" },
    { AGL40_INVALID_JOB, "AGL40_INVALID_JOB", "Invalid job number" },
    { AGL40_FUNC_NOT_SUPPORTED, "AGL40_FUNC_NOT_SUPPORTED", "Function not supported" },
    { AGL40_NO_DATA_ERROR, "AGL40_NO_DATA_ERROR", "No data available" },
    { AGL40_ADAPTER_NOT_INIT, "AGL40_ADAPTER_NOT_INIT", "Adapter not initialised" },
    { AGL40_OUT_OF_CONNECTIONS, "AGL40_OUT_OF_CONNECTIONS", "No free connection" },
    { AGL40_PARA_READ_ERROR, "AGL40_PARA_READ_ERROR", "Parameters could not be read" },
    { AGL40_PARA_WRITE_ERROR, "AGL40_PARA_WRITE_ERROR", "Parameters could not be written" },
    { AGL40_TIME_EXPIRED, "AGL40_TIME_EXPIRED", "Time expired" },
    { AGL40_WRONG_CHAR_ERROR, "AGL40_WRONG_CHAR_ERROR", "Wrong character in text" },
    { AGL40_BUFF_TOO_SHORT, "AGL40_BUFF_TOO_SHORT", "Buffer too short" },
    { AGL40_FILE_NOT_FOUND, "AGL40_FILE_NOT_FOUND", "File not found" },
    { AGL40_FILE_NOT_CREATED, "AGL40_FILE_NOT_CREATED", "File could not be created" },
    { AGL40_WLD_READ_ERROR, "AGL40_WLD_READ_ERROR", "Error reading the block file" },
    { AGL40_INVALID_HANDLE, "AGL40_INVALID_HANDLE", "Invalid handle" },
    { AGL40_PASSWORD_NOT_REQUIRED, "AGL40_PASSWORD_NOT_REQUIRED", "No password required" },
    { AGL40_WRONG_ADDRESS, "AGL40_WRONG_ADDRESS", "Address out of range" },
    { AGL40_INVALID_BLOCK_NUMBER, "AGL40_INVALID_BLOCK_NUMBER", "Block does not exist" },
    { AGL40_UNKNOWN_SZL_ID, "AGL40_UNKNOWN_SZL_ID", "Unknown SZL ID" },
    { AGL40_WRONG_PASSWORD, "AGL40_WRONG_PASSWORD", "Wrong password" },
    { AGL40_CYCL_INVALID_JOB_STATE, "AGL40_CYCL_INVALID_JOB_STATE", "Cyclic job in wrong state" },
    { AGL40_NO_H_PLC_FOUND, "AGL40_NO_H_PLC_FOUND", "No redundant (H) PLC found" },
    { AGL40_CYCL_JOB_DOES_NOT_EXIST, "AGL40_CYCL_JOB_DOES_NOT_EXIST", "Cyclic job does not exist" },
    { AGL40_PARA_DOES_NOT_EXIST, "AGL40_PARA_DOES_NOT_EXIST", "Variable does not exist" },
    /* the codes symbols.c returns, named as AGL4 and AGL4Sym name them */
    { ERR_SYMBOLIC + 0, "AGL40_SYMBOLIC_NOT_APPLICABLE", "Not applicable to this symbol" },
    { ERR_SYMBOLIC + 1, "AGL40_SYMBOLIC_ACCESS_INVALID_ELEMENT", "Invalid element in the access" },
    { ERR_SYMBOLIC + 2, "AGL40_SYMBOLIC_ACCESS_BUFFER_TOO_SMALL", "Access buffer too small" },
    { ERR_SYMBOLIC + 7, "AGL40_SYMBOLIC_PATH_INVALID", "Invalid symbol path" },
    { ERR_SYMBOLIC + 9, "AGL40_SYMBOLIC_PATH_UNKNOWN_FIELD", "Unknown field in the symbol path" },
    { ERR_SYMBOLIC + 10, "AGL40_SYMBOLIC_UNKNOWN_CHILD", "Unknown child" },
    { ERR_SYMBOLIC + 13, "AGL40_SYMBOLIC_ARRAY_INDEX_INVALID", "Invalid array index" },
    { ERR_SYMBOLIC + 16, "AGL40_SYMBOLIC_ARRAY_RANGE_INVALID", "Invalid array range" },
    { ERR_SYM + 1, "AGLSYM_INVALID_HANDLE", "Invalid handle" },
    { ERR_SYM + 2, "AGLSYM_OPEN_FAILURE_PRJ", "Project could not be opened" },
    { ERR_SYM + 6, "AGLSYM_PROGRAM_NOTFOUND", "Program not found" },
    { ERR_SYM + 7, "AGLSYM_PARA_ERR", "Parameter is invalid" },
    { ERR_SYM + 13, "AGLSYM_NO_SYMBOL", "No symbol found" },
    { ERR_SYM + 15, "AGLSYM_SYMBOL_NOT_FOUND", "Symbol not found in the symbol table" },
    { ERR_SYM + 18, "AGLSYM_OPERAND_INVALID", "Invalid operand" },
    { ERR_SYM + 20, "AGLSYM_NO_DB", "No data block found" },
    { ERR_SYM + 25, "AGLSYM_NO_DBSYMBOL", "No data block symbol found" },
    { ERR_SYM + 36, "AGLSYM_NO_ALM_DATA", "No alarms found" },
    { ERR_SYM + 37, "AGLSYM_NO_LANGUAGE", "No language" },
    { ERR_SYM + 39, "AGLSYM_INVALID_SIGNAL_NO", "Invalid signal number" },
    { ERR_SYM + 41, "AGLSYM_INVALID_ADDVAL_NO", "Invalid additional value number" },
    { ERR_SYM + 49, "AGLSYM_INVALID_BLKTYPE", "Invalid block type" },
    { ERR_SYM + 50, "AGLSYM_INVALID_LIST_HANDLE", "Invalid list handle" },
    { ERR_SYM + 51, "AGLSYM_NO_BLK", "Block not found" },
    { ERR_SYM + 54, "AGLSYM_NO_DECLARATION", "No declaration found in the block" },
};

/* Texts loaded with AGL_LoadErrorFile ("<code> <text>" per line) override the built-in ones. */
typedef struct loaded_err { int code; char text[256]; struct loaded_err *next; } loaded_err;
static loaded_err *g_loaded;

static const agl_err *find_err(int code)
{
    for (size_t i = 0; i < sizeof g_errs / sizeof g_errs[0]; i++)
        if (g_errs[i].code == code) return &g_errs[i];
    return NULL;
}

/* As the callers read it: non-zero (the text's length) when a text is found, otherwise 0 and an
 * empty text. */
AGL_EXPORT int AGL_GetErrorMsg(int ErrNr, char *Msg, int MaxLen)
{
    if (!Msg || MaxLen <= 0) return 0;
    char tmp[300];
    const char *text = NULL;
    agl_lock();
    for (loaded_err *l = g_loaded; l && !text; l = l->next)
        if (l->code == ErrNr) { snprintf(tmp, sizeof tmp, "%s", l->text); text = tmp; }
    agl_unlock();
    const agl_err *e = find_err(ErrNr);
    if (!text && e) text = e->text;
    snprintf(Msg, MaxLen, "%s", text ? text : "");
    return (int)strlen(Msg);
}

AGL_EXPORT int AGL_GetErrorCodeName(int ErrNr, const char **Name)
{
    const agl_err *e = find_err(ErrNr);
    if (Name) *Name = e ? e->name : NULL;
    return e ? AGL40_SUCCESS : AGL40_PARAMETER_ERROR;
}

AGL_EXPORT int AGL_LoadErrorFile(const char *FileName)
{
    FILE *f = FileName ? fopen(FileName, "r") : NULL;
    if (!f) return AGL40_FILE_NOT_FOUND;
    char line[512];
    agl_lock();
    while (fgets(line, sizeof line, f)) {
        char *end;
        long code = strtol(line, &end, 0);
        if (end == line) continue;
        while (*end == ' ' || *end == '\t' || *end == '=') end++;
        end[strcspn(end, "\r\n")] = 0;
        loaded_err *l = calloc(1, sizeof *l);
        l->code = (int)code;
        snprintf(l->text, sizeof l->text, "%s", end);
        l->next = g_loaded; g_loaded = l;
    }
    agl_unlock();
    fclose(f);
    return AGL40_SUCCESS;
}

/* ---------------------------------------------------------------- device parameters */

AGL_EXPORT int AGL_Config(int DevNr) { return dev_ok(DevNr) ? AGL40_FUNC_NOT_SUPPORTED : AGL40_INVALID_DEV_NUMBER; }
AGL_EXPORT int AGL_ConfigEx(int DevNr, const char *Cmd) { (void)Cmd; return AGL_Config(DevNr); }

AGL_EXPORT int AGL_SetParas(int DevNr, int ParaType, const void *Para, int Len)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (ParaType < 0 || ParaType >= MAX_PARA_TYPES) return AGL40_INVALID_PARA_TYPE;
    if (!Para || Len <= 0) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_dev *d = &g_dev[DevNr];
    free(d->para[ParaType]);
    d->para[ParaType] = malloc(Len);
    memcpy(d->para[ParaType], Para, Len);
    d->paralen[ParaType] = Len;
    agl_unlock();
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_GetParas(int DevNr, int ParaType, void *Para, int Len)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (ParaType < 0 || ParaType >= MAX_PARA_TYPES) return AGL40_INVALID_PARA_TYPE;
    if (!Para || Len <= 0) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_dev *d = &g_dev[DevNr];
    int ret = AGL40_PARA_READ_ERROR;
    if (d->para[ParaType]) {
        memset(Para, 0, Len);
        memcpy(Para, d->para[ParaType], d->paralen[ParaType] < Len ? d->paralen[ParaType] : Len);
        ret = AGL40_SUCCESS;
    }
    agl_unlock();
    return ret;
}

AGL_EXPORT int AGL_SetDevType(int DevNr, int DevType)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (DevType < -1 || DevType >= MAX_PARA_TYPES) return AGL40_INVALID_PARA_TYPE;
    g_dev[DevNr].devtype = DevType + 1; /* stored +1 so that 0 means "never set" */
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_GetDevType(int DevNr)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    return g_dev[DevNr].devtype - 1;
}

/* The parameter file: a text file of the stand-in's own format,
 *   DEVTYPE <n>
 *   PARA <type> <len> <hex bytes>
 */
static int write_para_file(int DevNr, const char *file, int onlyType)
{
    FILE *f = fopen(file, "w");
    if (!f) return AGL40_FILE_NOT_CREATED;
    agl_lock();
    agl_dev *d = &g_dev[DevNr];
    fprintf(f, "DEVTYPE %d\n", d->devtype - 1);
    for (int t = 0; t < MAX_PARA_TYPES; t++) {
        if (!d->para[t] || (onlyType >= 0 && t != onlyType)) continue;
        fprintf(f, "PARA %d %d ", t, d->paralen[t]);
        for (int i = 0; i < d->paralen[t]; i++) fprintf(f, "%02x", d->para[t][i]);
        fprintf(f, "\n");
    }
    agl_unlock();
    return fclose(f) == 0 ? AGL40_SUCCESS : AGL40_PARA_WRITE_ERROR;
}

static int read_para_file(int DevNr, const char *file, int onlyType)
{
    FILE *f = fopen(file, "r");
    if (!f) return AGL40_FILE_NOT_FOUND;
    int ret = AGL40_PARA_READ_ERROR, type, len, dt;
    char word[16];
    agl_lock();
    while (fscanf(f, "%15s", word) == 1) {
        if (!strcmp(word, "DEVTYPE") && fscanf(f, "%d", &dt) == 1) {
            if (onlyType < 0) g_dev[DevNr].devtype = dt + 1;
            ret = AGL40_SUCCESS;
        } else if (!strcmp(word, "PARA") && fscanf(f, "%d %d ", &type, &len) == 2
                   && type >= 0 && type < MAX_PARA_TYPES && len > 0) {
            uint8_t *b = malloc(len);
            for (int i = 0; i < len; i++) { unsigned v = 0; if (fscanf(f, "%2x", &v) != 1) break; b[i] = (uint8_t)v; }
            if (onlyType >= 0 && type != onlyType) { free(b); continue; }
            free(g_dev[DevNr].para[type]);
            g_dev[DevNr].para[type] = b;
            g_dev[DevNr].paralen[type] = len;
            ret = AGL40_SUCCESS;
        }
    }
    agl_unlock();
    fclose(f);
    return ret;
}

AGL_EXPORT int AGL_WriteParasToFile(int DevNr, const char *File)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    return File ? write_para_file(DevNr, File, -1) : AGL40_PARAMETER_ERROR;
}

AGL_EXPORT int AGL_ReadParasFromFile(int DevNr, const char *File)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    return File ? read_para_file(DevNr, File, -1) : AGL40_PARAMETER_ERROR;
}

static void dev_file(int DevNr, char *buf, size_t n) { snprintf(buf, n, "%s/AGLink40_dev%d.par", g_para_path, DevNr); }

AGL_EXPORT int AGL_WriteParas(int DevNr, int ParaType)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (ParaType < 0 || ParaType >= MAX_PARA_TYPES) return AGL40_INVALID_PARA_TYPE;
    char f[1100];
    dev_file(DevNr, f, sizeof f);
    return write_para_file(DevNr, f, -1);
}

AGL_EXPORT int AGL_ReadParas(int DevNr, int ParaType)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (ParaType < 0 || ParaType >= MAX_PARA_TYPES) return AGL40_INVALID_PARA_TYPE;
    char f[1100];
    dev_file(DevNr, f, sizeof f);
    return read_para_file(DevNr, f, ParaType);
}

AGL_EXPORT int AGL_WriteDevice(int DevNr) { return AGL_WriteParas(DevNr, 0); }
AGL_EXPORT int AGL_ReadDevice(int DevNr)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    char f[1100];
    dev_file(DevNr, f, sizeof f);
    return read_para_file(DevNr, f, -1);
}

AGL_EXPORT int AGL_GetParaPath(char *DirName, int MaxLen)
{
    if (!DirName || MaxLen <= 0) return AGL40_PARAMETER_ERROR;
    if ((int)strlen(g_para_path) >= MaxLen) return AGL40_BUFF_TOO_SHORT;
    strcpy(DirName, g_para_path);
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_SetParaPath(const char *DirName)
{
    if (!DirName) return AGL40_PARAMETER_ERROR;
    struct stat st;
    if (stat(DirName, &st) != 0 || !S_ISDIR(st.st_mode)) return AGL40_FILE_NOT_FOUND;
    snprintf(g_para_path, sizeof g_para_path, "%s", DirName);
    return AGL40_SUCCESS;
}

/* AktPath may be NULL (AGL4's two-argument SetAndGetParaPath): the path is set, not returned. */
AGL_EXPORT int AGL_SetAndGetParaPath(const char *Company, const char *Product, char *AktPath, int MaxLen)
{
    if (!Company || !Product) return AGL40_PARAMETER_ERROR;
    const char *home = getenv("HOME");
    char p[1024];
    snprintf(p, sizeof p, "%s/.config", home ? home : "/tmp");
    mkdir(p, 0755);
    snprintf(p + strlen(p), sizeof p - strlen(p), "/%s", Company);
    mkdir(p, 0755);
    snprintf(p + strlen(p), sizeof p - strlen(p), "/%s", Product);
    mkdir(p, 0755);
    int r = AGL_SetParaPath(p);
    if (r != AGL40_SUCCESS || !AktPath) return r;
    return AGL_GetParaPath(AktPath, MaxLen);
}

/* ---------------------------------------------------------------- devices and connections */

AGL_EXPORT int AGL_OpenDevice(int DevNr)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    g_dev[DevNr].open = 1;
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_CloseDevice(int DevNr)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    agl_lock();
    for (int i = 0; i < AGL_MAX_CONNS; i++)
        if (g_conn[i].used && g_conn[i].dev == DevNr) g_conn[i].used = 0;
    g_dev[DevNr].open = g_dev[DevNr].dialed = g_dev[DevNr].adapter = 0;
    g_dev[DevNr].has_notif = 0;
    agl_unlock();
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_SetDevNotification(int DevNr, const AGL_NOTIFICATION *pn)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (!pn) return AGL40_PARAMETER_ERROR;
    agl_lock();
    g_dev[DevNr].notif = *pn;
    g_dev[DevNr].has_notif = pn->CB != NULL;
    agl_unlock();
    return AGL40_SUCCESS;
}

AGL_EXPORT int AGL_SetConnNotification(int ConnNr, const AGL_NOTIFICATION *pn)
{
    if (!pn) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    if (c) { c->notif = *pn; c->has_notif = pn->CB != NULL; }
    agl_unlock();
    return c ? AGL40_SUCCESS : AGL40_NOT_CONNECTED;
}

AGL_EXPORT int AGL_NCK_SetConnProgressNotification(int ConnNr, const AGL_NOTIFICATION *pn)
{
    if (!pn) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    if (c) { c->nck_notif = *pn; c->has_nck_notif = pn->CB != NULL; }
    agl_unlock();
    return c ? AGL40_SUCCESS : AGL40_NOT_CONNECTED;
}

static int dev_step(int DevNr, int Timeout, void *UserVal, int *flag, int need, int val)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    int err = AGL40_SUCCESS;
    agl_lock();
    if (!g_dev[DevNr].open) err = AGL40_DEVICE_NOT_OPEN;
    else if (need && !g_dev[DevNr].dialed) err = AGL40_ADAPTER_NOT_INIT;
    else *flag = val;
    agl_unlock();
    return agl_finish(DevNr, -1, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_DialUp(int DevNr, int Timeout, void *UserVal) { return dev_ok(DevNr) ? dev_step(DevNr, Timeout, UserVal, &g_dev[DevNr].dialed, 0, 1) : AGL40_INVALID_DEV_NUMBER; }
AGL_EXPORT int AGL_HangUp(int DevNr, int Timeout, void *UserVal) { return dev_ok(DevNr) ? dev_step(DevNr, Timeout, UserVal, &g_dev[DevNr].dialed, 0, 0) : AGL40_INVALID_DEV_NUMBER; }
AGL_EXPORT int AGL_InitAdapter(int DevNr, int Timeout, void *UserVal) { return dev_ok(DevNr) ? dev_step(DevNr, Timeout, UserVal, &g_dev[DevNr].adapter, 1, 1) : AGL40_INVALID_DEV_NUMBER; }
AGL_EXPORT int AGL_ExitAdapter(int DevNr, int Timeout, void *UserVal) { return dev_ok(DevNr) ? dev_step(DevNr, Timeout, UserVal, &g_dev[DevNr].adapter, 0, 0) : AGL40_INVALID_DEV_NUMBER; }

static int connect(int DevNr, int PlcNr, int *ConnNr, int Timeout, void *UserVal, int rfc)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (PlcNr < 0 || PlcNr >= AGL_MAX_PLCS) return AGL40_INVALID_PLC_NUMBER;
    if (!ConnNr) return AGL40_PARAMETER_ERROR;
    int err = AGL40_SUCCESS;
    agl_lock();
    agl_dev *d = &g_dev[DevNr];
    if (!d->open) err = AGL40_DEVICE_NOT_OPEN;
    else if (!rfc && !d->adapter) err = AGL40_ADAPTER_NOT_INIT;
    else {
        int i;
        for (i = 0; i < AGL_MAX_CONNS && g_conn[i].used; i++) ;
        if (i == AGL_MAX_CONNS) err = AGL40_OUT_OF_CONNECTIONS;
        else {
            memset(&g_conn[i], 0, sizeof g_conn[i]);
            g_conn[i].used = 1; g_conn[i].dev = DevNr; g_conn[i].plc = PlcNr; g_conn[i].rfc = rfc;
            agl_plc_get(DevNr, PlcNr);
            *ConnNr = i;
        }
    }
    agl_unlock();
    return agl_finish(DevNr, -1, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_PLCConnect(int DevNr, int PlcNr, int *ConnNr, int Timeout, void *UserVal)
{
    return connect(DevNr, PlcNr, ConnNr, Timeout, UserVal, 0);
}

AGL_EXPORT int AGL_PLCConnectEx(int DevNr, int PlcNr, int RackNr, int SlotNr, int *ConnNr, int Timeout, void *UserVal)
{
    if (RackNr < 0 || SlotNr < 0) return AGL40_PARAMETER_ERROR;
    return connect(DevNr, PlcNr, ConnNr, Timeout, UserVal, 0);
}

static void free_bufs(agl_buf *b) { while (b) { agl_buf *n = b->next; free(b->data); free(b); b = n; } }

static int disconnect(int ConnNr, int Timeout, void *UserVal)
{
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    int dev = c ? c->dev : -1;
    if (c) { free_bufs(c->rfc_queue); c->rfc_queue = NULL; }
    agl_unlock();
    if (!c) return AGL40_NOT_CONNECTED;
    /* the job is reported on the connection, which is released afterwards */
    int r = agl_finish(dev, -1, Timeout, UserVal, AGL40_SUCCESS);
    agl_lock();
    c->used = 0;
    agl_unlock();
    return r;
}

AGL_EXPORT int AGL_PLCDisconnect(int ConnNr, int Timeout, void *UserVal) { return disconnect(ConnNr, Timeout, UserVal); }

AGL_EXPORT int AGL_GetLifelist(int DevNr, uint8_t *List, int Timeout, void *UserVal)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (!List) return AGL40_PARAMETER_ERROR;
    int err = AGL40_SUCCESS;
    agl_lock();
    if (!g_dev[DevNr].adapter) err = AGL40_ADAPTER_NOT_INIT;
    else
        for (int i = 0; i < 127; i++)   /* LL_ACTIVE for a station that exists, else LL_NONE */
            List[i] = (i < AGL_MAX_PLCS && g_plc[DevNr][i]) ? 0x30 : 0x10;
    agl_unlock();
    return agl_finish(DevNr, -1, Timeout, UserVal, err);
}

AGL_EXPORT int AGL_GetDirectPLC(int DevNr, uint8_t *pPlc, int Timeout, void *UserVal)
{
    if (!dev_ok(DevNr)) return AGL40_INVALID_DEV_NUMBER;
    if (!pPlc) return AGL40_PARAMETER_ERROR;
    int err = AGL40_NO_DATA_ERROR;
    agl_lock();
    if (!g_dev[DevNr].adapter) err = AGL40_ADAPTER_NOT_INIT;
    else
        for (int i = 0; i < AGL_MAX_PLCS; i++)
            if (g_plc[DevNr][i]) { *pPlc = (uint8_t)i; err = AGL40_SUCCESS; break; }
    agl_unlock();
    return agl_finish(DevNr, -1, Timeout, UserVal, err);
}

/* ---------------------------------------------------------------- RFC1006 raw link */

AGL_EXPORT int AGL_RFC1006_Connect(int DevNr, int PlcNr, int *ConnNr, void *ConnInfo, int Timeout, void *UserVal)
{
    if (dev_ok(DevNr) && ConnInfo && g_dev[DevNr].para[20]) {
        /* RFC_1006_SERVER: LenLoc, Local[16], LenRem, Rem[16], RemAddress[64], filled from the
         * RFC_1006 parameters of this PLC (RFC_1006_1 slot PlcNr, 176 bytes each). */
        agl_lock();
        const uint8_t *slot = g_dev[DevNr].para[20] + 176 * (PlcNr & 15);
        if (g_dev[DevNr].paralen[20] >= 176 * ((PlcNr & 15) + 1)) {
            uint8_t *ci = ConnInfo;
            memcpy(ci, slot + 16, 4 + 16 + 4 + 16);
            memcpy(ci + 40, slot + 72, 64);
        }
        agl_unlock();
    }
    return connect(DevNr, PlcNr, ConnNr, Timeout, UserVal, 1);
}

AGL_EXPORT int AGL_RFC1006_Disconnect(int ConnNr, int Timeout, void *UserVal) { return disconnect(ConnNr, Timeout, UserVal); }

AGL_EXPORT int AGL_RFC1006_Send(int ConnNr, const void *Buff, int BuffLen, int Timeout, void *UserVal)
{
    if (!Buff || BuffLen < 0) return AGL40_PARAMETER_ERROR;
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    if (c) {
        agl_buf *b = calloc(1, sizeof *b), **q = &c->rfc_queue;
        b->len = BuffLen;
        b->data = malloc(BuffLen ? BuffLen : 1);
        memcpy(b->data, Buff, BuffLen);
        while (*q) q = &(*q)->next;
        *q = b;
    }
    agl_unlock();
    if (!c) return AGL40_NOT_CONNECTED;
    return agl_finish(-1, ConnNr, Timeout, UserVal, AGL40_SUCCESS);
}

AGL_EXPORT int AGL_RFC1006_Receive(int ConnNr, void *Buff, int BuffLen, int *ReceivedLen, int Timeout, void *UserVal)
{
    if (!Buff || !ReceivedLen) return AGL40_PARAMETER_ERROR;
    int err = AGL40_NO_DATA_ERROR;
    agl_lock();
    agl_conn *c = agl_conn_get(ConnNr);
    if (c && c->rfc_queue) {
        agl_buf *b = c->rfc_queue;
        if (b->len > BuffLen) err = AGL40_BUFF_TOO_SHORT;
        else {
            memcpy(Buff, b->data, b->len);
            *ReceivedLen = b->len;
            c->rfc_queue = b->next;
            free(b->data); free(b);
            err = AGL40_SUCCESS;
        }
    }
    agl_unlock();
    if (!c) return AGL40_NOT_CONNECTED;
    return agl_finish(-1, ConnNr, Timeout, UserVal, err);
}
