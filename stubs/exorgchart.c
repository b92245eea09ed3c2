/* Stand-in for the native library exorgchart.net, which can't be had here: a small working
 * replacement for the org-chart control's data, written from the callers in part 001. It keeps
 * the values that the wrappers set, the nodes and their structure, the skins and the event
 * arguments, and saves and loads the nodes as XML. It is no renderer and no window: it draws
 * nothing, hit tests find nothing, and it raises no events. Built by the build into
 * libexorgchart.net.so beside the assemblies that load it. */
#include "variant.h"

#define STANDIN_VERSION "1.0.0.1"

enum { CHART = 1, NODES, APPEARANCE, NODE };
enum { CHILD, ASSISTANT, GROUP };
/* Families of kept values. */
enum { F_INT = 1, F_DBL, F_STR, F_INT2, F_VAR2, F_VAR3, F_GLOBAL, F_NINT, F_NSTR, F_NVAR, F_LINK, F_SKIN, F_EVENT };

/* The DISPIDs of chartview.cs that the stand-in treats apart. */
enum {
	DISPID_FONT = -512, DISPID_HWND = -515, DISPID_VERSION = 2, DISPID_NODES = 9, DISPID_ROOT = 10,
	DISPID_ENSUREVISIBLENODE = 27, DISPID_ZOOMWIDTH = 33, DISPID_ZOOMHEIGHT = 34, DISPID_VAPPEARANCE = 45,
	DISPID_SCROLLPARTVISIBLE = 52, DISPID_SCROLLPARTENABLE = 53, DISPID_SCROLLPARTCAPTION = 54,
	DISPID_SCROLLTOOLTIP = 55, DISPID_SCROLLTHUMBSIZE = 61, DISPID_LOADXML = 62, DISPID_SAVEXML = 63,
	DISPID_SCROLLORDERPARTS = 64, DISPID_TOOLTIPFONT = 65, DISPID_ANCHORFROMPOINT = 67,
	DISPID_SCROLLPARTCAPTIONALIGN = 74, DISPID_COPYTO = 84, DISPID_SCROLLPOS = 87, DISPID_SCROLLONCURSOR = 88
};

typedef struct Node Node;
typedef struct Chart Chart;
typedef struct { Node **items; int count; } List;

struct Node {
	int kind;
	intptr_t handle;
	Chart *chart;
	Node *holder;
	int role;
	char *key, *caption;
	List lists[3];
	Bag props;
};

struct Chart {
	int kind;
	intptr_t handle, nodes, appearance, hwnd;
	Node *root;
	List all;
	Bag props;
	int keys;
};

typedef struct { int kind; Chart *chart; } Part;

static Table objects;
static Bag globals, events;

/* The chart's defaults, as chartview's DefaultValue attributes give them. */
static const int int_defaults[][2] = {
	{0, 0x30}, {-505, 10}, {1, 4}, {7, 500}, {8, 5000}, {32, 196}, {13, 0xFFFFFF}, {15, 1}, {17, 1},
	{18, 255}, {19, 1}, {20, (int)0x8000000b}, {21, 2}, {22, -1}, {23, -1}, {72, 128}, {28, 1}, {29, 1},
	{31, 1}, {37, 1}, {41, 1}, {38, -1}, {43, 1}, {49, 2}, {50, 1}, {51, (int)0x8000000b}, {69, 15},
	{70, 15}, {71, 15}, {57, -1}, {58, -1}, {59, -1}, {60, -1}, {89, -1}, {90, -1}, {94, 2}, {95, 1},
	{96, (int)0x8000000b}
};

/* A node's defaults, as Node's DefaultValue attributes give them. */
static const int node_defaults[][2] = {
	{5, 2}, {11, 0xFFFFFF}, {23, 128}, {24, 1}, {25, 1}, {27, 1}, {28, -1}, {29, -1}, {36, 1}, {37, 1},
	{38, 1}, {39, 1}, {42, 1}, {50, 15}, {55, 1}, {56, -1}, {57, -1}, {65, 15}, {66, 1}
};

static int lookup_default(const int (*table)[2], int n, int id)
{
	for (int i = 0; i < n; i++)
		if (table[i][0] == id) return table[i][1];
	return 0;
}

static void *object_of(intptr_t handle, int kind)
{
	int *o = table_get(&objects, handle);
	return o && *o == kind ? o : NULL;
}

static Chart *chart_of(intptr_t handle) { return object_of(handle, CHART); }
static Node *node_of(intptr_t handle) { return object_of(handle, NODE); }
static Chart *part_of(intptr_t handle, int kind) { Part *p = object_of(handle, kind); return p ? p->chart : NULL; }

static void list_insert(List *l, int at, Node *n)
{
	l->items = realloc(l->items, (l->count + 1) * sizeof(Node *));
	memmove(l->items + at + 1, l->items + at, (l->count - at) * sizeof(Node *));
	l->items[at] = n;
	l->count++;
}

static int list_index(List *l, Node *n)
{
	for (int i = 0; i < l->count; i++)
		if (l->items[i] == n) return i;
	return -1;
}

static void list_remove(List *l, Node *n)
{
	int i = list_index(l, n);
	if (i < 0) return;
	memmove(l->items + i, l->items + i + 1, (l->count - i - 1) * sizeof(Node *));
	l->count--;
}

static Node *list_at(List *l, int i) { return i >= 0 && i < l->count ? l->items[i] : NULL; }
static intptr_t handle_of(Node *n) { return n ? n->handle : 0; }

static Node *find_key(Chart *c, const char *key)
{
	for (int i = 0; key && i < c->all.count; i++)
		if (!strcmp(c->all.items[i]->key, key)) return c->all.items[i];
	return NULL;
}

/* A node given as its index in Nodes, or as its key. */
static Node *find_node(Chart *c, const VARIANT *v)
{
	if (v->vt == VT_BSTR) {
		char *key = utf8_from_bstr(v->bstrVal);
		Node *n = find_key(c, key);
		free(key);
		return n;
	}
	return var_is_number(v) ? list_at(&c->all, (int)var_to_double(v)) : NULL;
}

static Node *node_new(Chart *c, Node *holder, int role, const char *caption, const char *key)
{
	Node *n = calloc(1, sizeof(Node));
	n->kind = NODE;
	n->chart = c;
	n->holder = holder;
	n->role = role;
	n->caption = strdup(caption ? caption : "");
	if (key)
		n->key = strdup(key);
	else {
		char made[32];
		do snprintf(made, sizeof made, "_node%d", ++c->keys); while (find_key(c, made));
		n->key = strdup(made);
	}
	n->handle = table_add(&objects, n);
	if (holder) {
		list_insert(&holder->lists[role], holder->lists[role].count, n);
		list_insert(&c->all, c->all.count, n);
	}
	return n;
}

static void node_free(Node *n)
{
	objects.items[n->handle - 1] = NULL;
	for (int role = CHILD; role <= GROUP; role++) free(n->lists[role].items);
	bag_free(&n->props);
	free(n->key);
	free(n->caption);
	free(n);
}

/* Removes the nodes under n, depth first, then n itself unless it is Root. */
static void node_remove(Node *n)
{
	for (int role = CHILD; role <= GROUP; role++)
		while (n->lists[role].count)
			node_remove(n->lists[role].items[n->lists[role].count - 1]);
	if (!n->holder) return;
	list_remove(&n->holder->lists[n->role], n);
	list_remove(&n->chart->all, n);
	node_free(n);
}

static char *text_of(const VARIANT *v)
{
	char *t = var_to_utf8(v);
	return t ? t : strdup("");
}

/* Adds a node with its caption, image and picture as the wrappers pass them. */
static intptr_t add_node(Chart *c, Node *holder, int role, const VARIANT *caption, const char *key, const VARIANT *image, const VARIANT *picture)
{
	char *text = text_of(caption);
	Node *n = node_new(c, holder, role, text, key);
	free(text);
	if (image && var_is_number(image)) {
		VARIANT i = var_int((int)var_to_double(image));
		bag_put(&n->props, F_NINT, 2, 0, 0, NULL, &i);
	}
	if (picture && picture->vt != VT_EMPTY)
		bag_put(&n->props, F_NVAR, 4, 0, 0, NULL, picture);
	return n->handle;
}

intptr_t CallC(int option, intptr_t handle, int reserved)
{
	if (option == 0) {
		Chart *c = calloc(1, sizeof(Chart));
		Part *nodes = calloc(1, sizeof(Part)), *appearance = calloc(1, sizeof(Part));
		c->kind = CHART;
		c->hwnd = handle;
		c->handle = table_add(&objects, c);
		nodes->kind = NODES;
		nodes->chart = c;
		c->nodes = table_add(&objects, nodes);
		appearance->kind = APPEARANCE;
		appearance->chart = c;
		c->appearance = table_add(&objects, appearance);
		c->root = node_new(c, NULL, CHILD, "", "");
		return c->handle;
	}
	Chart *c = chart_of(handle);
	if (option == 2 && c) {
		node_remove(c->root);
		node_free(c->root);
		free(objects.items[c->nodes - 1]);
		free(objects.items[c->appearance - 1]);
		objects.items[c->nodes - 1] = objects.items[c->appearance - 1] = objects.items[c->handle - 1] = NULL;
		free(c->all.items);
		bag_free(&c->props);
		free(c);
	}
	return 0;
}

int WCGInt(intptr_t handle, int id)
{
	Chart *c = chart_of(handle);
	if (!c) return lookup_default(int_defaults, sizeof int_defaults / sizeof *int_defaults, id);
	switch (id) {
	case DISPID_NODES: return (int)c->nodes;
	case DISPID_ROOT: return (int)c->root->handle;
	case DISPID_VAPPEARANCE: return (int)c->appearance;
	case DISPID_HWND: return (int)c->hwnd;
	case DISPID_FONT: case DISPID_TOOLTIPFONT: return 0;
	}
	Slot *s = bag_find(&c->props, F_INT, id, 0, 0, NULL);
	return s ? s->value.lVal : lookup_default(int_defaults, sizeof int_defaults / sizeof *int_defaults, id);
}

void WCSInt(intptr_t handle, int id, int value)
{
	Chart *c = chart_of(handle);
	if (!c || id == DISPID_FONT || id == DISPID_TOOLTIPFONT || id == DISPID_ENSUREVISIBLENODE) return;
	VARIANT v = var_int(value);
	bag_put(&c->props, F_INT, id, 0, 0, NULL, &v);
}

double WCGDbl(intptr_t handle, int id)
{
	Chart *c = chart_of(handle);
	Slot *s = c ? bag_find(&c->props, F_DBL, id, 0, 0, NULL) : NULL;
	if (s) return s->value.dblVal;
	return id == DISPID_ZOOMWIDTH || id == DISPID_ZOOMHEIGHT ? 1 : 0;
}

void WCSDbl(intptr_t handle, int id, double value)
{
	Chart *c = chart_of(handle);
	VARIANT v = var_double(value);
	if (c) bag_put(&c->props, F_DBL, id, 0, 0, NULL, &v);
}

void WCGStr(intptr_t handle, int id, int property, VARIANT *result)
{
	Chart *c = chart_of(handle);
	if (id == DISPID_VERSION) var_out(result, var_str(STANDIN_VERSION));
	else if (c) bag_get(&c->props, F_STR, id, property, 0, NULL, result, var_empty());
}

void WCSStr(intptr_t handle, int id, int property, VARIANT value)
{
	Chart *c = chart_of(handle);
	if (c) bag_put(&c->props, F_STR, id, property, 0, NULL, &value);
}

int WCGInt2(intptr_t handle, int id, int property)
{
	Chart *c = chart_of(handle);
	Slot *s = c ? bag_find(&c->props, F_INT2, id, property, 0, NULL) : NULL;
	return s ? s->value.lVal : 0;
}

void WCSInt2(intptr_t handle, int id, int property, int value)
{
	Chart *c = chart_of(handle);
	VARIANT v = var_int(value);
	if (c) bag_put(&c->props, F_INT2, id, property, 0, NULL, &v);
}

/* WCGVar2 and WCSVar2 keep a value per key: a text key, or a number as the index. */
static char *var2_key(const VARIANT *property, int *index)
{
	*index = var_is_number(property) ? (int)var_to_double(property) : 0;
	return property->vt == VT_BSTR ? utf8_from_bstr(property->bstrVal) : NULL;
}

void WCGVar2(intptr_t handle, int id, VARIANT property, VARIANT *result)
{
	Chart *c = chart_of(handle);
	int index;
	char *key = var2_key(&property, &index);
	if (id != DISPID_COPYTO)
		bag_get(c ? &c->props : NULL, F_VAR2, id, index, 0, key, result, id == DISPID_SCROLLPOS ? var_int(0) : var_empty());
	free(key);
}

void WCSVar2(intptr_t handle, int id, VARIANT property, VARIANT value)
{
	Chart *c = chart_of(handle);
	int index;
	char *key = var2_key(&property, &index);
	if (c) bag_put(&c->props, F_VAR2, id, index, 0, key, &value);
	free(key);
}

void WCGVar3(intptr_t handle, int id, int p1, int p2, VARIANT *result)
{
	Chart *c = chart_of(handle);
	VARIANT dflt = var_empty();
	switch (id) {
	case DISPID_ANCHORFROMPOINT: return;
	case DISPID_SCROLLPARTVISIBLE: case DISPID_SCROLLPARTENABLE: dflt = var_bool(0); break;
	case DISPID_SCROLLTHUMBSIZE: case DISPID_SCROLLPARTCAPTIONALIGN: dflt = var_int(0); break;
	case DISPID_SCROLLPARTCAPTION: case DISPID_SCROLLTOOLTIP: case DISPID_SCROLLORDERPARTS: dflt = var_str(""); break;
	}
	bag_get(c ? &c->props : NULL, F_VAR3, id, p1, p2, NULL, result, dflt);
}

void WCSVar3(intptr_t handle, int id, int p1, int p2, VARIANT value)
{
	Chart *c = chart_of(handle);
	if (c && id != DISPID_SCROLLONCURSOR) bag_put(&c->props, F_VAR3, id, p1, p2, NULL, &value);
}

/* Begin/EndUpdate, Refresh, Copy and ShowToolTip: a renderer's work, not rebuilt. */
void WCC(intptr_t handle, int id) { }
void WCC6(intptr_t handle, int id, VARIANT p1, VARIANT p2, VARIANT p3, VARIANT p4, VARIANT p5, VARIANT p6) { }
intptr_t NFP(intptr_t handle, int x, int y) { return 0; }
intptr_t LCFP(intptr_t handle, int x, int y) { return 0; }

void WRGVar(int id, VARIANT *result) { bag_get(&globals, F_GLOBAL, id, 0, 0, NULL, result, var_empty()); }
void WRSVar(int id, VARIANT value) { bag_put(&globals, F_GLOBAL, id, 0, 0, NULL, &value); }

void WEGVar(intptr_t handle, int index, VARIANT *result)
{
	bag_get(&events, F_EVENT, (int)handle, index, (int)((int64_t)handle >> 32), NULL, result, var_empty());
}

void WESVar(intptr_t handle, int index, VARIANT value)
{
	bag_put(&events, F_EVENT, (int)handle, index, (int)((int64_t)handle >> 32), NULL, &value);
}

int WAppInt(intptr_t handle, int op, int id, VARIANT value)
{
	Chart *c = part_of(handle, APPEARANCE);
	if (!c) return 0;
	if (op == 1) {
		bag_put(&c->props, F_SKIN, id, 0, 0, NULL, &value);
		return 1;
	}
	if (op == 2) bag_remove(&c->props, F_SKIN, id, 0, 0, NULL);
	if (op == 3)
		for (int i = c->props.count - 1; i >= 0; i--)
			if (c->props.slots[i].family == F_SKIN) bag_remove(&c->props, F_SKIN, c->props.slots[i].id, 0, 0, NULL);
	return 0;
}

int WCNodes(intptr_t handle, int op, VARIANT p1, VARIANT p2, VARIANT p3, VARIANT p4, VARIANT p5)
{
	Chart *c = part_of(handle, NODES);
	if (!c) return 0;
	switch (op) {
	case 0: return (int)handle_of(find_node(c, &p1));
	case 1: return c->all.count;
	case 2: {
		Node *parent = p2.vt == VT_EMPTY ? c->root : find_node(c, &p2);
		if (!parent) return 0;
		char *key = var_to_utf8(&p3);
		intptr_t added = add_node(c, parent, CHILD, &p1, key, &p4, &p5);
		free(key);
		return (int)added;
	}
	case 3: {
		Node *n = find_node(c, &p1);
		if (!n) return 0;
		node_remove(n);
		return 1;
	}
	case 4: node_remove(c->root); return 1;
	}
	return 0;
}

int NodGInt(intptr_t handle, int id)
{
	Node *n = node_of(handle);
	if (!n) return lookup_default(node_defaults, sizeof node_defaults / sizeof *node_defaults, id);
	List *siblings = n->holder ? &n->holder->lists[n->role] : NULL;
	int at = siblings ? list_index(siblings, n) : -1;
	switch (id) {
	case 14: return (int)handle_of(n->holder);
	case 15: return (int)handle_of(list_at(&n->lists[CHILD], 0));
	case 16: return (int)handle_of(list_at(&n->lists[CHILD], n->lists[CHILD].count - 1));
	case 17: return siblings ? (int)handle_of(list_at(siblings, at + 1)) : 0;
	case 18: return siblings ? (int)handle_of(list_at(siblings, at - 1)) : 0;
	case 19: return n->lists[CHILD].count;
	case 21: return at < 0 ? 0 : at;
	case 22: return list_index(&n->chart->all, n);
	case 33: return n->role == ASSISTANT;
	case 34: return n->lists[ASSISTANT].count;
	case 47: return n->lists[GROUP].count;
	case 49: return n->role == GROUP || n->lists[GROUP].count > 0;
	}
	Slot *s = bag_find(&n->props, F_NINT, id, 0, 0, NULL);
	return s ? s->value.lVal : lookup_default(node_defaults, sizeof node_defaults / sizeof *node_defaults, id);
}

void NodSInt(intptr_t handle, int id, int value)
{
	Node *n = node_of(handle);
	if (!n) return;
	if (id == 14) {
		/* Moves the node under its new parent, unless that is the node itself or under it. */
		Node *parent = node_of(value), *up = parent;
		while (up && up != n) up = up->holder;
		if (!parent || up || !n->holder || parent->chart != n->chart) return;
		list_remove(&n->holder->lists[n->role], n);
		n->holder = parent;
		n->role = CHILD;
		list_insert(&parent->lists[CHILD], parent->lists[CHILD].count, n);
		return;
	}
	if (id == 21) {
		if (!n->holder) return;
		List *siblings = &n->holder->lists[n->role];
		list_remove(siblings, n);
		list_insert(siblings, value < 0 ? 0 : value > siblings->count ? siblings->count : value, n);
		return;
	}
	if (id == 10 || id == 12) {
		/* ClearForeColor and ClearBackColor drop the colour that was set. */
		bag_remove(&n->props, F_NINT, id - 1, 0, 0, NULL);
		return;
	}
	VARIANT v = var_int(value);
	bag_put(&n->props, F_NINT, id, 0, 0, NULL, &v);
}

void NodGStr(intptr_t handle, int id, VARIANT *result)
{
	Node *n = node_of(handle);
	if (n && id == 1) var_out(result, var_str(n->caption));
	else if (n && id == 13) var_out(result, var_str(n->key));
	else if (n) bag_get(&n->props, F_NSTR, id, 0, 0, NULL, result, var_empty());
}

void NodSStr(intptr_t handle, int id, VARIANT value)
{
	Node *n = node_of(handle);
	if (!n) return;
	if (id == 1 || id == 13) {
		char **field = id == 1 ? &n->caption : &n->key;
		free(*field);
		*field = text_of(&value);
	}
	else bag_put(&n->props, F_NSTR, id, 0, 0, NULL, &value);
}

void NodGVar(intptr_t handle, int id, int property, VARIANT *result)
{
	Node *n = node_of(handle);
	if (n) bag_get(&n->props, F_NVAR, id, property, 0, NULL, result, var_empty());
}

void NodSVar(intptr_t handle, int id, int property, VARIANT value)
{
	Node *n = node_of(handle);
	if (n) bag_put(&n->props, F_NVAR, id, property, 0, NULL, &value);
}

int NodC(intptr_t handle, int id, VARIANT p1, VARIANT p2, VARIANT p3)
{
	Node *n = node_of(handle);
	if (!n) return 0;
	/* The assistants (30 add, 31 remove, 32 clear, 35 get) and the group (44, 45, 46, 48). */
	List *l = &n->lists[id >= 44 ? GROUP : ASSISTANT];
	Node *at = var_is_number(&p1) ? list_at(l, (int)var_to_double(&p1)) : NULL;
	switch (id) {
	case 30: case 44: return (int)add_node(n->chart, n, id >= 44 ? GROUP : ASSISTANT, &p1, NULL, &p2, &p3);
	case 31: case 45: if (!at) return 0; node_remove(at); return 1;
	case 32: case 46: while (l->count) node_remove(l->items[l->count - 1]); return 1;
	case 35: case 48: return (int)handle_of(at);
	case 51: node_remove(n); return 1;
	}
	if (id >= 58 && id <= 63) {
		char *key = text_of(&p1);
		bag_put(&n->props, F_LINK, id, 0, 0, key, &p2);
		free(key);
	}
	return 0;
}

int NodCG(intptr_t handle, int id, VARIANT p1, VARIANT p2, VARIANT p3, VARIANT *result)
{
	Node *n = node_of(handle);
	if (!n) return 0;
	char *key = text_of(&p1);
	bag_get(&n->props, F_LINK, id, 0, 0, key, result, var_empty());
	free(key);
	return 0;
}

static void write_escaped(FILE *f, const char *name, const char *text)
{
	fprintf(f, " %s=\"", name);
	for (; *text; text++) {
		switch (*text) {
		case '&': fputs("&amp;", f); break;
		case '<': fputs("&lt;", f); break;
		case '>': fputs("&gt;", f); break;
		case '"': fputs("&quot;", f); break;
		default: fputc(*text, f);
		}
	}
	fputc('"', f);
}

/* Writes the nodes under n, each before its own, so that a load finds every parent first. */
static void save_nodes(FILE *f, Node *n)
{
	for (int role = CHILD; role <= GROUP; role++)
		for (int i = 0; i < n->lists[role].count; i++) {
			Node *m = n->lists[role].items[i];
			fputs("\t<Node", f);
			write_escaped(f, "Key", m->key);
			write_escaped(f, "Caption", m->caption);
			if (n->holder) write_escaped(f, "Parent", n->key);
			if (role == ASSISTANT) fputs(" Assistant=\"1\"", f);
			if (role == GROUP) fputs(" Group=\"1\"", f);
			fputs("/>\n", f);
			save_nodes(f, m);
		}
}

static int save_xml(Chart *c, const VARIANT *source)
{
	char *name = source->vt == VT_BSTR ? utf8_from_bstr(source->bstrVal) : NULL;
	FILE *f = name ? fopen(name, "w") : NULL;
	free(name);
	if (!f) return 0;
	fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<Content>\n", f);
	save_nodes(f, c->root);
	fputs("</Content>\n", f);
	return fclose(f) == 0;
}

typedef struct { char *key, *caption, *parent; int role; } Record;

/* Reads name="value" attributes up to "/>"; 0 where the element can't be read. */
static int read_node(const char **at, Record *r)
{
	const char *p = *at;
	for (;;) {
		while (*p == ' ' || *p == '\t' || *p == '\r' || *p == '\n') p++;
		if (p[0] == '/' && p[1] == '>') { *at = p + 2; return 1; }
		const char *name = p;
		while ((*p >= 'A' && *p <= 'Z') || (*p >= 'a' && *p <= 'z')) p++;
		size_t length = p - name;
		if (!length || p[0] != '=' || p[1] != '"') return 0;
		p += 2;
		char *value = malloc(strlen(p) + 1), *out = value;
		while (*p && *p != '"') {
			static const char *entities[][2] = { {"&amp;", "&"}, {"&lt;", "<"}, {"&gt;", ">"}, {"&quot;", "\""}, {"&apos;", "'"} };
			int known = 0;
			for (int e = 0; e < 5 && !known; e++)
				if (!strncmp(p, entities[e][0], strlen(entities[e][0]))) { *out++ = entities[e][1][0]; p += strlen(entities[e][0]); known = 1; }
			if (!known) *out++ = *p++;
		}
		*out = 0;
		if (*p++ != '"') { free(value); return 0; }
		char **field = length == 3 && !strncmp(name, "Key", 3) ? &r->key : length == 7 && !strncmp(name, "Caption", 7) ? &r->caption : length == 6 && !strncmp(name, "Parent", 6) ? &r->parent : NULL;
		if (length == 9 && !strncmp(name, "Assistant", 9) && !strcmp(value, "1")) r->role = ASSISTANT;
		if (length == 5 && !strncmp(name, "Group", 5) && !strcmp(value, "1")) r->role = GROUP;
		if (field) { free(*field); *field = value; }
		else free(value);
	}
}

/* Reads every <Node/> of <Content> into records; 0 where the text can't be read. */
static int read_xml(const char *text, Record **records, int *count)
{
	const char *p = strstr(text, "<Content");
	if (!p || !(p = strchr(p, '>'))) return 0;
	if (p[-1] == '/') return 1;
	for (p++;;) {
		while (*p == ' ' || *p == '\t' || *p == '\r' || *p == '\n') p++;
		if (!strncmp(p, "</Content>", 10)) return 1;
		if (strncmp(p, "<Node", 5) || (p[5] != ' ' && p[5] != '/')) return 0;
		p += 5;
		*records = realloc(*records, (*count + 1) * sizeof(Record));
		memset(&(*records)[*count], 0, sizeof(Record));
		if (!read_node(&p, &(*records)[(*count)++])) return 0;
	}
}

static int load_xml(Chart *c, const VARIANT *source)
{
	char *text = source->vt == VT_BSTR ? utf8_from_bstr(source->bstrVal) : NULL;
	if (!text) return 0;
	FILE *f = fopen(text, "r");
	if (f) {
		fseek(f, 0, SEEK_END);
		long size = ftell(f);
		fseek(f, 0, SEEK_SET);
		free(text);
		text = calloc(1, size + 1);
		size = (long)fread(text, 1, size, f);
		fclose(f);
	}
	Record *records = NULL;
	int count = 0, ok = read_xml(text, &records, &count);
	for (int i = 0; i < count && ok; i++) {
		Node *parent = records[i].parent ? find_key(c, records[i].parent) : c->root;
		if (parent) node_new(c, parent, records[i].role, records[i].caption, records[i].key);
		ok = parent != NULL;
	}
	if (!ok) node_remove(c->root);
	for (int i = 0; i < count; i++) { free(records[i].key); free(records[i].caption); free(records[i].parent); }
	free(records);
	free(text);
	return ok;
}

int WCCVar(intptr_t handle, int id, VARIANT param)
{
	Chart *c = chart_of(handle);
	if (!c) return 0;
	if (id == DISPID_LOADXML) return load_xml(c, &param);
	if (id == DISPID_SAVEXML) return save_xml(c, &param);
	return 0;
}
