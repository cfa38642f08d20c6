/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Attributes (job 6): kept by name on the open segment or geometry; the net forms take the
 * first segment of the key path, or an owner of it, that has the attribute.
 */
#include "hcs.h"

static KV *own(const char *attr, const char *fn) {
  KV *e = kv_get(cur()->at, attr);
  if (!e) report(fn, 2, E_UNSET, 2, "no %s is set", attr);
  return e;
}
static void unset(const char *attr, const char *fn) { if (!kv_del(&cur()->at, attr)) report(fn, 2, E_UNSET, 2, "no %s is set", attr); }
Obj *net_obj(int n, const K *k, const char *attr, int quiet, const char *fn) {
  for (int i = 0; i < (n > 0 ? n : 1); i++)
    for (Obj *o = n > 0 ? key_or_err(k[i], fn) : cur(); o; o = o->owner) if (kv_get(o->at, attr)) return o;
  if (!quiet) report(fn, 2, E_UNSET, 2, "no %s is set along the path", attr);
  return NULL;
}
static KV *net(int n, const K *k, const char *attr, const char *fn) { Obj *o = net_obj(n, k, attr, 0, fn); return o ? kv_get(o->at, attr) : NULL; }
int net_push(int n, const K *k, const char *attr, const char *fn) {
  Obj *o = net_obj(n, k, attr, 0, fn);
  if (o) push_open(o, is_geom(o) ? "geometry" : "segment", 0, 0);
  return o != NULL;
}
static void one(KV *e, const char *name, char *buf, const char *fn) {
  if (e && !opt_one(e->d, name, buf)) report(fn, 2, E_UNSET, 2, "'%s' is not set", name);
}
static int text_len(KV *e) { return e ? (int)strlen(e->d) : 0; }
static int one_len(KV *e, const char *name, const char *fn) { char v[256] = ""; one(e, name, v, fn); return (int)strlen(v); }

/* option-string attributes: Set merges, Show gives the list, Show_One one entry */
#define OPTS(X, One, NetOne, attr) \
  API(void, Set_##X)(const char *s) { opt_merge(&cur()->at, attr, s); } \
  API(void, Show_##X)(char *b) { KV *e = own(attr, "Show_" #X); if (e) sout(b, e->d); } \
  API(void, Show_One_##One)(const char *n, char *b) { one(own(attr, "Show_One_" #One), n, b, "Show_One_" #One); } \
  API(void, UnSet_##X)(void) { unset(attr, "UnSet_" #X); } \
  API(void, UnSet_One_##One)(const char *n) { opt_drop(&cur()->at, attr, n); } \
  API(void, PShow_Net_##X)(int c, const K *k, char *b) { KV *e = net(c, k, attr, "PShow_Net_" #X); if (e) sout(b, e->d); } \
  API(void, PShow_One_Net_##NetOne)(int c, const K *k, const char *n, char *b) { one(net(c, k, attr, "PShow_One_Net_" #NetOne), n, b, "PShow_One_Net_" #NetOne); }
OPTS(Callback, Callback, Callback, "callback")
OPTS(Color, Color, Color, "color")
OPTS(Conditions, Condition, Condition, "conditions")
OPTS(Driver_Options, Driver_Option, Driver_Option, "driver options")
OPTS(Heuristics, Heuristic, Heuristic, "heuristics")
OPTS(Rendering_Options, Rendering_Option, Rendering_Opti, "rendering options")
OPTS(Selectability, Selectability, Selectability, "selectability")
OPTS(Text_Font, Text_Font, Text_Font, "text font")
OPTS(User_Options, User_Option, User_Option, "user options")
OPTS(Visibility, Visibility, Visibility, "visibility")
API(void, Show_Conditions_Length)(int *l) { OUT(l, text_len(own("conditions", "Show_Conditions_Length"))); }
API(void, PShow_Net_Conditions_Length)(int c, const K *k, int *l) { OUT(l, text_len(net(c, k, "conditions", "PShow_Net_Conditions_Length"))); }
API(void, Show_User_Options_Length)(int *l) { OUT(l, text_len(own("user options", "Show_User_Options_Length"))); }
API(void, PShow_Net_User_Opt_Length)(int c, const K *k, int *l) { OUT(l, text_len(net(c, k, "user options", "PShow_Net_User_Opt_Length"))); }
API(void, Show_One_User_Option_Length)(const char *n, int *l) { OUT(l, one_len(own("user options", "Show_One_User_Option_Length"), n, "Show_One_User_Option_Length")); }
API(void, PShow_One_Net_User_Opt_Len)(int c, const K *k, const char *n, int *l) { OUT(l, one_len(net(c, k, "user options", "PShow_One_Net_User_Opt_Len"), n, "PShow_One_Net_User_Opt_Len")); }
API(void, Set_Geometry_Options)(K key, const char *s) { Obj *o = KEY(key); if (o) opt_merge(&o->at, "geometry options", s); }
API(void, Show_Geometry_Options)(K key, char *b) { Obj *o = KEY(key); KV *e = o ? kv_get(o->at, "geometry options") : NULL; if (o && !e) ERR(E_UNSET, "no geometry options are set"); if (e) sout(b, e->d); }

/* colours by value or index: entries of the colour list, "faces=rgb (1,0,0)" or "faces=index 3" */
static void color_each(const char *types, const char *fmt, ...) {
  char names[32][64], vals[32][256], v[256], s[8192] = ""; va_list ap;
  va_start(ap, fmt); vsnprintf(v, sizeof v, fmt, ap); va_end(ap);
  int n = splitopts(types, names, vals, 32);
  for (int i = 0; i < n; i++) { size_t l = strlen(s); snprintf(s + l, sizeof s - l, "%s%s=%s", l ? "," : "", names[i], v); }
  opt_merge(&cur()->at, "color", s);
}
API(void, Set_Color_By_Value)(const char *t, const char *space, double a, double b, double c) { color_each(t, "%s (%g,%g,%g)", space, a, b, c); }
API(void, Set_Color_By_Index)(const char *t, int i) { color_each(t, "index %d", i); }
API(void, Set_Color_By_FIndex)(const char *t, double i) { color_each(t, "index %g", i); }
static int by_value(const char *v, char *space, float *a, float *b, float *c) {
  char s[64]; float x, y, z;
  if (sscanf(v, "%63s (%f,%f,%f)", s, &x, &y, &z) != 4 || !strcasecmp(s, "index")) return 0;
  sout(space, s); OUT(a, x); OUT(b, y); OUT(c, z); return 1;
}
static int by_index(const char *v, int *i) { float f; if (sscanf(v, "index %f", &f) != 1) return 0; OUT(i, (int)f); return 1; }
/* the types that share the value of the first entry given by value (or by index) */
static void shown_by(KV *e, char *types, char *space, float *a, float *b, float *c, int *i, const char *fn) {
  char names[64][64], vals[64][256]; int n = e ? splitopts(e->d, names, vals, 64) : 0, first = -1;
  if (types) types[0] = 0;
  for (int j = 0; j < n; j++) {
    if (!(i ? by_index(vals[j], first < 0 ? i : NULL) : by_value(vals[j], first < 0 ? space : NULL, first < 0 ? a : NULL, first < 0 ? b : NULL, first < 0 ? c : NULL))) continue;
    if (first < 0) first = j; else if (strcmp(vals[j], vals[first])) continue;
    if (types) { if (types[0]) strcat(types, ","); strcat(types, names[j]); }
  }
  if (e && first < 0) report(fn, 2, E_UNSET, 2, "no colour is set by %s", i ? "index" : "value");
}
static void one_by(KV *e, const char *type, char *space, float *a, float *b, float *c, int *i, const char *fn) {
  char v[256];
  if (!e) return;
  if (!opt_one(e->d, type, v) || !(i ? by_index(v, i) : by_value(v, space, a, b, c))) report(fn, 2, E_UNSET, 2, "no colour of '%s' is set by %s", type, i ? "index" : "value");
}
API(void, Show_Color_By_Value)(char *t, char *s, float *a, float *b, float *c) { shown_by(own("color", "Show_Color_By_Value"), t, s, a, b, c, NULL, "Show_Color_By_Value"); }
API(void, Show_Color_By_Index)(char *t, int *i) { shown_by(own("color", "Show_Color_By_Index"), t, NULL, NULL, NULL, NULL, i, "Show_Color_By_Index"); }
API(void, Show_One_Color_By_Value)(const char *t, char *s, float *a, float *b, float *c) { one_by(own("color", "Show_One_Color_By_Value"), t, s, a, b, c, NULL, "Show_One_Color_By_Value"); }
API(void, Show_One_Color_By_Index)(const char *t, int *i) { one_by(own("color", "Show_One_Color_By_Index"), t, NULL, NULL, NULL, NULL, i, "Show_One_Color_By_Index"); }
API(void, PShow_One_Net_Color_By_Value)(int n, const K *k, const char *t, char *s, float *a, float *b, float *c) { one_by(net(n, k, "color", "PShow_One_Net_Color_By_Value"), t, s, a, b, c, NULL, "PShow_One_Net_Color_By_Value"); }
API(void, PShow_One_Net_Color_By_Index)(int n, const K *k, const char *t, int *i) { one_by(net(n, k, "color", "PShow_One_Net_Color_By_Index"), t, NULL, NULL, NULL, NULL, i, "PShow_One_Net_Color_By_Index"); }

/* the colour map: a comma list of colours; by value each entry is "space (a,b,c)" */
API(void, Set_Color_Map)(const char *s) { kv_puts(&cur()->at, "color map", s ? s : ""); }
API(void, Set_Color_Map_By_Value)(const char *space, int n, const float *v) {
  char s[8192] = "";
  for (int i = 0; i < n; i++) { size_t l = strlen(s); snprintf(s + l, sizeof s - l, "%s%s (%g,%g,%g)", i ? "," : "", space, v[3 * i], v[3 * i + 1], v[3 * i + 2]); }
  CSharp_Set_Color_Map(s);
}
static int map_entry(KV *e, int i, char *out) {
  char names[256][64], vals[256][256]; int n = e ? splitopts(e->d, names, vals, 256) : 0;
  if (i < 0 || i >= n) return 0;
  sout(out, names[i]); return 1;
}
static int map_count(KV *e) { int n = 0; while (map_entry(e, n, NULL)) n++; return n; }
static void map_values(KV *e, char *space, int *n, float *v, const char *fn) {
  int c = e ? map_count(e) : 0; char ent[64];
  for (int i = 0; i < c; i++) {
    map_entry(e, i, ent);
    if (!by_value(ent, space, v + 3 * i, v + 3 * i + 1, v + 3 * i + 2)) { report(fn, 2, E_ARG, 2, "colour map entry %d is not a value", i); c = i; break; }
  }
  OUT(n, c);
}
static void map_one(KV *e, int i, char *ent, const char *fn) { if (e && !map_entry(e, i, ent)) report(fn, 2, E_ARG, 2, "colour map has no entry %d", i); }
static void map_one_value(KV *e, int i, char *space, float *a, float *b, float *c, const char *fn) {
  char ent[64] = "";
  map_one(e, i, ent, fn);
  if (ent[0] && !by_value(ent, space, a, b, c)) report(fn, 2, E_ARG, 2, "colour map entry %d is not a value", i);
}
API(void, Show_Color_Map)(char *b) { KV *e = own("color map", "Show_Color_Map"); if (e) sout(b, e->d); }
API(void, Show_Color_Map_By_Value)(char *s, int *n, float *v) { map_values(own("color map", "Show_Color_Map_By_Value"), s, n, v, "Show_Color_Map_By_Value"); }
API(void, Show_Color_Map_Count)(int *n) { OUT(n, map_count(own("color map", "Show_Color_Map_Count"))); }
API(void, Show_Color_Map_Length)(int *n) { OUT(n, text_len(own("color map", "Show_Color_Map_Length"))); }
API(void, Show_One_Color_Map)(int i, char *b) { map_one(own("color map", "Show_One_Color_Map"), i, b, "Show_One_Color_Map"); }
API(void, Show_One_Color_Map_By_Value)(int i, char *s, float *a, float *b, float *c) { map_one_value(own("color map", "Show_One_Color_Map_By_Value"), i, s, a, b, c, "Show_One_Color_Map_By_Value"); }
API(void, PShow_Net_Color_Map)(int n, const K *k, char *b) { KV *e = net(n, k, "color map", "PShow_Net_Color_Map"); if (e) sout(b, e->d); }
API(void, PShow_Net_Color_Map_By_Value)(int n, const K *k, char *s, int *c, float *v) { map_values(net(n, k, "color map", "PShow_Net_Color_Map_By_Value"), s, c, v, "PShow_Net_Color_Map_By_Value"); }
API(void, PShow_Net_Color_Map_Count)(int n, const K *k, int *c) { OUT(c, map_count(net(n, k, "color map", "PShow_Net_Color_Map_Count"))); }
API(void, PShow_Net_Color_Map_Length)(int n, const K *k, int *c) { OUT(c, text_len(net(n, k, "color map", "PShow_Net_Color_Map_Length"))); }
API(void, PShow_One_Net_Color_Map)(int n, const K *k, int i, char *b) { map_one(net(n, k, "color map", "PShow_One_Net_Color_Map"), i, b, "PShow_One_Net_Color_Map"); }
API(void, PShow_One_Net_Color_Map_By_V)(int n, const K *k, int i, char *s, float *a, float *b, float *c) { map_one_value(net(n, k, "color map", "PShow_One_Net_Color_Map_By_V"), i, s, a, b, c, "PShow_One_Net_Color_Map_By_V"); }
API(void, UnSet_Color_Map)(void) { unset("color map", "UnSet_Color_Map"); }

/* attributes of one text, replaced whole; an explicit pattern is the same attribute in another form */
#define TEXT(X, Net, attr) \
  API(void, Set_##X)(const char *s) { kv_puts(&cur()->at, attr, s ? s : ""); } \
  API(void, Show_##X)(char *b) { KV *e = own(attr, "Show_" #X); if (e) sout(b, e->d); } \
  API(void, PShow_Net_##Net)(int c, const K *k, char *b) { KV *e = net(c, k, attr, "PShow_Net_" #Net); if (e) sout(b, e->d); }
#define UNSET(X, attr) API(void, UnSet_##X)(void) { unset(attr, "UnSet_" #X); }
TEXT(Edge_Pattern, Edge_Pattern, "edge pattern") UNSET(Edge_Pattern, "edge pattern")
TEXT(Edge_Pattern_Explicit, Edge_Pattern_Exp, "edge pattern")
TEXT(Face_Pattern, Face_Pattern, "face pattern") UNSET(Face_Pattern, "face pattern")
TEXT(Handedness, Handedness, "handedness") UNSET(Handedness, "handedness")
TEXT(Line_Pattern, Line_Pattern, "line pattern") UNSET(Line_Pattern, "line pattern")
TEXT(Line_Pattern_Explicit, Line_Pattern_Exp, "line pattern")
TEXT(Marker_Symbol, Marker_Symbol, "marker symbol") UNSET(Marker_Symbol, "marker symbol")
TEXT(Text_Alignment, Text_Alignment, "text alignment") UNSET(Text_Alignment, "text alignment")
TEXT(Window_Frame, Window_Frame, "window frame") UNSET(Window_Frame, "window frame")
TEXT(Window_Pattern, Window_Pattern, "window pattern") UNSET(Window_Pattern, "window pattern")
TEXT(Variable_Edge_Weight, Var_Edge_Weight, "variable edge weight")
TEXT(Variable_Line_Weight, Var_Line_Weight, "variable line weight")
TEXT(Variable_Marker_Size, Var_Marker_Size, "variable marker size")

/* numbers: kept as floats */
static void fset(const char *attr, int n, double a, double b, double c, double d) {
  float v[4] = { (float)a, (float)b, (float)c, (float)d }; kv_put(&cur()->at, attr, v, n * 4);
}
static int fget(KV *e, float *a, float *b, float *c, float *d) {
  if (!e) return 0;
  float *v = (float *)e->d; int n = e->len / 4;
  OUT(a, v[0]); if (n > 1) OUT(b, v[1]); if (n > 2) OUT(c, v[2]); if (n > 3) OUT(d, v[3]);
  return 1;
}
#define WEIGHT(X, attr) \
  API(void, Set_##X)(double w) { fset(attr, 1, w, 0, 0, 0); } \
  API(void, Show_##X)(float *w) { fget(own(attr, "Show_" #X), w, NULL, NULL, NULL); } \
  API(void, UnSet_##X)(void) { unset(attr, "UnSet_" #X); } \
  API(void, PShow_Net_##X)(int c, const K *k, float *w) { fget(net(c, k, attr, "PShow_Net_" #X), w, NULL, NULL, NULL); }
WEIGHT(Edge_Weight, "edge weight")
WEIGHT(Line_Weight, "line weight")
WEIGHT(Marker_Size, "marker size")
API(void, Set_Text_Size)(double s) { fset("text size", 1, s, 0, 0, 0); }
API(void, Show_Text_Size)(float *s) { fget(own("text size", "Show_Text_Size"), s, NULL, NULL, NULL); }
API(void, Set_Text_Spacing)(double s) { fset("text spacing", 1, s, 0, 0, 0); }
API(void, Show_Text_Spacing)(float *s) { fget(own("text spacing", "Show_Text_Spacing"), s, NULL, NULL, NULL); }
UNSET(Text_Spacing, "text spacing")
static KV *net_quiet(int n, const K *k, const char *attr) { Obj *o = net_obj(n, k, attr, 1, NULL); return o ? kv_get(o->at, attr) : NULL; }
API(B, PShow_Net_Text_Spacing)(int c, const K *k, float *s) { return (B)fget(net_quiet(c, k, "text spacing"), s, NULL, NULL, NULL); }
API(void, Set_Text_Path)(double x, double y, double z) { fset("text path", 3, x, y, z, 0); }
API(void, Show_Text_Path)(float *x, float *y, float *z) { fget(own("text path", "Show_Text_Path"), x, y, z, NULL); }
UNSET(Text_Path, "text path")
API(B, PShow_Net_Text_Path)(int c, const K *k, float *x, float *y, float *z) { return (B)fget(net_quiet(c, k, "text path"), x, y, z, NULL); }
API(void, Set_Window)(double l, double r, double b, double t) { fset("window", 4, l, r, b, t); }
API(void, Show_Window)(float *l, float *r, float *b, float *t) { fget(own("window", "Show_Window"), l, r, b, t); }
UNSET(Window, "window")
API(void, PShow_Net_Window)(int c, const K *k, float *l, float *r, float *b, float *t) { fget(net(c, k, "window", "PShow_Net_Window"), l, r, b, t); }

/* user value, indices and data */
API(void, Set_User_Value)(K v) { kv_put(&cur()->at, "user value", &v, 8); }
API(void, Show_User_Value)(K *v) { KV *e = own("user value", "Show_User_Value"); if (e) OUT(v, *(K *)e->d); }
UNSET(User_Value, "user value")
API(void, PShow_Net_User_Value)(int c, const K *k, K *v) { KV *e = net(c, k, "user value", "PShow_Net_User_Value"); if (e) OUT(v, *(K *)e->d); }
static KV *indices(Obj *o) { return o ? kv_get(o->at, "user indices") : NULL; }
static int index_at(KV *e, int i) { int n = e ? e->len / 12 : 0; for (int j = 0; j < n; j++) if (*(int *)(e->d + 12 * j) == i) return j; return -1; }
API(void, Set_User_Index)(int i, K v) {
  KV *e = indices(cur()); int n = e ? e->len / 12 : 0, j = index_at(e, i);
  char *d = xalloc((size_t)(n + 1) * 12);
  if (n) memcpy(d, e->d, (size_t)n * 12);
  if (j < 0) j = n++;
  memcpy(d + 12 * j, &i, 4); memcpy(d + 12 * j + 4, &v, 8);
  kv_put(&cur()->at, "user indices", d, n * 12); xfree(d);
}
static B one_index(KV *e, int i, K *v) { int j = index_at(e, i); if (j >= 0) memcpy(v, e->d + 12 * j + 4, 8); return j >= 0; }
API(B, Show_One_User_Index)(int i, K *v) { return one_index(indices(cur()), i, v); }
API(B, PShow_One_Net_User_Index)(int c, const K *k, int i, B *v) { return one_index(net_quiet(c, k, "user indices"), i, (K *)v); }
API(void, UnSet_One_User_Index)(int i) {
  KV *e = indices(cur()); int n = e ? e->len / 12 : 0, j = index_at(e, i);
  if (j < 0) { ERR(E_UNSET, "user index %d is not set", i); return; }
  memmove(e->d + 12 * j, e->d + 12 * (j + 1), (size_t)(n - j - 1) * 12); e->len -= 12;
  if (!e->len) kv_del(&cur()->at, "user indices");
}
static void list_indices(KV *e, int *count, int *idx, B *vals) {
  int n = e ? e->len / 12 : 0;
  OUT(count, n);
  for (int j = 0; j < n; j++) { if (idx) memcpy(idx + j, e->d + 12 * j, 4); if (vals) memcpy(vals + 8 * j, e->d + 12 * j + 4, 8); }
}
API(void, Show_User_Index_Count)(int *n) { list_indices(indices(cur()), n, NULL, NULL); }
API(void, Show_User_Indices)(int *n, int *idx, B *vals) { list_indices(indices(cur()), n, idx, vals); }
API(void, PShow_Net_User_Index_Count)(int c, const K *k, int *n) { list_indices(net(c, k, "user indices", "PShow_Net_User_Index_Count"), n, NULL, NULL); }
API(void, PShow_Net_User_Indices)(int c, const K *k, int *n, int *idx, B *vals) {
  KV *e = net(c, k, "user indices", "PShow_Net_User_Indices");
  list_indices(e, n, NULL, vals);
  if (e && idx) memcpy(idx, e->d, 4);
}
static void data_name(K i, char *n) { snprintf(n, 64, "user data:%lld", (long long)i); }
API(void, Set_User_Data)(K i, K data, K size) { char n[64]; data_name(i, n); kv_put(&cur()->at, n, (const void *)(intptr_t)data, (int)size); }
static int one_data(KV *e, B *buf, int size) { if (e && buf) memcpy(buf, e->d, (size_t)(e->len < size ? e->len : size)); return e ? e->len : 0; }
API(int, Show_One_User_Data)(K i, B *buf, int size) { char n[64]; data_name(i, n); return one_data(own(n, "Show_One_User_Data"), buf, size); }
API(int, PShow_One_Net_User_Data)(int c, const K *k, K i, B *buf, int size) { char n[64]; data_name(i, n); return one_data(net(c, k, n, "PShow_One_Net_User_Data"), buf, size); }
API(void, UnSet_One_User_Data)(K i) { char n[64]; data_name(i, n); unset(n, "UnSet_One_User_Data"); }
API(int, Show_User_Data_Indices)(K *out, int max) {
  int c = 0;
  for (KV *e = cur()->at; e; e = e->next) if (!strncmp(e->n, "user data:", 10)) { if (out && c < max) out[c] = atoll(e->n + 10); c++; }
  return c;
}

/* Unicode options: kept as UTF-8 option text, given back in UTF-16 */
static void to_utf8(const uint16_t *w, char *o, int cap) {
  int n = 0;
  for (; w && *w && n < cap - 4; w++) {
    uint32_t c = *w;
    if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00); w++; }
    if (c < 0x80) o[n++] = (char)c;
    else if (c < 0x800) { o[n++] = (char)(0xC0 | c >> 6); o[n++] = (char)(0x80 | (c & 63)); }
    else if (c < 0x10000) { o[n++] = (char)(0xE0 | c >> 12); o[n++] = (char)(0x80 | (c >> 6 & 63)); o[n++] = (char)(0x80 | (c & 63)); }
    else { o[n++] = (char)(0xF0 | c >> 18); o[n++] = (char)(0x80 | (c >> 12 & 63)); o[n++] = (char)(0x80 | (c >> 6 & 63)); o[n++] = (char)(0x80 | (c & 63)); }
  }
  o[n] = 0;
}
static int to_utf16(const char *s, uint16_t *w) {
  const unsigned char *p = (const unsigned char *)s; int n = 0;
  while (p && *p) {
    uint32_t c = *p++; int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    c &= more == 3 ? 7 : more == 2 ? 15 : more == 1 ? 31 : 127;
    while (more-- && *p) c = c << 6 | (*p++ & 63);
    if (c >= 0x10000) { if (w) { w[n] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10)); w[n + 1] = (uint16_t)(0xDC00 + (c & 1023)); } n += 2; }
    else { if (w) w[n] = (uint16_t)c; n++; }
  }
  if (w) w[n] = 0;
  return n;
}
static void wout(uint16_t *w, KV *e) { if (e) to_utf16(e->d, w); }
static void wone(KV *e, const uint16_t *name, uint16_t *w, int *len, const char *fn) {
  char n[1024], v[256] = ""; to_utf8(name, n, sizeof n);
  one(e, n, v, fn);
  if (w) to_utf16(v, w);
  OUT(len, to_utf16(v, NULL));
}
API(void, Set_Unicode_Options)(const uint16_t *w) { char s[8192]; to_utf8(w, s, sizeof s); opt_merge(&cur()->at, "unicode options", s); }
API(void, Show_Unicode_Options)(uint16_t *w) { wout(w, own("unicode options", "Show_Unicode_Options")); }
API(void, Show_Unicode_Options_Length)(int *l) { KV *e = own("unicode options", "Show_Unicode_Options_Length"); OUT(l, e ? to_utf16(e->d, NULL) : 0); }
API(void, Show_One_Unicode_Option)(const uint16_t *n, uint16_t *w) { wone(own("unicode options", "Show_One_Unicode_Option"), n, w, NULL, "Show_One_Unicode_Option"); }
API(void, Show_One_Uni_Option_Length)(const uint16_t *n, int *l) { wone(own("unicode options", "Show_One_Uni_Option_Length"), n, NULL, l, "Show_One_Uni_Option_Length"); }
API(void, UnSet_Unicode_Options)(void) { unset("unicode options", "UnSet_Unicode_Options"); }
API(void, UnSet_One_Unicode_Option)(const uint16_t *w) { char n[1024]; to_utf8(w, n, sizeof n); opt_drop(&cur()->at, "unicode options", n); }
API(void, PShow_Net_Unicode_Options)(int c, const K *k, uint16_t *w) { wout(w, net(c, k, "unicode options", "PShow_Net_Unicode_Options")); }
API(void, PShow_Net_Unicode_Opt_Length)(int c, const K *k, int *l) { KV *e = net(c, k, "unicode options", "PShow_Net_Unicode_Opt_Length"); OUT(l, e ? to_utf16(e->d, NULL) : 0); }
API(void, PShow_One_Net_Unicode_Opt)(int c, const K *k, const uint16_t *n, uint16_t *w) { wone(net(c, k, "unicode options", "PShow_One_Net_Unicode_Opt"), n, w, NULL, "PShow_One_Net_Unicode_Opt"); }
API(void, PShow_One_Net_Uni_Opt_Len)(int c, const K *k, const uint16_t *n, int *l) { wone(net(c, k, "unicode options", "PShow_One_Net_Uni_Opt_Len"), n, NULL, l, "PShow_One_Net_Uni_Opt_Len"); }
