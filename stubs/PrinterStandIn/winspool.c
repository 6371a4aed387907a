/* Stand-in for the Windows print spooler (winspool.drv) under Mono: GarraRex.exe.config maps
 * winspool.drv to this library on non-Windows systems. The installed printers are the lines of
 * <dir>/printers, where <dir> is $GARRAREX_SPOOL (default /tmp/garrarex-spool). Each raw document
 * (StartDocPrinter .. EndDocPrinter) is appended to <dir>/<printer name>.prn. Built with gcc by
 * PrinterStandIn.csproj. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char name[256]; char *buf; size_t len; } printer;
typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1A;
typedef struct { char *pPrinterName, *pServerName; unsigned int Attributes; } PRINTER_INFO_4A;

static const char *spooldir(void)
{
    const char *d = getenv("GARRAREX_SPOOL");
    return d && *d ? d : "/tmp/garrarex-spool";
}

/* the next installed printer name from the list file; 0 at the end */
static int nextname(FILE *f, char *name)
{
    while (fgets(name, 256, f)) {
        name[strcspn(name, "\r\n")] = 0;
        if (*name) return 1;
    }
    return 0;
}

int OpenPrinterA(const char *name, void **handle, void *defaults)
{
    char path[1024], line[256];
    int found = 0;
    FILE *f;
    snprintf(path, sizeof path, "%s/printers", spooldir());
    if (!name || !(f = fopen(path, "r"))) return 0;
    while (!found && nextname(f, line)) found = strcmp(line, name) == 0;
    fclose(f);
    if (!found) return 0;
    printer *p = calloc(1, sizeof(printer));
    strncpy(p->name, name, 255);
    *handle = p;
    return 1;
}

int ClosePrinter(void *h)
{
    printer *p = h;
    if (!p) return 0;
    free(p->buf);
    free(p);
    return 1;
}

unsigned int StartDocPrinterA(void *h, unsigned int level, DOC_INFO_1A *doc)
{
    static unsigned int job = 0;
    printer *p = h;
    p->len = 0;
    return ++job;
}

int StartPagePrinter(void *h) { return h != 0; }
int EndPagePrinter(void *h) { return h != 0; }

int WritePrinter(void *h, const void *data, unsigned int count, unsigned int *written)
{
    printer *p = h;
    p->buf = realloc(p->buf, p->len + count);
    memcpy(p->buf + p->len, data, count);
    p->len += count;
    *written = count;
    return 1;
}

int EndDocPrinter(void *h)
{
    char path[1024];
    printer *p = h;
    snprintf(path, sizeof path, "%s/%s.prn", spooldir(), p->name);
    FILE *f = fopen(path, "ab");
    if (!f) return 0;
    fwrite(p->buf, 1, p->len, f);
    fclose(f);
    p->len = 0;
    return 1;
}

/* level 4 only: PRINTER_INFO_4A records followed by their names */
int EnumPrintersA(unsigned int flags, const char *server, unsigned int level, unsigned char *out,
                  unsigned int size, unsigned int *needed, unsigned int *returned)
{
    char path[1024], names[64][256];
    unsigned int n = 0, i, need;
    FILE *f;
    snprintf(path, sizeof path, "%s/printers", spooldir());
    if ((f = fopen(path, "r"))) {
        while (n < 64 && nextname(f, names[n])) n++;
        fclose(f);
    }
    need = n * sizeof(PRINTER_INFO_4A);
    for (i = 0; i < n; i++) need += strlen(names[i]) + 1;
    *needed = need;
    *returned = 0;
    if (level != 4 || size < need) return 0;
    char *s = (char *)out + n * sizeof(PRINTER_INFO_4A);
    for (i = 0; i < n; i++) {
        PRINTER_INFO_4A *info = (PRINTER_INFO_4A *)out + i;
        strcpy(s, names[i]);
        info->pPrinterName = s;
        info->pServerName = 0;
        info->Attributes = 0x40; /* PRINTER_ATTRIBUTE_LOCAL */
        s += strlen(names[i]) + 1;
    }
    *returned = n;
    return 1;
}
