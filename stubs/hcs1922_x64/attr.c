/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Attributes: kept by name on the open segment or geometry; the net forms take the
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
static char *map_list(const char *space, int n, const float *v, char *s) {
  s[0] = 0;
  for (int i = 0; i < n; i++) { size_t l = strlen(s); snprintf(s + l, 16384 - l, "%s%s (%g,%g,%g)", i ? "," : "", space, v[3 * i], v[3 * i + 1], v[3 * i + 2]); }
  return s;
}
API(void, Set_Color_Map_By_Value)(const char *space, int n, const float *v) { char s[16384]; CSharp_Set_Color_Map(map_list(space, n, v, s)); }
/* the map's entries, split once per call into one shared table */
static char map_names[256][64], map_vals[256][256];
static int map_split(KV *e) { return e ? splitopts(e->d, map_names, map_vals, 256) : 0; }
static int map_entry(KV *e, int i, char *out) {
  if (i < 0 || i >= map_split(e)) return 0;
  sout(out, map_names[i]); return 1;
}
/* entries from the offset on are replaced by the given ones, and the map grows to hold them */
API(void, Modify_Color_Map)(int off, const char *s) {
  static char add[256][64], v[256][256]; char out[16384] = "";
  int n = map_split(kv_get(cur()->at, "color map")), m = splitopts(s, add, v, 256);
  if (off < 0 || off > n) { ERR(E_ARG, "offset %d passes the %d colours of the map", off, n); return; }
  for (int i = 0; i < (off + m > n ? off + m : n); i++) { size_t l = strlen(out); snprintf(out + l, sizeof out - l, "%s%s", i ? "," : "", i >= off && i < off + m ? add[i - off] : map_names[i]); }
  CSharp_Set_Color_Map(out);
}
API(void, Modify_Color_Map_By_Value)(int off, const char *space, int n, const float *v) { char s[16384]; CSharp_Modify_Color_Map(off, map_list(space, n, v, s)); }
static void map_values(KV *e, char *space, int *n, float *v, const char *fn) {
  int c = map_split(e);
  for (int i = 0; i < c; i++)
    if (!by_value(map_names[i], space, v + 3 * i, v + 3 * i + 1, v + 3 * i + 2)) { report(fn, 2, E_ARG, 2, "colour map entry %d is not a value", i); c = i; break; }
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
API(void, Show_Color_Map_Count)(int *n) { OUT(n, map_split(own("color map", "Show_Color_Map_Count"))); }
API(void, Show_Color_Map_Length)(int *n) { OUT(n, text_len(own("color map", "Show_Color_Map_Length"))); }
API(void, Show_One_Color_Map)(int i, char *b) { map_one(own("color map", "Show_One_Color_Map"), i, b, "Show_One_Color_Map"); }
API(void, Show_One_Color_Map_By_Value)(int i, char *s, float *a, float *b, float *c) { map_one_value(own("color map", "Show_One_Color_Map_By_Value"), i, s, a, b, c, "Show_One_Color_Map_By_Value"); }
API(void, PShow_Net_Color_Map)(int n, const K *k, char *b) { KV *e = net(n, k, "color map", "PShow_Net_Color_Map"); if (e) sout(b, e->d); }
API(void, PShow_Net_Color_Map_By_Value)(int n, const K *k, char *s, int *c, float *v) { map_values(net(n, k, "color map", "PShow_Net_Color_Map_By_Value"), s, c, v, "PShow_Net_Color_Map_By_Value"); }
API(void, PShow_Net_Color_Map_Count)(int n, const K *k, int *c) { OUT(c, map_split(net(n, k, "color map", "PShow_Net_Color_Map_Count"))); }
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

/* callbacks that carry data: the engine keeps the data's address with each callback point */
static void cb_name(const char *point, char *n) { snprintf(n, 128, "callback data:%s", point); }
API(void, Set_Callback_With_Data)(const char *s, const B *data) {
  char names[32][64], vals[32][256], n[128]; int c = splitopts(s, names, vals, 32);
  CSharp_Set_Callback(s);
  for (int i = 0; i < c; i++) { cb_name(names[i], n); kv_put(&cur()->at, n, &data, sizeof data); }
}
static void one_cb(KV *list, Obj *o, const char *point, char *b, B *data, const char *fn) {
  char n[128]; KV *e;
  one(list, point, b, fn);
  cb_name(point, n);
  if (list && data && (e = kv_get(o->at, n))) memcpy(data, e->d, sizeof(void *));
}
API(void, Show_One_Callback_With_Data)(const char *p, char *b, B *data) { one_cb(own("callback", "Show_One_Callback_With_Data"), cur(), p, b, data, "Show_One_Callback_With_Data"); }
API(void, PShow_One_Net_Callback_WD)(int c, const K *k, const char *p, char *b, B *data) {
  Obj *o = net_obj(c, k, "callback", 0, "PShow_One_Net_Callback_WD");
  one_cb(o ? kv_get(o->at, "callback") : NULL, o, p, b, data, "PShow_One_Net_Callback_WD");
}

/* conditional actions: the action's options, kept with the condition that triggers them */
static void act_name(const char *a, char *n) { snprintf(n, 320, "conditional action:%s", a); }
API(void, Set_Conditional_Action)(const char *a, const char *cond) { char n[320]; act_name(a, n); kv_puts(&cur()->at, n, cond ? cond : ""); }
API(void, Show_One_Conditional_Action)(const char *a, char *opts, char *cond) {
  char n[320]; act_name(a, n); KV *e = own(n, "Show_One_Conditional_Action");
  if (e) { sout(opts, a); sout(cond, e->d); }
}
API(void, Show_Cond_Action_Types)(char *b) {
  char s[8192] = "";
  for (KV *e = cur()->at; e; e = e->next) if (!strncmp(e->n, "conditional action:", 19)) { if (s[0]) strcat(s, ","); strncat(s, e->n + 19, 512); }
  sout(b, s);
}
API(void, UnSet_One_Conditional_Action)(const char *a) { char n[320]; act_name(a, n); unset(n, "UnSet_One_Conditional_Action"); }
API(void, UnSet_Conditional_Actions)(void) {
  int c = 0;
  for (KV *e = cur()->at, *nx; e; e = nx) { nx = e->next; if (!strncmp(e->n, "conditional action:", 19)) c += kv_del(&cur()->at, e->n); }
  if (!c) ERR(E_UNSET, "no conditional action is set");
}

/* explicit colours: per geometry type and channel, a value with a texture and options */
typedef struct { float v[3]; char tex[256], opts[256]; } Explicit;
static void exp_name(const char *t, const char *ch, char *n) { snprintf(n, 320, "explicit color:%s:%s", t, ch); }
API(void, Set_Explicit_Color)(const char *t, const char *ch, const float *v, const char *tex, const char *opts) {
  Explicit x = { { v ? v[0] : 0, v ? v[1] : 0, v ? v[2] : 0 }, "", "" }; char n[320];
  snprintf(x.tex, sizeof x.tex, "%s", tex ? tex : ""); snprintf(x.opts, sizeof x.opts, "%s", opts ? opts : "");
  exp_name(t, ch, n); kv_put(&cur()->at, n, &x, sizeof x);
}
static void exp_show(KV *e, float *v, char *tex, char *opts) { if (e) { Explicit *x = (Explicit *)e->d; if (v) memcpy(v, x->v, 12); sout(tex, x->tex); sout(opts, x->opts); } }
API(void, Show_Explicit_Color)(const char *t, const char *ch, float *v, char *tex, char *opts) { char n[320]; exp_name(t, ch, n); exp_show(own(n, "Show_Explicit_Color"), v, tex, opts); }
API(void, PShow_Net_Explicit_Color)(int c, const K *k, const char *t, const char *ch, float *v, char *tex, char *opts) { char n[320]; exp_name(t, ch, n); exp_show(net(c, k, n, "PShow_Net_Explicit_Color"), v, tex, opts); }

/* regions given by points: options text, then the points */
typedef struct { int n; char opts[252]; float p[]; } Region;
static void region_set(const char *attr, int n, const float *p, const char *opts) {
  Region *r = xalloc(sizeof *r + (size_t)n * 12); r->n = n;
  snprintf(r->opts, sizeof r->opts, "%s", opts ? opts : ""); if (n) memcpy(r->p, p, (size_t)n * 12);
  kv_put(&cur()->at, attr, r, (int)(sizeof *r + (size_t)n * 12)); xfree(r);
}
static void region_show(KV *e, int *loops, int *counts, float *p, char *opts) {
  if (!e) return;
  Region *r = (Region *)e->d;
  OUT(loops, 1); if (counts) counts[0] = r->n; if (p) memcpy(p, r->p, (size_t)r->n * 12); sout(opts, r->opts);
}
API(void, Set_Text_Region)(int n, const float *p, const char *opts) { region_set("text region", n, p, opts); }
API(void, Show_Text_Region)(int *n, float *p, char *opts) { region_show(own("text region", "Show_Text_Region"), NULL, n, p, opts); }
API(void, Show_Text_Region_Count)(int *n) { region_show(own("text region", "Show_Text_Region_Count"), NULL, n, NULL, NULL); }
UNSET(Text_Region, "text region")
API(void, Set_Polygonal_Clip_Region)(int n, const float *p, const char *opts) { region_set("clip region", n, p, opts); }
API(void, Show_Clip_Region)(int *loops, int *counts, float *p, char *opts) { region_show(own("clip region", "Show_Clip_Region"), loops, counts, p, opts); }
API(void, Show_Clip_Region_Size)(int *loops, int *counts, char *opts) { region_show(own("clip region", "Show_Clip_Region_Size"), loops, counts, NULL, opts); }
UNSET(Clip_Region, "clip region")
API(void, PShow_Net_Clip_Region)(int c, const K *k, int *loops, int *total, float *p, char *opts) { region_show(net(c, k, "clip region", "PShow_Net_Clip_Region"), loops, total, p, opts); }
API(void, PShow_Net_Clip_Region_Size)(int c, const K *k, int *loops, int *total, char *opts) { region_show(net(c, k, "clip region", "PShow_Net_Clip_Region_Size"), loops, total, NULL, opts); }

/* bounding volumes: a cuboid or a sphere; either shows as the other's bounds */
typedef struct { int sphere; float a[3], b[3], r; } Bounds;
static void bounds_put(Bounds b) { kv_put(&cur()->at, "bounding volume", &b, sizeof b); }
API(void, Set_Bounding_Cuboid)(const float *lo, const float *hi) { Bounds b = { 0, { 0 }, { 0 }, 0 }; memcpy(b.a, lo, 12); memcpy(b.b, hi, 12); bounds_put(b); }
API(void, Set_Bounding_Sphere)(const float *c, double r) { Bounds b = { 1, { 0 }, { 0 }, (float)r }; memcpy(b.a, c, 12); bounds_put(b); }
static Obj *bounds_obj(K k, int keyed, const char *fn) { return keyed ? key_or_err(k, fn) : cur(); }
static B cuboid(Obj *o, float *lo, float *hi) {
  KV *e = o ? kv_get(o->at, "bounding volume") : NULL; if (!e) return 0;
  Bounds *b = (Bounds *)e->d;
  for (int i = 0; i < 3; i++) { lo[i] = b->sphere ? b->a[i] - b->r : b->a[i]; hi[i] = b->sphere ? b->a[i] + b->r : b->b[i]; }
  return 1;
}
static B sphere(Obj *o, float *c, float *r) {
  KV *e = o ? kv_get(o->at, "bounding volume") : NULL; if (!e) return 0;
  Bounds *b = (Bounds *)e->d; double d = 0;
  for (int i = 0; i < 3; i++) { c[i] = b->sphere ? b->a[i] : (b->a[i] + b->b[i]) / 2; d += (b->b[i] - b->a[i]) * (b->b[i] - b->a[i]) / 4.0; }
  OUT(r, b->sphere ? b->r : (float)sqrt(d)); return 1;
}
API(B, Show_Bounding_Cuboid)(float *lo, float *hi) { return cuboid(cur(), lo, hi); }
API(B, Show_Bounding_Cuboid_By_Key)(K k, float *lo, float *hi) { return cuboid(bounds_obj(k, 1, "Show_Bounding_Cuboid_By_Key"), lo, hi); }
API(B, Show_Bounding_Sphere)(float *c, float *r) { return sphere(cur(), c, r); }
API(B, Show_Bounding_Sphere_By_Key)(K k, float *c, float *r) { return sphere(bounds_obj(k, 1, "Show_Bounding_Sphere_By_Key"), c, r); }
static void bounds_info(Obj *o, char *buf) {
  KV *e = o ? kv_get(o->at, "bounding volume") : NULL;
  sout(buf, !e ? "" : ((Bounds *)e->d)->sphere ? "sphere" : "cuboid");
}
API(void, Show_Bounding_Info)(char *b) { bounds_info(cur(), b); }
API(void, Show_Bounding_Info_By_Key)(K k, char *b) { bounds_info(bounds_obj(k, 1, "Show_Bounding_Info_By_Key"), b); }
UNSET(Bounding_Volume, "bounding volume")

/* definitions are kept for the whole database, so the net one along a path is the one defined */
#define NET_DEF(Net, params, check, call) API(void, PShow_Net_##Net) params { if (check) call; }
static int path_ok(int c, const K *k, const char *fn) { for (int i = 0; i < c; i++) if (!key_or_err(k[i], fn)) return 0; return 1; }
API(void, Show_Glyph)(const char *n, signed char *d);
API(void, Show_Glyph_Size)(const char *n, int *l);
API(void, Show_Line_Style)(const char *n, char *b);
API(void, Show_Line_Style_Size)(const char *n, int *l);
API(K, Show_Named_Style)(const char *n, char *b);
API(void, Show_Shader)(const char *n, char *o, char *s);
API(void, Show_Texture)(const char *n, char *b);
NET_DEF(Glyph, (int c, const K *k, const char *n, signed char *d), path_ok(c, k, "PShow_Net_Glyph"), CSharp_Show_Glyph(n, d))
NET_DEF(Glyph_Size, (int c, const K *k, const char *n, int *l), path_ok(c, k, "PShow_Net_Glyph_Size"), CSharp_Show_Glyph_Size(n, l))
NET_DEF(Line_Style, (int c, const K *k, const char *n, char *b), path_ok(c, k, "PShow_Net_Line_Style"), CSharp_Show_Line_Style(n, b))
NET_DEF(Line_Style_Size, (int c, const K *k, const char *n, int *l), path_ok(c, k, "PShow_Net_Line_Style_Size"), CSharp_Show_Line_Style_Size(n, l))
NET_DEF(Shader, (int c, const K *k, const char *n, char *o, char *s), path_ok(c, k, "PShow_Net_Shader"), CSharp_Show_Shader(n, o, s))
API(K, PShow_Net_Named_Style)(int c, const K *k, const char *n, char *b) { return path_ok(c, k, "PShow_Net_Named_Style") ? CSharp_Show_Named_Style(n, b) : 0; }
/* the image whose format names it as the texture's source */
static K image_named(Obj *o, const char *name) {
  char v[256]; K r;
  for (Obj *k = o->kids; k; k = k->next) {
    if (!strcmp(k->type, "image") && opt_one(kv_get(k->geo, "format")->d, "name", v) && !strcasecmp(v, name)) return k->key;
    if ((r = image_named(k, name))) return r;
  }
  return 0;
}
API(void, PShow_Net_Texture)(int c, const K *k, const char *n, char *b, K *img) {
  char def[8192] = "", src[256];
  if (!path_ok(c, k, "PShow_Net_Texture")) return;
  CSharp_Show_Texture(n, def); sout(b, def); OUT(img, opt_one(def, "source", src) ? image_named(root, src) : 0);
}
API(void, PShow_One_Net_Shader_Option)(int c, const K *k, const char *n, const char *o, char *b) {
  char opts[8192] = "";
  if (!path_ok(c, k, "PShow_One_Net_Shader_Option")) return;
  CSharp_Show_Shader(n, opts, NULL);
  if (opts[0] && !opt_one(opts, o, b)) ERR(E_UNSET, "'%s' is not set", o);
}
API(void, PShow_One_Net_Texture)(int c, const K *k, const char *n, const char *o, char *b) {
  char def[8192] = "";
  if (!path_ok(c, k, "PShow_One_Net_Texture")) return;
  CSharp_Show_Texture(n, def);
  if (def[0] && !opt_one(def, o, b)) ERR(E_UNSET, "'%s' is not set", o);
}
