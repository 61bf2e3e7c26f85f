/* Stand-in symbol file: one record per line, fields split by ';', '#' starts a comment line. NODE;path;type[;address][;comment] (path dotted, type PLC[;family]|Group|Tags|DB;DBn|Struct|UDT:name|UDT (a PLC data type; its members take no address)|Bool..LReal|String[n]|WString[n]|Array[lo..hi,..] of T, address DBn.DBXo.b|DBn.DBBo|DBn.DBWo|DBn.DBDo|Mo.b|MBo|MWo|MDo|Io.b|IBo..|Qo.b|QBo..); ALARM;nr;name;type;msgclass;priority;text[|text of signal 2..];info; PROGRAM;name; SYMBOL;absopd;symbol;datatype;comment; DBSYM;absopd;symbol;datatype;comment[;extended comment]; DB;nr;blocktype;blocknr; DECL;block;depth;memclass;name;type;address;initial;comment
 *
 * symbols.c -- stands in for the symbol part of the native AGLink40 driver library: the
 * AGL_Symbolic_* (TIA), AGL_Simotion_* and AGLSym_* (STEP 7 project) entry points that
 * Melrelio.AGLink reaches through AGL64/AGL32 and AGLSym64/AGLSym32. It cannot read real TIA,
 * Simotion or STEP 7 projects: every loader reads the small text format of the first line.
 * One file can hold a tree (NODE, ALARM) for the TIA/Simotion loaders and a symbol table
 * (PROGRAM, SYMBOL, DBSYM, DB, DECL, ALARM) for AGLSym_OpenProject. Records after a PROGRAM line
 * belong to that program. Reads and writes through access handles and the PLC operands that
 * GetReadMixFromText returns reach the simulated PLC memory of the core stand-in (agl40.h).
 */
#define _POSIX_C_SOURCE 200809L
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <ctype.h>
#include "agl40.h"

/* error classes computed as AGL4.cs computes them (0xff000000 | class), like agl40.h */
#define EGLOBAL ERR_GLOBAL
#define E_PARAM (EGLOBAL + 1)
#define E_MEMORY (EGLOBAL + 5)
#define E_BUFF_TOO_SHORT (EGLOBAL + 19)
#define E_FILE_NOT_FOUND (EGLOBAL + 20)
#define E_FILE_NOT_CREATED (EGLOBAL + 23)
#define E_HANDLE (EGLOBAL + 34)
#define ESYMBOLIC ((int)(0xff000000u | 0x00fa0000u))
#define E_NOT_APPLICABLE (ESYMBOLIC + 0)
#define E_INVALID_ELEMENT (ESYMBOLIC + 1)
#define E_BUFFER_TOO_SMALL (ESYMBOLIC + 2)
#define E_PATH_INVALID (ESYMBOLIC + 7)
#define E_PATH_UNKNOWN_FIELD (ESYMBOLIC + 9)
#define E_UNKNOWN_CHILD (ESYMBOLIC + 10)
#define E_ARRAY_INDEX_INVALID (ESYMBOLIC + 13)
#define E_ARRAY_RANGE_INVALID (ESYMBOLIC + 16)
#define ESYM (-524288)
#define S_INVALID_HANDLE (ESYM + 1)
#define S_OPEN_FAILURE_PRJ (ESYM + 2)
#define S_PROGRAM_NOTFOUND (ESYM + 6)
#define S_PARA_ERR (ESYM + 7)
#define S_NO_SYMBOL (ESYM + 13)
#define S_SYMBOL_NOT_FOUND (ESYM + 15)
#define S_OPERAND_INVALID (ESYM + 18)
#define S_NO_DB (ESYM + 20)
#define S_NO_DBSYMBOL (ESYM + 25)
#define S_NO_ALM_DATA (ESYM + 36)
#define S_NO_LANGUAGE (ESYM + 37)
#define S_INVALID_SIGNAL_NO (ESYM + 39)
#define S_INVALID_ADDVAL_NO (ESYM + 41)
#define S_INVALID_BLKTYPE (ESYM + 49)
#define S_INVALID_LIST_HANDLE (ESYM + 50)
#define S_NO_BLK (ESYM + 51)
#define S_NO_DECLARATION (ESYM + 54)

/* AGL4 type codes (TYP_*; AREA_* from agl40.h), HierarchyType, ValueType */
enum { TYP_BIT = 0, TYP_BYTE = 1, TYP_WORD = 2, TYP_DWORD = 3 };
enum { H_ITEM = 0, H_STRUCTURE = 1, H_ARRAY = 2 };
enum { VT_SYSTEM = 0, VT_U8 = 1, VT_U16, VT_U32, VT_U64, VT_I8, VT_I16, VT_I32, VT_I64, VT_C8, VT_C16,
       VT_C32, VT_S8, VT_S16, VT_S32, VT_F32, VT_F64 };
enum { ST_ARRAY = 1004, ST_STRING = 1087, ST_WSTRING = 1101, ST_STRUCT = 1088, ST_GROUP = 1102,
       ST_DATABLOCK = 1106, ST_PLC = 1107, ST_TAGTABLE = 1108, ST_UDT = 1109, ST_UDT_INSTANCE = 1110 };
#define MAGIC_NODE 0x4e4f4445
#define MAGIC_ACCESS 0x41434353
#define MAGIC_PROJECT 0x50524a54
#define LCID 1033

typedef struct { const char *name; int sys, vt, size, fmt, decl; } TypeInfo;
/* size 0 = one bit; fmt = AGLSYM_FORMAT_*; decl = AGL4Sym.DeclarationDataType */
static const TypeInfo types[] = {
    {"Bool", 1012, VT_U8, 0, 1, 1}, {"Byte", 1013, VT_U8, 1, 2, 2}, {"Char", 1014, VT_C8, 1, 3, 3},
    {"Word", 1100, VT_U16, 2, 4, 4}, {"Int", 1060, VT_I16, 2, 5, 5}, {"DWord", 1028, VT_U32, 4, 6, 6},
    {"DInt", 1026, VT_I32, 4, 7, 7}, {"Real", 1082, VT_F32, 4, 8, 8}, {"Date", 1021, VT_U16, 2, 9, 9},
    {"Time_Of_Day", 1090, VT_U32, 4, 10, 10}, {"Time", 1089, VT_I32, 4, 11, 11},
    {"S5Time", 1085, VT_U16, 2, 12, 12}, {"LReal", 1063, VT_F64, 8, -1, 0}, {"SInt", 1086, VT_I8, 1, -1, 0},
    {"USInt", 1095, VT_U8, 1, -1, 0}, {"UInt", 1093, VT_U16, 2, -1, 0}, {"UDInt", 1092, VT_U32, 4, -1, 0},
    {"LInt", 1062, VT_I64, 8, -1, 0}, {"ULInt", 1094, VT_U64, 8, -1, 0}, {"LWord", 1066, VT_U64, 8, -1, 0},
    {"WChar", 1099, VT_C16, 2, -1, 0}, {"String", ST_STRING, VT_S8, 1, 19, 19},
    {"WString", ST_WSTRING, VT_S16, 2, -1, 0}, {NULL, 0, 0, 0, 0, 0}};

static const TypeInfo *find_type(const char *name)
{
    for (const TypeInfo *t = types; t->name; t++)
        if (strcasecmp(t->name, name) == 0) return t;
    return NULL;
}

static void copy_text(char *dst, int max, const char *src)
{
    if (max <= 0) return;
    strncpy(dst, src ? src : "", max - 1);
    dst[max - 1] = 0;
}

/* copies text to a byte buffer without terminator when it fills it; returns the full length */
static int put_text(unsigned char *buf, int len, const char *src)
{
    int n = (int)strlen(src);
    if (buf && len > 0) {
        memcpy(buf, src, n < len ? n : len);
        if (n < len) buf[n] = 0;
    }
    return n;
}

/* ---------------------------------------------------------------- operands */

typedef struct { int area, db, offset, bit, type; } Operand;

/* DB12.DBX4.1, DB12.DBW4, DB12, M20.3, MW10, I0.0 / E0.0, QB1 / AB1, T5, Z3 */
static int parse_operand(const char *s, Operand *op)
{
    char c;
    memset(op, 0, sizeof *op);
    while (isspace((unsigned char)*s)) s++;
    if (strncasecmp(s, "DB", 2) == 0 && isdigit((unsigned char)s[2])) {
        op->area = AREA_DATA;
        op->db = (int)strtol(s + 2, (char **)&s, 10);
        while (*s == ' ') s++;
        if (*s == 0) { op->type = -1; return 1; }
        if (*s != '.' || strncasecmp(s + 1, "DB", 2) != 0) return 0;
        s += 3;
    } else {
        c = (char)toupper((unsigned char)*s);
        if (c == 'M') op->area = AREA_FLAG;
        else if (c == 'I' || c == 'E') op->area = AREA_IN;
        else if (c == 'Q' || c == 'A') op->area = AREA_OUT;
        else return 0;
        s++;
    }
    c = (char)toupper((unsigned char)*s);
    if (c == 'X' || c == 'B' || c == 'W' || c == 'D') s++;
    else if (isdigit((unsigned char)c)) c = 'X';
    else return 0;
    while (*s == ' ') s++;
    if (!isdigit((unsigned char)*s)) return 0;
    op->offset = (int)strtol(s, (char **)&s, 10);
    if (c == 'X') {
        if (*s != '.' || !isdigit((unsigned char)s[1])) return 0;
        op->bit = (int)strtol(s + 1, (char **)&s, 10);
        if (op->bit > 7) return 0;
    }
    while (isspace((unsigned char)*s)) s++;
    if (*s) return 0;
    op->type = c == 'X' ? TYP_BIT : c == 'B' ? TYP_BYTE : c == 'W' ? TYP_WORD : TYP_DWORD;
    return 1;
}

static void format_operand(char *dst, int max, const Operand *op)
{
    static const char width[] = {'X', 'B', 'W', 'D'};
    static const char area[] = {'I', 'Q', 'M'};
    if (op->area == AREA_DATA && op->type == TYP_BIT)
        snprintf(dst, max, "DB%d.DBX%d.%d", op->db, op->offset, op->bit);
    else if (op->area == AREA_DATA)
        snprintf(dst, max, "DB%d.DB%c%d", op->db, width[op->type], op->offset);
    else if (op->type == TYP_BIT)
        snprintf(dst, max, "%c%d.%d", area[op->area], op->offset, op->bit);
    else
        snprintf(dst, max, "%c%c%d", area[op->area], width[op->type], op->offset);
}

/* wildcard match with '*' and '?', alternatives split by ',' ; an empty filter matches all */
static int wild(const char *p, const char *s)
{
    if (*p == 0 || *p == ',') return *s == 0;
    if (*p == '*') return wild(p + 1, s) || (*s && wild(p, s + 1));
    if (*s && (*p == '?' || toupper((unsigned char)*p) == toupper((unsigned char)*s))) return wild(p + 1, s + 1);
    return 0;
}

static int filter_match(const char *filter, const char *a, const char *b)
{
    const char *p = filter;
    if (!filter || !*filter) return 1;
    while (p) {
        while (*p == ' ') p++;
        if ((a && wild(p, a)) || (b && wild(p, b))) return 1;
        p = strchr(p, ',');
        if (p) p++;
    }
    return 0;
}

/* ---------------------------------------------------------------- records */

typedef struct {
    int nr, msgclass, priority, signals, program;
    char name[64], type[64], text[512], info[256];
} Alarm;

typedef struct Tree Tree;
typedef struct Node Node;
struct Node {
    int magic;
    Tree *tree;
    Node *parent;
    char name[128], comment[256], typeName[64];
    const TypeInfo *type;       /* leaf or array element type */
    int sys, hier, family;
    int isIndex;                /* array element */
    Operand addr;               /* first byte (and bit) of the value */
    int dims, lo[4], hi[4];
    int strLen;                 /* String[n] / WString[n] */
    Node **child;
    int nchild, cap;
    Node *typeNode;
};

struct Tree {
    Node *root;
    Alarm *alarms;
    int nalarms, cursor;
};

typedef struct {
    int magic;
    Node *node;
    int count, elemSize;        /* elements in the buffer and bytes each */
    Operand addr;
} Access;

static void *grow(void *p, int *cap, int need, size_t size)
{
    if (need <= *cap) return p;
    *cap = *cap ? *cap * 2 : 8;
    if (*cap < need) *cap = need;
    return realloc(p, (size_t)*cap * size);
}

static int split(char *line, char **f, int max)
{
    int n = 0;
    char *s = line;
    while (n < max) {
        f[n++] = s;
        s = strchr(s, ';');
        if (!s) break;
        *s++ = 0;
    }
    for (int i = n; i < max; i++) f[i] = "";
    return n;
}

static void parse_alarm(char **f, Alarm *a, int program)
{
    memset(a, 0, sizeof *a);
    a->nr = atoi(f[1]);
    copy_text(a->name, sizeof a->name, f[2]);
    copy_text(a->type, sizeof a->type, f[3]);
    a->msgclass = atoi(f[4]);
    a->priority = atoi(f[5]);
    copy_text(a->text, sizeof a->text, f[6]);
    copy_text(a->info, sizeof a->info, f[7]);
    a->signals = 1;
    for (const char *p = a->text; *p; p++)
        if (*p == '|') a->signals++;
    a->program = program;
}

/* the text of one signal (1-based) out of "text1|text2|..." */
static int signal_text(const Alarm *a, int signal, char *dst, int max)
{
    const char *p = a->text;
    if (signal < 1 || signal > a->signals) return 0;
    for (int i = 1; i < signal; i++) p = strchr(p, '|') + 1;
    const char *e = strchr(p, '|');
    int n = e ? (int)(e - p) : (int)strlen(p);
    if (n >= max) n = max - 1;
    memcpy(dst, p, n);
    dst[n] = 0;
    return 1;
}

/* ---------------------------------------------------------------- tree */

static Node *new_node(Tree *t, Node *parent, const char *name)
{
    Node *n = calloc(1, sizeof *n);
    n->magic = MAGIC_NODE;
    n->tree = t;
    n->parent = parent;
    copy_text(n->name, sizeof n->name, name);
    n->addr.type = -1;
    n->hier = H_STRUCTURE;
    n->sys = ST_GROUP;
    if (parent) {
        parent->child = grow(parent->child, &parent->cap, parent->nchild + 1, sizeof(Node *));
        parent->child[parent->nchild++] = n;
    }
    return n;
}

static void free_node(Node *n)
{
    if (!n) return;
    for (int i = 0; i < (n->hier == H_ARRAY ? n->cap : n->nchild); i++) free_node(n->child[i]);
    free(n->child);
    free_node(n->typeNode);
    free(n);
}

static int element_count(const Node *n)
{
    int c = 1;
    for (int d = 0; d < n->dims; d++) c *= n->hi[d] - n->lo[d] + 1;
    return c;
}

static int value_size(const Node *n)
{
    if (n->type && n->type->sys == ST_STRING) return n->strLen + 2;
    if (n->type && n->type->sys == ST_WSTRING) return 2 * n->strLen + 4;
    return n->type ? (n->type->size ? n->type->size : 1) : 0;
}

static Node *child_named(Node *n, const char *name)
{
    for (int i = 0; i < n->nchild; i++)
        if (!n->child[i]->isIndex && strcmp(n->child[i]->name, name) == 0) return n->child[i];
    return NULL;
}

/* element node of an array, made when first asked for */
static Node *array_element(Node *a, int linear)
{
    if (!a->child) {
        a->cap = element_count(a);
        a->child = calloc((size_t)a->cap, sizeof(Node *));
    }
    if (!a->child[linear]) {
        int idx[4], rest = linear;
        char name[96] = "[", part[16];
        for (int d = a->dims - 1; d >= 0; d--) {
            int len = a->hi[d] - a->lo[d] + 1;
            idx[d] = a->lo[d] + rest % len;
            rest /= len;
        }
        for (int d = 0; d < a->dims; d++) {
            snprintf(part, sizeof part, d ? ",%d" : "%d", idx[d]);
            strcat(name, part);
        }
        strcat(name, "]");
        Node *e = calloc(1, sizeof *e);
        e->magic = MAGIC_NODE;
        e->tree = a->tree;
        e->parent = a;
        e->isIndex = 1;
        copy_text(e->name, sizeof e->name, name);
        e->type = a->type;
        e->strLen = a->strLen;
        e->sys = a->type->sys;
        e->hier = H_ITEM;
        e->addr = a->addr;
        if (a->type->size == 0) {
            int bit = a->addr.offset * 8 + a->addr.bit + linear;
            e->addr.offset = bit / 8;
            e->addr.bit = bit % 8;
        } else {
            e->addr.offset += linear * value_size(a);
        }
        a->child[linear] = e;
    }
    return a->child[linear];
}

static int child_count(const Node *n)
{
    return n->hier == H_ARRAY ? element_count(n) : n->nchild;
}

static Node *child_at(Node *n, int i)
{
    if (i < 0 || i >= child_count(n)) return NULL;
    return n->hier == H_ARRAY ? array_element(n, i) : n->child[i];
}

/* "Int", "String[20]", "Array[0..3,1..2] of Real", "UDT:Motor", "UDT" (a PLC data type itself), "Struct", "DB", "PLC" */
static int set_type(Node *n, const char *type, const char *extra)
{
    char buf[128];
    copy_text(buf, sizeof buf, type);
    if (strncasecmp(buf, "Array[", 6) == 0) {
        char *p = buf + 6;
        n->dims = 0;
        while (n->dims < 4) {
            n->lo[n->dims] = (int)strtol(p, &p, 10);
            if (strncmp(p, "..", 2) != 0) return 0;
            n->hi[n->dims] = (int)strtol(p + 2, &p, 10);
            if (n->hi[n->dims] < n->lo[n->dims]) return 0;
            n->dims++;
            if (*p == ']') break;
            if (*p++ != ',') return 0;
        }
        p++;
        while (*p == ' ') p++;
        if (strncasecmp(p, "of ", 3) != 0) return 0;
        if (!set_type(n, p + 3, extra) || !n->type) return 0;
        copy_text(n->typeName, sizeof n->typeName, type);
        n->hier = H_ARRAY;
        n->sys = ST_ARRAY;
        return 1;
    }
    char *br = strchr(buf, '[');
    if (br) {
        n->strLen = atoi(br + 1);
        *br = 0;
    }
    copy_text(n->typeName, sizeof n->typeName, buf);
    if ((n->type = find_type(buf)) != NULL) {
        if ((n->type->sys == ST_STRING || n->type->sys == ST_WSTRING) && !br) n->strLen = 254;
        n->hier = H_ITEM;
        n->sys = n->type->sys;
        return 1;
    }
    n->hier = H_STRUCTURE;
    if (strcasecmp(buf, "PLC") == 0) {
        n->sys = ST_PLC;
        n->family = !*extra ? 2 : strstr(extra, "1500") ? 2 : strstr(extra, "1200") ? 1 : 0;
    } else if (strcasecmp(buf, "Group") == 0) n->sys = ST_GROUP;
    else if (strcasecmp(buf, "Tags") == 0) n->sys = ST_TAGTABLE;
    else if (strcasecmp(buf, "DB") == 0) n->sys = ST_DATABLOCK;
    else if (strcasecmp(buf, "Struct") == 0) n->sys = ST_STRUCT;
    else if (strcasecmp(buf, "UDT") == 0) { n->sys = ST_UDT; copy_text(n->typeName, sizeof n->typeName, n->name); }
    else if (strncasecmp(buf, "UDT:", 4) == 0) {
        n->sys = ST_UDT_INSTANCE;
        copy_text(n->typeName, sizeof n->typeName, buf + 4);
    } else return 0;
    return 1;
}

static int add_node(Tree *t, char **f)
{
    char path[512], *part, *save;
    Node *n = t->root, *c;
    copy_text(path, sizeof path, f[1]);
    for (part = strtok_r(path, ".", &save); part; part = strtok_r(NULL, ".", &save)) {
        c = child_named(n, part);
        n = c ? c : new_node(t, n, part);
    }
    if (n == t->root) return 0;
    if (!set_type(n, f[2], f[3])) return 0;
    if (n->sys != ST_PLC && *f[3] && !parse_operand(f[3], &n->addr)) return 0;
    if (n->type && n->addr.type < 0 && n->parent->sys != ST_UDT) return 0;
    copy_text(n->comment, sizeof n->comment, f[4]);
    return 1;
}

static int load_tree(const char *file, Tree **out)
{
    FILE *fp = fopen(file, "r");
    char line[1024], *f[10];
    if (!fp) return E_FILE_NOT_FOUND;
    Tree *t = calloc(1, sizeof *t);
    /* the root (the project) has no name: paths start below it (the TIA import's CreateFullPath stops there) */
    t->root = new_node(t, NULL, "");
    int cap = 0, ok = 1;
    while (ok && fgets(line, sizeof line, fp)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#') continue;
        split(line, f, 10);
        if (strcmp(f[0], "NODE") == 0) ok = add_node(t, f);
        else if (strcmp(f[0], "ALARM") == 0) {
            t->alarms = grow(t->alarms, &cap, t->nalarms + 1, sizeof(Alarm));
            parse_alarm(f, &t->alarms[t->nalarms++], 0);
        }
    }
    fclose(fp);
    if (!ok) {
        free_node(t->root);
        free(t->alarms);
        free(t);
        return E_PATH_INVALID;
    }
    *out = t;
    return 0;
}

static Node *as_node(void *h)
{
    Node *n = h;
    return n && n->magic == MAGIC_NODE ? n : NULL;
}

static Access *as_access(void *h)
{
    Access *a = h;
    return a && a->magic == MAGIC_ACCESS ? a : NULL;
}

/* "PLC_1.Data.Values[2]" relative to node; quotes around names are dropped */
static Node *node_by_path(Node *n, const char *path, int *errorPos)
{
    const char *p = path;
    char name[128];
    while (*p) {
        int k = 0;
        const char *start = p;
        if (*p == '"') {
            p++;
            while (*p && *p != '"' && k < 127) name[k++] = *p++;
            if (*p == '"') p++;
        } else {
            while (*p && *p != '.' && *p != '[' && k < 127) name[k++] = *p++;
        }
        name[k] = 0;
        if (k) {
            Node *c = child_named(n, name);
            if (!c) { if (errorPos) *errorPos = (int)(start - path); return NULL; }
            n = c;
        }
        if (*p == '[') {
            int idx[4], d = 0;
            const char *at = p;
            p++;
            while (d < 4) {
                idx[d++] = (int)strtol(p, (char **)&p, 10);
                if (*p == ',') p++;
                else break;
            }
            if (*p != ']' || n->hier != H_ARRAY || d != n->dims) { if (errorPos) *errorPos = (int)(at - path); return NULL; }
            p++;
            int linear = 0;
            for (int i = 0; i < d; i++) {
                if (idx[i] < n->lo[i] || idx[i] > n->hi[i]) { if (errorPos) *errorPos = (int)(at - path); return NULL; }
                linear = linear * (n->hi[i] - n->lo[i] + 1) + idx[i] - n->lo[i];
            }
            n = array_element(n, linear);
        }
        if (*p == '.') p++;
        else if (*p) { if (errorPos) *errorPos = (int)(p - path); return NULL; }
    }
    return n;
}

static int path_of(const Node *n, char *buf, int max)
{
    char tmp[2048] = "";
    if (!n->parent) return 0;
    int len = path_of(n->parent, tmp, sizeof tmp);
    if (n->isIndex) snprintf(buf, max, "%s%s", tmp, n->name);
    else snprintf(buf, max, "%s%s%s", tmp, len ? "." : "", n->name);
    return (int)strlen(buf);
}

/* the type of a node: a node of its own carrying the type's name */
static Node *type_node(Node *n)
{
    if (n->typeNode) return n->typeNode;
    if (n->magic == MAGIC_NODE && n->parent == NULL && n->tree->root != n) return n; /* a type node */
    Node *t = calloc(1, sizeof *t);
    t->magic = MAGIC_NODE;
    t->tree = n->tree;
    t->addr.type = -1;
    t->type = n->type;
    t->strLen = n->strLen;
    t->family = n->family;
    if (n->type) {
        t->sys = n->type->sys;
        t->hier = H_ITEM;
        copy_text(t->name, sizeof t->name, n->type->name);
    } else {
        t->sys = n->sys == ST_UDT_INSTANCE ? ST_UDT : n->sys;
        t->hier = H_STRUCTURE;
        copy_text(t->name, sizeof t->name, n->typeName);
    }
    n->typeNode = t;
    return t;
}

/* ---------------------------------------------------------------- PLC memory */

static int plc_rw(agl_plc *p, const Operand *op, int offset, int len, unsigned char *buf, int write)
{
    return write ? agl_mem_write(p, op->area, op->db, offset, len, buf) : agl_mem_read(p, op->area, op->db, offset, len, buf);
}

/* reads or writes the value bytes of an operand: bits one byte per element (0/1) */
static int plc_access(agl_plc *p, const Operand *op, int bitType, int count, int elemSize, unsigned char *buf, int write)
{
    if (!bitType) return plc_rw(p, op, op->offset, count * elemSize, buf, write);
    for (int i = 0; i < count; i++) {
        int r = agl_bit_access(p, op->area, op->db, op->offset * 8 + op->bit + i, buf + i, write);
        if (r) return r;
    }
    return 0;
}

#pragma pack(push, 1)
typedef struct { void *AccessHandle; unsigned char *Buffer; int32_t BufferLen, Result, SError; } SymbolicRW;
typedef struct { uint16_t OpArea, OpType, OpAnz, DBNr, Offset, BitNr; int32_t Result; uint32_t Value; } DataRW40;
typedef struct {
    char AbsOpd[40], Symbol[256], Comment[84], DataType[16];
    int32_t Format;
    uint16_t DBNr, Offset, BitNr, Size;
} DataDbSym40;
typedef struct {
    int32_t Size;
    char AddressTxt[12], MemoryClassTxt[16], DepthTxt[12], NameTxt[32], TypeTxt[96], InitialValueTxt[32], Comment[84];
    int32_t MemoryClass, Depth, Type, AdditionalInfo[14], InitialValueLength;
} DataDeclaration;
#pragma pack(pop)

/* every entry carries its own Result; the job fails with the first entry's error */
static int mix(int connNr, SymbolicRW *rw, int num, int *sError, int timeout, void *userVal, int write)
{
    int result = 0;
    agl_plc *p = agl_conn_plc(connNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!rw || num <= 0) return E_PARAM;
    agl_lock();
    for (int i = 0; i < num; i++) {
        Access *a = as_access(rw[i].AccessHandle);
        rw[i].SError = 0;
        if (!a) rw[i].Result = E_HANDLE;
        else if (rw[i].BufferLen < a->count * a->elemSize) rw[i].Result = E_BUFFER_TOO_SMALL;
        else rw[i].Result = plc_access(p, &a->addr, a->node->type->size == 0, a->count, a->elemSize, rw[i].Buffer, write);
        if (rw[i].Result && result == 0) result = rw[i].Result;
    }
    agl_unlock();
    if (sError) *sError = 0;
    return agl_finish(-1, connNr, timeout, userVal, result);
}

AGL_EXPORT int AGL_Symbolic_ReadMixEx(int connNr, SymbolicRW *rw, int num, int *sError, int timeout, void *userVal)
{
    return mix(connNr, rw, num, sError, timeout, userVal, 0);
}

AGL_EXPORT int AGL_Symbolic_WriteMixEx(int connNr, SymbolicRW *rw, int num, int *sError, int timeout, void *userVal)
{
    return mix(connNr, rw, num, sError, timeout, userVal, 1);
}

AGL_EXPORT int AGL_Simotion_ReadMixEx(int connNr, SymbolicRW *rw, int num, int timeout, void *userVal)
{
    return mix(connNr, rw, num, NULL, timeout, userVal, 0);
}

AGL_EXPORT int AGL_Simotion_WriteMixEx(int connNr, SymbolicRW *rw, int num, int timeout, void *userVal)
{
    return mix(connNr, rw, num, NULL, timeout, userVal, 1);
}

/* ---------------------------------------------------------------- tree entry points */

AGL_EXPORT int AGL_Symbolic_LoadAGLinkSymbolsFromFile(const char *file, void **root)
{
    Tree *t;
    if (!file || !root) return E_PARAM;
    int r = load_tree(file, &t);
    if (r == 0) *root = t->root;
    return r;
}

AGL_EXPORT int AGL_Symbolic_LoadTIAProjectSymbols(const char *file, void **root, int autoExpand)
{
    (void)autoExpand;
    return AGL_Symbolic_LoadAGLinkSymbolsFromFile(file, root);
}

AGL_EXPORT int AGL_Simotion_LoadSTISymbols(const char *file, void **root, int flatArrays)
{
    (void)flatArrays;
    return AGL_Symbolic_LoadAGLinkSymbolsFromFile(file, root);
}

AGL_EXPORT int AGL_Symbolic_FreeHandle(void *h)
{
    Access *a = as_access(h);
    Node *n = as_node(h);
    if (a) {
        a->magic = 0;
        free(a);
        return 0;
    }
    if (!n) return E_HANDLE;
    if (n->tree->root == n) {
        Tree *t = n->tree;
        free_node(n);
        free(t->alarms);
        free(t);
    }
    return 0;
}

AGL_EXPORT int AGL_Simotion_FreeHandle(void *h) { return AGL_Symbolic_FreeHandle(h); }

static void write_node(FILE *fp, Node *n, const char *filter)
{
    char path[2048], addr[64] = "", type[128];
    path_of(n, path, sizeof path);
    int keep = filter_match(filter, path, n->name);
    if (n->hier == H_ARRAY) {
        snprintf(type, sizeof type, "%s", n->typeName);
    } else if (n->sys == ST_UDT_INSTANCE) {
        snprintf(type, sizeof type, "UDT:%s", n->typeName);
    } else if (n->type && n->strLen) {
        snprintf(type, sizeof type, "%s[%d]", n->type->name, n->strLen);
    } else {
        snprintf(type, sizeof type, "%s", n->type ? n->type->name : n->sys == ST_PLC ? "PLC" : n->sys == ST_DATABLOCK ? "DB"
                 : n->sys == ST_STRUCT ? "Struct" : n->sys == ST_TAGTABLE ? "Tags" : n->sys == ST_UDT ? "UDT" : "Group");
    }
    if (n->addr.type >= 0) format_operand(addr, sizeof addr, &n->addr);
    else if (n->addr.area == AREA_DATA && n->addr.db) snprintf(addr, sizeof addr, "DB%d", n->addr.db);
    else if (n->sys == ST_PLC) snprintf(addr, sizeof addr, "%s", n->family == 1 ? "1200" : n->family == 0 ? "300" : "1500");
    if (keep || n->hier == H_STRUCTURE) fprintf(fp, "NODE;%s;%s;%s;%s\n", path, type, addr, n->comment);
    if (n->hier == H_ARRAY) return;
    for (int i = 0; i < n->nchild; i++) write_node(fp, n->child[i], keep ? "" : filter);
}

AGL_EXPORT int AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(void *root, const char *file, const char *filter, unsigned flags, int *errorLine, int *errorPos)
{
    (void)flags;
    Node *n = as_node(root);
    if (!n || !file) return E_PARAM;
    FILE *fp = fopen(file, "w");
    if (!fp) return E_FILE_NOT_CREATED;
    fprintf(fp, "# symbols saved by the AGLink40 stand-in\n");
    for (int i = 0; i < n->nchild; i++) write_node(fp, n->child[i], filter);
    for (int i = 0; i < n->tree->nalarms; i++) {
        Alarm *a = &n->tree->alarms[i];
        fprintf(fp, "ALARM;%d;%s;%s;%d;%d;%s;%s\n", a->nr, a->name, a->type, a->msgclass, a->priority, a->text, a->info);
    }
    fclose(fp);
    if (errorLine) *errorLine = 0;
    if (errorPos) *errorPos = 0;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_SaveAGLinkSymbolsToFile(void *root, const char *file)
{
    return AGL_Symbolic_SaveAGLinkSymbolsToFileWithFilter(root, file, "", 0, NULL, NULL);
}

AGL_EXPORT int AGL_Symbolic_GetChildCount(void *h, int *count)
{
    Node *n = as_node(h);
    if (!n || !count) return E_HANDLE;
    *count = child_count(n);
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetChild(void *h, int index, void **child)
{
    Node *n = as_node(h);
    if (!n || !child) return E_HANDLE;
    Node *c = child_at(n, index);
    if (!c) return E_UNKNOWN_CHILD;
    *child = c;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetChildByName(void *h, const char *name, void **child)
{
    Node *n = as_node(h);
    if (!n || !name || !child) return E_HANDLE;
    Node *c = child_named(n, name);
    if (!c) return E_UNKNOWN_CHILD;
    *child = c;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetName(void *h, unsigned char *buf, int len, int *nameLen)
{
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    int need = (int)strlen(n->name);
    if (nameLen) *nameLen = need;
    if (need > len) return E_BUFF_TOO_SHORT;
    put_text(buf, len, n->name);
    return 0;
}

AGL_EXPORT int AGL_Simotion_GetName(void *h, unsigned char *buf, int len)
{
    int used;
    return AGL_Symbolic_GetName(h, buf, len, &used);
}

AGL_EXPORT int AGL_Symbolic_GetPath(void *h, unsigned char *buf, int max, int *used)
{
    char path[2048];
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    int need = path_of(n, path, sizeof path);
    if (used) *used = need;
    if (need > max) return E_BUFF_TOO_SHORT;
    put_text(buf, max, path);
    return 0;
}

#define NODE_GETTER(fn, expr)                  \
    AGL_EXPORT int fn(void *h, int *out)                  \
    {                                          \
        Node *n = as_node(h);                  \
        if (!n || !out) return E_HANDLE;       \
        *out = (expr);                         \
        return 0;                              \
    }
NODE_GETTER(AGL_Symbolic_GetSystemType, n->sys)
NODE_GETTER(AGL_Symbolic_GetHierarchyType, n->hier)
NODE_GETTER(AGL_Symbolic_GetValueType, n->type ? n->type->vt : VT_SYSTEM)
NODE_GETTER(AGL_Symbolic_GetPermissionType, 4 /* READ_WRITE */)
NODE_GETTER(AGL_Symbolic_GetTypeState, 1 /* VALID */)
NODE_GETTER(AGL_Symbolic_GetSystemTypeState, 0 /* VALID */)
NODE_GETTER(AGL_Symbolic_GetSegmentType, !n->parent ? 0 : n->isIndex ? 2 : 1)
NODE_GETTER(AGL_Symbolic_GetArrayElementCount, n->hier == H_ARRAY ? element_count(n) : 0)
NODE_GETTER(AGL_Symbolic_GetCommentCultureCount, n->comment[0] ? 1 : 0)
NODE_GETTER(AGL_Simotion_GetSystemType, n->sys)
NODE_GETTER(AGL_Simotion_GetHierarchyType, n->hier)
NODE_GETTER(AGL_Simotion_GetValueType, n->type ? n->type->vt : VT_SYSTEM)
NODE_GETTER(AGL_Simotion_GetPermissionType, 4)
NODE_GETTER(AGL_Simotion_GetChildCount, child_count(n))
NODE_GETTER(AGL_Symbolic_GetProjectEditingCulture, LCID)
NODE_GETTER(AGL_Symbolic_GetProjectReferenceCulture, LCID)
NODE_GETTER(AGL_Symbolic_GetProjectCultureCount, 1)

AGL_EXPORT int AGL_Symbolic_GetS7PlcFamily(void *h, int *family)
{
    Node *n = as_node(h);
    if (!n || !family) return E_HANDLE;
    if (n->sys != ST_PLC) return E_NOT_APPLICABLE;
    *family = n->family;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetProjectCulture(void *h, int index, int *lcid)
{
    if (!as_node(h) || !lcid) return E_HANDLE;
    if (index != 0) return E_PARAM;
    *lcid = LCID;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetCommentCulture(void *h, int index, int *lcid)
{
    Node *n = as_node(h);
    if (!n || !lcid) return E_HANDLE;
    if (index != 0 || !n->comment[0]) return E_PARAM;
    *lcid = LCID;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetComment(void *h, int lcid, unsigned char *buf, int max, int *used)
{
    (void)lcid;
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    int need = (int)strlen(n->comment);
    if (used) *used = need;
    if (need > max) return E_BUFF_TOO_SHORT;
    put_text(buf, max, n->comment);
    return 0;
}

AGL_EXPORT int AGL_Simotion_GetChild(void *h, int index, void **child) { return AGL_Symbolic_GetChild(h, index, child); }

AGL_EXPORT int AGL_Symbolic_GetLocalOffset(void *h, unsigned *byteOffset, unsigned *bitOffset)
{
    Node *n = as_node(h);
    if (!n || !byteOffset || !bitOffset) return E_HANDLE;
    if (n->addr.type < 0) return E_NOT_APPLICABLE;
    *byteOffset = (unsigned)n->addr.offset;
    *bitOffset = (unsigned)n->addr.bit;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetArrayDimensionCount(void *h, int *count)
{
    Node *n = as_node(h);
    if (!n || !count) return E_HANDLE;
    if (n->hier != H_ARRAY) return E_NOT_APPLICABLE;
    *count = n->dims;
    return 0;
}

/* dimensions count from 1 */
AGL_EXPORT int AGL_Symbolic_GetArrayDimension(void *h, int dimension, int *lower, int *upper)
{
    Node *n = as_node(h);
    if (!n || !lower || !upper) return E_HANDLE;
    if (n->hier != H_ARRAY) return E_NOT_APPLICABLE;
    if (dimension < 1 || dimension > n->dims) return E_ARRAY_INDEX_INVALID;
    *lower = n->lo[dimension - 1];
    *upper = n->hi[dimension - 1];
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetMaxStringSize(void *h, int *size)
{
    Node *n = as_node(h);
    if (!n || !size) return E_HANDLE;
    if (!n->type || (n->type->sys != ST_STRING && n->type->sys != ST_WSTRING)) return E_NOT_APPLICABLE;
    *size = n->strLen;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetType(void *h, void **typeNode)
{
    Node *n = as_node(h);
    if (!n || !typeNode) return E_HANDLE;
    *typeNode = type_node(n);
    return 0;
}

AGL_EXPORT int AGL_Symbolic_DatablockGetNumber(void *h, int *number)
{
    Node *n = as_node(h);
    if (!n || !number) return E_HANDLE;
    if (n->sys != ST_DATABLOCK) return E_NOT_APPLICABLE;
    *number = n->addr.db;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_DatablockGetType(void *h, int *type)
{
    Node *n = as_node(h);
    if (!n || !type) return E_HANDLE;
    if (n->sys != ST_DATABLOCK) return E_NOT_APPLICABLE;
    *type = 4; /* dt_Standard_DB */
    return 0;
}

AGL_EXPORT int AGL_Symbolic_DatablockIsSymbolic(void *h, int *value)
{
    Node *n = as_node(h);
    if (!n || !value) return E_HANDLE;
    if (n->sys != ST_DATABLOCK) return E_NOT_APPLICABLE;
    *value = 1;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetNodeByPath(void *h, const char *path, void **found, int *errorPos)
{
    Node *n = as_node(h);
    if (!n || !path || !found) return E_HANDLE;
    Node *r = node_by_path(n, path, errorPos);
    if (!r) return E_PATH_UNKNOWN_FIELD;
    *found = r;
    return 0;
}

AGL_EXPORT int AGL_Simotion_GetNodeByPath(void *h, const char *path, void **found, int *errorPos)
{
    return AGL_Symbolic_GetNodeByPath(h, path, found, errorPos);
}

/* ---------------------------------------------------------------- access handles */

static int make_access(Node *n, int first, int count, void **out)
{
    if (!out) return E_PARAM;
    if (n->hier == H_STRUCTURE || !n->type || n->addr.type < 0) return E_NOT_APPLICABLE;
    int total = n->hier == H_ARRAY ? element_count(n) : 1;
    if (first < 0 || count < 1 || first + count > total) return E_ARRAY_RANGE_INVALID;
    Access *a = calloc(1, sizeof *a);
    a->magic = MAGIC_ACCESS;
    a->node = n;
    a->count = count;
    a->elemSize = value_size(n);
    a->addr = n->hier == H_ARRAY ? array_element(n, first)->addr : n->addr;
    *out = a;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_CreateAccess(void *h, void **access)
{
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    return make_access(n, 0, n->hier == H_ARRAY ? element_count(n) : 1, access);
}

AGL_EXPORT int AGL_Simotion_CreateAccess(void *h, void **access) { return AGL_Symbolic_CreateAccess(h, access); }

AGL_EXPORT int AGL_Symbolic_CreateAccessByPath(void *h, const char *path, void **access, int *errorPos)
{
    void *found;
    int r = AGL_Symbolic_GetNodeByPath(h, path, &found, errorPos);
    return r ? r : AGL_Symbolic_CreateAccess(found, access);
}

AGL_EXPORT int AGL_Simotion_CreateAccessByPath(void *h, const char *path, void **access, int *errorPos)
{
    return AGL_Symbolic_CreateAccessByPath(h, path, access, errorPos);
}

static int linear_index(Node *n, const int *index, int count, int *linear)
{
    if (n->hier != H_ARRAY) return E_NOT_APPLICABLE;
    if (!index || count != n->dims) return E_ARRAY_INDEX_INVALID;
    *linear = 0;
    for (int d = 0; d < count; d++) {
        if (index[d] < n->lo[d] || index[d] > n->hi[d]) return E_ARRAY_INDEX_INVALID;
        *linear = *linear * (n->hi[d] - n->lo[d] + 1) + index[d] - n->lo[d];
    }
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetArrayIndexAsLinearIndex(void *h, const int *index, int count, int *linear)
{
    Node *n = as_node(h);
    if (!n || !linear) return E_HANDLE;
    return linear_index(n, index, count, linear);
}

AGL_EXPORT int AGL_Symbolic_GetArrayLinearIndexAsIndex(void *h, int linear, int *index, int max, int *count)
{
    Node *n = as_node(h);
    if (!n || !count) return E_HANDLE;
    if (n->hier != H_ARRAY) return E_NOT_APPLICABLE;
    if (linear < 0 || linear >= element_count(n)) return E_ARRAY_INDEX_INVALID;
    *count = n->dims;
    if (max < n->dims || !index) return E_BUFF_TOO_SHORT;
    for (int d = n->dims - 1; d >= 0; d--) {
        int len = n->hi[d] - n->lo[d] + 1;
        index[d] = n->lo[d] + linear % len;
        linear /= len;
    }
    return 0;
}

AGL_EXPORT int AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(void *h, int linear, int count, void **access)
{
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    if (n->hier != H_ARRAY) return E_NOT_APPLICABLE;
    return make_access(n, linear, count, access);
}

AGL_EXPORT int AGL_Symbolic_CreateArrayAccessByLinearIndex(void *h, int linear, void **access)
{
    return AGL_Symbolic_CreateArrayRangeAccessByLinearIndex(h, linear, 1, access);
}

AGL_EXPORT int AGL_Symbolic_CreateArrayRangeAccessByIndex(void *h, const int *index, int indexCount, int count, void **access)
{
    int linear, r;
    Node *n = as_node(h);
    if (!n) return E_HANDLE;
    if ((r = linear_index(n, index, indexCount, &linear)) != 0) return r;
    return make_access(n, linear, count, access);
}

AGL_EXPORT int AGL_Symbolic_CreateArrayAccessByIndex(void *h, const int *index, int indexCount, void **access)
{
    return AGL_Symbolic_CreateArrayRangeAccessByIndex(h, index, indexCount, 1, access);
}

#define ACCESS_GETTER(fn, expr)                \
    AGL_EXPORT int fn(void *h, int *out)                  \
    {                                          \
        Access *a = as_access(h);              \
        if (!a || !out) return E_HANDLE;       \
        *out = (expr);                         \
        return 0;                              \
    }
ACCESS_GETTER(AGL_Symbolic_GetAccessBufferSize, a->count * a->elemSize)
ACCESS_GETTER(AGL_Symbolic_GetAccessBufferElementSize, a->elemSize)
ACCESS_GETTER(AGL_Symbolic_GetAccessBufferElementCount, a->count)
ACCESS_GETTER(AGL_Symbolic_GetAccessStringSize, a->node->strLen)
ACCESS_GETTER(AGL_Symbolic_GetAccessElementSystemType, a->node->type->sys)
ACCESS_GETTER(AGL_Symbolic_GetAccessElementValueType, a->node->type->vt)

/* the buffer holds the PLC's bytes (big endian); element i starts at i * elemSize */
static unsigned char *element_at(void *h, unsigned char *buf, int len, int element, int size, int *err)
{
    Access *a = as_access(h);
    *err = 0;
    if (!a || !buf) { *err = E_HANDLE; return NULL; }
    if (element < 0 || element >= a->count) { *err = E_INVALID_ELEMENT; return NULL; }
    if ((element + 1) * a->elemSize > len || size > a->elemSize) { *err = E_BUFFER_TOO_SMALL; return NULL; }
    return buf + element * a->elemSize;
}

static uint64_t get_be(const unsigned char *p, int size)
{
    uint64_t v = 0;
    for (int i = 0; i < size; i++) v = v << 8 | p[i];
    return v;
}

static void set_be(unsigned char *p, int size, uint64_t v)
{
    for (int i = size - 1; i >= 0; i--, v >>= 8) p[i] = (unsigned char)v;
}

#define BUFFER_ACCESS(suffix, ctype, size)                                                    \
    AGL_EXPORT int AGL_Symbolic_GetAccessBuffer##suffix(void *h, unsigned char *buf, int len, int element, ctype *value) \
    {                                                                                         \
        int err;                                                                              \
        unsigned char *p = element_at(h, buf, len, element, size, &err);                      \
        if (!p) return err;                                                                   \
        uint64_t v = get_be(p, size);                                                         \
        memcpy(value, (char *)&v, sizeof(ctype)); /* little endian host */                   \
        return 0;                                                                             \
    }                                                                                         \
    AGL_EXPORT int AGL_Symbolic_SetAccessBuffer##suffix(void *h, unsigned char *buf, int len, int element, ctype value) \
    {                                                                                         \
        int err;                                                                              \
        uint64_t v = 0;                                                                       \
        unsigned char *p = element_at(h, buf, len, element, size, &err);                      \
        if (!p) return err;                                                                   \
        memcpy((char *)&v, &value, sizeof(ctype));                                            \
        set_be(p, size, v);                                                                   \
        return 0;                                                                             \
    }
BUFFER_ACCESS(UInt8, uint8_t, 1)
BUFFER_ACCESS(UInt16, uint16_t, 2)
BUFFER_ACCESS(UInt32, uint32_t, 4)
BUFFER_ACCESS(UInt64, uint64_t, 8)
BUFFER_ACCESS(Int8, int8_t, 1)
BUFFER_ACCESS(Int16, int16_t, 2)
BUFFER_ACCESS(Int32, int32_t, 4)
BUFFER_ACCESS(Int64, int64_t, 8)
BUFFER_ACCESS(Float32, float, 4)
BUFFER_ACCESS(Float64, double, 8)
BUFFER_ACCESS(Char8, uint8_t, 1)
BUFFER_ACCESS(Char16, uint16_t, 2)

/* S7 STRING: max length byte, actual length byte, characters */
AGL_EXPORT int AGL_Symbolic_GetAccessBufferString8(void *h, unsigned char *buf, int len, int element, unsigned char *str, int maxChars, int *charCount)
{
    int err;
    unsigned char *p = element_at(h, buf, len, element, 2, &err);
    if (!p) return err;
    int n = p[1] < p[0] ? p[1] : p[0];
    if (charCount) *charCount = n < maxChars ? n : maxChars;
    memcpy(str, p + 2, n < maxChars ? n : maxChars);
    return 0;
}

AGL_EXPORT int AGL_Symbolic_SetAccessBufferString8(void *h, unsigned char *buf, int len, int element, const unsigned char *str, int charCount)
{
    int err;
    unsigned char *p = element_at(h, buf, len, element, 2, &err);
    if (!p) return err;
    Access *a = h;
    if (charCount > a->node->strLen) return E_BUFFER_TOO_SMALL;
    p[0] = (unsigned char)a->node->strLen;
    p[1] = (unsigned char)charCount;
    memcpy(p + 2, str, charCount);
    return 0;
}

/* S7 WSTRING: max length word, actual length word, UTF-16 characters (all big endian) */
AGL_EXPORT int AGL_Symbolic_GetAccessBufferString16(void *h, unsigned char *buf, int len, int element, uint16_t *str, int maxChars, int *charCount)
{
    int err;
    unsigned char *p = element_at(h, buf, len, element, 4, &err);
    if (!p) return err;
    int max = (int)get_be(p, 2), n = (int)get_be(p + 2, 2);
    if (n > max) n = max;
    if (n > maxChars) n = maxChars;
    for (int i = 0; i < n; i++) str[i] = (uint16_t)get_be(p + 4 + 2 * i, 2);
    if (charCount) *charCount = n;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_SetAccessBufferString16(void *h, unsigned char *buf, int len, int element, const uint16_t *str, int charCount)
{
    int err;
    unsigned char *p = element_at(h, buf, len, element, 4, &err);
    if (!p) return err;
    Access *a = h;
    if (charCount > a->node->strLen) return E_BUFFER_TOO_SMALL;
    set_be(p, 2, (uint64_t)a->node->strLen);
    set_be(p + 2, 2, (uint64_t)charCount);
    for (int i = 0; i < charCount; i++) set_be(p + 4 + 2 * i, 2, str[i]);
    return 0;
}

/* ---------------------------------------------------------------- TIA alarms */

static Tree *plc_tree(void *h)
{
    Node *n = as_node(h);
    return n ? n->tree : NULL;
}

static int alarm_step(void *h, unsigned *nr, int first)
{
    Tree *t = plc_tree(h);
    if (!t || !nr) return E_HANDLE;
    if (first) t->cursor = 0;
    if (t->cursor >= t->nalarms) return S_NO_ALM_DATA;
    *nr = (unsigned)t->alarms[t->cursor++].nr;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_FindFirstAlarmData(void *h, unsigned *nr) { return alarm_step(h, nr, 1); }
AGL_EXPORT int AGL_Symbolic_FindNextAlarmData(void *h, unsigned *nr) { return alarm_step(h, nr, 0); }

AGL_EXPORT int AGL_Symbolic_FindCloseAlarmData(void *h)
{
    Tree *t = plc_tree(h);
    if (!t) return E_HANDLE;
    t->cursor = 0;
    return 0;
}

static Alarm *tree_alarm(void *h, unsigned nr)
{
    Tree *t = plc_tree(h);
    for (int i = 0; t && i < t->nalarms; i++)
        if ((unsigned)t->alarms[i].nr == nr) return &t->alarms[i];
    return NULL;
}

static int alarm_string(void *h, unsigned nr, int which, int index, unsigned char *buf, int len, int *needed)
{
    char text[512] = "";
    Alarm *a = tree_alarm(h, nr);
    if (!plc_tree(h)) return E_HANDLE;
    if (!a) return S_NO_ALM_DATA;
    if (which == 0) signal_text(a, 1, text, sizeof text);
    else if (which == 1) copy_text(text, sizeof text, a->info);
    else if (index != 1) return S_INVALID_ADDVAL_NO;
    else copy_text(text, sizeof text, a->name);
    int n = put_text(buf, len, text);
    if (needed) *needed = n;
    return 0;
}

AGL_EXPORT int AGL_Symbolic_GetAlarmText(void *h, unsigned nr, int language, unsigned char *buf, int len, int *needed)
{
    (void)language;
    return alarm_string(h, nr, 0, 0, buf, len, needed);
}

AGL_EXPORT int AGL_Symbolic_GetAlarmInfo(void *h, unsigned nr, int language, unsigned char *buf, int len, int *needed)
{
    (void)language;
    return alarm_string(h, nr, 1, 0, buf, len, needed);
}

/* additional text 1 is the alarm's name */
AGL_EXPORT int AGL_Symbolic_GetAlarmAddText(void *h, unsigned nr, int index, int language, unsigned char *buf, int len, int *needed)
{
    (void)language;
    return alarm_string(h, nr, 2, index, buf, len, needed);
}

#pragma pack(push, 1)
typedef struct {
    char Name[256], Type[256], Path[256], ClassDisplayName[256], Text[512], Info[512], AddText[9][512];
    int32_t MsgClass, Priority, AckGroup;
    int8_t Acknowledge, InfoReport;
} DataAlarm40Tia;
#pragma pack(pop)

/* the alarm's record as the single calls above give it: additional text 1 its name, the path
 * the PLC node's; the format has no class name, acknowledgement group or info report */
AGL_EXPORT int AGL_Symbolic_GetAlarmData(void *h, unsigned nr, int language, DataAlarm40Tia *out)
{
    (void)language;
    Node *n = as_node(h);
    if (!n || !out) return E_HANDLE;
    Alarm *a = tree_alarm(h, nr);
    if (!a) return S_NO_ALM_DATA;
    memset(out, 0, sizeof *out);
    copy_text(out->Name, sizeof out->Name, a->name);
    copy_text(out->Type, sizeof out->Type, a->type);
    path_of(n, out->Path, sizeof out->Path);
    signal_text(a, 1, out->Text, sizeof out->Text);
    copy_text(out->Info, sizeof out->Info, a->info);
    copy_text(out->AddText[0], sizeof out->AddText[0], a->name);
    out->MsgClass = a->msgclass;
    out->Priority = a->priority;
    out->Acknowledge = 1;
    return 0;
}

/* ---------------------------------------------------------------- TIA messages of the PLC */

#pragma pack(push, 1)
typedef struct {
    int8_t MsgType;
    uint8_t Priority, State;
    uint64_t CPUAlarmId;
    uint32_t ClientAlarmId;
    uint64_t Timestamp;
    int32_t AnzAddValues;
    struct { int32_t DataTyp, DataLen; uint8_t Data[512]; } AlarmAddVal[17];
} S7AlarmTia;

/* S7_ALARM_TIAEX: S7_ALARM_TIA followed by producer, class, group, texts and their language */
typedef struct {
    S7AlarmTia Alarm;
    uint8_t Producer;
    uint16_t MsgClass;
    uint8_t GroupId;
    char InfoText[257], AlarmText[257], AdditionalText[9][257];
    uint16_t UsedTextLCID;
} S7AlarmTiaEx;
#pragma pack(pop)

static int from_bcd(uint8_t b) { return (b >> 4) * 10 + (b & 15); }

/* S7 DATE_AND_TIME bytes to nanoseconds since 1970 */
static uint64_t stamp_ns(const uint8_t *dt)
{
    static const int days[] = {0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334};
    int y = from_bcd(dt[0]), m = from_bcd(dt[1]), d = from_bcd(dt[2]);
    y += y < 90 ? 2000 : 1900;
    if (m < 1 || m > 12) return 0;
    int64_t day = (int64_t)(y - 1970) * 365 + (y - 1969) / 4 + days[m - 1] + d - 1 + (m > 2 && y % 4 == 0);
    int64_t ms = ((day * 24 + from_bcd(dt[3])) * 60 + from_bcd(dt[4])) * 60000 + from_bcd(dt[5]) * 1000 + from_bcd(dt[6]) * 10 + (dt[7] >> 4);
    return (uint64_t)ms * 1000000u;
}

/* the open (unacknowledged) messages of the PLC, the CPU alarm id being the message's serial;
 * records of size bytes (ex: S7AlarmTiaEx, whose texts stay empty: the simulated PLC's messages
 * are its operating state events, produced by the operating state (1), with no texts) */
static int read_open_msg(int connNr, void *out, int count, int *needed, int timeout, void *userVal, int ex, int lcid)
{
    agl_plc *p = agl_conn_plc(connNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!out || !needed || count <= 0) return E_PARAM;
    int n = 0;
    size_t size = ex ? sizeof(S7AlarmTiaEx) : sizeof(S7AlarmTia);
    agl_lock();
    for (agl_msg *m = p->msgs; m; m = m->next) {
        if (!m->open) continue;
        if (n < count) {
            S7AlarmTia *a = (S7AlarmTia *)((char *)out + n * size);
            memset(a, 0, size);
            a->MsgType = 1;
            a->State = (uint8_t)m->state;
            a->CPUAlarmId = m->serial;
            a->ClientAlarmId = m->eventId;
            a->Timestamp = stamp_ns(m->stamp);
            if (ex) {
                ((S7AlarmTiaEx *)a)->Producer = 1;
                ((S7AlarmTiaEx *)a)->UsedTextLCID = (uint16_t)lcid;
            }
        }
        n++;
    }
    agl_unlock();
    *needed = n;
    return agl_finish(-1, connNr, timeout, userVal, 0);
}

AGL_EXPORT int AGL_Symbolic_ReadOpenMsg(int connNr, S7AlarmTia *out, int count, int *needed, int timeout, void *userVal)
{
    return read_open_msg(connNr, out, count, needed, timeout, userVal, 0, 0);
}

AGL_EXPORT int AGL_Symbolic_ReadOpenMsgEx(int connNr, int lcid, S7AlarmTiaEx *out, int version, int count, int *needed, int timeout, void *userVal)
{
    (void)version;
    return read_open_msg(connNr, out, count, needed, timeout, userVal, 1, lcid);
}

AGL_EXPORT int AGL_Symbolic_AckMsg(int connNr, uint64_t cpuAlarmId, int timeout, void *userVal)
{
    int err = E_PARAM;
    agl_plc *p = agl_conn_plc(connNr);
    if (!p) return AGL40_NOT_CONNECTED;
    agl_lock();
    for (agl_msg *m = p->msgs; m; m = m->next)
        if (m->serial == cpuAlarmId) {
            m->ackState = 1;
            m->open = 0;
            err = 0;
        }
    agl_unlock();
    return agl_finish(-1, connNr, timeout, userVal, err);
}

/* 1 full access, 3 with a password set (as AGL_ReadProtLevel) */
AGL_EXPORT int AGL_Symbolic_GetCurrentProtectionLevel(int connNr, int *level, int timeout, void *userVal)
{
    agl_plc *p = agl_conn_plc(connNr);
    if (!p) return AGL40_NOT_CONNECTED;
    if (!level) return E_PARAM;
    *level = p->password_set ? 3 : 1;
    return agl_finish(-1, connNr, timeout, userVal, 0);
}

/* ---------------------------------------------------------------- STEP 7 projects (AGLSym_*) */

typedef struct {
    int program;
    Operand op;
    char absopd[64], symbol[256], datatype[32], comment[256], excomment[1024];
} Sym;

typedef struct {
    int program, blkType, blkNr, depth, memclass, type;
    char name[64], typeTxt[128], address[16], initial[256], comment[128];
} Decl;

typedef struct { int program, db, depType, depNr; } DbDep;

typedef struct {
    int blkType, blkNr, index, open;
    char filter[128];
} DeclFind;

typedef struct {
    int magic, selected, nprograms;
    char programs[8][128];
    Sym *syms, *dbsyms;
    int nsyms, ndbsyms;
    Decl *decls;
    int ndecls;
    DbDep *deps;
    int ndeps;
    Alarm *alarms;
    int nalarms;
    int progCursor, symCursor, dbCursor, dbCursorDb, almCursor, langCursor, alarmsOpen, defaultLanguage;
    char symFilter[128], dbFilter[128];
    DeclFind finds[16];
} Project;

static int g_language = 0;

static Project *as_project(void *h)
{
    Project *p = h;
    return p && p->magic == MAGIC_PROJECT ? p : NULL;
}

static const char *block_names[] = {"DB", "FB", "FC", "OB", "UDT", "SFB", "SFC"};

/* "FB1" -> type 1, nr 1 (AGL4Sym.BlockType) */
static int parse_block(const char *s, int *type, int *nr)
{
    for (int t = 6; t >= 0; t--) {
        size_t l = strlen(block_names[t]);
        if (strncasecmp(s, block_names[t], l) == 0 && isdigit((unsigned char)s[l])) {
            *type = t;
            *nr = atoi(s + l);
            return 1;
        }
    }
    return 0;
}

static int memclass_code(const char *s)
{
    static const char *names[] = {"NONE", "IN", "OUT", "IN_OUT", "STAT", "TEMP", "RET_VAL"};
    for (int i = 0; i < 7; i++)
        if (strcasecmp(s, names[i]) == 0) return i;
    return 0;
}

static int decl_type_code(const char *s)
{
    const TypeInfo *t;
    char base[64];
    copy_text(base, sizeof base, s);
    base[strcspn(base, "[ ")] = 0;
    if (strncasecmp(s, "ARRAY", 5) == 0) return 16;
    if (strcasecmp(base, "STRUCT") == 0) return 17;
    if (strcasecmp(base, "END_STRUCT") == 0) return 42;
    if (strncasecmp(base, "UDT", 3) == 0) return 18;
    if (strcasecmp(base, "DATE_AND_TIME") == 0) return 14;
    if (strcasecmp(base, "TIMER") == 0) return 29;
    if (strcasecmp(base, "COUNTER") == 0) return 28;
    if (strcasecmp(base, "POINTER") == 0) return 20;
    if (strcasecmp(base, "ANY") == 0) return 22;
    t = find_type(base);
    return t ? t->decl : 0;
}

static int parse_sym(char **f, Sym *s, int program)
{
    memset(s, 0, sizeof *s);
    s->program = program;
    copy_text(s->absopd, sizeof s->absopd, f[1]);
    copy_text(s->symbol, sizeof s->symbol, f[2]);
    copy_text(s->datatype, sizeof s->datatype, f[3]);
    copy_text(s->comment, sizeof s->comment, f[4]);
    copy_text(s->excomment, sizeof s->excomment, f[5]);
    return parse_operand(s->absopd, &s->op);
}

AGL_EXPORT int AGLSym_OpenProject(const char *file, void **handle)
{
    FILE *fp;
    char line[2048], *f[10];
    int capS = 0, capD = 0, capL = 0, capA = 0, capB = 0, ok = 1, program = 0;
    if (!file || !handle) return S_PARA_ERR;
    if (!(fp = fopen(file, "r"))) return S_OPEN_FAILURE_PRJ;
    Project *p = calloc(1, sizeof *p);
    p->magic = MAGIC_PROJECT;
    p->defaultLanguage = LCID;
    while (ok && fgets(line, sizeof line, fp)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#') continue;
        split(line, f, 10);
        if (strcmp(f[0], "PROGRAM") == 0 && p->nprograms < 8) {
            copy_text(p->programs[p->nprograms], 128, f[1]);
            program = p->nprograms++;
        } else if (strcmp(f[0], "SYMBOL") == 0) {
            p->syms = grow(p->syms, &capS, p->nsyms + 1, sizeof(Sym));
            ok = parse_sym(f, &p->syms[p->nsyms++], program);
        } else if (strcmp(f[0], "DBSYM") == 0) {
            p->dbsyms = grow(p->dbsyms, &capD, p->ndbsyms + 1, sizeof(Sym));
            ok = parse_sym(f, &p->dbsyms[p->ndbsyms], program) && p->dbsyms[p->ndbsyms].op.area == AREA_DATA;
            p->ndbsyms++;
        } else if (strcmp(f[0], "DB") == 0) {
            p->deps = grow(p->deps, &capB, p->ndeps + 1, sizeof(DbDep));
            DbDep *d = &p->deps[p->ndeps++];
            d->program = program;
            d->db = atoi(f[1]);
            d->depNr = atoi(f[3]);
            d->depType = -1;
            for (int t = 0; t < 7; t++)
                if (strcasecmp(f[2], block_names[t]) == 0) d->depType = t;
        } else if (strcmp(f[0], "DECL") == 0) {
            p->decls = grow(p->decls, &capL, p->ndecls + 1, sizeof(Decl));
            Decl *d = &p->decls[p->ndecls++];
            memset(d, 0, sizeof *d);
            d->program = program;
            ok = parse_block(f[1], &d->blkType, &d->blkNr);
            d->depth = atoi(f[2]);
            d->memclass = memclass_code(f[3]);
            copy_text(d->name, sizeof d->name, f[4]);
            copy_text(d->typeTxt, sizeof d->typeTxt, f[5]);
            d->type = decl_type_code(f[5]);
            copy_text(d->address, sizeof d->address, f[6]);
            copy_text(d->initial, sizeof d->initial, f[7]);
            copy_text(d->comment, sizeof d->comment, f[8]);
        } else if (strcmp(f[0], "ALARM") == 0) {
            p->alarms = grow(p->alarms, &capA, p->nalarms + 1, sizeof(Alarm));
            parse_alarm(f, &p->alarms[p->nalarms++], program);
        }
    }
    fclose(fp);
    if (!ok) {
        free(p->syms); free(p->dbsyms); free(p->decls); free(p->deps); free(p->alarms); free(p);
        return S_OPERAND_INVALID;
    }
    *handle = p;
    return 0;
}

AGL_EXPORT int AGLSym_CloseProject(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->magic = 0;
    free(p->syms); free(p->dbsyms); free(p->decls); free(p->deps); free(p->alarms); free(p);
    return 0;
}

AGL_EXPORT int AGLSym_SetLanguage(int language)
{
    g_language = language;
    return 0;
}

AGL_EXPORT int AGLSym_GetProgramCount(void *h, int *count)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = p->nprograms;
    return 0;
}

static int program_step(void *h, char *buf, int first)
{
    Project *p = as_project(h);
    if (!p || !buf) return S_INVALID_HANDLE;
    if (first) p->progCursor = 0;
    if (p->progCursor >= p->nprograms) return S_PROGRAM_NOTFOUND;
    copy_text(buf, 128, p->programs[p->progCursor++]);
    return 0;
}

AGL_EXPORT int AGLSym_FindFirstProgram(void *h, char *buf) { return program_step(h, buf, 1); }
AGL_EXPORT int AGLSym_FindNextProgram(void *h, char *buf) { return program_step(h, buf, 0); }

AGL_EXPORT int AGLSym_FindCloseProgram(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->progCursor = 0;
    return 0;
}

AGL_EXPORT int AGLSym_SelectProgram(void *h, const char *name)
{
    Project *p = as_project(h);
    if (!p || !name) return S_INVALID_HANDLE;
    for (int i = 0; i < p->nprograms; i++)
        if (strcmp(p->programs[i], name) == 0) { p->selected = i; return 0; }
    return S_PROGRAM_NOTFOUND;
}

static int format_of(const char *datatype)
{
    char base[32];
    copy_text(base, sizeof base, datatype);
    base[strcspn(base, "[ ")] = 0;
    if (strcasecmp(base, "COUNTER") == 0) return 28;
    if (strcasecmp(base, "TIMER") == 0) return 29;
    const TypeInfo *t = find_type(base);
    return t ? t->fmt : -1;
}

static void put_symbol(const Sym *s, char *absopd, char *symbol, char *comment, int *format)
{
    if (absopd) copy_text(absopd, 256, s->absopd);
    if (symbol) copy_text(symbol, 256, s->symbol);
    if (comment) copy_text(comment, 256, s->comment);
    if (format) *format = format_of(s->datatype);
}

static int symbol_count(Project *p, const char *filter)
{
    int n = 0;
    for (int i = 0; i < p->nsyms; i++)
        if (p->syms[i].program == p->selected && filter_match(filter, p->syms[i].absopd, p->syms[i].symbol)) n++;
    return n;
}

static int symbol_step(void *h, char *absopd, char *symbol, char *comment, int *format, const char *filter)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    if (filter) {
        copy_text(p->symFilter, sizeof p->symFilter, filter);
        p->symCursor = 0;
    }
    while (p->symCursor < p->nsyms) {
        Sym *s = &p->syms[p->symCursor++];
        if (s->program == p->selected && filter_match(p->symFilter, s->absopd, s->symbol)) {
            put_symbol(s, absopd, symbol, comment, format);
            return 0;
        }
    }
    return S_NO_SYMBOL;
}

AGL_EXPORT int AGLSym_GetSymbolCount(void *h, int *count)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = symbol_count(p, "");
    return 0;
}

AGL_EXPORT int AGLSym_GetSymbolCountFilter(void *h, int *count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = symbol_count(p, filter);
    return 0;
}

AGL_EXPORT int AGLSym_FindFirstSymbol(void *h, char *a, char *s, char *c, int *f) { return symbol_step(h, a, s, c, f, ""); }
AGL_EXPORT int AGLSym_FindFirstSymbolFilter(void *h, char *a, char *s, char *c, int *f, const char *filter) { return symbol_step(h, a, s, c, f, filter ? filter : ""); }
AGL_EXPORT int AGLSym_FindNextSymbol(void *h, char *a, char *s, char *c, int *f) { return symbol_step(h, a, s, c, f, NULL); }

AGL_EXPORT int AGLSym_FindCloseSymbol(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->symCursor = 0;
    return 0;
}

/* data blocks: every DB named by a DBSYM, DB or DECL record of the selected program, ascending */
static int db_list(Project *p, const char *filter, uint16_t *list, int max)
{
    int n = 0;
    for (int db = 1; db < 65536; db++) {
        int found = 0;
        for (int i = 0; i < p->ndbsyms && !found; i++) found = p->dbsyms[i].program == p->selected && p->dbsyms[i].op.db == db;
        for (int i = 0; i < p->ndeps && !found; i++) found = p->deps[i].program == p->selected && p->deps[i].db == db;
        for (int i = 0; i < p->ndecls && !found; i++) found = p->decls[i].program == p->selected && p->decls[i].blkType == 0 && p->decls[i].blkNr == db;
        if (!found) continue;
        char name[16];
        snprintf(name, sizeof name, "DB%d", db);
        if (!filter_match(filter, name, NULL)) continue;
        if (list && n < max) list[n] = (uint16_t)db;
        n++;
    }
    return n;
}

AGL_EXPORT int AGLSym_ReadPrjDBCountFilter(void *h, int *count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = db_list(p, filter, NULL, 0);
    return 0;
}

AGL_EXPORT int AGLSym_ReadPrjDBCount(void *h, int *count) { return AGLSym_ReadPrjDBCountFilter(h, count, ""); }

AGL_EXPORT int AGLSym_ReadPrjDBListFilter(void *h, uint16_t *list, int count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !list) return S_INVALID_HANDLE;
    db_list(p, filter, list, count);
    return 0;
}

AGL_EXPORT int AGLSym_ReadPrjDBList(void *h, uint16_t *list, int count) { return AGLSym_ReadPrjDBListFilter(h, list, count, ""); }

static int dbsym_count(Project *p, int db, const char *filter)
{
    int n = 0;
    for (int i = 0; i < p->ndbsyms; i++)
        if (p->dbsyms[i].program == p->selected && p->dbsyms[i].op.db == db && filter_match(filter, p->dbsyms[i].absopd, p->dbsyms[i].symbol)) n++;
    return n;
}

AGL_EXPORT int AGLSym_GetDbSymbolCountFilter(void *h, int db, int *count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = dbsym_count(p, db, filter);
    return 0;
}

AGL_EXPORT int AGLSym_GetDbSymbolCount(void *h, int db, int *count) { return AGLSym_GetDbSymbolCountFilter(h, db, count, ""); }

static int type_size(const char *datatype)
{
    char base[32];
    copy_text(base, sizeof base, datatype);
    char *br = strchr(base, '[');
    if (br) { *br = 0; if (strcasecmp(base, "STRING") == 0) return atoi(br + 1) + 2; }
    if (strcasecmp(base, "STRING") == 0) return 256;
    const TypeInfo *t = find_type(base);
    return t ? (t->size ? t->size : 1) : 0;
}

static void put_dbsym(const Sym *s, DataDbSym40 *d)
{
    memset(d, 0, sizeof *d);
    copy_text(d->AbsOpd, sizeof d->AbsOpd, s->absopd);
    copy_text(d->Symbol, sizeof d->Symbol, s->symbol);
    copy_text(d->Comment, sizeof d->Comment, s->comment);
    copy_text(d->DataType, sizeof d->DataType, s->datatype);
    d->Format = format_of(s->datatype);
    d->DBNr = (uint16_t)s->op.db;
    d->Offset = (uint16_t)s->op.offset;
    d->BitNr = (uint16_t)s->op.bit;
    d->Size = (uint16_t)type_size(s->datatype);
}

/* steps the DB symbol cursor; first call sets DB and filter */
static Sym *dbsym_step(Project *p, int db, const char *filter)
{
    if (filter) {
        p->dbCursor = 0;
        p->dbCursorDb = db;
        copy_text(p->dbFilter, sizeof p->dbFilter, filter);
    }
    while (p->dbCursor < p->ndbsyms) {
        Sym *s = &p->dbsyms[p->dbCursor++];
        if (s->program == p->selected && s->op.db == p->dbCursorDb && filter_match(p->dbFilter, s->absopd, s->symbol)) return s;
    }
    p->dbCursor = p->ndbsyms + 1; /* no current symbol for GetDbSymbolExComment */
    return NULL;
}

static int dbsym_plain(void *h, int db, char *a, char *s, char *c, int *f, const char *filter)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    Sym *sym = dbsym_step(p, db, filter);
    if (!sym) return S_NO_DBSYMBOL;
    put_symbol(sym, a, s, c, f);
    return 0;
}

AGL_EXPORT int AGLSym_FindFirstDbSymbol(void *h, int db, char *a, char *s, char *c, int *f) { return dbsym_plain(h, db, a, s, c, f, ""); }
AGL_EXPORT int AGLSym_FindFirstDbSymbolFilter(void *h, int db, char *a, char *s, char *c, int *f, const char *filter) { return dbsym_plain(h, db, a, s, c, f, filter ? filter : ""); }
AGL_EXPORT int AGLSym_FindNextDbSymbol(void *h, char *a, char *s, char *c, int *f) { return dbsym_plain(h, 0, a, s, c, f, NULL); }

AGL_EXPORT int AGLSym_FindFirstDbSymbolEx(void *h, int db, DataDbSym40 *buff, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !buff) return S_INVALID_HANDLE;
    Sym *s = dbsym_step(p, db, filter ? filter : "");
    if (!s) return S_NO_DBSYMBOL;
    put_dbsym(s, buff);
    return 0;
}

AGL_EXPORT int AGLSym_FindNextDbSymbolEx(void *h, DataDbSym40 *buff)
{
    Project *p = as_project(h);
    if (!p || !buff) return S_INVALID_HANDLE;
    Sym *s = dbsym_step(p, 0, NULL);
    if (!s) return S_NO_DBSYMBOL;
    put_dbsym(s, buff);
    return 0;
}

AGL_EXPORT int AGLSym_GetDbSymbolExComment(void *h, char *buf)
{
    Project *p = as_project(h);
    if (!p || !buf) return S_INVALID_HANDLE;
    if (p->dbCursor < 1 || p->dbCursor > p->ndbsyms) return S_NO_DBSYMBOL;
    copy_text(buf, 2048, p->dbsyms[p->dbCursor - 1].excomment);
    return 0;
}

AGL_EXPORT int AGLSym_FindCloseDbSymbol(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->dbCursor = 0;
    return 0;
}

/* a symbol of the table, "DB12.Motor.On" / "<DB symbol>.Motor.On" of a DB symbol, or NULL */
static Sym *find_text(Project *p, const char *text, int *isDb)
{
    *isDb = 0;
    for (int i = 0; i < p->nsyms; i++)
        if (p->syms[i].program == p->selected && strcmp(p->syms[i].symbol, text) == 0) return &p->syms[i];
    const char *dot = strchr(text, '.');
    if (!dot) return NULL;
    char dbname[256];
    int db = -1, n = (int)(dot - text);
    if (n >= (int)sizeof dbname) return NULL;
    memcpy(dbname, text, n);
    dbname[n] = 0;
    if (strncasecmp(dbname, "DB", 2) == 0 && isdigit((unsigned char)dbname[2])) db = atoi(dbname + 2);
    for (int i = 0; i < p->nsyms && db < 0; i++)
        if (p->syms[i].program == p->selected && strcmp(p->syms[i].symbol, dbname) == 0 && p->syms[i].op.type < 0) db = p->syms[i].op.db;
    for (int i = 0; i < p->ndbsyms; i++)
        if (p->dbsyms[i].program == p->selected && p->dbsyms[i].op.db == db && strcmp(p->dbsyms[i].symbol, dot + 1) == 0) {
            *isDb = 1;
            return &p->dbsyms[i];
        }
    return NULL;
}

AGL_EXPORT int AGLSym_GetSymbolFromText(void *h, const char *text, char *absopd, char *symbol, char *comment, int *format)
{
    int isDb;
    Project *p = as_project(h);
    if (!p || !text) return S_INVALID_HANDLE;
    Sym *s = find_text(p, text, &isDb);
    if (!s) return S_SYMBOL_NOT_FOUND;
    put_symbol(s, absopd, symbol, comment, format);
    return 0;
}

AGL_EXPORT int AGLSym_GetSymbolFromTextEx(void *h, const char *text, DataDbSym40 *buff)
{
    int isDb;
    Project *p = as_project(h);
    if (!p || !text || !buff) return S_INVALID_HANDLE;
    Sym *s = find_text(p, text, &isDb);
    if (!s) return S_SYMBOL_NOT_FOUND;
    put_dbsym(s, buff);
    return 0;
}

/* the symbol at the operand of a DATA_RW40 */
static Sym *symbol_at(Project *p, const DataRW40 *rw)
{
    for (int pass = 0; pass < 2; pass++) {
        Sym *list = pass ? p->dbsyms : p->syms;
        int n = pass ? p->ndbsyms : p->nsyms;
        for (int i = 0; i < n; i++)
            if (list[i].program == p->selected && list[i].op.type >= 0 && list[i].op.area == rw->OpArea && list[i].op.offset == rw->Offset
                && (rw->OpArea != AREA_DATA || list[i].op.db == rw->DBNr) && (rw->OpType != TYP_BIT || list[i].op.bit == rw->BitNr))
                return &list[i];
    }
    return NULL;
}

/* DATA_RW40 for a symbol or an absolute operand: area, type, count, DB, offset, bit */
static int read_mix(void *h, const char *text, char *absopd, DataRW40 *rw, int *format)
{
    int isDb, fmt;
    Operand op;
    Project *p = as_project(h);
    if (!p || !text || !rw) return S_INVALID_HANDLE;
    Sym *s = find_text(p, text, &isDb);
    int type, count = 1;
    if (s) {
        op = s->op;
        fmt = format_of(s->datatype);
        int size = type_size(s->datatype);
        if (op.type < 0) return S_OPERAND_INVALID;
        if (fmt == 1) type = TYP_BIT;
        else if (size == 2 || size == 4) type = size == 2 ? TYP_WORD : TYP_DWORD;
        else { type = TYP_BYTE; count = size; }
        if (absopd) copy_text(absopd, 256, s->absopd);
    } else {
        if (!parse_operand(text, &op) || op.type < 0) return S_SYMBOL_NOT_FOUND;
        type = op.type;
        DataRW40 at = {(uint16_t)op.area, (uint16_t)type, 1, (uint16_t)op.db, (uint16_t)op.offset, (uint16_t)op.bit, 0, 0};
        s = symbol_at(p, &at); /* the format of a symbol on that operand */
        fmt = s ? format_of(s->datatype) : type == TYP_BIT ? 1 : type == TYP_BYTE ? 2 : type == TYP_WORD ? 4 : 6;
        if (absopd) format_operand(absopd, 256, &op);
    }
    rw->OpArea = (uint16_t)op.area;
    rw->OpType = (uint16_t)type;
    rw->OpAnz = (uint16_t)count;
    rw->DBNr = (uint16_t)op.db;
    rw->Offset = (uint16_t)op.offset;
    rw->BitNr = (uint16_t)op.bit;
    rw->Result = 0;
    if (format) *format = fmt;
    return 0;
}

AGL_EXPORT int AGLSym_GetReadMixFromText(void *h, const char *text, DataRW40 *rw, int *format) { return read_mix(h, text, NULL, rw, format); }
AGL_EXPORT int AGLSym_GetReadMixFromTextEx(void *h, const char *text, char *absopd, DataRW40 *rw, int *format) { return read_mix(h, text, absopd, rw, format); }

AGL_EXPORT int AGLSym_GetSymbol(void *h, const DataRW40 *rw, char *absopd, char *symbol, char *comment, int *format)
{
    Project *p = as_project(h);
    if (!p || !rw) return S_INVALID_HANDLE;
    Sym *s = symbol_at(p, rw);
    if (!s) return S_SYMBOL_NOT_FOUND;
    put_symbol(s, absopd, symbol, comment, format);
    return 0;
}

AGL_EXPORT int AGLSym_GetSymbolEx(void *h, const DataRW40 *rw, DataDbSym40 *buff)
{
    Project *p = as_project(h);
    if (!p || !rw || !buff) return S_INVALID_HANDLE;
    Sym *s = symbol_at(p, rw);
    if (!s) return S_SYMBOL_NOT_FOUND;
    put_dbsym(s, buff);
    return 0;
}

/* ---- alarms of the selected program */

static Alarm *project_alarm(Project *p, int nr)
{
    for (int i = 0; i < p->nalarms; i++)
        if (p->alarms[i].program == p->selected && p->alarms[i].nr == nr) return &p->alarms[i];
    return NULL;
}

AGL_EXPORT int AGLSym_OpenAlarms(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->alarmsOpen = 1;
    p->almCursor = 0;
    return 0;
}

AGL_EXPORT int AGLSym_CloseAlarms(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->alarmsOpen = 0;
    return 0;
}

static int project_alarm_step(void *h, int *nr, int first)
{
    Project *p = as_project(h);
    if (!p || !nr) return S_INVALID_HANDLE;
    if (!p->alarmsOpen) return S_NO_ALM_DATA;
    if (first) p->almCursor = 0;
    while (p->almCursor < p->nalarms) {
        Alarm *a = &p->alarms[p->almCursor++];
        if (a->program == p->selected) { *nr = a->nr; return 0; }
    }
    return S_NO_ALM_DATA;
}

AGL_EXPORT int AGLSym_FindFirstAlarmData(void *h, int *nr) { return project_alarm_step(h, nr, 1); }
AGL_EXPORT int AGLSym_FindNextAlarmData(void *h, int *nr) { return project_alarm_step(h, nr, 0); }

AGL_EXPORT int AGLSym_FindCloseAlarmData(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->almCursor = 0;
    return 0;
}

static Alarm *open_alarm(void *h, int nr, int *err)
{
    Project *p = as_project(h);
    *err = S_INVALID_HANDLE;
    if (!p) return NULL;
    *err = S_NO_ALM_DATA;
    if (!p->alarmsOpen) return NULL;
    return project_alarm(p, nr);
}

#define ALARM_STRING(fn, field)                                            \
    AGL_EXPORT int fn(void *h, int nr, char *buf, int len)                            \
    {                                                                      \
        int err;                                                           \
        Alarm *a = open_alarm(h, nr, &err);                                \
        if (!a) return err;                                                \
        copy_text(buf, len, field);                                        \
        return 0;                                                          \
    }
ALARM_STRING(AGLSym_GetAlarmName, a->name)
ALARM_STRING(AGLSym_GetAlarmType, a->type)
ALARM_STRING(AGLSym_GetAlarmBaseName, a->name)
ALARM_STRING(AGLSym_GetAlarmTypeName, a->type)

#define ALARM_VALUE(fn, expr)                                              \
    AGL_EXPORT int fn(void *h, int nr, int *out)                                      \
    {                                                                      \
        int err;                                                           \
        Alarm *a = open_alarm(h, nr, &err);                                \
        if (!a) return err;                                                \
        if (!out) return S_PARA_ERR;                                       \
        *out = (expr);                                                     \
        return 0;                                                          \
    }
ALARM_VALUE(AGLSym_GetAlarmSignalCount, a->signals)
ALARM_VALUE(AGLSym_GetAlarmProtocol, 0)
ALARM_VALUE(AGLSym_GetAlarmDispGroup, 0)

#define SIGNAL_VALUE(fn, expr)                                             \
    AGL_EXPORT int fn(void *h, int nr, int signal, int *out)                          \
    {                                                                      \
        int err;                                                           \
        Alarm *a = open_alarm(h, nr, &err);                                \
        if (!a) return err;                                                \
        if (signal < 1 || signal > a->signals) return S_INVALID_SIGNAL_NO; \
        if (!out) return S_PARA_ERR;                                       \
        *out = (expr);                                                     \
        return 0;                                                          \
    }
SIGNAL_VALUE(AGLSym_GetAlarmMsgClass, a->msgclass)
SIGNAL_VALUE(AGLSym_GetAlarmPriority, a->priority)
SIGNAL_VALUE(AGLSym_GetAlarmAckGroup, 0)
SIGNAL_VALUE(AGLSym_GetAlarmAcknowledge, 1)

/* one text language: the default one */
static int language_step(void *h, int *language, int *isDefault, int first)
{
    Project *p = as_project(h);
    if (!p || !language || !isDefault) return S_INVALID_HANDLE;
    if (first) p->langCursor = 0;
    if (p->langCursor++ > 0) return S_NO_LANGUAGE;
    *language = p->defaultLanguage;
    *isDefault = 1;
    return 0;
}

AGL_EXPORT int AGLSym_FindFirstAlarmTextLanguage(void *h, int *l, int *d) { return language_step(h, l, d, 1); }
AGL_EXPORT int AGLSym_FindNextAlarmTextLanguage(void *h, int *l, int *d) { return language_step(h, l, d, 0); }

AGL_EXPORT int AGLSym_FindCloseAlarmTextLanguage(void *h)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->langCursor = 0;
    return 0;
}

AGL_EXPORT int AGLSym_SetAlarmTextDefaultLanguage(void *h, int language)
{
    Project *p = as_project(h);
    if (!p) return S_INVALID_HANDLE;
    p->defaultLanguage = language;
    return 0;
}

AGL_EXPORT int AGLSym_GetAlarmText(void *h, int nr, int signal, int language, char *buf, int len)
{
    (void)language;
    int err;
    Alarm *a = open_alarm(h, nr, &err);
    if (!a) return err;
    if (!signal_text(a, signal, buf, len)) return S_INVALID_SIGNAL_NO;
    return 0;
}

AGL_EXPORT int AGLSym_GetAlarmInfo(void *h, int nr, int signal, int language, char *buf, int len)
{
    (void)language;
    int err;
    Alarm *a = open_alarm(h, nr, &err);
    if (!a) return err;
    if (signal < 1 || signal > a->signals) return S_INVALID_SIGNAL_NO;
    copy_text(buf, len, a->info);
    return 0;
}

/* additional text 1 is the alarm's name */
AGL_EXPORT int AGLSym_GetAlarmAddText(void *h, int nr, int signal, int index, int language, char *buf, int len)
{
    (void)language;
    int err;
    Alarm *a = open_alarm(h, nr, &err);
    if (!a) return err;
    if (signal < 1 || signal > a->signals) return S_INVALID_SIGNAL_NO;
    if (index != 1) return S_INVALID_ADDVAL_NO;
    copy_text(buf, len, a->name);
    return 0;
}

/* ---- blocks and declarations */

static int block_list(Project *p, int type, const char *filter, uint16_t *list, int max)
{
    int n = 0;
    if (type == 0) {
        int count = db_list(p, filter, NULL, 0);
        uint16_t *dbs = calloc((size_t)count + 1, sizeof *dbs);
        db_list(p, filter, dbs, count);
        for (int i = 0; i < count && list && i < max; i++) list[i] = dbs[i];
        free(dbs);
        return count;
    }
    for (int nr = 0; nr < 65536; nr++) {
        int found = 0;
        for (int i = 0; i < p->ndecls && !found; i++) found = p->decls[i].program == p->selected && p->decls[i].blkType == type && p->decls[i].blkNr == nr;
        if (!found) continue;
        char name[16];
        snprintf(name, sizeof name, "%s%d", block_names[type], nr);
        if (!filter_match(filter, name, NULL)) continue;
        if (list && n < max) list[n] = (uint16_t)nr;
        n++;
    }
    return n;
}

AGL_EXPORT int AGLSym_ReadPrjBlkCountFilter(void *h, int type, int *count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    if (type < 0 || type > 6) return S_INVALID_BLKTYPE;
    *count = block_list(p, type, filter, NULL, 0);
    return 0;
}

AGL_EXPORT int AGLSym_ReadPrjBlkListFilter(void *h, int type, uint16_t *list, int count, const char *filter)
{
    Project *p = as_project(h);
    if (!p || !list) return S_INVALID_HANDLE;
    if (type < 0 || type > 6) return S_INVALID_BLKTYPE;
    block_list(p, type, filter, list, count);
    return 0;
}

AGL_EXPORT int AGLSym_GetDbDependency(void *h, int db, int *type, int *nr)
{
    Project *p = as_project(h);
    if (!p || !type || !nr) return S_INVALID_HANDLE;
    for (int i = 0; i < p->ndeps; i++)
        if (p->deps[i].program == p->selected && p->deps[i].db == db) {
            *type = p->deps[i].depType;
            *nr = p->deps[i].depNr;
            return 0;
        }
    return S_NO_DB;
}

static int decl_matches(Project *p, const Decl *d, int type, int nr, const char *filter)
{
    return d->program == p->selected && d->blkType == type && d->blkNr == nr && filter_match(filter, d->name, NULL);
}

/* a block of the selected program: a DB of db_list, another block named by a DECL record */
static int block_known(Project *p, int type, int nr)
{
    if (type == 0) {
        for (int i = 0; i < p->ndbsyms; i++) if (p->dbsyms[i].program == p->selected && p->dbsyms[i].op.db == nr) return 1;
        for (int i = 0; i < p->ndeps; i++) if (p->deps[i].program == p->selected && p->deps[i].db == nr) return 1;
    }
    for (int i = 0; i < p->ndecls; i++) if (decl_matches(p, &p->decls[i], type, nr, "")) return 1;
    return 0;
}

AGL_EXPORT int AGLSym_GetDeclarationCountFilter(void *h, int type, int nr, const char *filter, int *count)
{
    Project *p = as_project(h);
    if (!p || !count) return S_INVALID_HANDLE;
    *count = 0;
    if (!block_known(p, type, nr)) return S_NO_BLK;
    for (int i = 0; i < p->ndecls; i++)
        if (decl_matches(p, &p->decls[i], type, nr, filter)) (*count)++;
    return 0;
}

static int decl_step(Project *p, DeclFind *f, DataDeclaration *out)
{
    static const char *memclass[] = {"", "IN", "OUT", "IN_OUT", "STAT", "TEMP", "RET_VAL"};
    while (f->index < p->ndecls) {
        Decl *d = &p->decls[f->index++];
        if (!decl_matches(p, d, f->blkType, f->blkNr, f->filter)) continue;
        memset(out, 0, sizeof *out);
        out->Size = (int32_t)sizeof *out;
        copy_text(out->AddressTxt, sizeof out->AddressTxt, d->address);
        copy_text(out->MemoryClassTxt, sizeof out->MemoryClassTxt, memclass[d->memclass]);
        snprintf(out->DepthTxt, sizeof out->DepthTxt, "%d", d->depth);
        copy_text(out->NameTxt, sizeof out->NameTxt, d->name);
        copy_text(out->TypeTxt, sizeof out->TypeTxt, d->typeTxt);
        copy_text(out->InitialValueTxt, sizeof out->InitialValueTxt, d->initial);
        copy_text(out->Comment, sizeof out->Comment, d->comment);
        out->MemoryClass = d->memclass;
        out->Depth = d->depth;
        out->Type = d->type;
        out->InitialValueLength = (int32_t)strlen(d->initial);
        return 0;
    }
    return S_NO_DECLARATION;
}

AGL_EXPORT int AGLSym_FindFirstDeclarationFilter(void *h, int type, int nr, const char *filter, int *findHandle, DataDeclaration *out)
{
    Project *p = as_project(h);
    if (!p || !findHandle || !out) return S_INVALID_HANDLE;
    if (!block_known(p, type, nr)) return S_NO_BLK;
    for (int i = 0; i < 16; i++) {
        DeclFind *f = &p->finds[i];
        if (f->open) continue;
        f->open = 1;
        f->blkType = type;
        f->blkNr = nr;
        f->index = 0;
        copy_text(f->filter, sizeof f->filter, filter);
        *findHandle = i + 1;
        int r = decl_step(p, f, out);
        if (r) f->open = 0;
        return r;
    }
    return S_INVALID_LIST_HANDLE;
}

static DeclFind *open_find(Project *p, int handle)
{
    if (!p || handle < 1 || handle > 16 || !p->finds[handle - 1].open) return NULL;
    return &p->finds[handle - 1];
}

AGL_EXPORT int AGLSym_FindNextDeclaration(void *h, int findHandle, DataDeclaration *out)
{
    Project *p = as_project(h);
    DeclFind *f = open_find(p, findHandle);
    if (!f || !out) return S_INVALID_LIST_HANDLE;
    return decl_step(p, f, out);
}

/* the initial value of the declaration found last; *len is the buffer size in, the value's size out */
AGL_EXPORT int AGLSym_GetDeclarationInitialValue(void *h, int findHandle, int *len, char *buf)
{
    Project *p = as_project(h);
    DeclFind *f = open_find(p, findHandle);
    if (!f || !len || f->index < 1) return S_INVALID_LIST_HANDLE;
    const char *v = p->decls[f->index - 1].initial;
    int n = put_text((unsigned char *)buf, *len, v);
    *len = n;
    return 0;
}

AGL_EXPORT int AGLSym_FindCloseDeclaration(void *h, int findHandle)
{
    Project *p = as_project(h);
    DeclFind *f = open_find(p, findHandle);
    if (!f) return S_INVALID_LIST_HANDLE;
    f->open = 0;
    return 0;
}
