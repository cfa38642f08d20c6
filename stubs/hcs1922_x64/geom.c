/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Geometry: each item keeps what it was given as named fields; "points" holds its
 * points, three floats each, for the calls that compute over geometry.
 */
#include "hcs.h"

static Obj *item(K k, const char *type, const char *fn) {
  Obj *o = key_or_err(k, fn);
  if (o && type && strcmp(o->type, type)) { report(fn, 2, E_KEY, 2, "key %lld is a %s, not a %s", (long long)k, o->type, type); return NULL; }
  return o;
}
static KV *field(K k, const char *type, const char *f, const char *fn) { Obj *o = item(k, type, fn); return o ? kv_get(o->geo, f) : NULL; }
static void put(Obj *o, const char *f, const void *d, int len) { kv_put(&o->geo, f, d, len); }
static int count(KV *e, int unit) { return e ? e->len / unit : 0; }
/* floats from doubles, kept under a field of a new item or of the keyed one */
static void putd(Obj *o, const char *f, int n, va_list ap) { float v[16]; for (int i = 0; i < n; i++) v[i] = (float)va_arg(ap, double); put(o, f, v, n * 4); }
static K ins(const char *type, const char *f, int n, ...) { Obj *o = new_item(type); va_list ap; va_start(ap, n); putd(o, f, n, ap); va_end(ap); return o->key; }
static void edit(Obj *o, const char *f, int n, ...) { va_list ap; if (!o) return; va_start(ap, n); putd(o, f, n, ap); va_end(ap); }
/* floats out to the caller's out parameters, one by one */
static void outf(KV *e, int n, ...) {
  va_list ap; va_start(ap, n);
  for (int i = 0; i < n; i++) { float *p = va_arg(ap, float *); if (e && i < e->len / 4) OUT(p, ((float *)e->d)[i]); }
  va_end(ap);
}
/* arrays of three floats each, joined into one field */
static void arrays(Obj *o, const char *f, int n, const float *a, const float *b, const float *c) {
  float v[9]; const float *s[3] = { a, b, c };
  if (!o) return;
  for (int i = 0; i < n; i++) memcpy(v + 3 * i, s[i], 12);
  put(o, f, v, n * 12);
}
static void arrays_out(KV *e, float *a, float *b, float *c) {
  float *s[3] = { a, b, c };
  for (int i = 0; e && i < 3 && i < e->len / 12; i++) if (s[i]) memcpy(s[i], e->d + 12 * i, 12);
}
static void putf(Obj *o, const char *f, float v) { put(o, f, &v, 4); }
static float getf(Obj *o, const char *f) { KV *e = kv_get(o->geo, f); return e ? *(float *)e->d : 0; }
static void puts_(Obj *o, const char *f, const char *s) { kv_puts(&o->geo, f, s ? s : ""); }
static void gets_(Obj *o, const char *f, char *b) { KV *e = kv_get(o->geo, f); sout(b, e ? e->d : ""); }

/* items of three points: circles, arcs, chords, wedges and ellipses */
#define THREE(X, type) \
  API(K, Insert_##X)(const float *a, const float *b, const float *c) { Obj *o = new_item(type); arrays(o, "points", 3, a, b, c); return o->key; } \
  API(void, Show_##X)(K k, float *a, float *b, float *c) { arrays_out(field(k, type, "points", "Show_" #X), a, b, c); } \
  API(void, Edit_##X)(K k, const float *a, const float *b, const float *c) { arrays(item(k, type, "Edit_" #X), "points", 3, a, b, c); }
THREE(Circle, "circle")
THREE(Circular_Arc, "circular arc")
THREE(Circular_Chord, "circular chord")
THREE(Circular_Wedge, "circular wedge")
THREE(Ellipse, "ellipse")
API(K, Insert_Circle_By_Radius)(const float *c, double r, const float *n) { Obj *o = new_item("circle"); arrays(o, "points", 1, c, 0, 0); arrays(o, "normal", 1, n, 0, 0); putf(o, "radius", (float)r); return o->key; }
API(void, Show_Circle_By_Radius)(K k, float *c, float *r, float *n) {
  Obj *o = item(k, "circle", "Show_Circle_By_Radius"); if (!o) return;
  if (!kv_get(o->geo, "radius")) { ERR(E_ARG, "circle %lld was not given by radius", (long long)k); return; }
  arrays_out(kv_get(o->geo, "points"), c, 0, 0); arrays_out(kv_get(o->geo, "normal"), n, 0, 0); OUT(r, getf(o, "radius"));
}
API(void, Edit_Circle_By_Radius)(K k, const float *c, double r, const float *n) { Obj *o = item(k, "circle", "Edit_Circle_By_Radius"); if (o) { arrays(o, "points", 1, c, 0, 0); arrays(o, "normal", 1, n, 0, 0); putf(o, "radius", (float)r); } }
API(K, Insert_Elliptical_Arc)(const float *c, const float *a, const float *b, double s, double e) { Obj *o = new_item("elliptical arc"); arrays(o, "points", 3, c, a, b); edit(o, "range", 2, s, e); return o->key; }
API(void, Show_Elliptical_Arc)(K k, float *c, float *a, float *b, float *s, float *e) { Obj *o = item(k, "elliptical arc", "Show_Elliptical_Arc"); if (o) { arrays_out(kv_get(o->geo, "points"), c, a, b); outf(kv_get(o->geo, "range"), 2, s, e); } }
API(void, Edit_Elliptical_Arc)(K k, const float *c, const float *a, const float *b, double s, double e) { Obj *o = item(k, "elliptical arc", "Edit_Elliptical_Arc"); if (o) { arrays(o, "points", 3, c, a, b); edit(o, "range", 2, s, e); } }
API(void, Set_Circular_Center)(double x, double y, double z) { Obj *o = cur(); if (!is_geom(o)) { ERR(E_OPEN, "no geometry is open"); return; } edit(o, "center", 3, x, y, z); }
API(void, Set_Circular_Center_By_Key)(K k, double x, double y, double z) { edit(item(k, NULL, "Set_Circular_Center_By_Key"), "center", 3, x, y, z); }
API(B, Show_Circular_Center)(K k, float *x, float *y, float *z) { Obj *o = item(k, NULL, "Show_Circular_Center"); KV *e = o ? kv_get(o->geo, "center") : NULL; outf(e, 3, x, y, z); return e != NULL; }

/* items of numbers given one by one */
#define NUMS6(X, type) \
  API(K, Insert_##X)(double a, double b, double c, double d, double e, double f) { return ins(type, "points", 6, a, b, c, d, e, f); } \
  API(void, Show_##X)(K k, float *a, float *b, float *c, float *d, float *e, float *f) { outf(field(k, type, "points", "Show_" #X), 6, a, b, c, d, e, f); } \
  API(void, Edit_##X)(K k, double a, double b, double c, double d, double e, double f) { edit(item(k, type, "Edit_" #X), "points", 6, a, b, c, d, e, f); }
NUMS6(Line, "line")
NUMS6(Infinite_Line, "infinite line")
NUMS6(Infinite_Ray, "infinite ray")
#define NUMS3(X, type, f) \
  API(K, Insert_##X)(double a, double b, double c) { return ins(type, f, 3, a, b, c); } \
  API(void, Show_##X)(K k, float *a, float *b, float *c) { outf(field(k, type, f, "Show_" #X), 3, a, b, c); }
NUMS3(Marker, "marker", "points")
NUMS3(Local_Light, "local light", "points")
NUMS3(Distant_Light, "distant light", "direction")
API(void, Edit_Marker)(K k, double x, double y, double z) { edit(item(k, "marker", "Edit_Marker"), "points", 3, x, y, z); }
API(void, Move_Distant_Light)(K k, double x, double y, double z) { edit(item(k, "distant light", "Move_Distant_Light"), "direction", 3, x, y, z); }
API(K, Insert_Cutting_Plane)(double a, double b, double c, double d) { return ins("cutting plane", "plane", 4, a, b, c, d); }
API(void, Show_Cutting_Plane)(K k, float *a, float *b, float *c, float *d) { outf(field(k, "cutting plane", "plane", "Show_Cutting_Plane"), 4, a, b, c, d); }
API(void, Edit_Cutting_Plane)(K k, double a, double b, double c, double d) { edit(item(k, "cutting plane", "Edit_Cutting_Plane"), "plane", 4, a, b, c, d); }
/* ink extends the polyline that the last ink began, until Restart_Ink */
static void splice(Obj *o, const char *f, int unit, int off, int del, int n, const void *src, const char *fn);
static K inked;
API(K, Insert_Ink)(double x, double y, double z) {
  Obj *o = obj_by_key(inked); float p[3] = { (float)x, (float)y, (float)z };
  if (!o || o->owner != cur_seg()) { o = new_item("polyline"); inked = o->key; }
  KV *e = kv_get(o->geo, "points"); int n = count(e, 12);
  float *v = xalloc((size_t)(n + 1) * 12); if (n) memcpy(v, e->d, (size_t)n * 12); memcpy(v + 3 * n, p, 12);
  put(o, "points", v, (n + 1) * 12); xfree(v);
  return o->key;
}
API(void, Restart_Ink)(void) { inked = 0; }
API(void, Rollback_Ink)(int n) {
  Obj *o = obj_by_key(inked); KV *e = o ? kv_get(o->geo, "points") : NULL; int have = count(e, 12);
  if (!e) { ERR(E_OPEN, "no ink is being drawn"); return; }
  splice(o, "points", 12, have - (n < have ? n : have), n < have ? n : have, 0, NULL, "Rollback_Ink");
}

/* lights with points and options */
API(K, Insert_Spot_Light)(const float *p, const float *t, const char *opts) { Obj *o = new_item("spot light"); arrays(o, "points", 2, p, t, 0); puts_(o, "options", opts); return o->key; }
API(void, Show_Spot_Light)(K k, float *p, float *t, char *opts) { Obj *o = item(k, "spot light", "Show_Spot_Light"); if (o) { arrays_out(kv_get(o->geo, "points"), p, t, 0); gets_(o, "options", opts); } }
static void move_point(K k, int at, double x, double y, double z, const char *fn) {
  Obj *o = key_or_err(k, fn); KV *e = o ? kv_get(o->geo, "points") : NULL;
  if (!o) return;
  if (count(e, 12) <= at) { report(fn, 2, E_KEY, 2, "key %lld has no such point", (long long)k); return; }
  float *v = (float *)e->d + 3 * at; v[0] = (float)x; v[1] = (float)y; v[2] = (float)z;
}
API(void, Move_Light_Position)(K k, double x, double y, double z) { move_point(k, 0, x, y, z, "Move_Light_Position"); }
API(void, Move_Light_Target)(K k, double x, double y, double z) { move_point(k, 1, x, y, z, "Move_Light_Target"); }
API(K, Insert_Area_Light)(int n, const float *p, const char *opts) { Obj *o = new_item("area light"); put(o, "points", p, n * 12); puts_(o, "options", opts); return o->key; }
API(void, Show_Area_Light_Count)(K k, int *n, char *opts) { Obj *o = item(k, "area light", "Show_Area_Light_Count"); if (o) { OUT(n, count(kv_get(o->geo, "points"), 12)); gets_(o, "options", opts); } }
API(void, Show_Area_Light)(K k, int *n, float *p, char *opts) {
  Obj *o = item(k, "area light", "Show_Area_Light"); KV *e = o ? kv_get(o->geo, "points") : NULL;
  if (o) { OUT(n, count(e, 12)); if (e && p) memcpy(p, e->d, (size_t)e->len); gets_(o, "options", opts); }
}

/* solids */
API(K, Insert_Cylinder)(const float *a, const float *b, double r, const char *cap) { Obj *o = new_item("cylinder"); arrays(o, "points", 2, a, b, 0); putf(o, "radius", (float)r); puts_(o, "capping", cap); return o->key; }
API(void, Show_Cylinder)(K k, float *a, float *b, float *r, char *cap) { Obj *o = item(k, "cylinder", "Show_Cylinder"); if (o) { arrays_out(kv_get(o->geo, "points"), a, b, 0); OUT(r, getf(o, "radius")); gets_(o, "capping", cap); } }
API(void, Edit_Cylinder)(K k, const float *a, const float *b, double r, const char *cap) { Obj *o = item(k, "cylinder", "Edit_Cylinder"); if (o) { arrays(o, "points", 2, a, b, 0); putf(o, "radius", (float)r); puts_(o, "capping", cap); } }
API(K, Insert_Sphere)(const float *c, double r, const float *ax, const float *ortho) { Obj *o = new_item("sphere"); arrays(o, "points", 1, c, 0, 0); arrays(o, "axes", 2, ax, ortho, 0); putf(o, "radius", (float)r); return o->key; }
API(void, Show_Sphere)(K k, float *c, float *r, float *ax, float *ortho) { Obj *o = item(k, "sphere", "Show_Sphere"); if (o) { arrays_out(kv_get(o->geo, "points"), c, 0, 0); arrays_out(kv_get(o->geo, "axes"), ax, ortho, 0); OUT(r, getf(o, "radius")); } }
API(void, Edit_Sphere)(K k, const float *c, double r, const float *ax, const float *ortho) { Obj *o = item(k, "sphere", "Edit_Sphere"); if (o) { arrays(o, "points", 1, c, 0, 0); arrays(o, "axes", 2, ax, ortho, 0); putf(o, "radius", (float)r); } }
API(K, Insert_PolyCylinder)(int n, const float *p, int nr, const float *r, const char *cap) { Obj *o = new_item("polycylinder"); put(o, "points", p, n * 12); put(o, "radii", r, nr * 4); puts_(o, "capping", cap); return o->key; }
API(void, Show_PolyCylinder_Counts)(K k, int *n, int *nr, char *cap) { Obj *o = item(k, "polycylinder", "Show_PolyCylinder_Counts"); if (o) { OUT(n, count(kv_get(o->geo, "points"), 12)); OUT(nr, count(kv_get(o->geo, "radii"), 4)); gets_(o, "capping", cap); } }
API(void, Show_PolyCylinder)(K k, int *n, float *p, int *nr, float *r, char *cap) {
  Obj *o = item(k, "polycylinder", "Show_PolyCylinder"); KV *e, *f;
  if (!o) return;
  e = kv_get(o->geo, "points"); f = kv_get(o->geo, "radii");
  CSharp_Show_PolyCylinder_Counts(k, n, nr, cap);
  if (p && e) memcpy(p, e->d, (size_t)e->len);
  if (r && f) memcpy(r, f->d, (size_t)f->len);
}
API(void, Edit_PolyCylinder)(K k, int n, const float *p, int nr, const float *r, const char *cap) { Obj *o = item(k, "polycylinder", "Edit_PolyCylinder"); if (o) { put(o, "points", p, n * 12); put(o, "radii", r, nr * 4); puts_(o, "capping", cap); } }
API(K, Insert_Grid)(const char *type, const float *o0, const float *r1, const float *r2, int c1, int c2) {
  Obj *o = new_item("grid"); int c[2] = { c1, c2 };
  arrays(o, "points", 3, o0, r1, r2); puts_(o, "grid type", type); put(o, "counts", c, 8); return o->key;
}
API(void, Show_Grid)(K k, char *type, float *o0, float *r1, float *r2, int *c1, int *c2) {
  Obj *o = item(k, "grid", "Show_Grid"); if (!o) return;
  int *c = (int *)kv_get(o->geo, "counts")->d;
  arrays_out(kv_get(o->geo, "points"), o0, r1, r2); gets_(o, "grid type", type); OUT(c1, c[0]); OUT(c2, c[1]);
}
API(void, Edit_Grid)(K k, const char *type, const float *o0, const float *r1, const float *r2, int c1, int c2) {
  Obj *o = item(k, "grid", "Edit_Grid"); int c[2] = { c1, c2 };
  if (o) { arrays(o, "points", 3, o0, r1, r2); puts_(o, "grid type", type); put(o, "counts", c, 8); }
}

/* point lists: polylines, polygons, cutting sections; Edit splices at an offset */
static void splice(Obj *o, const char *f, int unit, int off, int del, int n, const void *src, const char *fn) {
  KV *e; int have;
  if (!o) return;
  e = kv_get(o->geo, f); have = count(e, unit);
  if (off < 0) off = have;
  if (off > have || del < 0 || off + del > have) { report(fn, 2, E_ARG, 2, "offset %d and count %d pass the %d held", off, del, have); return; }
  char *d = xalloc((size_t)(have - del + n) * (size_t)unit + 1);
  if (off) memcpy(d, e->d, (size_t)off * (size_t)unit);
  if (n) memcpy(d + off * unit, src, (size_t)n * (size_t)unit);
  if (have - off - del) memcpy(d + (off + n) * unit, e->d + (off + del) * unit, (size_t)(have - off - del) * (size_t)unit);
  put(o, f, d, (have - del + n) * unit); xfree(d);
}
static void part(KV *e, int unit, int off, int n, void *out, const char *fn) {
  if (!e) return;
  if (off < 0 || n < 0 || off + n > count(e, unit)) { report(fn, 2, E_ARG, 2, "offset %d and count %d pass the %d held", off, n, count(e, unit)); return; }
  if (out) memcpy(out, e->d + off * unit, (size_t)n * (size_t)unit);
}
static void all_of(KV *e, int unit, int *n, void *out) { OUT(n, count(e, unit)); if (e && out) memcpy(out, e->d, (size_t)e->len); }
#define POINTS(X, type) \
  API(K, Insert_##X)(int n, const float *p) { Obj *o = new_item(type); put(o, "points", p, n * 12); return o->key; } \
  API(void, Show_##X##_Count)(K k, int *n) { all_of(field(k, type, "points", "Show_" #X "_Count"), 12, n, NULL); } \
  API(void, Show_##X)(K k, int *n, float *p) { all_of(field(k, type, "points", "Show_" #X), 12, n, p); } \
  API(void, Show_Partial_##X)(K k, int off, int n, float *p) { part(field(k, type, "points", "Show_Partial_" #X), 12, off, n, p, "Show_Partial_" #X); } \
  API(void, Edit_##X)(K k, int off, int del, int n, const float *p) { splice(item(k, type, "Edit_" #X), "points", 12, off, del, n, p, "Edit_" #X); }
POINTS(Polyline, "polyline")
POINTS(Polygon, "polygon")
API(K, Insert_Cutting_Section)(int n, const float *p) { Obj *o = new_item("cutting section"); put(o, "planes", p, n * 16); return o->key; }
API(void, Show_Cutting_Section_Count)(K k, int *n) { all_of(field(k, "cutting section", "planes", "Show_Cutting_Section_Count"), 16, n, NULL); }
API(void, Show_Cutting_Section)(K k, int *n, float *p) { all_of(field(k, "cutting section", "planes", "Show_Cutting_Section"), 16, n, p); }
API(void, Edit_Cutting_Section)(K k, int off, int del, int n, const float *p) { splice(item(k, "cutting section", "Edit_Cutting_Section"), "planes", 16, off, del, n, p, "Edit_Cutting_Section"); }

/* meshes: rows by columns of points */
API(K, Insert_Mesh)(int r, int c, const float *p) { Obj *o = new_item("mesh"); int d[2] = { r, c }; put(o, "size", d, 8); put(o, "points", p, r * c * 12); return o->key; }
API(K, Insert_Mesh_By_Ref)(int r, int c, const float *p) { return CSharp_Insert_Mesh(r, c, p); }
static int *mesh_size(K k, const char *fn) { KV *e = field(k, "mesh", "size", fn); return e ? (int *)e->d : NULL; }
API(void, Show_Mesh_Size)(K k, int *r, int *c) { int *d = mesh_size(k, "Show_Mesh_Size"); if (d) { OUT(r, d[0]); OUT(c, d[1]); } }
API(void, Show_Mesh)(K k, int *r, int *c, float *p) { int *d = mesh_size(k, "Show_Mesh"); if (d) { OUT(r, d[0]); OUT(c, d[1]); all_of(field(k, "mesh", "points", "Show_Mesh"), 12, NULL, p); } }
API(void, Show_Partial_Mesh)(K k, int r0, int c0, int nr, int nc, float *p) {
  int *d = mesh_size(k, "Show_Partial_Mesh"); KV *e = field(k, "mesh", "points", "Show_Partial_Mesh");
  if (!d) return;
  if (r0 < 0 || c0 < 0 || r0 + nr > d[0] || c0 + nc > d[1]) { ERR(E_ARG, "rows and columns pass the mesh"); return; }
  for (int i = 0; i < nr; i++) memcpy(p + 3 * i * nc, e->d + ((r0 + i) * d[1] + c0) * 12, (size_t)nc * 12);
}
API(void, Edit_Mesh)(K k, int r0, int c0, int nr, int nc, const float *p) {
  int *d = mesh_size(k, "Edit_Mesh"); KV *e = field(k, "mesh", "points", "Edit_Mesh");
  if (!d) return;
  if (r0 < 0 || c0 < 0 || r0 + nr > d[0] || c0 + nc > d[1]) { ERR(E_ARG, "rows and columns pass the mesh"); return; }
  for (int i = 0; i < nr; i++) memcpy(e->d + ((r0 + i) * d[1] + c0) * 12, p + 3 * i * nc, (size_t)nc * 12);
}

/* shells: points and a face list of counts, each followed by that many point indices */
API(K, Insert_Shell)(int np, const float *p, int fl, const int *f) { Obj *o = new_item("shell"); put(o, "points", p, np * 12); put(o, "faces", f, fl * 4); return o->key; }
API(K, Insert_Shell_By_Ref)(int np, const float *p, int fl, const int *f) { return CSharp_Insert_Shell(np, p, fl, f); }
static int faces_in(KV *e) { int n = 0, c = count(e, 4); for (int i = 0; i < c; i += 1 + abs(((int *)e->d)[i])) n++; return n; }
static int face_at(KV *e, int face) { int i = 0, c = count(e, 4); while (face-- > 0 && i < c) i += 1 + abs(((int *)e->d)[i]); return i; }
API(void, Show_Shell_Size)(K k, int *np, int *fl) { Obj *o = item(k, "shell", "Show_Shell_Size"); if (o) { OUT(np, count(kv_get(o->geo, "points"), 12)); OUT(fl, count(kv_get(o->geo, "faces"), 4)); } }
API(void, Show_Shell)(K k, int *np, float *p, int *fl, int *f) { Obj *o = item(k, "shell", "Show_Shell"); if (o) { all_of(kv_get(o->geo, "points"), 12, np, p); all_of(kv_get(o->geo, "faces"), 4, fl, f); } }
API(void, Show_Shell_Face_Count)(K k, int *n) { Obj *o = item(k, "shell", "Show_Shell_Face_Count"); if (o) OUT(n, faces_in(kv_get(o->geo, "faces"))); }
API(void, Edit_Shell_Points)(K k, int off, int del, int n, const float *p) { splice(item(k, "shell", "Edit_Shell_Points"), "points", 12, off, del, n, p, "Edit_Shell_Points"); }
API(void, Edit_Shell_Faces)(K k, int off, int del, int fl, const int *f) {
  Obj *o = item(k, "shell", "Edit_Shell_Faces"); KV *e = o ? kv_get(o->geo, "faces") : NULL; if (!o) return;
  int a = face_at(e, off), b = face_at(e, off + del);
  splice(o, "faces", 4, a, b - a, fl, f, "Edit_Shell_Faces");
}
API(void, Show_Partial_Shell_Size)(K k, int off, int n, int *fl) { Obj *o = item(k, "shell", "Show_Partial_Shell_Size"); KV *e = o ? kv_get(o->geo, "faces") : NULL; if (o) OUT(fl, face_at(e, off + n) - face_at(e, off)); }
API(void, Show_Partial_Shell)(K k, int po, int pn, float *p, int fo, int fn, int *fl, int *f) {
  Obj *o = item(k, "shell", "Show_Partial_Shell"); KV *e = o ? kv_get(o->geo, "faces") : NULL; if (!o) return;
  part(kv_get(o->geo, "points"), 12, po, pn, p, "Show_Partial_Shell");
  int a = face_at(e, fo), b = face_at(e, fo + fn); OUT(fl, b - a); part(e, 4, a, b - a, f, "Show_Partial_Shell");
}
/* faces go by index; points go with every face that uses them, and the rest are renumbered */
API(void, Delete_Specific_Shell_Faces)(K k, int n, const int *which) {
  Obj *o = item(k, "shell", "Delete_Specific_Shell_Faces"); KV *e = o ? kv_get(o->geo, "faces") : NULL; if (!o) return;
  int c = count(e, 4), *f = (int *)e->d, *out = xalloc((size_t)c * 4 + 4), m = 0;
  for (int i = 0, face = 0; i < c; i += 1 + abs(f[i]), face++) {
    int drop = 0; for (int j = 0; j < n; j++) drop |= which[j] == face;
    if (!drop) { memcpy(out + m, f + i, (size_t)(1 + abs(f[i])) * 4); m += 1 + abs(f[i]); }
  }
  put(o, "faces", out, m * 4); xfree(out);
}
API(void, Delete_Specific_Shell_Points)(K k, int n, const int *which) {
  Obj *o = item(k, "shell", "Delete_Specific_Shell_Points"); if (!o) return;
  KV *pe = kv_get(o->geo, "points"), *fe = kv_get(o->geo, "faces");
  int np = count(pe, 12), c = count(fe, 4), *f = (int *)fe->d, *map = xalloc((size_t)np * 4 + 4), *out = xalloc((size_t)c * 4 + 4), m = 0, kept = 0;
  float *pts = xalloc((size_t)np * 12 + 4);
  for (int i = 0; i < np; i++) { int drop = 0; for (int j = 0; j < n; j++) drop |= which[j] == i; map[i] = drop ? -1 : kept; if (!drop) memcpy(pts + 3 * kept++, pe->d + 12 * i, 12); }
  for (int i = 0; i < c; i += 1 + abs(f[i])) {
    int ok = 1; for (int j = 1; j <= abs(f[i]); j++) ok &= f[i + j] >= 0 && f[i + j] < np && map[f[i + j]] >= 0;
    if (!ok) continue;
    out[m] = f[i]; for (int j = 1; j <= abs(f[i]); j++) out[m + j] = map[f[i + j]];
    m += 1 + abs(f[i]);
  }
  put(o, "points", pts, kept * 12); put(o, "faces", out, m * 4); xfree(pts); xfree(out); xfree(map);
}

/* text: its position, its bytes and their encoding */
int enc_unit(const char *enc) { return !enc ? 1 : strstr(enc, "32") ? 4 : (strstr(enc, "16") || !strcasecmp(enc, "unicode")) ? 2 : 1; }
int enc_len(const B *s, int u) { int n = 0; for (;; n++) { int z = 1; for (int j = 0; j < u; j++) z &= !s[n * u + j]; if (z) return n; } }
static K text(double x, double y, double z, const char *enc, const B *s) {
  int u = enc_unit(enc); Obj *o = new_item("text");
  edit(o, "points", 3, x, y, z); puts_(o, "encoding", enc); put(o, "text", s, (enc_len(s, u) + 1) * u);
  return o->key;
}
API(K, Insert_Text)(double x, double y, double z, const char *s) { return text(x, y, z, "iso latin one", (const B *)(s ? s : "")); }
API(K, Insert_Text_With_Encoding)(double x, double y, double z, const char *enc, const B *s) { return text(x, y, z, enc, s); }
API(K, Insert_Unicode_Text)(double x, double y, double z, const uint16_t *s) { return text(x, y, z, "unicode", (const B *)s); }
static Obj *text_of(K k, float *x, float *y, float *z, void *s, const char *fn) {
  Obj *o = item(k, "text", fn); KV *e = o ? kv_get(o->geo, "text") : NULL;
  if (o) { outf(kv_get(o->geo, "points"), 3, x, y, z); if (s) memcpy(s, e->d, (size_t)e->len); }
  return o;
}
API(void, Show_Text)(K k, float *x, float *y, float *z, char *s) { text_of(k, x, y, z, s, "Show_Text"); }
API(void, Show_Text_With_Encoding)(K k, float *x, float *y, float *z, char *enc, B *s) { Obj *o = text_of(k, x, y, z, s, "Show_Text_With_Encoding"); if (o) gets_(o, "encoding", enc); }
API(void, Show_Unicode_Text)(K k, float *x, float *y, float *z, uint16_t *s) { text_of(k, x, y, z, s, "Show_Unicode_Text"); }
API(void, Show_Text_Encoding)(K k, char *enc) { Obj *o = item(k, "text", "Show_Text_Encoding"); if (o) gets_(o, "encoding", enc); }
API(void, Show_Text_Length)(K k, int *n) {
  Obj *o = item(k, "text", "Show_Text_Length"); if (!o) return;
  KV *e = kv_get(o->geo, "text"), *c = kv_get(o->geo, "encoding"); OUT(n, enc_len((B *)e->d, enc_unit(c->d)));
}
/* the bytes that the text takes, without its end */
API(void, Show_Text_Count)(K k, int *n) { Obj *o = item(k, "text", "Show_Text_Count"); if (o) OUT(n, kv_get(o->geo, "text")->len - enc_unit(kv_get(o->geo, "encoding")->d)); }
/* scrolling shifts the shown part of the text by rows and columns */
API(void, Scroll_Text)(K k, int rows, int cols) { Obj *o = item(k, "text", "Scroll_Text"); int d[2] = { rows, cols }; if (o) put(o, "scroll", d, 8); }
API(void, Move_Text)(K k, double x, double y, double z) { edit(item(k, "text", "Move_Text"), "points", 3, x, y, z); }
API(void, Edit_Text)(K k, int row, int col, int del, int n, const char *s) {
  Obj *o = item(k, "text", "Edit_Text"); if (!o) return;
  KV *e = kv_get(o->geo, "text"); int len = e->len - 1;
  if (row || col < 0 || col + del > len) { ERR(E_ARG, "row %d, column %d and %d erased pass the text", row, col, del); return; }
  char *t = xalloc((size_t)(len - del + n) + 1);
  memcpy(t, e->d, (size_t)col); memcpy(t + col, s, (size_t)n); memcpy(t + col + n, e->d + col + del, (size_t)(len - col - del));
  t[len - del + n] = 0; put(o, "text", t, len - del + n + 1); xfree(t);
}
API(K, Insert_String_Cursor)(K t, int row, int col) { Obj *o = item(t, "text", "Insert_String_Cursor"); if (!o) return 0; Obj *c = new_obj(o->owner, "string cursor"); int rc[2] = { row, col }; c->target = t; put(c, "position", rc, 8); return c->key; }
API(void, Show_String_Cursor)(K k, K *t, int *row, int *col) { Obj *o = item(k, "string cursor", "Show_String_Cursor"); if (o) { int *rc = (int *)kv_get(o->geo, "position")->d; OUT(t, o->target); OUT(row, rc[0]); OUT(col, rc[1]); } }
API(void, Move_String_Cursor)(K k, int row, int col) { Obj *o = item(k, "string cursor", "Move_String_Cursor"); int rc[2] = { row, col }; if (o) put(o, "position", rc, 8); }

/* images: position, format with options, size and pixels at the bytes per pixel the format sets */
static int bpp(const char *format) {
  char f[64]; sscanf(format ? format : "", "%63[^,]", f);
  return strstr(f, "rgba") || strstr(f, "argb") || strstr(f, "depth") ? 4 : strstr(f, "rgb") ? 3 : strstr(f, "16") ? 2 : 1;
}
API(K, Insert_Image)(double x, double y, double z, const char *format, int w, int h, const B *px) {
  Obj *o = new_item("image"); int wh[2] = { w, h };
  edit(o, "points", 3, x, y, z); puts_(o, "format", format); put(o, "size", wh, 8); put(o, "pixels", px, w * h * bpp(format));
  return o->key;
}
API(K, Insert_Image_By_Ref)(double x, double y, double z, const char *format, int w, int h, const B *px) { return CSharp_Insert_Image(x, y, z, format, w, h, px); }
static Obj *image(K k, float *x, float *y, float *z, char *format, int *w, int *h, const char *fn) {
  Obj *o = item(k, "image", fn); if (!o) return NULL;
  int *wh = (int *)kv_get(o->geo, "size")->d;
  outf(kv_get(o->geo, "points"), 3, x, y, z); gets_(o, "format", format); OUT(w, wh[0]); OUT(h, wh[1]);
  return o;
}
API(void, Show_Image_Size)(K k, float *x, float *y, float *z, char *format, int *w, int *h) { image(k, x, y, z, format, w, h, "Show_Image_Size"); }
API(void, Show_Image)(K k, float *x, float *y, float *z, char *format, int *w, int *h, B *px) { Obj *o = image(k, x, y, z, format, w, h, "Show_Image"); if (o && px) all_of(kv_get(o->geo, "pixels"), 1, NULL, px); }
API(int, Show_Image_Bytes_Per_Pixel)(K k) { Obj *o = item(k, "image", "Show_Image_Bytes_Per_Pixel"); return o ? bpp(kv_get(o->geo, "format")->d) : 0; }
API(void, Show_Image_Format)(K k, char *f) { image(k, NULL, NULL, NULL, f, NULL, NULL, "Show_Image_Format"); }
API(void, Show_Image_Name)(K k, char *n) { char f[4096] = ""; if (image(k, NULL, NULL, NULL, f, NULL, NULL, "Show_Image_Name") && !opt_one(f, "name", n)) sout(n, ""); }
API(void, Move_Image)(K k, double x, double y, double z) { edit(item(k, "image", "Move_Image"), "points", 3, x, y, z); }
static void pixels(K k, int x0, int y0, int w, int h, B *out, const B *in, const char *fn) {
  int iw, ih; Obj *o = image(k, NULL, NULL, NULL, NULL, &iw, &ih, fn); if (!o) return;
  int b = bpp(kv_get(o->geo, "format")->d); B *px = (B *)kv_get(o->geo, "pixels")->d;
  if (x0 < 0 || y0 < 0 || x0 + w > iw || y0 + h > ih) { report(fn, 2, E_ARG, 2, "the rectangle passes the image"); return; }
  for (int r = 0; r < h; r++) {
    B *row = px + ((y0 + r) * iw + x0) * b;
    if (out) memcpy(out + r * w * b, row, (size_t)(w * b)); else memcpy(row, in + r * w * b, (size_t)(w * b));
  }
}
API(void, Show_Partial_Image)(K k, int x, int y, int w, int h, B *px) { pixels(k, x, y, w, h, px, NULL, "Show_Partial_Image"); }
API(void, Edit_Image)(K k, int x, int y, int w, int h, const B *px) { pixels(k, x, y, w, h, NULL, px, "Edit_Image"); }
API(void, Edit_Image_Options)(K k, const char *opts) { Obj *o = item(k, "image", "Edit_Image_Options"); if (o) opt_merge(&o->geo, "format", opts); }

API(K, Copy_Geometry)(K k, const char *seg) { Obj *o = item(k, NULL, "Copy_Geometry"), *s = o ? PATH(seg) : NULL; return s ? copy_obj(o, s)->key : 0; }
/* the bytes of one named field of an item, as the engine holds them */
API(void, Show_Geometry_Pointer)(K k, const char *f, B *out) {
  KV *e = field(k, NULL, f, "Show_Geometry_Pointer");
  if (!e && obj_by_key(k)) ERR(E_NAME, "item %lld has no '%s'", (long long)k, f); else if (e) all_of(e, 1, NULL, out);
}
API(void, Open_Geometry)(K k) { Obj *o = item(k, NULL, "Open_Geometry"); if (o) push_open(o, "geometry", 0, 0); }
API(void, Close_Geometry)(void) { pop_open("geometry", "Close_Geometry"); }

/* NURBS curves: degree, control points, weights and knots as given, and the drawn range */
static void curve_put(Obj *o, int deg, int n, const float *p, const float *w, const float *kn, double s, double e) {
  put(o, "degree", &deg, 4); put(o, "points", p, n * 12); put(o, "weights", w, w ? n * 4 : 0); put(o, "knots", kn, kn ? (n + deg + 1) * 4 : 0);
  float r[2] = { (float)s, (float)e }; put(o, "range", r, 8);
}
static void curve_size(Obj *o, int *deg, int *n, int *nw, int *nk) {
  if (!o) return;
  OUT(deg, *(int *)kv_get(o->geo, "degree")->d); OUT(n, count(kv_get(o->geo, "points"), 12));
  OUT(nw, count(kv_get(o->geo, "weights"), 4)); OUT(nk, count(kv_get(o->geo, "knots"), 4));
}
static void curve_out(Obj *o, int *deg, int *n, float *p, float *w, float *kn, float *s, float *e) {
  if (!o) return;
  curve_size(o, deg, n, NULL, NULL);
  all_of(kv_get(o->geo, "points"), 12, NULL, p); all_of(kv_get(o->geo, "weights"), 4, NULL, w); all_of(kv_get(o->geo, "knots"), 4, NULL, kn);
  outf(kv_get(o->geo, "range"), 2, s, e);
}
API(K, Insert_NURBS_Curve)(int deg, int n, const float *p, const float *w, const float *kn, double s, double e) { Obj *o = new_item("nurbs curve"); curve_put(o, deg, n, p, w, kn, s, e); return o->key; }
API(void, Show_NURBS_Curve_Size)(K k, int *deg, int *n, int *nw, int *nk) { curve_size(item(k, "nurbs curve", "Show_NURBS_Curve_Size"), deg, n, nw, nk); }
API(void, Show_NURBS_Curve)(K k, int *deg, int *n, float *p, float *w, float *kn, float *s, float *e) { curve_out(item(k, "nurbs curve", "Show_NURBS_Curve"), deg, n, p, w, kn, s, e); }
/* values replaced in place: n of unit bytes from the offset on */
static void replace(Obj *o, const char *f, int unit, int off, int n, const void *src, const char *fn) {
  KV *e = o ? kv_get(o->geo, f) : NULL;
  if (!o || !n) return;
  if (!e || off < 0 || off + n > count(e, unit)) { report(fn, 2, E_ARG, 2, "offset %d and count %d pass the %d held", off, n, count(e, unit)); return; }
  memcpy(e->d + off * unit, src, (size_t)n * (size_t)unit);
}
API(void, Edit_NURBS_Curve)(K k, int off, int koff, int n, int nk, const float *p, const float *w, const float *kn) {
  Obj *o = item(k, "nurbs curve", "Edit_NURBS_Curve");
  replace(o, "points", 12, off, n, p, "Edit_NURBS_Curve"); if (w) replace(o, "weights", 4, off, n, w, "Edit_NURBS_Curve"); replace(o, "knots", 4, koff, nk, kn, "Edit_NURBS_Curve");
}
/* NURBS surfaces: the two degrees, the grid of control points, weights and the two knot lists */
API(K, Insert_NURBS_Surface)(int du, int dv, int nu, int nv, const float *p, const float *w, const float *ku, const float *kv) {
  Obj *o = new_item("nurbs surface"); int d[4] = { du, dv, nu, nv };
  put(o, "degree", d, 16); put(o, "points", p, nu * nv * 12); put(o, "weights", w, w ? nu * nv * 4 : 0);
  put(o, "u knots", ku, ku ? (nu + du + 1) * 4 : 0); put(o, "v knots", kv, kv ? (nv + dv + 1) * 4 : 0);
  return o->key;
}
static Obj *surface(K k, int *du, int *dv, int *nu, int *nv, const char *fn) {
  Obj *o = item(k, "nurbs surface", fn); if (!o) return NULL;
  int *d = (int *)kv_get(o->geo, "degree")->d; OUT(du, d[0]); OUT(dv, d[1]); OUT(nu, d[2]); OUT(nv, d[3]);
  return o;
}
API(void, Show_NURBS_Surface_Size)(K k, int *du, int *dv, int *nu, int *nv, int *nw, int *nku, int *nkv) {
  Obj *o = surface(k, du, dv, nu, nv, "Show_NURBS_Surface_Size");
  if (o) { OUT(nw, count(kv_get(o->geo, "weights"), 4)); OUT(nku, count(kv_get(o->geo, "u knots"), 4)); OUT(nkv, count(kv_get(o->geo, "v knots"), 4)); }
}
API(void, Show_NURBS_Surface)(K k, int *du, int *dv, int *nu, int *nv, float *p, float *w, float *ku, float *kv) {
  Obj *o = surface(k, du, dv, nu, nv, "Show_NURBS_Surface");
  if (o) { all_of(kv_get(o->geo, "points"), 12, NULL, p); all_of(kv_get(o->geo, "weights"), 4, NULL, w); all_of(kv_get(o->geo, "u knots"), 4, NULL, ku); all_of(kv_get(o->geo, "v knots"), 4, NULL, kv); }
}
API(void, Edit_NURBS_Surface_Points)(K k, int off, int n, const float *p) { replace(item(k, "nurbs surface", "Edit_NURBS_Surface_Points"), "points", 12, off, n, p, "Edit_NURBS_Surface_Points"); }
API(void, Edit_NURBS_Surface_Weights)(K k, int off, int n, const float *w) { replace(item(k, "nurbs surface", "Edit_NURBS_Surface_Weights"), "weights", 4, off, n, w, "Edit_NURBS_Surface_Weights"); }
API(void, Edit_NURBS_Surface_Knots)(K k, int uo, int vo, int un, int vn, const float *ku, const float *kv) {
  Obj *o = item(k, "nurbs surface", "Edit_NURBS_Surface_Knots");
  replace(o, "u knots", 4, uo, un, ku, "Edit_NURBS_Surface_Knots"); replace(o, "v knots", 4, vo, vn, kv, "Edit_NURBS_Surface_Knots");
}
API(void, Edit_NURBS_Surface)(K k, int po, int wo, int uo, int vo, int pn, int wn, int un, int vn, const float *p, const float *w, const float *ku, const float *kv) {
  CSharp_Edit_NURBS_Surface_Points(k, po, pn, p); CSharp_Edit_NURBS_Surface_Weights(k, wo, wn, w); CSharp_Edit_NURBS_Surface_Knots(k, uo, vo, un, vn, ku, kv);
}

/* trims hang on the open NURBS surface, or on the open trim collection, in the order made */
static Obj *trims(const char *fn) {
  Obj *o = nopen ? opens[nopen - 1].o : NULL;
  if (o && (!strcmp(o->type, "nurbs surface") || !strcmp(o->type, "trim collection"))) return o;
  report(fn, 2, E_OPEN, 2, "no NURBS surface or trim collection is open"); return NULL;
}
static Obj *trim(int off, const char *type, const char *fn) {
  Obj *h = trims(fn), *t = h ? h->kids : NULL;
  for (int i = 0; t && i < off; i++) t = t->next;
  if (h && (!t || off < 0)) { report(fn, 2, E_ARG, 2, "there is no trim %d", off); return NULL; }
  if (t && type && strcmp(t->type, type)) { report(fn, 2, E_ARG, 2, "trim %d is a %s", off, t->type); return NULL; }
  return t;
}
static Obj *new_trim(const char *type, const char *fn) { Obj *h = trims(fn), *t = h ? new_obj(h, type) : NULL; if (t) puts_(t, "operation", "remove"); return t; }
API(void, Trim_NURBS_Surface_By_Poly)(int n, const float *p) { Obj *t = new_trim("trim poly", "Trim_NURBS_Surface_By_Poly"); if (t) put(t, "points", p, n * 12); }
API(void, Trim_NURBS_Surface_By_Curve)(int deg, int n, const float *p, const float *w, const float *kn, double s, double e) { Obj *t = new_trim("trim curve", "Trim_NURBS_Surface_By_Curve"); if (t) curve_put(t, deg, n, p, w, kn, s, e); }
API(void, Create_Trim_Collection)(void) { new_trim("trim collection", "Create_Trim_Collection"); }
API(void, Open_Trim)(int off) { Obj *t = trim(off, "trim collection", "Open_Trim"); if (t) push_open(t, "trim", off, 0); }
API(void, Close_Trim)(void) { pop_open("trim", "Close_Trim"); }
API(void, Delete_Trim)(int off) { Obj *t = trim(off, NULL, "Delete_Trim"); if (t) del_obj(t); }
API(void, Set_Trim_Operation)(int off, const char *op) { Obj *t = trim(off, NULL, "Set_Trim_Operation"); if (t) puts_(t, "operation", op); }
API(void, Show_Trim_Operation)(int off, char *op) { Obj *t = trim(off, NULL, "Show_Trim_Operation"); if (t) gets_(t, "operation", op); }
API(void, Show_Trim_Type)(int off, char *type) { Obj *t = trim(off, NULL, "Show_Trim_Type"); if (t) sout(type, t->type); }
API(void, Show_Trim_Count)(int *n) { Obj *h = trims("Show_Trim_Count"); int c = 0; if (!h) return; for (Obj *t = h->kids; t; t = t->next) c++; OUT(n, c); }
API(void, Show_Trim_Poly_Count)(int off, int *n) { Obj *t = trim(off, "trim poly", "Show_Trim_Poly_Count"); if (t) all_of(kv_get(t->geo, "points"), 12, n, NULL); }
API(void, Show_Trim_Poly)(int off, int *n, float *p) { Obj *t = trim(off, "trim poly", "Show_Trim_Poly"); if (t) all_of(kv_get(t->geo, "points"), 12, n, p); }
API(void, Show_Trim_Curve_Count)(int off, int *deg, int *n, int *nw, int *nk) { curve_size(trim(off, "trim curve", "Show_Trim_Curve_Count"), deg, n, nw, nk); }
API(void, Show_Trim_Curve)(int off, int *deg, int *n, float *p, float *w, float *kn, float *s, float *e) { curve_out(trim(off, "trim curve", "Show_Trim_Curve"), deg, n, p, w, kn, s, e); }

/* compressed images keep their bytes as given, with the size of the data */
API(K, Insert_Compressed_Image)(double x, double y, double z, const char *format, int w, int h, int size, const B *data) {
  Obj *o = new_item("compressed image"); int d[2] = { w, h };
  edit(o, "points", 3, x, y, z); puts_(o, "format", format); put(o, "size", d, 8); put(o, "pixels", data, size);
  return o->key;
}
static Obj *compressed(K k, float *x, float *y, float *z, char *format, int *w, int *h, int *size, const char *fn) {
  Obj *o = item(k, "compressed image", fn); if (!o) return NULL;
  int *d = (int *)kv_get(o->geo, "size")->d; outf(kv_get(o->geo, "points"), 3, x, y, z); gets_(o, "format", format);
  OUT(w, d[0]); OUT(h, d[1]); OUT(size, count(kv_get(o->geo, "pixels"), 1));
  return o;
}
API(void, Show_Compressed_Image_Size)(K k, char *format, int *w, int *h, int *size) { compressed(k, NULL, NULL, NULL, format, w, h, size, "Show_Compressed_Image_Size"); }
API(void, Show_Compressed_Image)(K k, float *x, float *y, float *z, char *format, int *w, int *h, int *size, B *data) {
  Obj *o = compressed(k, x, y, z, format, w, h, size, "Show_Compressed_Image"); if (o) all_of(kv_get(o->geo, "pixels"), 1, NULL, data);
}

/* shells by triangle strips: each strip is its length and its points; every triangle is a face */
API(K, Insert_Shell_By_Tristrips)(int np, const float *p, int tl, const int *t, int fl, const int *fi) {
  int *f = xalloc((size_t)tl * 4 * 4 + 4), m = 0;
  for (int i = 0; i < tl; i += 1 + t[i])
    for (int j = 0; j + 2 < t[i]; j++) { const int *v = t + i + 1 + j; f[m++] = 3; f[m++] = v[j & 1]; f[m++] = v[!(j & 1)]; f[m++] = v[2]; }
  K k = CSharp_Insert_Shell(np, p, m, f); Obj *o = obj_by_key(k);
  put(o, "tristrips", t, tl * 4); put(o, "face indices", fi, fi ? fl * 4 : 0); xfree(f);
  return k;
}
/* a shell given by faces shows each triangle of each face's fan as a strip of three */
static void strips(Obj *o, int *tl, int *t, int *fl, int *fi) {
  KV *ts = kv_get(o->geo, "tristrips"), *e = kv_get(o->geo, "faces");
  if (ts) { all_of(ts, 4, tl, t); all_of(kv_get(o->geo, "face indices"), 4, fl, fi); return; }
  int c = count(e, 4), *f = e ? (int *)e->d : NULL, m = 0, tri = 0;
  for (int i = 0, face = 0; i < c; i += 1 + abs(f[i]), face++)
    for (int j = 2; j < abs(f[i]); j++, tri++) {
      if (t) { t[m] = 3; t[m + 1] = f[i + 1]; t[m + 2] = f[i + j]; t[m + 3] = f[i + j + 1]; }
      if (fi) fi[tri] = face;
      m += 4;
    }
  OUT(tl, m); OUT(fl, tri);
}
API(void, Show_Shell_By_Tristrips_Size)(K k, int *np, int *tl, int *fl) { Obj *o = item(k, "shell", "Show_Shell_By_Tristrips_Size"); if (o) { OUT(np, count(kv_get(o->geo, "points"), 12)); strips(o, tl, NULL, fl, NULL); } }
API(void, Show_Shell_By_Tristrips)(K k, int *np, float *p, int *tl, int *t, int *fl, int *fi) { Obj *o = item(k, "shell", "Show_Shell_By_Tristrips"); if (o) { all_of(kv_get(o->geo, "points"), 12, np, p); strips(o, tl, t, fl, fi); } }
API(void, Show_Shell_Tristrip_Count)(K k, int *n) {
  Obj *o = item(k, "shell", "Show_Shell_Tristrip_Count"); int tl = 0, c = 0; if (!o) return;
  strips(o, &tl, NULL, NULL, NULL); int *t = xalloc((size_t)tl * 4 + 4); strips(o, NULL, t, NULL, NULL);
  for (int i = 0; i < tl; i += 1 + t[i]) c++;
  OUT(n, c); xfree(t);
}

/* the faces of an item in shell face-list form: a shell's own, a mesh's quads, a polygon's one */
int geo_faces(Obj *o, const float **p, int *np, int **f) {
  KV *pe = kv_get(o->geo, "points"), *fe = kv_get(o->geo, "faces"); int n = count(pe, 12), m = 0;
  *p = pe ? (const float *)pe->d : NULL; *np = n; *f = NULL;
  if (!strcmp(o->type, "shell")) { m = count(fe, 4); *f = xalloc((size_t)m * 4 + 4); if (m) memcpy(*f, fe->d, (size_t)m * 4); }
  else if (!strcmp(o->type, "mesh")) {
    int *d = (int *)kv_get(o->geo, "size")->d, r = d[0], c = d[1];
    *f = xalloc((size_t)(r > 0 ? r : 1) * (size_t)(c > 0 ? c : 1) * 20 + 4);
    for (int i = 0; i + 1 < r; i++) for (int j = 0; j + 1 < c; j++) { int *q = *f + m; q[0] = 4; q[1] = i * c + j; q[2] = i * c + j + 1; q[3] = (i + 1) * c + j + 1; q[4] = (i + 1) * c + j; m += 5; }
  } else if (!strcmp(o->type, "polygon") && n > 2) { *f = xalloc((size_t)n * 4 + 4); (*f)[0] = n; for (int i = 0; i < n; i++) (*f)[i + 1] = i; m = n + 1; }
  return m;
}

/* curves sampled into points: circles and arcs through their three points, ellipses, NURBS */
#define SEGS 32
static void v3(float *o, const float *a, double s, const float *b, double t, const float *c) { for (int i = 0; i < 3; i++) o[i] = (float)(a[i] + s * b[i] + t * c[i]); }
/* centre c and the in-plane axes u, v (length r) of the circle through p[0..2]; angles of p[1], p[2] */
static void circle3(const float *p, float *c, float *u, float *v, double *t1, double *t2) {
  float a[3], b[3], n[3], w[3], x[3], y[3];
  for (int i = 0; i < 3; i++) { a[i] = p[i] - p[6 + i]; b[i] = p[3 + i] - p[6 + i]; }
  cross(a, b, n); double nn = dot(n, n), aa = dot(a, a), bb = dot(b, b);
  for (int i = 0; i < 3; i++) w[i] = (float)(aa * b[i] - bb * a[i]);
  cross(w, n, x);
  for (int i = 0; i < 3; i++) c[i] = (float)(p[6 + i] + (nn > 0 ? x[i] / (2 * nn) : 0));
  for (int i = 0; i < 3; i++) u[i] = p[i] - c[i];
  unit(n, n); cross(n, u, v);
  for (int j = 1; j <= 2; j++) { for (int i = 0; i < 3; i++) y[i] = p[3 * j + i] - c[i]; double t = atan2(dot(y, v), dot(y, u)); if (t < 0) t += 2 * M_PI; *(j == 1 ? t1 : t2) = t; }
}
/* a rational B-spline point by de Boor's rule at parameter t */
static void deboor(int deg, int n, const float *p, const float *w, const float *kn, double t, float *out) {
  double d[64][4]; int s = deg;
  while (s < n - 1 && t >= kn[s + 1]) s++;
  for (int j = 0; j <= deg && j < 64; j++) { int i = s - deg + j; double wt = w ? w[i] : 1; for (int c = 0; c < 3; c++) d[j][c] = p[3 * i + c] * wt; d[j][3] = wt; }
  for (int r = 1; r <= deg; r++)
    for (int j = deg; j >= r; j--) {
      int i = s - deg + j; double den = kn[i + deg - r + 1] - kn[i], a = den > 0 ? (t - kn[i]) / den : 0;
      for (int c = 0; c < 4; c++) d[j][c] = (1 - a) * d[j - 1][c] + a * d[j][c];
    }
  for (int c = 0; c < 3; c++) out[c] = (float)(d[deg][c] / (d[deg][3] ? d[deg][3] : 1));
}
int curve_points(Obj *o, float **out) {
  KV *pe = kv_get(o->geo, "points"), *re = kv_get(o->geo, "range"); const float *p = pe ? (const float *)pe->d : NULL;
  float c[3], u[3], v[3], *q = *out = xalloc((SEGS + 3) * 12); double t1 = 0, t2 = 0, a = 0, b = 2 * M_PI; int n = SEGS + 1;
  const char *t = o->type;
  if (!p) n = 0;
  else if (!strcmp(t, "nurbs curve")) {
    int deg = *(int *)kv_get(o->geo, "degree")->d, np = count(pe, 12); KV *we = kv_get(o->geo, "weights"), *ke = kv_get(o->geo, "knots");
    float *kn = xalloc((size_t)(np + deg + 1) * 4);
    for (int i = 0; i < np + deg + 1; i++) kn[i] = ke && ke->len ? ((float *)ke->d)[i] : (float)(i <= deg ? 0 : i >= np ? np - deg : i - deg);
    float *r = (float *)re->d; double lo = kn[deg], hi = kn[np];
    for (int i = 0; i <= SEGS; i++) deboor(deg, np, p, we && we->len ? (const float *)we->d : NULL, kn, lo + (hi - lo) * (r[0] + (r[1] - r[0]) * i / SEGS), q + 3 * i);
    xfree(kn);
  } else if (!strcmp(t, "circle") && kv_get(o->geo, "radius")) {
    float *nm = (float *)kv_get(o->geo, "normal")->d, ax[3] = { 1, 0, 0 }, r = getf(o, "radius");
    if (fabs(nm[0]) > 0.9) { ax[0] = 0; ax[1] = 1; }
    cross(nm, ax, u); unit(u, u); cross(nm, u, v); unit(v, v);
    for (int i = 0; i < 3; i++) { u[i] *= r; v[i] *= r; c[i] = p[i]; }
  } else if (strstr(t, "ellip")) {
    memcpy(c, p, 12); for (int i = 0; i < 3; i++) { u[i] = p[3 + i] - c[i]; v[i] = p[6 + i] - c[i]; }
    if (re) { a = 2 * M_PI * ((float *)re->d)[0]; b = 2 * M_PI * ((float *)re->d)[1]; }
  } else if (!strncmp(t, "circular", 8) || !strcmp(t, "circle")) {
    circle3(p, c, u, v, &t1, &t2);
    if (strcmp(t, "circle")) b = t1 < t2 ? t2 : t2 - 2 * M_PI;
  } else n = 0;
  if (n && strcmp(t, "nurbs curve")) for (int i = 0; i <= SEGS; i++) { double s = a + (b - a) * i / SEGS; v3(q + 3 * i, c, cos(s), u, sin(s), v); }
  if (n && !strcmp(t, "circular chord")) memcpy(q + 3 * n++, q, 12);
  if (n && !strcmp(t, "circular wedge")) { memcpy(q + 3 * n++, c, 12); memcpy(q + 3 * n++, q, 12); }
  if (!n) { xfree(q); *out = NULL; }
  return n;
}

/* new items from an item's own points: its edges as lines, a polyline or polygons, a shell */
API(K, Generate_Edges)(K k, const char *opts) {
  Obj *o = item(k, NULL, "Generate_Edges"); const float *p; int np, *f, m, first = 0; if (!o) return 0;
  m = geo_faces(o, &p, &np, &f);
  if (!m && np > 1) { f = xalloc((size_t)np * 4 + 4); f[0] = -np; for (int i = 0; i < np; i++) f[i + 1] = i; m = np + 1; }
  int *seen = xalloc((size_t)m * 8 + 8), ns = 0;
  for (int i = 0; i < m; i += 1 + abs(f[i]))
    for (int j = 0, c = abs(f[i]); j < (f[i] < 0 ? c - 1 : c); j++) {
      int a = f[i + 1 + j], b = f[i + 1 + (j + 1) % c], lo = a < b ? a : b, hi = a < b ? b : a, dup = 0;
      for (int s = 0; s < ns; s++) dup |= seen[2 * s] == lo && seen[2 * s + 1] == hi;
      if (dup || a < 0 || b < 0 || a >= np || b >= np) continue;
      seen[2 * ns] = lo; seen[2 * ns++ + 1] = hi;
      Obj *l = new_obj(o->owner, "line"); float e[6]; memcpy(e, p + 3 * a, 12); memcpy(e + 3, p + 3 * b, 12); put(l, "points", e, 24);
      if (!first) { first = 1; k = l->key; }
    }
  xfree(seen); xfree(f);
  return first ? k : 0;
}
API(K, Generate_Poly_From_Geometry)(K k, const char *opts) {
  Obj *o = item(k, NULL, "Generate_Poly_From_Geometry"), *r = NULL; const float *p; float *q; int np, *f, m, n; if (!o) return 0;
  if ((n = curve_points(o, &q))) { r = new_obj(o->owner, "polyline"); put(r, "points", q, n * 12); xfree(q); return r->key; }
  m = geo_faces(o, &p, &np, &f);
  for (int i = 0; i < m; i += 1 + abs(f[i])) {
    Obj *g = new_obj(o->owner, "polygon"); float *v = xalloc((size_t)abs(f[i]) * 12);
    for (int j = 0; j < abs(f[i]); j++) memcpy(v + 3 * j, p + 3 * f[i + 1 + j], 12);
    put(g, "points", v, abs(f[i]) * 12); xfree(v); if (!r) r = g;
  }
  if (!m && np) { r = new_obj(o->owner, "polyline"); put(r, "points", p, np * 12); }
  xfree(f);
  if (!r) report("Generate_Poly_From_Geometry", 2, E_ARG, 2, "a %s has no points", o->type);
  return r ? r->key : 0;
}
API(K, Generate_Shell_From_Geometry)(K k, const char *opts) {
  Obj *o = item(k, NULL, "Generate_Shell_From_Geometry"), *s; const float *p; float *q; int np, *f, m, n; if (!o) return 0;
  if ((n = curve_points(o, &q))) { s = new_obj(o->owner, "shell"); put(s, "points", q, n * 12); f = xalloc((size_t)n * 4 + 4); f[0] = n; for (int i = 0; i < n; i++) f[i + 1] = i; put(s, "faces", f, (n + 1) * 4); xfree(q); xfree(f); return s->key; }
  if (!(m = geo_faces(o, &p, &np, &f))) { report("Generate_Shell_From_Geometry", 2, E_ARG, 2, "a %s has no faces", o->type); xfree(f); return 0; }
  s = new_obj(o->owner, "shell"); put(s, "points", p, np * 12); put(s, "faces", f, m * 4); xfree(f);
  return s->key;
}
