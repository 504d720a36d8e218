/* Stand-in for XfoInterface74, the native XSL-FO formatter engine that XfoDotNetCtl's DLL class
 * (004_XfoDotNetCtl/src/Program.cs) calls. The engine is a renderer, so it is not rebuilt: this
 * library exports the functions that class declares, keeps what is set, and "formats" an XSL-FO
 * document by counting its fo:page-sequence elements as pages and writing a plain stand-in
 * document: a first line starting with %PDF-, then the text of each fo:block, a line each.
 * Strings cross the boundary as UTF-16 (CharSet.Unicode); inside, they are kept as UTF-8.
 * Built by 004_XfoDotNetCtl/XfoDotNetCtl.csproj: gcc -shared -fPIC -o libXfoInterface74.so */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define FO_NS "http://www.w3.org/1999/XSL/Format"
#define XSLT_TYPE 4       /* formatter type answered for a document that needs the XSLT first */
#define HEADER "%PDF-1.7 stand-in document of XfoInterface74\n"
#define ERROR_LEVEL 2     /* level of the errors below: formatting stops */
enum { ERR_NOT_FO = 1, ERR_READ, ERR_WRITE };

typedef uint16_t wch;
typedef void (*MessageProc)(int level, int code, const wch *message);
typedef void (*StringCB)(const wch *val, int size);
typedef int (*RenderPageProc)(void *obj, int pageNo, const void *buf, uint64_t size, float width, float height);
typedef int (*FormatPageProc)(void *obj, int pageNo);
typedef void (*EnumParamProc)(const wch *name, int nameSize, const wch *val, int valSize);
typedef int (*StreamProc)(int size, void *buf, void *thisP);

typedef struct Entry { char *name, *value; int num; struct Entry *next; } Entry;
typedef struct {
    Entry *props, *optionFiles, *userStylesheets, *params, *fontAliases;
    MessageProc onMessage;
    FormatPageProc onFormatPage;
    RenderPageProc onRenderPage;
} Xfo;
typedef struct { char *p; size_t n, cap; } Buf;

/* ---- strings and lists ---- */
static void put(Buf *b, const char *s, size_t n) {
    if (b->n + n + 1 > b->cap) {
        b->cap = (b->n + n + 1) * 2;
        b->p = realloc(b->p, b->cap);
    }
    memcpy(b->p + b->n, s, n);
    b->n += n;
    b->p[b->n] = 0;
}
static void putc8(Buf *b, uint32_t c) { /* one code point as UTF-8 */
    char u[4];
    int n = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
    if (n == 1) u[0] = (char)c;
    else {
        for (int i = n - 1; i > 0; i--, c >>= 6) u[i] = (char)(0x80 | (c & 0x3f));
        u[0] = (char)((0xf00 >> n) | c);
    }
    put(b, u, n);
}
static char *utf8(const wch *w) {
    Buf b = {0};
    put(&b, "", 0);
    for (; w && *w; w++) {
        uint32_t c = *w;
        if (c >= 0xd800 && c < 0xdc00 && w[1] >= 0xdc00 && w[1] < 0xe000) c = 0x10000 + ((c - 0xd800) << 10) + (*++w - 0xdc00);
        putc8(&b, c);
    }
    return b.p;
}
/* UTF-8 to UTF-16 into out (room for max units with the terminator); returns the length */
static int utf16(const char *s, wch *out, int max) {
    int n = 0;
    while (*s && n < max - 2) {
        const unsigned char *u = (const unsigned char *)s;
        uint32_t c = *u;
        int len = c < 0x80 ? 1 : c < 0xe0 ? 2 : c < 0xf0 ? 3 : 4;
        if (len > 1) c &= 0x3f >> (len - 1);
        int i = 1;
        for (; i < len && u[i]; i++) c = (c << 6) | (u[i] & 0x3f);
        s += i;
        if (c >= 0x10000) {
            out[n++] = (wch)(0xd800 + ((c - 0x10000) >> 10));
            c = 0xdc00 + (c & 0x3ff);
        }
        out[n++] = (wch)c;
    }
    out[n] = 0;
    return n;
}
static void callString(StringCB cb, const char *s) {
    int max = (int)strlen(s) * 2 + 2;
    wch *w = malloc(max * sizeof(wch));
    cb(w, utf16(s, w, max));
    free(w);
}

static Entry *find(Entry *list, const char *name) {
    for (; list; list = list->next)
        if (name && list->name && strcmp(list->name, name) == 0) return list;
    return NULL;
}
/* sets name's entry (a new one at the end when name is NULL or not there yet) */
static Entry *set(Entry **list, const char *name, const char *value, int num) {
    Entry *e = find(*list, name);
    if (!e) {
        Entry **end = list;
        while (*end) end = &(*end)->next;
        e = *end = calloc(1, sizeof(Entry));
        e->name = name ? strdup(name) : NULL;
    }
    free(e->value);
    e->value = strdup(value ? value : "");
    e->num = num;
    return e;
}
static void freeEntry(Entry *e) { free(e->name); free(e->value); free(e); }
static void erase(Entry **list, const char *name) {
    for (; *list; list = &(*list)->next)
        if ((*list)->name && strcmp((*list)->name, name) == 0) {
            Entry *e = *list;
            *list = e->next;
            freeEntry(e);
            return;
        }
}
static void clearList(Entry **list) {
    while (*list) {
        Entry *e = *list;
        *list = e->next;
        freeEntry(e);
    }
}

static void setStr(Xfo *o, const char *name, const wch *val) {
    char *v = utf8(val);
    set(&o->props, name, v, 0);
    free(v);
}
static const char *str(Xfo *o, const char *name) {
    Entry *e = find(o->props, name);
    return e ? e->value : "";
}
static wch *getStr(Xfo *o, const char *name, wch *buf, int size) {
    if (size > 0) utf16(str(o, name), buf, size);
    return buf;
}
static int num(Xfo *o, const char *name) {
    Entry *e = find(o->props, name);
    return e ? e->num : 0;
}

/* ---- properties: each value set is kept under its name and read back ---- */
#define STR_SET(N) EXPORT void xfo_set##N##W(Xfo *o, const wch *v) { setStr(o, #N, v); }
#define STR_PROP(N) STR_SET(N) \
    EXPORT wch *xfo_get##N##W(Xfo *o, wch *buf, int size) { return getStr(o, #N, buf, size); }
#define INT_GET(N) EXPORT int xfo_get##N(Xfo *o) { return num(o, #N); }
#define INT_PROP(N) INT_GET(N) EXPORT void xfo_set##N(Xfo *o, int v) { set(&o->props, #N, NULL, v); }

STR_PROP(DocumentURI) STR_PROP(StylesheetURI) STR_PROP(StylesheetTitle) STR_PROP(OutputFilePath)
STR_PROP(HtmlDefaultCharset) STR_PROP(PrinterName) STR_PROP(PrinterSettingURI) STR_PROP(OutputFOPath)
STR_PROP(HyphenDicPath) STR_PROP(ExternalXSLT) STR_PROP(XSLTParamFormat) STR_PROP(BaseURI)
STR_PROP(PdfEmbedFonts) STR_PROP(PdfOutputHeight) STR_PROP(PdfOutputWidth) STR_PROP(SvgImageCopyPath)
STR_PROP(SvgImagePrefix) STR_PROP(SvgFormat) STR_PROP(SvgSingleFileMaxHeight) STR_PROP(WatermarkText)
STR_PROP(WatermarkFontFamily) STR_PROP(WatermarkFontWeight) STR_PROP(WatermarkFontStyle)
STR_PROP(WatermarkOpacity)
STR_SET(PdfUserPassword) STR_SET(PdfOwnerPassword) STR_SET(PdfOutputScale)

INT_PROP(FormatterType) INT_PROP(TwoPassFormatting) INT_PROP(MultiVolume) INT_PROP(StartVolume)
INT_PROP(EndVolume) INT_PROP(StartPage) INT_PROP(EndPage) INT_PROP(ExitLevel) INT_PROP(ErrorStreamType)
INT_PROP(PdfVersion) INT_PROP(PdfEncryptLevel) INT_PROP(PdfTag) INT_PROP(PdfReversePage)
INT_PROP(PdfNoPrinting) INT_PROP(PdfNoChanging) INT_PROP(PdfNoContentCopying)
INT_PROP(PdfNoAddingOrChangingComments) INT_PROP(PdfNoFillForm) INT_PROP(PdfNoAccessibility)
INT_PROP(PdfNoAssembleDoc) INT_PROP(PdfEmbedAllFontsEx) INT_PROP(PdfEmbedSubsetFontPercentage)
INT_PROP(PdfErrorOnEmbedFault) INT_PROP(PdfErrorOnMissingGlyph) INT_PROP(PdfPrintingAllowed)
INT_PROP(PdfImageCompression) INT_PROP(PdfJPEGQuality) INT_PROP(PdfPutImageColorProfile)
INT_PROP(PdfImageDownSampling) INT_PROP(PdfImageDownSamplingTarget) INT_PROP(PdfImageDownSamplingDPI)
INT_PROP(PdfGrayscaleImageCompression) INT_PROP(PdfGrayscaleJPEGQuality)
INT_PROP(PdfGrayscaleImageDownSampling) INT_PROP(PdfGrayscaleImageDownSamplingTarget)
INT_PROP(PdfGrayscaleImageDownSamplingDPI) INT_PROP(PdfMonochromeImageCompression)
INT_PROP(PdfMonochromeJPEGQuality) INT_PROP(PdfMonochromeImageDownSampling)
INT_PROP(PdfMonochromeImageDownSamplingTarget) INT_PROP(PdfMonochromeImageDownSamplingDPI)
INT_PROP(PdfLinearize) INT_PROP(PdfCompressContentStream) INT_PROP(PdfUseLaunchForRelativeURI)
INT_PROP(PdfRGBConversion) INT_PROP(PdfConvertImageColorSpace) INT_PROP(PdfRasterizeResolution)
INT_PROP(PdfImport3DAnnotation) INT_PROP(PdfErrorOnPDFXFault) INT_PROP(SvgVersion)
INT_PROP(SvgImageProcessingType) INT_PROP(SvgGzipCompression) INT_PROP(SvgSingleFile)
INT_PROP(SvgImageRename) INT_PROP(SvgSinglePageNumber) INT_PROP(SvgImageConversion)
INT_PROP(SvgJPEGQuality) INT_PROP(SvgRasterizeResolution) INT_PROP(SvgSingleFileMaxPages)
INT_PROP(SvgImageDownsamplingDPI) INT_PROP(SvgImageDownsamplingMethod) INT_PROP(PrnCopies)
INT_PROP(PrnCollate) INT_PROP(BatchPrint) INT_PROP(GdiTextAntialias) INT_PROP(GdiLineartSmoothing)
INT_PROP(GdiImageSmoothing)
/* read only: set by formatting and its errors */
INT_GET(FormattedPages) INT_GET(TotalVolumeCount) INT_GET(OutputVolumeCount) INT_GET(ErrorLevel)
INT_GET(ErrorCode)
EXPORT wch *xfo_getErrorMessageW(Xfo *o, wch *buf, int size) { return getStr(o, "ErrorMessage", buf, size); }

EXPORT wch *xfo_getVersionW(Xfo *o, wch *buf, int size) {
    if (size > 0) utf16("XfoInterface74 stand-in", buf, size);
    return buf;
}

EXPORT Xfo *xfo_createXfoObject(void) { return calloc(1, sizeof(Xfo)); }
EXPORT void xfo_clear(Xfo *o) {
    clearList(&o->props);
    clearList(&o->optionFiles);
    clearList(&o->userStylesheets);
    clearList(&o->params);
    clearList(&o->fontAliases);
    memset(o, 0, sizeof(Xfo));
}
EXPORT void xfo_releaseXfoObject(Xfo *o) {
    xfo_clear(o);
    free(o);
}

/* option files: set replaces the list with one file, add appends, get reads the n-th */
EXPORT void xfo_setOptionFileURIW(Xfo *o, const wch *v) {
    char *s = utf8(v);
    clearList(&o->optionFiles);
    set(&o->optionFiles, NULL, s, 0);
    free(s);
}
EXPORT void xfo_addOptionFileURIW(Xfo *o, const wch *v) {
    char *s = utf8(v);
    set(&o->optionFiles, NULL, s, 0);
    free(s);
}
EXPORT int xfo_getOptionFileCount(Xfo *o) {
    int n = 0;
    for (Entry *e = o->optionFiles; e; e = e->next) n++;
    return n;
}
EXPORT wch *xfo_getOptionFileURIW(Xfo *o, wch *buf, int size, int n) {
    Entry *e = o->optionFiles;
    while (e && n-- > 0) e = e->next;
    if (size > 0) utf16(e && n < 0 ? e->value : "", buf, size);
    return buf;
}
EXPORT void xfo_addUserStylesheetURIW(Xfo *o, const wch *v) {
    char *s = utf8(v);
    set(&o->userStylesheets, NULL, s, 0);
    free(s);
}

/* named pairs: XSLT parameters and font aliases */
static void setPair(Entry **list, const wch *name, const wch *val) {
    char *n = utf8(name), *v = utf8(val);
    set(list, n, v, 0);
    free(n);
    free(v);
}
EXPORT void xfo_setXSLTParamW(Xfo *o, const wch *name, const wch *val) { setPair(&o->params, name, val); }
EXPORT void xfo_clearXSLTParam(Xfo *o) { clearList(&o->params); }
EXPORT void xfo_setFontAliasW(Xfo *o, const wch *font, const wch *alias) { setPair(&o->fontAliases, font, alias); }
EXPORT void xfo_eraseFontAliasW(Xfo *o, const wch *font) {
    char *n = utf8(font);
    erase(&o->fontAliases, n);
    free(n);
}
EXPORT void xfo_clearFontAlias(Xfo *o) { clearList(&o->fontAliases); }

/* callbacks */
EXPORT void xfo_setOnMessageProcW(Xfo *o, MessageProc proc) { o->onMessage = proc; }
EXPORT void xxfo_unknownDotNetCore01(Xfo *o, RenderPageProc proc) { o->onRenderPage = proc; }
EXPORT void xxfo_unknownDotNetCore05(Xfo *o, FormatPageProc proc) { o->onFormatPage = proc; }

/* 02: hands each XSLT parameter (name, value) to the caller */
EXPORT void xxfo_unknownDotNetCore02(Xfo *o, EnumParamProc proc) {
    for (Entry *e = o->params; e; e = e->next) {
        int nmax = (int)strlen(e->name) * 2 + 2, vmax = (int)strlen(e->value) * 2 + 2;
        wch *n = malloc(nmax * sizeof(wch)), *v = malloc(vmax * sizeof(wch));
        int nl = utf16(e->name, n, nmax), vl = utf16(e->value, v, vmax);
        proc(n, nl, v, vl);
        free(n);
        free(v);
    }
}

/* ---- a little XML reading ---- */
static int isSpace(char c) { return c == ' ' || c == '\t' || c == '\n' || c == '\r'; }
/* appends text with its character references decoded; collapse: runs of white space become one space */
static void putText(Buf *b, const char *s, const char *end, int collapse, int *space) {
    static const char *names[] = {"lt;<", "gt;>", "amp;&", "quot;\"", "apos;'"};
    while (s < end) {
        if (collapse && isSpace(*s)) {
            *space = b->n > 0;
            s++;
            continue;
        }
        if (collapse && *space) put(b, " ", 1);
        *space = 0;
        if (*s == '&') {
            const char *semi = memchr(s, ';', end - s);
            size_t i = 0;
            if (semi && s[1] == '#') {
                putc8(b, (uint32_t)(s[2] == 'x' ? strtoul(s + 3, NULL, 16) : strtoul(s + 2, NULL, 10)));
                s = semi + 1;
                continue;
            }
            for (; semi && i < 5; i++) {
                size_t n = strlen(names[i]) - 1;
                if ((size_t)(end - s - 1) >= n && memcmp(s + 1, names[i], n) == 0) {
                    put(b, names[i] + n, 1);
                    s += n + 1;
                    break;
                }
            }
            if (semi && i < 5) continue;
        }
        put(b, s++, 1);
    }
}
/* value of the pseudo-attribute or attribute `name` in s..end, decoded; NULL when absent */
static char *attr(const char *s, const char *end, const char *name) {
    size_t len = strlen(name);
    while (s < end) {
        while (s < end && (isSpace(*s) || *s == '/')) s++;
        const char *n = s;
        while (s < end && !isSpace(*s) && *s != '=') s++;
        size_t nlen = s - n;
        while (s < end && isSpace(*s)) s++;
        if (s >= end || *s != '=') return NULL;
        for (s++; s < end && isSpace(*s); s++) {}
        if (s >= end || (*s != '"' && *s != '\'')) return NULL;
        const char *v = s + 1, *q = memchr(v, *s, end - v);
        if (!q) return NULL;
        s = q + 1;
        if (nlen == len && memcmp(n, name, len) == 0) {
            Buf b = {0};
            int space = 0;
            put(&b, "", 0);
            putText(&b, v, q, 0, &space);
            return b.p;
        }
    }
    return NULL;
}
/* end of the markup starting at s, past its closing text */
static const char *skipTo(const char *s, const char *end, const char *close) {
    size_t n = strlen(close);
    for (; s + n <= end; s++)
        if (memcmp(s, close, n) == 0) return s + n;
    return end;
}
/* the tag at s ('<'): its name (name..nameEnd) and its end, past '>' */
static const char *tag(const char *s, const char *end, const char **name, const char **nameEnd) {
    char quote = 0;
    *name = s + (s[1] == '/' ? 2 : 1);
    for (*nameEnd = *name; *nameEnd < end && !isSpace(**nameEnd) && **nameEnd != '>' && **nameEnd != '/'; (*nameEnd)++) {}
    for (s = *nameEnd; s < end; s++) {
        if (quote) quote = *s == quote ? 0 : quote;
        else if (*s == '"' || *s == '\'') quote = *s;
        else if (*s == '>') return s + 1;
    }
    return end;
}
static int is(const char *name, const char *nameEnd, const char *prefix, const char *local) {
    size_t p = strlen(prefix), l = strlen(local);
    return (size_t)(nameEnd - name) == p + l && memcmp(name, prefix, p) == 0 && memcmp(name + p, local, l) == 0;
}
/* the prefix ("fo:" or "") bound to the XSL-FO namespace when the root element is fo:root, else NULL */
static char *foPrefix(const char *s, const char *end) {
    while (s < end) {
        s = memchr(s, '<', end - s);
        if (!s) return NULL;
        if (s + 1 < end && (s[1] == '?' || s[1] == '!')) {
            s = skipTo(s, end, s[1] == '?' ? "?>" : memcmp(s, "<!--", 4) == 0 ? "-->" : ">");
            continue;
        }
        const char *name, *nameEnd, *tagEnd = tag(s, end, &name, &nameEnd), *colon = memchr(name, ':', nameEnd - name);
        size_t plen = colon ? (size_t)(colon - name) : 0;
        char decl[256], *prefix = NULL;
        snprintf(decl, sizeof decl, "xmlns%s%.*s", colon ? ":" : "", (int)plen, name);
        char *ns = plen < 200 ? attr(nameEnd, tagEnd - 1, decl) : NULL;
        if (ns && strcmp(ns, FO_NS) == 0 && is(name + (colon ? plen + 1 : 0), nameEnd, "", "root")) {
            prefix = malloc(plen + 2);
            snprintf(prefix, plen + 2, "%.*s%s", (int)plen, name, colon ? ":" : "");
        }
        free(ns);
        return prefix;
    }
    return NULL;
}

/* ---- formatting ---- */
static void report(Xfo *o, MessageProc err, int code, const char *message) {
    wch w[1024];
    set(&o->props, "ErrorLevel", NULL, ERROR_LEVEL);
    set(&o->props, "ErrorCode", NULL, code);
    set(&o->props, "ErrorMessage", message, 0);
    utf16(message, w, 1024);
    if (o->onMessage) o->onMessage(ERROR_LEVEL, code, w);
    if (err) err(ERROR_LEVEL, code, w);
}
/* drops the results of the last run; the settings stay */
static void reset(Xfo *o) {
    erase(&o->props, "FormattedPages");
    erase(&o->props, "ErrorLevel");
    erase(&o->props, "ErrorCode");
    erase(&o->props, "ErrorMessage");
}
static Buf readAll(StreamProc reader, void *p) {
    Buf b = {0};
    char chunk[65536];
    int n;
    put(&b, "", 0);
    while ((n = reader(sizeof chunk, chunk, p)) > 0) put(&b, chunk, n);
    return b;
}
static const char *docStart(Buf *doc) {
    return doc->n >= 3 && memcmp(doc->p, "\xef\xbb\xbf", 3) == 0 ? doc->p + 3 : doc->p;
}
static void endLine(Buf *out, Buf *line, int *space) {
    if (line->n) {
        put(out, line->p, line->n);
        put(out, "\n", 1);
    }
    line->n = 0;
    *space = 0;
}
/* formats doc: the stand-in document goes through writer; answers 1 on success */
static int format(Xfo *o, Buf *doc, StreamProc writer, void *wp, MessageProc err) {
    const char *s = docStart(doc), *end = doc->p + doc->n;
    char *fo = foPrefix(s, end);
    Buf out = {0}, line = {0};
    int pages = 0, blocks = 0, space = 0;
    size_t pageStart = 0;
    if (!fo) {
        report(o, err, ERR_NOT_FO, "The document is not XSL-FO: its root element is not fo:root.");
        return 0;
    }
    put(&out, HEADER, strlen(HEADER));
    while (s < end) {
        if (*s != '<') {
            const char *t = memchr(s, '<', end - s);
            if (!t) t = end;
            if (blocks) putText(&line, s, t, 1, &space);
            s = t;
            continue;
        }
        if (memcmp(s, "<![CDATA[", 9) == 0) {
            const char *t = skipTo(s + 9, end, "]]>");
            if (blocks) putText(&line, s + 9, t - 3, 1, &space);
            s = t;
            continue;
        }
        if (s[1] == '?' || s[1] == '!') {
            s = skipTo(s, end, s[1] == '?' ? "?>" : memcmp(s, "<!--", 4) == 0 ? "-->" : ">");
            continue;
        }
        const char *name, *nameEnd;
        int closing = s[1] == '/';
        s = tag(s, end, &name, &nameEnd);
        int empty = s[-2] == '/';
        if (is(name, nameEnd, fo, "block")) {
            endLine(&out, &line, &space);
            blocks += closing ? -1 : empty ? 0 : 1;
        } else if (is(name, nameEnd, fo, "page-sequence") && (closing || empty)) {
            endLine(&out, &line, &space);
            pages++;
            if (o->onFormatPage) o->onFormatPage(o, pages);
            if (o->onRenderPage) o->onRenderPage(o, pages, out.p + pageStart, out.n - pageStart, 0, 0);
            pageStart = out.n;
        }
    }
    endLine(&out, &line, &space);
    set(&o->props, "FormattedPages", NULL, pages);
    writer((int)out.n, out.p, wp);
    free(out.p);
    free(line.p);
    free(fo);
    return 1;
}

/* 06: formats the XSL-FO read through reader, writing the stand-in document through writer */
EXPORT int xxfo_unknownDotNetCore06(Xfo *o, StreamProc reader, void *rp, StreamProc writer, void *wp, MessageProc err) {
    Buf doc = readAll(reader, rp);
    reset(o);
    int ok = format(o, &doc, writer, wp, err);
    free(doc.p);
    return ok;
}

static int fileReader(int size, void *buf, void *f) { return (int)fread(buf, 1, size, f); }
static int fileWriter(int size, void *buf, void *f) { return f ? (int)fwrite(buf, 1, size, f) : size; }
static const char *path(const char *uri) { return strncmp(uri, "file://", 7) == 0 ? uri + 7 : uri; }

/* 07: formats the document at DocumentURI into OutputFilePath */
EXPORT int xxfo_unknownDotNetCore07(Xfo *o, MessageProc err) {
    char message[1200];
    const char *in = path(str(o, "DocumentURI")), *outPath = path(str(o, "OutputFilePath"));
    FILE *f = fopen(in, "rb"), *out = NULL;
    reset(o);
    if (!f) {
        snprintf(message, sizeof message, "Cannot read the document '%s'.", in);
        report(o, err, ERR_READ, message);
        return 0;
    }
    Buf doc = readAll(fileReader, f);
    fclose(f);
    if (*outPath && !(out = fopen(outPath, "wb"))) {
        snprintf(message, sizeof message, "Cannot write the output file '%s'.", outPath);
        report(o, err, ERR_WRITE, message);
        free(doc.p);
        return 0;
    }
    int ok = format(o, &doc, fileWriter, out, err);
    if (out) fclose(out);
    free(doc.p);
    return ok;
}

/* 13: the formatter type for a document and stylesheet: the XSLT type unless the document is already XSL-FO */
EXPORT int xxfo_unknownDotNetCore13(Xfo *o, StreamProc docReader, void *dp, StreamProc styleReader, void *sp) {
    Buf doc = readAll(docReader, dp);
    char *fo = foPrefix(docStart(&doc), doc.p + doc.n);
    int type = fo ? xfo_getFormatterType(o) : XSLT_TYPE;
    free(fo);
    free(doc.p);
    return type;
}

/* 04: the href of an xml-stylesheet processing instruction's data, when its alternate="yes" is as asked */
EXPORT void xxfo_unknownDotNetCore04(Xfo *o, const wch *data, int alternate, StringCB cb) {
    char *d = utf8(data), *href = attr(d, d + strlen(d), "href"), *alt = attr(d, d + strlen(d), "alternate");
    if (href && (alt && strcmp(alt, "yes") == 0) == (alternate != 0)) callString(cb, href);
    free(d);
    free(href);
    free(alt);
}

/* 03: href resolved against BaseURI, or DocumentURI when no BaseURI is set */
EXPORT void xxfo_unknownDotNetCore03(Xfo *o, const wch *href, StringCB cb) {
    char *h = utf8(href), *colon = strchr(h, ':'), *slash = strchr(h, '/');
    const char *base = *str(o, "BaseURI") ? str(o, "BaseURI") : str(o, "DocumentURI"), *dir = strrchr(base, '/');
    Buf b = {0};
    put(&b, "", 0);
    if (h[0] != '/' && !(colon && (!slash || colon < slash)) && dir) put(&b, base, dir - base + 1);
    put(&b, h, strlen(h));
    callString(cb, b.p);
    free(b.p);
    free(h);
}
