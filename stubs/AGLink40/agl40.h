/*
 * Stand-in for the native driver library "AGLink40" / "AGLink40_x64" that Melrelio.AGLink reaches
 * through DllImport (AGL32, AGL64, AGLSym32, AGLSym64). The real library drives S7 PLCs over a
 * network or bus; this plain stand-in keeps a simulated PLC per device/PLC number in memory, so
 * that the library's own code can run. Written from the DllImport declarations and from what AGL4
 * does with each result.
 *
 * This header holds the shared state and the access to the simulated PLC memory, so that the
 * symbol functions (symbols.c) read and write the same memory as the plain read/write calls.
 * Struct layouts follow the C# declarations (Pack = 1 where they say so; their "long" is 32-bit).
 */
#ifndef AGL40_H
#define AGL40_H

#include <stdint.h>
#include <stddef.h>
#include <pthread.h>

#define AGL_EXPORT __attribute__((visibility("default")))

#define AGL_MAX_DEVICES 256
#define AGL_MAX_PLCS 16
#define AGL_MAX_CONNS 256
#define AGL_AREA_SIZE 65536
#define AGL_MAX_DB 65536

/* Result codes, computed as AGL4.cs computes them. */
#define AGL40_SUCCESS 0
#define AGL40_PENDING 1
#define ERR_GLOBAL ((int)(0xff000000u | 0x00f00000u))
#define ERR_L5 ((int)(0xff000000u | 0x00f50000u))
#define ERR_SYM ((int)(0xff000000u | 0x00f80000u))        /* AGLSym_* (STEP 7 project symbols) */
#define ERR_SYMBOLIC ((int)(0xff000000u | 0x00fa0000u))   /* AGL_Symbolic_* / AGL_Simotion_* */
#define AGL40_FUNC_NOT_IMPLEMENTED (ERR_GLOBAL + 0)
#define AGL40_PARAMETER_ERROR (ERR_GLOBAL + 1)
#define AGL40_INVALID_DEV_NUMBER (ERR_GLOBAL + 2)
#define AGL40_INVALID_PLC_NUMBER (ERR_GLOBAL + 3)
#define AGL40_INVALID_PARA_TYPE (ERR_GLOBAL + 4)
#define AGL40_OUT_OF_MEMORY (ERR_GLOBAL + 5)
#define AGL40_DEVICE_NOT_OPEN (ERR_GLOBAL + 7)
#define AGL40_INVALID_JOB (ERR_GLOBAL + 9)
#define AGL40_FUNC_NOT_SUPPORTED (ERR_GLOBAL + 10)
#define AGL40_ADAPTER_NOT_INIT (ERR_GLOBAL + 11)
#define AGL40_OUT_OF_CONNECTIONS (ERR_GLOBAL + 12)
#define AGL40_PARA_READ_ERROR (ERR_GLOBAL + 15)
#define AGL40_PARA_WRITE_ERROR (ERR_GLOBAL + 16)
#define AGL40_TIME_EXPIRED (ERR_GLOBAL + 17)
#define AGL40_WRONG_CHAR_ERROR (ERR_GLOBAL + 18)
#define AGL40_BUFF_TOO_SHORT (ERR_GLOBAL + 19)
#define AGL40_FILE_NOT_FOUND (ERR_GLOBAL + 20)
#define AGL40_FILE_NOT_CREATED (ERR_GLOBAL + 23)
#define AGL40_WLD_READ_ERROR (ERR_GLOBAL + 27)
#define AGL40_INVALID_HANDLE (ERR_GLOBAL + 34)
#define AGL40_NOT_CONNECTED (ERR_L5 + 2)
#define AGL40_TIMEOUT (ERR_L5 + 4)
#define AGL40_WRONG_OP_STATE (ERR_L5 + 7)
#define AGL40_WRONG_ADDRESS (ERR_L5 + 8)
#define AGL40_NO_DATA_ERROR (ERR_L5 + 10)
#define AGL40_INVALID_BLOCK_NUMBER (ERR_L5 + 14)
#define AGL40_UNKNOWN_SZL_ID (ERR_L5 + 16)
#define AGL40_WRONG_PASSWORD (ERR_L5 + 31)
#define AGL40_NO_H_PLC_FOUND (ERR_L5 + 47)
#define AGL40_CYCL_INVALID_JOB_STATE (ERR_L5 + 37)
#define AGL40_PASSWORD_NOT_REQUIRED (ERR_L5 + 34)
#define AGL40_CYCL_JOB_DOES_NOT_EXIST (ERR_L5 + 36)
#define AGL40_PARA_DOES_NOT_EXIST (ERR_L5 + 56)

/* Job states (AGL4.cs NOT_INIT .. DELETED). */
#define AGL_JOB_FINISHED 4
#define AGL_JOB_ABORTED 5

/* Operating states. */
#define OPSTATE_STOP 0
#define OPSTATE_START 1
#define OPSTATE_RUN 2

/* Areas of DATA_RW40 (AGL4.cs AREA_*). */
#define AREA_IN 0
#define AREA_OUT 1
#define AREA_FLAG 2
#define AREA_DATA 3
#define AREA_TIMER 4
#define AREA_COUNTER 5
#define AREA_SFLAG_200 6
#define AREA_VAR_200 7
#define AREA_TIMER_200 8
#define AREA_COUNTER_200 9
#define AREA_PERIPHERIE 10
#define AREA_SFLAG_S5 11

/* Byte areas of the simulated PLC. */
enum { PLC_IN, PLC_OUT, PLC_FLAG, PLC_SFLAG, PLC_VAR, PLC_AREAS };

#pragma pack(push, 1)
typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } AGL_SYSTEMTIME;
typedef struct { int32_t State; int32_t ErrCode; AGL_SYSTEMTIME SysTime; int32_t SError; void *UserVal; } AGL_RESULT40;
typedef struct { int32_t AktVal; int32_t MaxVal; void *UserVal; int32_t Reverse[5]; } AGL_PROGRESS;
typedef void (*AGL_CB)(int32_t ConnNr, int32_t JobNr, void *Result);
typedef struct { void *hWnd; uint32_t WndMessage; uint32_t dwThreadID; uint32_t ThreadMessage; void *hEvent; AGL_CB CB; } AGL_NOTIFICATION;
/* DATA_RW40_: explicit layout, value union at offset 16. */
typedef struct {
    uint16_t OpArea, OpType, OpAnz, DBNr, Offset, BitNr;
    int32_t Result;
    union { float fValue; uint32_t Value; uint16_t W; uint8_t B; void *Buff; } u;
} AGL_DATA_RW40;
#pragma pack(pop)

/* One block of the simulated PLC (DBs and the other block types). */
typedef struct agl_block {
    int type, nr, len;
    uint8_t *data;
    struct agl_block *next;
} agl_block;

typedef struct agl_msg {
    uint32_t serial, eventId, state, ackState;
    uint32_t change;              /* serial of its last change (came, acknowledged), for scans */
    uint8_t stamp[8];
    int open;
    struct agl_msg *next;
} agl_msg;

/* A message state change (acknowledgement, lock, unlock) and the messages it concerned. */
typedef struct agl_msgchg {
    uint32_t serial, reason, anz;
    uint8_t stamp[8];
    uint32_t msg[60][3];          /* S7_MSG_STATE_: EventState, EventId, AckState */
    struct agl_msgchg *next;
} agl_msgchg;

typedef struct agl_buf {
    int id, len;
    char name[256];
    uint8_t *data;
    struct agl_buf *next;
} agl_buf;

typedef struct agl_var {
    uint8_t key[16];
    int len;
    uint8_t *data;
    struct agl_var *next;
} agl_var;

typedef struct agl_plc {
    int dev, nr;
    uint8_t *area[PLC_AREAS];
    uint16_t *timer, *counter;
    agl_block *blocks;
    int opstate;
    double clock_offset;          /* seconds added to the host clock */
    int password_set;
    char password[16];
    agl_msg *msgs;                /* alarm / diagnostic events, newest last */
    agl_msgchg *changes;          /* message state changes, newest last */
    uint32_t scan_serial, chg_serial;
    int diag_count;
    uint8_t diag[100][20];        /* diagnostic buffer, newest first */
    agl_buf *bsend, *usend, *rk;  /* mailboxes: BSEND->BRECEIVE, USEND->URCV, 3964R */
    agl_var *vars;                /* NCK and drive variables, keyed like PLC data */
    agl_buf *ncfiles;             /* files copied to the NC */
    uint32_t msg_serial;
} agl_plc;

typedef struct agl_conn {
    int used, dev, plc, rfc;
    AGL_NOTIFICATION notif, nck_notif;
    int has_notif, has_nck_notif;
    int opstate_msg, diag_msg, alarm_msg, scan_msg;
    uint32_t opstate_seen, msg_seen, scan_seen, chg_seen;
    agl_buf *rfc_queue;           /* RFC1006 data sent, to be received back */
    AGL_RESULT40 last;
} agl_conn;

/* Global lock for all stand-in state (recursive). */
void agl_lock(void);
void agl_unlock(void);

/* The simulated PLC of a device/PLC number (created on first use), or of a connection (NULL if
 * the connection number is not in use). */
agl_plc *agl_plc_get(int dev, int plc);
agl_plc *agl_conn_plc(int connNr);
agl_conn *agl_conn_get(int connNr);

/* Byte access to a PLC area (AREA_* of DATA_RW40; dbnr for AREA_DATA). Writing a DB creates or
 * extends it; reading past its end or from a DB never written fails. Return 0 or an error code. */
int agl_mem_read(agl_plc *p, int area, int dbnr, int start, int len, uint8_t *out);
int agl_mem_write(agl_plc *p, int area, int dbnr, int start, int len, const uint8_t *in);
/* One bit (bit address byte * 8 + bit number) read into or written from *val (0/1). A write into a
 * DB never written or past its end creates or extends it, as a byte write does. */
int agl_bit_access(agl_plc *p, int area, int dbnr, int bit, uint8_t *val, int write);

/* One DATA_RW40_ entry read or written against the PLC (ex: the data sits in u.Buff for OpAnz
 * elements, otherwise one element inline). Sets rw->Result and returns it. */
int agl_rw_read(agl_plc *p, AGL_DATA_RW40 *rw, int ex);
int agl_rw_write(agl_plc *p, AGL_DATA_RW40 *rw, int ex);

/* Blocks of a PLC (type BLK_TYPE_*: 0x08 OB, 0x0A DB, 0x0B SDB, 0x0C FC, 0x0D SFC, 0x0E FB, 0x0F SFB). */
agl_block *agl_block_find(agl_plc *p, int type, int nr);
agl_block *agl_block_put(agl_plc *p, int type, int nr, int len, const uint8_t *data);
void agl_block_delete(agl_plc *p, int type, int nr);
void agl_all_block_count(agl_block *blocks, int32_t *bc);

/* NCK / drive variables stored by key. */
int agl_var_read(agl_plc *p, const uint8_t key[16], uint8_t *out, int len);
void agl_var_write(agl_plc *p, const uint8_t key[16], const uint8_t *in, int len);

/* Finishes a call: for Timeout > 0 returns errCode; otherwise queues a job whose completion
 * (RESULT40 with errCode) is reported on another thread through the connection's (or the
 * device's, connNr < 0) NOTIFICATION.CB and to AGL_WaitForJob(Ex)/AGL_GetJobResult; returns the
 * job number. */
int agl_finish(int dev, int connNr, int timeout, void *userVal, int errCode);
/* The same with the callback of an optimized job (NULL: the connection's); *jobOut gets the job. */
int agl_finish_cb(int dev, int connNr, int timeout, void *userVal, int errCode, AGL_CB cb, int *jobOut);

/* Job results (exported entry points, also used by the optimized jobs). */
int AGL_WaitForJob(int DevNr, int JobNr);
int AGL_GetJobResult(int DevNr, int JobNr, AGL_RESULT40 *pr);
int AGL_DeleteJob(int DevNr, int JobNr);

/* Current PLC time (host clock plus the PLC's offset). */
void agl_plc_time(agl_plc *p, AGL_SYSTEMTIME *st);

#endif
