/* VARIANT and BSTR helpers shared by the C stand-ins for exorgchart.net and exprint.net.
 * A VARIANT is 24 bytes on 64-bit, as Mono marshals an object parameter: the type at 0, a
 * 16-byte union at 8. A BSTR points at UTF-16 characters, with their length in bytes in the
 * uint32 just before them. Text is kept in UTF-8 inside the stand-ins. */
#ifndef STUB_VARIANT_H
#define STUB_VARIANT_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

enum { VT_EMPTY = 0, VT_I2 = 2, VT_I4 = 3, VT_R4 = 4, VT_R8 = 5, VT_BSTR = 8, VT_DISPATCH = 9, VT_BOOL = 11, VT_I8 = 20, VT_UI4 = 19 };

typedef uint16_t *BSTR;

typedef struct {
	uint16_t vt, reserved1, reserved2, reserved3;
	union {
		int16_t iVal;
		int32_t lVal;
		int64_t llVal;
		uint32_t ulVal;
		float fltVal;
		double dblVal;
		int16_t boolVal;
		BSTR bstrVal;
		void **pdispVal;
		void *pad[2];
	};
} VARIANT;

typedef unsigned long (*RefCountFn)(void *);

static void dispatch_addref(void **p) { if (p) ((RefCountFn)((void **)*p)[1])(p); }
static void dispatch_release(void **p) { if (p) ((RefCountFn)((void **)*p)[2])(p); }

/* A BSTR of n UTF-16 units, allocated the way Mono frees it. */
static BSTR bstr_alloc(const uint16_t *units, size_t n)
{
	uint32_t *block = malloc(4 + n * 2 + 2);
	block[0] = (uint32_t)(n * 2);
	BSTR s = (BSTR)(block + 1);
	if (n) memcpy(s, units, n * 2);
	s[n] = 0;
	return s;
}

static size_t bstr_len(BSTR s) { return s ? ((uint32_t *)s)[-1] / 2 : 0; }

/* UTF-8 to a new BSTR. */
static BSTR bstr_from_utf8(const char *text)
{
	size_t n = strlen(text), k = 0;
	uint16_t *units = malloc((n + 1) * 2 * sizeof(uint16_t));
	const unsigned char *p = (const unsigned char *)text;
	while (*p) {
		uint32_t c = *p++;
		if (c >= 0xF0 && p[0] && p[1] && p[2]) { c = ((c & 7) << 18) | ((p[0] & 63) << 12) | ((p[1] & 63) << 6) | (p[2] & 63); p += 3; }
		else if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 15) << 12) | ((p[0] & 63) << 6) | (p[1] & 63); p += 2; }
		else if (c >= 0xC0 && p[0]) { c = ((c & 31) << 6) | (p[0] & 63); p += 1; }
		if (c >= 0x10000) { c -= 0x10000; units[k++] = 0xD800 | (c >> 10); units[k++] = 0xDC00 | (c & 0x3FF); }
		else units[k++] = (uint16_t)c;
	}
	BSTR s = bstr_alloc(units, k);
	free(units);
	return s;
}

/* A BSTR to new UTF-8 text; the caller frees it. */
static char *utf8_from_bstr(BSTR s)
{
	size_t n = bstr_len(s), k = 0;
	char *out = malloc(n * 3 + 1);
	for (size_t i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80) out[k++] = (char)c;
		else if (c < 0x800) { out[k++] = 0xC0 | (c >> 6); out[k++] = 0x80 | (c & 63); }
		else if (c < 0x10000) { out[k++] = 0xE0 | (c >> 12); out[k++] = 0x80 | ((c >> 6) & 63); out[k++] = 0x80 | (c & 63); }
		else { out[k++] = 0xF0 | (c >> 18); out[k++] = 0x80 | ((c >> 12) & 63); out[k++] = 0x80 | ((c >> 6) & 63); out[k++] = 0x80 | (c & 63); }
	}
	out[k] = 0;
	return out;
}

static VARIANT var_empty(void) { VARIANT v; memset(&v, 0, sizeof v); return v; }
static VARIANT var_int(int32_t i) { VARIANT v = var_empty(); v.vt = VT_I4; v.lVal = i; return v; }
static VARIANT var_bool(int b) { VARIANT v = var_empty(); v.vt = VT_BOOL; v.boolVal = b ? -1 : 0; return v; }
static VARIANT var_double(double d) { VARIANT v = var_empty(); v.vt = VT_R8; v.dblVal = d; return v; }
static VARIANT var_str(const char *text) { VARIANT v = var_empty(); v.vt = VT_BSTR; v.bstrVal = bstr_from_utf8(text); return v; }

/* A copy that owns its own BSTR and holds its own reference to a dispatch pointer. */
static VARIANT var_copy(const VARIANT *src)
{
	VARIANT v = *src;
	if (v.vt == VT_BSTR) v.bstrVal = v.bstrVal ? bstr_alloc(v.bstrVal, bstr_len(v.bstrVal)) : bstr_alloc(NULL, 0);
	else if (v.vt == VT_DISPATCH) dispatch_addref(v.pdispVal);
	return v;
}

static void var_clear(VARIANT *v)
{
	if (v->vt == VT_BSTR && v->bstrVal) free((uint32_t *)v->bstrVal - 1);
	else if (v->vt == VT_DISPATCH) dispatch_release(v->pdispVal);
	*v = var_empty();
}

/* Hands a value out through a ref object: Mono takes ownership of what it finds there. */
static void var_out(VARIANT *result, VARIANT v) { if (result) *result = v; else var_clear(&v); }

static int var_is_number(const VARIANT *v)
{
	switch (v->vt) {
	case VT_I2: case VT_I4: case VT_R4: case VT_R8: case VT_BOOL: case VT_I8: case VT_UI4: return 1;
	}
	return 0;
}

static double var_to_double(const VARIANT *v)
{
	switch (v->vt) {
	case VT_I2: return v->iVal;
	case VT_I4: return v->lVal;
	case VT_R4: return v->fltVal;
	case VT_R8: return v->dblVal;
	case VT_BOOL: return v->boolVal ? 1 : 0;
	case VT_I8: return (double)v->llVal;
	case VT_UI4: return v->ulVal;
	}
	return 0;
}

/* New UTF-8 text for a string or a number; NULL for anything else. */
static char *var_to_utf8(const VARIANT *v)
{
	if (v->vt == VT_BSTR) return utf8_from_bstr(v->bstrVal);
	if (var_is_number(v)) {
		char *out = malloc(32);
		snprintf(out, 32, "%.15g", var_to_double(v));
		return out;
	}
	return NULL;
}

/* A store of values by (family, id, two indexes, a text key), used for every kept value. */
typedef struct {
	int family, id, p1, p2;
	char *key;
	VARIANT value;
} Slot;

typedef struct {
	Slot *slots;
	int count, capacity;
} Bag;

static Slot *bag_find(Bag *bag, int family, int id, int p1, int p2, const char *key)
{
	for (int i = 0; bag && i < bag->count; i++) {
		Slot *s = &bag->slots[i];
		if (s->family == family && s->id == id && s->p1 == p1 && s->p2 == p2 &&
		    ((!s->key && !key) || (s->key && key && !strcmp(s->key, key))))
			return s;
	}
	return NULL;
}

/* Keeps a copy of value; an existing slot's value is replaced. */
static void bag_put(Bag *bag, int family, int id, int p1, int p2, const char *key, const VARIANT *value)
{
	Slot *s = bag_find(bag, family, id, p1, p2, key);
	if (!s) {
		if (bag->count == bag->capacity) {
			bag->capacity = bag->capacity ? bag->capacity * 2 : 16;
			bag->slots = realloc(bag->slots, bag->capacity * sizeof(Slot));
		}
		s = &bag->slots[bag->count++];
		s->family = family; s->id = id; s->p1 = p1; s->p2 = p2;
		s->key = key ? strdup(key) : NULL;
		s->value = var_empty();
	}
	var_clear(&s->value);
	s->value = var_copy(value);
}

static void bag_remove(Bag *bag, int family, int id, int p1, int p2, const char *key)
{
	Slot *s = bag_find(bag, family, id, p1, p2, key);
	if (!s) return;
	var_clear(&s->value);
	free(s->key);
	*s = bag->slots[--bag->count];
}

static void bag_free(Bag *bag)
{
	for (int i = 0; i < bag->count; i++) { var_clear(&bag->slots[i].value); free(bag->slots[i].key); }
	free(bag->slots);
	memset(bag, 0, sizeof *bag);
}

/* Hands out a copy of the kept value, or dflt where none is kept (dflt is then consumed). */
static int bag_get(Bag *bag, int family, int id, int p1, int p2, const char *key, VARIANT *result, VARIANT dflt)
{
	Slot *s = bag_find(bag, family, id, p1, p2, key);
	if (s) { var_clear(&dflt); var_out(result, var_copy(&s->value)); return 1; }
	if (dflt.vt != VT_EMPTY) var_out(result, dflt);
	return 0;
}

/* Handles that fit in 32 bits: 1-based places in one table of the stand-in's objects. */
typedef struct { void **items; int count; } Table;

static intptr_t table_add(Table *t, void *item)
{
	t->items = realloc(t->items, (t->count + 1) * sizeof(void *));
	t->items[t->count++] = item;
	return t->count;
}

static void *table_get(Table *t, intptr_t handle)
{
	return handle > 0 && handle <= t->count ? t->items[handle - 1] : NULL;
}

#endif
