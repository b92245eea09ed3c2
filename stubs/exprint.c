/* Stand-in for the native library exprint.net, which can't be had here: a small working
 * replacement written from exprint.cs. It keeps the component's settings, answers Preview and
 * DoPrint once something has been given to print, and does the text methods for real (base64,
 * zlib, FormatABC), the icon list, the extra captions and the HTML pictures. The preview window
 * and the printers are not rebuilt: no window opens, nothing is printed, no events are raised.
 * Built by the build into libexprint.net.so beside the assemblies that load it. */
#include <pthread.h>
#include <zlib.h>
#include "variant.h"

#define STANDIN_VERSION "1.0.0.1"

enum {
	DISPID_VERSION = 0x1, DISPID_PRINTEXT = 0x2, DISPID_PRINT = 0x3, DISPID_PREVIEW = 0x4, DISPID_CAPTION2 = 0x5,
	DISPID_HWND = 0x6, DISPID_SHOWPAGENUMBERS = 0x7, DISPID_PAGENUMBERSPOSITION = 0x8, DISPID_PAGENUMBERSALIGNMENT = 0x9,
	DISPID_CAPTIONPOSITION = 0xa, DISPID_CAPTIONALIGNMENT = 0xb, DISPID_PAGEORIENTATION = 0xd, DISPID_ITEMCAPTION = 0xf,
	DISPID_EXTRACAPTION = 0x10, DISPID_ENCODE64 = 0x13, DISPID_ENCODE64ICONS = 0x14, DISPID_PRINTERS = 0x15,
	DISPID_CLIENTWIDTH = 0x16, DISPID_CLIENTHEIGHT = 0x17, DISPID_ASSCREEN = 0x18, DISPID_TOOLBARFORMAT = 0x19,
	DISPID_ITEMTOOLTIP = 0x1A, DISPID_IMAGES = 0x1B, DISPID_REPLACEICON = 0x1C, DISPID_GETHTMLPICTURE = 0x1D,
	DISPID_SETHTMLPICTURE = 0x1E, DISPID_PAGERANGE = 0x1F, DISPID_PAGESCOUNT = 0x20, DISPID_PAGENUMBERFORMAT = 0x21,
	DISPID_STARTPAGENUMBER = 0x23, DISPID_FOREGROUND = 0x24, DISPID_SHOWMARGINS = 0x25, DISPID_PAGEFRAMESTYLE = 0x26,
	DISPID_PAGEFRAMECOLOR = 0x27, DISPID_COPYTO = 0x29, DISPID_PRINTEXTS = 0x2A, DISPID_DECODE64TEXT = 0x2F,
	DISPID_ENCODE64TEXT = 0x30, DISPID_DECODE64TEXTA = 0x31, DISPID_ENCODE64TEXTA = 0x32, DISPID_DECODE64TEXTW = 0x33,
	DISPID_ENCODE64TEXTW = 0x34, DISPID_UILIMITPAGESCOUNT = 0x37, DISPID_UILIMITPAGESCOUNTMESSAGE = 0x38,
	DISPID_PREVIEWSTATE = 0x39, DISPID_FORMATABC = 0x3A, DISPID_IMAGESIZE = 0x3D, DISPID_TOOLBARFONT = 0x3E,
	DISPID_FONT = -512
};
enum { F_PROP = 1, F_EXTRACAPTION, F_HTMLPICTURE, F_IMAGES };

typedef struct {
	Bag props;
	int printable;
	VARIANT *icons;
	int icon_count;
	pthread_t thread;
} Print;

static Table objects;

static Print *print_of(intptr_t handle) { return table_get(&objects, handle); }

intptr_t CallC(int option, intptr_t handle, VARIANT component)
{
	if (option == 0) {
		Print *p = calloc(1, sizeof(Print));
		p->thread = pthread_self();
		return table_add(&objects, p);
	}
	Print *p = print_of(handle);
	if (option == 2 && p) {
		/* Values are released on the thread that took them: on Mono's finalizer thread that
		 * leaves its handle stack non-empty, and Mono aborts at shutdown; there they are left. */
		if (pthread_equal(p->thread, pthread_self())) {
			bag_free(&p->props);
			for (int i = 0; i < p->icon_count; i++) var_clear(&p->icons[i]);
			free(p->icons);
			free(p);
		}
		objects.items[handle - 1] = NULL;
	}
	return 0;
}

/* A value never set, as exprint.cs's DefaultValue attributes give it, in its getter's type. */
static VARIANT default_of(int id)
{
	switch (id) {
	case DISPID_CAPTION2: return var_str("Untitled Document");
	case DISPID_SHOWPAGENUMBERS: case DISPID_SHOWMARGINS: return var_bool(1);
	case DISPID_ASSCREEN: return var_bool(0);
	case DISPID_PAGENUMBERSPOSITION: return var_int(1);
	case DISPID_PAGENUMBERSALIGNMENT: return var_int(2);
	case DISPID_CAPTIONALIGNMENT: return var_int(1);
	case DISPID_STARTPAGENUMBER: return var_int(1);
	case DISPID_UILIMITPAGESCOUNT: return var_int(100);
	case DISPID_IMAGESIZE: return var_int(16);
	case DISPID_HWND: case DISPID_CAPTIONPOSITION: case DISPID_PAGEORIENTATION: case DISPID_CLIENTWIDTH:
	case DISPID_CLIENTHEIGHT: case DISPID_PAGESCOUNT: case DISPID_FOREGROUND: case DISPID_PAGEFRAMESTYLE:
	case DISPID_PAGEFRAMECOLOR: case DISPID_PREVIEWSTATE: return var_int(0);
	case DISPID_TOOLBARFORMAT: return var_str("-1,100,101,102,106,-1,103,-1,104,-1,105");
	case DISPID_PAGENUMBERFORMAT: return var_str("<%page%>");
	case DISPID_UILIMITPAGESCOUNTMESSAGE: return var_str("The number of pages being loaded is: <%count%>. Do you want to continue?");
	case DISPID_ITEMCAPTION: case DISPID_ITEMTOOLTIP: case DISPID_PRINTERS: case DISPID_PAGERANGE: return var_str("");
	}
	return var_empty();
}

void PGVar(intptr_t handle, int id, int property, VARIANT *result)
{
	Print *p = print_of(handle);
	switch (id) {
	case DISPID_VERSION: var_out(result, var_str(STANDIN_VERSION)); return;
	case DISPID_PREVIEW: case DISPID_PRINT: var_out(result, var_bool(p && p->printable)); return;
	case DISPID_FONT: case DISPID_TOOLBARFONT: var_out(result, var_int(0)); return;
	}
	bag_get(p ? &p->props : NULL, F_PROP, id, property, 0, NULL, result, default_of(id));
}

void PSVar(intptr_t handle, int id, int property, VARIANT value)
{
	Print *p = print_of(handle);
	if (!p || id == DISPID_FONT || id == DISPID_TOOLBARFONT) return;
	if (id == DISPID_PRINTEXT || id == DISPID_PRINTEXTS) p->printable = 1;
	bag_put(&p->props, F_PROP, id, property, 0, NULL, &value);
}

static const char alphabet[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static char *base64_encode(const unsigned char *data, size_t n)
{
	char *out = malloc((n + 2) / 3 * 4 + 1), *o = out;
	for (size_t i = 0; i < n; i += 3) {
		uint32_t v = data[i] << 16 | (i + 1 < n ? data[i + 1] << 8 : 0) | (i + 2 < n ? data[i + 2] : 0);
		*o++ = alphabet[v >> 18];
		*o++ = alphabet[(v >> 12) & 63];
		*o++ = i + 1 < n ? alphabet[(v >> 6) & 63] : '=';
		*o++ = i + 2 < n ? alphabet[v & 63] : '=';
	}
	*o = 0;
	return out;
}

/* Decoded bytes, or NULL where the text is not base64; white space is passed over. */
static unsigned char *base64_decode(const char *text, size_t *n)
{
	unsigned char *out = malloc(strlen(text) / 4 * 3 + 3);
	uint32_t v = 0;
	int bits = 0, pad = 0;
	*n = 0;
	for (; *text; text++) {
		const char *c = strchr(alphabet, *text);
		if (*text == ' ' || *text == '\r' || *text == '\n' || *text == '\t') continue;
		if (*text == '=') { pad++; continue; }
		if (!c || pad) { free(out); return NULL; }
		v = v << 6 | (uint32_t)(c - alphabet);
		bits += 6;
		if (bits >= 8) { bits -= 8; out[(*n)++] = (unsigned char)(v >> bits); }
	}
	if (bits >= 6 || pad > 2) { free(out); return NULL; }
	return out;
}

/* The text's bytes: UTF-8, Latin-1 (wide=0, '?' past 255) or UTF-16 (wide=1). */
static unsigned char *text_bytes(const VARIANT *v, int form, size_t *n)
{
	if (v->vt != VT_BSTR) { *n = 0; return calloc(1, 1); }
	if (form == 'U') { char *t = utf8_from_bstr(v->bstrVal); *n = strlen(t); return (unsigned char *)t; }
	size_t units = bstr_len(v->bstrVal);
	if (form == 'W') { *n = units * 2; unsigned char *b = malloc(*n + 1); memcpy(b, v->bstrVal, *n); return b; }
	unsigned char *b = malloc(units + 1);
	for (size_t i = 0; i < units; i++) b[i] = v->bstrVal[i] < 256 ? (unsigned char)v->bstrVal[i] : '?';
	*n = units;
	return b;
}

static VARIANT bytes_text(const unsigned char *b, size_t n, int form)
{
	VARIANT v = var_empty();
	v.vt = VT_BSTR;
	if (form == 'W') v.bstrVal = bstr_alloc((const uint16_t *)b, n / 2);
	else if (form == 'A') {
		uint16_t *units = malloc(n * 2 + 2);
		for (size_t i = 0; i < n; i++) units[i] = b[i];
		v.bstrVal = bstr_alloc(units, n);
		free(units);
	}
	else {
		char *t = malloc(n + 1);
		memcpy(t, b, n);
		t[n] = 0;
		v.bstrVal = bstr_from_utf8(t);
		free(t);
	}
	return v;
}

/* Encode64Text (U), Encode64TextA and Encode64TextW, the last two through zlib. */
static VARIANT encode_text(const VARIANT *text, int form)
{
	size_t n;
	unsigned char *b = text_bytes(text, form, &n);
	if (form != 'U') {
		uLongf size = compressBound(n);
		unsigned char *z = malloc(size);
		compress2(z, &size, b, n, Z_BEST_COMPRESSION);
		free(b);
		b = z;
		n = size;
	}
	char *out = base64_encode(b, n);
	VARIANT v = var_str(out);
	free(out);
	free(b);
	return v;
}

static VARIANT decode_text(const VARIANT *text64, int form)
{
	char *t = text64->vt == VT_BSTR ? utf8_from_bstr(text64->bstrVal) : strdup("");
	size_t n;
	unsigned char *b = base64_decode(t, &n);
	free(t);
	if (!b) return var_str("");
	if (form != 'U') {
		int status = Z_BUF_ERROR;
		unsigned char *z = NULL;
		uLongf size = 0;
		for (uLongf capacity = n * 4 + 64; status == Z_BUF_ERROR && capacity < (1u << 30); capacity *= 4) {
			z = realloc(z, capacity);
			size = capacity;
			status = uncompress(z, &size, b, n);
		}
		free(b);
		if (status != Z_OK) { free(z); return var_str(""); }
		b = z;
		n = size;
	}
	VARIANT v = form == 'W' && n % 2 ? var_str("") : bytes_text(b, n, form);
	free(b);
	return v;
}

/* Encode64 and Encode64Icons: base64 of a file's bytes. */
static VARIANT encode_file(const VARIANT *name)
{
	char *path = name->vt == VT_BSTR ? utf8_from_bstr(name->bstrVal) : NULL;
	FILE *f = path ? fopen(path, "rb") : NULL;
	free(path);
	if (!f) return var_str("");
	unsigned char *b = NULL;
	size_t n = 0, got;
	do {
		b = realloc(b, n + 65536);
		got = fread(b + n, 1, 65536, f);
		n += got;
	} while (got > 0);
	fclose(f);
	char *out = base64_encode(b, n);
	VARIANT v = var_str(out);
	free(out);
	free(b);
	return v;
}

/* FormatABC: + - * / and brackets over numbers and A, B, C. */
typedef struct { const char *p; double abc[3]; int ok; } Parser;

static double parse_sum(Parser *s);

static void skip_spaces(Parser *s) { while (*s->p == ' ' || *s->p == '\t') s->p++; }

static double parse_factor(Parser *s)
{
	skip_spaces(s);
	char c = *s->p;
	if (c == '-' || c == '+') { s->p++; double v = parse_factor(s); return c == '-' ? -v : v; }
	if (c == '(') {
		s->p++;
		double v = parse_sum(s);
		skip_spaces(s);
		if (*s->p == ')') s->p++;
		else s->ok = 0;
		return v;
	}
	if ((c >= 'A' && c <= 'C') || (c >= 'a' && c <= 'c')) { s->p++; return s->abc[(c | 0x20) - 'a']; }
	if ((c >= '0' && c <= '9') || c == '.') {
		char *end;
		double v = strtod(s->p, &end);
		s->p = end;
		return v;
	}
	s->ok = 0;
	return 0;
}

static double parse_product(Parser *s)
{
	double v = parse_factor(s);
	for (;;) {
		skip_spaces(s);
		if (*s->p == '*') { s->p++; v *= parse_factor(s); }
		else if (*s->p == '/') { s->p++; v /= parse_factor(s); }
		else return v;
	}
}

static double parse_sum(Parser *s)
{
	double v = parse_product(s);
	for (;;) {
		skip_spaces(s);
		if (*s->p == '+') { s->p++; v += parse_product(s); }
		else if (*s->p == '-') { s->p++; v -= parse_product(s); }
		else return v;
	}
}

static VARIANT format_abc(const VARIANT *expression, const VARIANT *a, const VARIANT *b, const VARIANT *c)
{
	char *text = expression->vt == VT_BSTR ? utf8_from_bstr(expression->bstrVal) : NULL;
	if (!text) return var_empty();
	Parser s = { text, { var_to_double(a), var_to_double(b), var_to_double(c) }, 1 };
	double v = parse_sum(&s);
	skip_spaces(&s);
	int ok = s.ok && *s.p == 0;
	free(text);
	return ok ? var_double(v) : var_empty();
}

/* ReplaceIcon: adds with no Index, replaces with one, clears with neither. */
static VARIANT replace_icon(Print *p, const VARIANT *icon, const VARIANT *index)
{
	if (icon->vt == VT_EMPTY && index->vt == VT_EMPTY) {
		for (int i = 0; i < p->icon_count; i++) var_clear(&p->icons[i]);
		p->icon_count = 0;
		return var_int(0);
	}
	int at = index->vt == VT_EMPTY ? p->icon_count : (int)var_to_double(index);
	if (at < 0) at = p->icon_count;
	if (at >= p->icon_count) {
		p->icons = realloc(p->icons, (at + 1) * sizeof(VARIANT));
		while (p->icon_count <= at) p->icons[p->icon_count++] = var_empty();
	}
	var_clear(&p->icons[at]);
	p->icons[at] = var_copy(icon);
	return var_int(at);
}

void PCVar(intptr_t handle, int id, VARIANT p1, VARIANT p2, VARIANT p3, VARIANT p4, VARIANT *result)
{
	Print *p = print_of(handle);
	switch (id) {
	case DISPID_ENCODE64TEXT: var_out(result, encode_text(&p1, 'U')); return;
	case DISPID_ENCODE64TEXTA: var_out(result, encode_text(&p1, 'A')); return;
	case DISPID_ENCODE64TEXTW: var_out(result, encode_text(&p1, 'W')); return;
	case DISPID_DECODE64TEXT: var_out(result, decode_text(&p1, 'U')); return;
	case DISPID_DECODE64TEXTA: var_out(result, decode_text(&p1, 'A')); return;
	case DISPID_DECODE64TEXTW: var_out(result, decode_text(&p1, 'W')); return;
	case DISPID_ENCODE64: case DISPID_ENCODE64ICONS: var_out(result, encode_file(&p1)); return;
	case DISPID_FORMATABC: { VARIANT v = format_abc(&p1, &p2, &p3, &p4); if (v.vt != VT_EMPTY) var_out(result, v); return; }
	case DISPID_COPYTO: var_out(result, var_int(0)); return;
	}
	if (!p) return;
	char *key = var_to_utf8(&p1);
	switch (id) {
	case DISPID_EXTRACAPTION:
		if (p2.vt == VT_EMPTY) bag_remove(&p->props, F_EXTRACAPTION, 0, 0, 0, key);
		else bag_put(&p->props, F_EXTRACAPTION, 0, 0, 0, key, &p2);
		break;
	case DISPID_REPLACEICON: var_out(result, replace_icon(p, &p1, &p2)); break;
	case DISPID_IMAGES: bag_put(&p->props, F_IMAGES, 0, 0, 0, NULL, &p1); break;
	case DISPID_SETHTMLPICTURE: if (key && result) bag_put(&p->props, F_HTMLPICTURE, 0, 0, 0, key, result); break;
	case DISPID_GETHTMLPICTURE: if (key) bag_get(&p->props, F_HTMLPICTURE, 0, 0, 0, key, result, var_empty()); break;
	}
	free(key);
}
