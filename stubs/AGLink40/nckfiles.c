/*
 * Stand-in for the native driver library AGLink40 (see agl40.h): NCK variable files and NCK alarm
 * buffers. It cannot read real NSK, CSV or GUD files nor raw alarm data: it reads small plain-text
 * formats of its own (README, stubs/AGLink40), one record a line, '#' starts a comment line:
 *   NSK file / line:  name;area;unit;block;column;row;rowcount;type[;bufflen]
 *   CSV file / line:  the same fields split by ','
 *   GUD file:         GUD;nr;area   sets GUD number (1-9: SGUD, MGUD, UGUD, GUD4..GUD9) and area
 *                                   for the lines after it (before the first: 1;0)
 *                     name;type[;rowcount[;bufflen]]   unit 1, column = place in its GUD and area, row 1
 *   alarm buffer:     id;number;clearinfo;YYYY-MM-DD hh:mm:ss[;[type:]filltext]... (up to 4 fill texts)
 * area, block and type are the numbers of AGL4's NCK_Area, NCK_Block and NCK_DDEVarFormat; the MDB
 * format follows the type as in AGL4's NckDataRW; bufflen defaults to rowcount times the type's size
 * (AGL4's GetSizeOfCurrentDDEVarType). The variables carry no value: NCK_ReadMixEx/WriteMixEx reach
 * them in the simulated NCK by their address (ext.c).
 */
#define _POSIX_C_SOURCE 200809L
#include "agl40.h"
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#pragma pack(push, 1)
typedef struct {
    uint8_t Area, Unit, Block, RowCount;
    uint16_t Column, Row;
    int32_t Result;
    void *Buff;
    int32_t BuffLen, DDEVarType, MDBVarType;
} NckRW;
typedef struct { int32_t Type; char Text[32]; } NckFilltext;
typedef struct {
    uint32_t Id, AlarmNumber, ClearInfo;
    uint8_t Year, Month, Day, Hour, Minute, Second, Zero, Weekday;
    NckFilltext Filltext[4];
} NckAlarm;
#pragma pack(pop)

static int split_fields(char *s, char sep, char **f, int max)
{
    int n = 0;
    while (n < max) {
        f[n++] = s;
        if (!(s = strchr(s, sep))) break;
        *s++ = 0;
    }
    return n;
}

static int number(const char *s, long lo, long hi, long *v)
{
    char *end;
    *v = strtol(s, &end, 10);
    return *s && !*end && *v >= lo && *v <= hi;
}

/* rowcount elements of the type; bufflen ("" = computed) */
static int set_type(NckRW *rw, const char *type, const char *rows, const char *len)
{
    static const int size[] = {1, 1, 2, 4, 4, 8, 2, 1, 1, 2, 4};
    static const int mdb[] = {-1, 3, 11, 1, 14, 2, 4, 0, 3, 12, 13};
    long t, r = 1, l;
    if (!number(type, 0, 100, &t) || (t > 20 && t != 100) || (*rows && !number(rows, 1, 255, &r))) return 0;
    int k = t == 100 ? 0 : t > 10 ? (int)t - 10 : (int)t;
    l = r * size[k];
    if (*len && !number(len, 1, 0x7fffffff, &l)) return 0;
    memset(rw, 0, sizeof *rw);
    rw->RowCount = (uint8_t)r;
    rw->DDEVarType = (int32_t)t;
    rw->MDBVarType = t == 100 ? 8 : mdb[k];
    rw->BuffLen = (int32_t)l;
    return 1;
}

/* an NSK (sep ';') or CSV (sep ',') record */
static int parse_var(char *line, char sep, NckRW *rw, char **name)
{
    char *f[9];
    long v[5];
    int n = split_fields(line, sep, f, 9);
    if (n < 8 || !*f[0] || !number(f[1], 0, 255, &v[0]) || !number(f[2], 0, 255, &v[1]) || !number(f[3], 0, 255, &v[2])
        || !number(f[4], 0, 65535, &v[3]) || !number(f[5], 0, 65535, &v[4]) || !set_type(rw, f[7], f[6], n > 8 ? f[8] : ""))
        return AGL40_WRONG_CHAR_ERROR;
    rw->Area = (uint8_t)v[0];
    rw->Unit = (uint8_t)v[1];
    rw->Block = (uint8_t)v[2];
    rw->Column = (uint16_t)v[3];
    rw->Row = (uint16_t)v[4];
    *name = f[0];
    return 0;
}

static int check_line(const char *line, NckRW *rw, char *name, int nameLen, char sep)
{
    char buf[1024], *n;
    NckRW r;
    if (!line || !rw) return AGL40_PARAMETER_ERROR;
    snprintf(buf, sizeof buf, "%s", line);
    buf[strcspn(buf, "\r\n")] = 0;
    int err = parse_var(buf, sep, &r, &n);
    if (err) return err;
    *rw = r;
    if (name && nameLen > 0) snprintf(name, nameLen, "%s", n);
    return 0;
}

AGL_EXPORT int AGL_NCK_CheckNSKVarLine(const char *line, NckRW *rw, char *name, int nameLen) { return check_line(line, rw, name, nameLen, ';'); }
AGL_EXPORT int AGL_NCK_CheckCSVVarLine(const char *line, NckRW *rw, char *name, int nameLen) { return check_line(line, rw, name, nameLen, ','); }

/* reads a variable file (gud < 0: NSK/CSV with sep; else GUD, gud 0 = all, otherwise only that GUD
 * number and area); returns the count, *rws and *names (one allocation: pointers, then texts) */
static int read_file(const char *file, char sep, int gud, int area, NckRW **rws, char ***names)
{
    static const uint8_t gudBlock[] = {23, 45, 46, 47, 48, 49, 50, 51, 52};
    char line[1024], *f[4], *name;
    int n = 0, cap = 0, err = 0, curGud = 1, curArea = 0, column[10][8] = {{0}};
    size_t textLen = 0;
    NckRW *rw = NULL;
    char **text = NULL;
    if (!file || !rws || !names) return AGL40_PARAMETER_ERROR;
    FILE *fp = fopen(file, "r");
    if (!fp) return AGL40_FILE_NOT_FOUND;
    while (!err && fgets(line, sizeof line, fp)) {
        NckRW r;
        long v[2];
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#') continue;
        if (gud < 0) err = parse_var(line, sep, &r, &name);
        else if (strncmp(line, "GUD;", 4) == 0) {
            if (split_fields(line + 4, ';', f, 3) != 2 || !number(f[0], 1, 9, &v[0]) || !number(f[1], 0, 7, &v[1])) {
                err = AGL40_WRONG_CHAR_ERROR;
                break;
            }
            curGud = (int)v[0];
            curArea = (int)v[1];
            continue;
        } else {
            int k = split_fields(line, ';', f, 4);
            if (k < 2 || !*f[0] || !set_type(&r, f[1], k > 2 ? f[2] : "", k > 3 ? f[3] : "")) err = AGL40_WRONG_CHAR_ERROR;
            r.Area = (uint8_t)curArea;
            r.Unit = 1;
            r.Block = gudBlock[curGud - 1];
            r.Column = (uint16_t)++column[curGud][curArea];
            r.Row = 1;
            name = f[0];
            if (!err && gud > 0 && (curGud != gud || curArea != area)) continue;
        }
        if (err) break;
        if (n == cap) {
            cap = cap ? 2 * cap : 16;
            rw = realloc(rw, cap * sizeof *rw);
            text = realloc(text, cap * sizeof *text);
        }
        rw[n] = r;
        text[n++] = strdup(name);
        textLen += strlen(name) + 1;
    }
    fclose(fp);
    char **out = err || !n ? NULL : malloc(n * sizeof(char *) + textLen);
    for (int i = 0, at = 0; i < n; i++) {
        if (out) {
            out[i] = (char *)(out + n) + at;
            strcpy(out[i], text[i]);
            at += (int)strlen(text[i]) + 1;
        }
        free(text[i]);
    }
    free(text);
    if (!out) {
        free(rw);
        return err;
    }
    *rws = rw;
    *names = out;
    return n;
}

AGL_EXPORT int AGL_NCK_ReadNSKVarFile(const char *file, NckRW **rw, char ***names) { return read_file(file, ';', -1, 0, rw, names); }
AGL_EXPORT int AGL_NCK_ReadCSVVarFile(const char *file, NckRW **rw, char ***names) { return read_file(file, ',', -1, 0, rw, names); }
AGL_EXPORT int AGL_NCK_ReadGUDVarFile(const char *file, NckRW **rw, char ***names) { return read_file(file, ';', 0, 0, rw, names); }

AGL_EXPORT int AGL_NCK_ReadGUDVarFileEx(const char *file, int gudNr, int area, NckRW **rw, char ***names)
{
    if (gudNr < 1 || gudNr > 9 || area < 0 || area > 7) return AGL40_PARAMETER_ERROR;
    return read_file(file, ';', gudNr, area, rw, names);
}

/* frees what read_file returned (the names table is one allocation) */
AGL_EXPORT int AGL_NCK_FreeVarBuff(void **rw, void **names, int count)
{
    (void)count;
    if (rw) { free(*rw); *rw = NULL; }
    if (names) { free(*names); *names = NULL; }
    return AGL40_SUCCESS;
}

/* the alarm buffer's text (bufferSize bytes or up to a 0) into NCKAlarm_ */
AGL_EXPORT int AGL_NCK_ExtractNckAlarm(const char *buffer, int bufferSize, NckAlarm *alarm)
{
    char text[1024], *f[8];
    long v[3];
    int y, mo, d, h, mi, s;
    if (!buffer || bufferSize <= 0 || !alarm) return AGL40_PARAMETER_ERROR;
    int len = (int)strnlen(buffer, bufferSize < (int)sizeof text ? bufferSize : (int)sizeof text - 1);
    memcpy(text, buffer, len);
    text[len] = 0;
    int n = split_fields(text, ';', f, 8);
    if (n < 4 || !number(f[0], 0, 0x7fffffff, &v[0]) || !number(f[1], 0, 0x7fffffff, &v[1]) || !number(f[2], 0, 0x7fffffff, &v[2])
        || sscanf(f[3], "%4d-%2d-%2d %2d:%2d:%2d", &y, &mo, &d, &h, &mi, &s) != 6 || y < 1900 || y > 2155 || mo < 1 || mo > 12)
        return AGL40_WRONG_CHAR_ERROR;
    memset(alarm, 0, sizeof *alarm);
    alarm->Id = (uint32_t)v[0];
    alarm->AlarmNumber = (uint32_t)v[1];
    alarm->ClearInfo = (uint32_t)v[2];
    alarm->Year = (uint8_t)(y - 1900);
    alarm->Month = (uint8_t)(mo - 1);
    alarm->Day = (uint8_t)d;
    alarm->Hour = (uint8_t)h;
    alarm->Minute = (uint8_t)mi;
    alarm->Second = (uint8_t)s;
    static const int t[] = {0, 3, 2, 5, 0, 3, 5, 1, 4, 6, 2, 4};
    int yy = mo < 3 ? y - 1 : y;
    alarm->Weekday = (uint8_t)((yy + yy / 4 - yy / 100 + yy / 400 + t[mo - 1] + d) % 7);
    for (int i = 4; i < n; i++) {
        char *c = f[i] + strspn(f[i], "0123456789");
        NckFilltext *ft = &alarm->Filltext[i - 4];
        if (c != f[i] && *c == ':') {
            ft->Type = atoi(f[i]);
            f[i] = c + 1;
        }
        memcpy(ft->Text, f[i], strnlen(f[i], sizeof ft->Text));
    }
    return 0;
}
