/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Per-item attributes of shells and meshes: each value is kept as "<what>:<index>" in
 * the item's per list; Open_Face, _Vertex, _Edge, _Region and _LOD make one part current.
 */
#include "hcs.h"

/* the plane normal of a polygon by Newell's rule, over idx (or 0..n-1), not normalized */
void newell(const float *p, const int *idx, int n, float *out) {
  out[0] = out[1] = out[2] = 0;
  for (int i = 0; i < n; i++) {
    const float *a = p + 3 * (idx ? idx[i] : i), *b = p + 3 * (idx ? idx[(i + 1) % n] : (i + 1) % n);
    out[0] += (a[1] - b[1]) * (a[2] + b[2]); out[1] += (a[2] - b[2]) * (a[0] + b[0]); out[2] += (a[0] - b[0]) * (a[1] + b[1]);
  }
}

static Obj *holder(K k, const char *fn) {
  Obj *o = key_or_err(k, fn);
  if (o && strcmp(o->type, "shell") && strcmp(o->type, "mesh") && strcmp(o->type, "text")) { report(fn, 2, E_KEY, 2, "key %lld is a %s, not a shell or mesh", (long long)k, o->type); return NULL; }
  return o;
}
/* how many vertices ('v'), faces ('f') or characters ('c') the item has */
static int items(Obj *o, char kind) {
  const float *p; int np, *f, m, n = 0;
  if (kind == 'c') { KV *e = kv_get(o->geo, "text"); return e ? e->len - 1 : 0; }
  m = geo_faces(o, &p, &np, &f);
  for (int i = 0; i < m; i += 1 + abs(f[i])) n++;
  xfree(f);
  return kind == 'v' ? np : n;
}
#define AT(i) (which ? which[i] : off + (i))
static Obj *in_range(K k, char kind, int off, int n, const int *which, const char *fn) {
  Obj *o = holder(k, fn); int c = o ? items(o, kind) : 0;
  for (int i = 0; o && i < n; i++)
    if (AT(i) < 0 || AT(i) >= c) { report(fn, 2, E_ARG, 2, "index %d passes the %d %s held", AT(i), c, kind == 'v' ? "vertices" : kind == 'f' ? "faces" : "characters"); return NULL; }
  return o;
}
static void pname(char *n, const char *what, int i) { sprintf(n, "%.200s:%d", what, i); }
static void mset(K k, const char *what, char kind, int off, int n, const int *which, const void *v, int w, const char *fn) {
  Obj *o = in_range(k, kind, off, n, which, fn); char nm[256];
  for (int i = 0; o && i < n; i++) { pname(nm, what, AT(i)); kv_put(&o->per, nm, (const char *)v + i * w, w); }
}
/* values of n items into v at w bytes each; ex gets one byte per item, else an unset one is reported */
static int mshow(K k, const char *what, char kind, int off, int n, const int *which, B *ex, void *v, int w, const char *fn) {
  Obj *o = in_range(k, kind, off, n, which, fn); char nm[256]; int c = 0;
  for (int i = 0; o && i < n; i++) {
    pname(nm, what, AT(i)); KV *e = kv_get(o->per, nm);
    if (ex) ex[i] = e != NULL;
    if (e) { if (v) memcpy((char *)v + i * w, e->d, (size_t)(e->len < w ? e->len : w)); c++; }
    else if (!ex) { report(fn, 2, E_UNSET, 2, "no %s is set on %d", what, AT(i)); return c; }
  }
  return c;
}
/* every value whose name begins with what (then ':' or ' ') on the items given is dropped */
static void munset(K k, const char *what, char kind, int off, int n, const int *which, const char *fn) {
  Obj *o = in_range(k, kind, off, n, which, fn); size_t l = strlen(what);
  for (KV *e = o ? o->per : NULL, *nx; e; e = nx) {
    char *c = strrchr(e->n, ':'); nx = e->next;
    if (strncmp(e->n, what, l) || (e->n[l] != ':' && e->n[l] != ' ') || !c) continue;
    for (int i = 0; i < n; i++) if (AT(i) == atoi(c + 1)) { kv_del(&o->per, e->n); break; }
  }
}

/* colours: by value three floats (four for Value4), by index one; ex is 1 by value, 2 by index */
static void colour_name(char *nm, const char *base, const char *type, int index) { sprintf(nm, "%s%s%.64s%s", base, type ? " " : "", type ? type : "", index ? " index" : ""); }
static void mset_colour(K k, const char *base, const char *type, char kind, int off, int n, const int *which, const float *v, int w, const char *fn) {
  char names[8][64], vals[8][256], nm[128]; int c = type ? splitopts(type, names, vals, 8) : 1;
  if (!in_range(k, kind, off, n, which, fn)) return;
  for (int t = 0; t < c; t++) {
    colour_name(nm, base, type ? names[t] : NULL, 0); munset(k, nm, kind, off, n, which, fn);
    colour_name(nm, base, type ? names[t] : NULL, w == 4); mset(k, nm, kind, off, n, which, v, w, fn);
  }
}
static int mshow_colour(K k, const char *base, const char *type, char kind, int off, int n, const int *which, B *ex, float *fi, float *rgb, float *rgba, const char *fn) {
  char nm[128]; B *a = xalloc((size_t)n + 1), *b = xalloc((size_t)n + 1); int c = 0;
  colour_name(nm, base, type, 0); mshow(k, nm, kind, off, n, which, a, rgb, 12, fn); if (rgba) mshow(k, nm, kind, off, n, which, a, rgba, 16, fn);
  colour_name(nm, base, type, 1); mshow(k, nm, kind, off, n, which, b, fi, 4, fn);
  for (int i = 0; i < n; i++) { B e = a[i] ? 1 : b[i] ? 2 : 0; if (ex) ex[i] = e; c += e != 0; }
  xfree(a); xfree(b);
  return c;
}
API(void, MSet_Face_Colors_By_Value)(K k, const char *t, int off, const char *space, int n, const float *v) { mset_colour(k, "face color", NULL, 'f', off, n, NULL, v, 12, FN); }
API(void, MSet_Face_Colors_By_FIndex)(K k, const char *t, int off, int n, const float *v) { mset_colour(k, "face color", NULL, 'f', off, n, NULL, v, 4, FN); }
API(void, MSet_Spec_Face_Col_By_Value)(K k, int n, const int *w, const char *space, const float *v) { mset_colour(k, "face color", NULL, 'f', 0, n, w, v, 12, FN); }
API(void, MSet_Spec_Face_Col_By_FIndex)(K k, int n, const int *w, const float *v) { mset_colour(k, "face color", NULL, 'f', 0, n, w, v, 4, FN); }
API(void, MShow_Face_Colors_By_Value)(K k, int off, int n, float *v) { mshow(k, "face color", 'f', off, n, NULL, NULL, v, 12, FN); }
API(void, MShow_Face_Colors_By_FIndex)(K k, int off, int n, float *v) { mshow(k, "face color index", 'f', off, n, NULL, NULL, v, 4, FN); }
API(void, MShow_Spec_Face_Col_By_Value)(K k, int n, const int *w, float *v) { mshow(k, "face color", 'f', 0, n, w, NULL, v, 12, FN); }
API(void, MShow_Spec_Face_Col_By_FInd)(K k, int n, const int *w, float *v) { mshow(k, "face color index", 'f', 0, n, w, NULL, v, 4, FN); }
API(int, MShow_Face_Colors_With_Ex)(K k, const char *t, int off, int n, B *ex, float *fi, float *v) { return mshow_colour(k, "face color", NULL, 'f', off, n, NULL, ex, fi, v, NULL, FN); }
API(int, MShow_Spec_Face_Colors_W_Ex)(K k, const char *t, int n, const int *w, B *ex, float *fi, float *v) { return mshow_colour(k, "face color", NULL, 'f', 0, n, w, ex, fi, v, NULL, FN); }
API(void, MUnSet_Face_Colors)(K k, int off, int n) { munset(k, "face color", 'f', off, n, NULL, FN); }
API(void, MUnSet_Spec_Face_Colors)(K k, int n, const int *w) { munset(k, "face color", 'f', 0, n, w, FN); }
API(void, MSet_Vertex_Colors_By_Value)(K k, const char *t, int off, const char *space, int n, const float *v) { mset_colour(k, "vertex color", t, 'v', off, n, NULL, v, 12, FN); }
API(void, MSet_Vertex_Colors_By_Value4)(K k, const char *t, int off, const char *space, int n, const float *v) { mset_colour(k, "vertex color", t, 'v', off, n, NULL, v, 16, FN); }
API(void, MSet_Vertex_Colors_By_FIndex)(K k, const char *t, int off, int n, const float *v) { mset_colour(k, "vertex color", t, 'v', off, n, NULL, v, 4, FN); }
API(void, MSet_Spec_Vert_Col_By_Value)(K k, const char *t, int n, const int *w, const char *space, const float *v) { mset_colour(k, "vertex color", t, 'v', 0, n, w, v, 12, FN); }
API(void, MSet_Spec_Vert_Col_By_FIndex)(K k, const char *t, int n, const int *w, const float *v) { mset_colour(k, "vertex color", t, 'v', 0, n, w, v, 4, FN); }
static char *vname(const char *t, int index) { static char nm[128]; colour_name(nm, "vertex color", t, index); return nm; }
API(void, MShow_Vertex_Colors_By_Value)(K k, const char *t, int off, int n, float *v) { mshow(k, vname(t, 0), 'v', off, n, NULL, NULL, v, 12, FN); }
API(void, MShow_Vertex_Colors_By_FInd)(K k, const char *t, int off, int n, float *v) { mshow(k, vname(t, 1), 'v', off, n, NULL, NULL, v, 4, FN); }
API(void, MShow_Spec_Vert_Col_By_Value)(K k, const char *t, int n, const int *w, float *v) { mshow(k, vname(t, 0), 'v', 0, n, w, NULL, v, 12, FN); }
API(void, MShow_Spec_Vert_Col_By_FInd)(K k, const char *t, int n, const int *w, float *v) { mshow(k, vname(t, 1), 'v', 0, n, w, NULL, v, 4, FN); }
API(int, MShow_Vertex_Colors_With_Ex)(K k, const char *t, int off, int n, B *ex, float *fi, float *v, float *v4) { return mshow_colour(k, "vertex color", t, 'v', off, n, NULL, ex, fi, v, v4, FN); }
API(int, MShow_Spec_Vert_Colors_W_Ex)(K k, const char *t, int n, const int *w, B *ex, float *fi, float *v, float *v4) { return mshow_colour(k, "vertex color", t, 'v', 0, n, w, ex, fi, v, v4, FN); }
API(void, MUnSet_Vertex_Colors)(K k, int off, int n) { munset(k, "vertex color", 'v', off, n, NULL, FN); }
API(void, MUnSet_Vertex_Colors2)(K k, const char *t, int off, int n) { munset(k, vname(t, 0), 'v', off, n, NULL, FN); }
API(void, MUnSet_Spec_Vertex_Colors)(K k, int n, const int *w) { munset(k, "vertex color", 'v', 0, n, w, FN); }
API(void, MUnSet_Spec_Vertex_Colors2)(K k, const char *t, int n, const int *w) { munset(k, vname(t, 0), 'v', 0, n, w, FN); }

/* normals and visibilities: runs, explicit lists, _W_Ex forms and unsets of one family */
#define PER(Set, SetSp, Show, ShowSp, Ex, ExSp, Un, UnSp, what, kind, T, w) \
  API(void, MSet_##Set)(K k, int off, int n, const T *v) { mset(k, what, kind, off, n, NULL, v, w, FN); } \
  API(void, MSet_##SetSp)(K k, int n, const int *which, const T *v) { mset(k, what, kind, 0, n, which, v, w, FN); } \
  API(void, MShow_##Show)(K k, int off, int n, T *v) { mshow(k, what, kind, off, n, NULL, NULL, v, w, FN); } \
  API(void, MShow_##ShowSp)(K k, int n, const int *which, T *v) { mshow(k, what, kind, 0, n, which, NULL, v, w, FN); } \
  API(int, MShow_##Ex)(K k, int off, int n, B *ex, T *v) { return mshow(k, what, kind, off, n, NULL, ex, v, w, FN); } \
  API(int, MShow_##ExSp)(K k, int n, const int *which, B *ex, T *v) { return mshow(k, what, kind, 0, n, which, ex, v, w, FN); } \
  API(void, MUnSet_##Un)(K k, int off, int n) { munset(k, what, kind, off, n, NULL, FN); } \
  API(void, MUnSet_##UnSp)(K k, int n, const int *which) { munset(k, what, kind, 0, n, which, FN); }
PER(Face_Normals, Specific_Face_Normals, Face_Normals, Specific_Face_Normals, Face_Normals_W_Ex, Spec_Face_Normals_W_Ex, Face_Normals, Specific_Face_Normals, "face normal", 'f', float, 12)
PER(Vertex_Normals, Specific_Vertex_Normals, Vertex_Normals, Specific_Vert_Normals, Vertex_Normals_W_Ex, Spec_Vert_Normals_W_Ex, Vertex_Normals, Specific_Vert_Normals, "vertex normal", 'v', float, 12)
PER(Face_Visibilities, Specific_Face_Vis, Face_Visibilities, Specific_Face_Vis, Face_Vis_W_Ex, Spec_Face_Vis_W_Ex, Face_Visibilities, Specific_Face_Vis, "face visibility", 'f', B, 1)
PER(Vertex_Visibilities, Specific_Vertex_Vis, Vertex_Visibilities, Specific_Vertex_Vis, Vertex_Vis_W_Ex, Spec_Vertex_Vis_W_Ex, Vertex_Visibilities, Specific_Vertex_Vis, "vertex visibility", 'v', B, 1)

/* edges go by their two vertices, either way round */
static void edge_name(char *nm, int a, int b) { sprintf(nm, "edge visibility:%d,%d", a < b ? a : b, a < b ? b : a); }
static void edges(K k, int n, const int *a, const int *b, B *v, int op, const char *fn) {
  Obj *o = in_range(k, 'v', 0, n, a, fn); char nm[256];
  if (o && !in_range(k, 'v', 0, n, b, fn)) return;
  for (int i = 0; o && i < n; i++) {
    KV *e; edge_name(nm, a[i], b[i]);
    if (op == 's') kv_put(&o->per, nm, v + i, 1);
    else if (op == 'u') kv_del(&o->per, nm);
    else if ((e = kv_get(o->per, nm))) v[i] = (B)e->d[0];
    else { report(fn, 2, E_UNSET, 2, "no visibility is set on edge %d-%d", a[i], b[i]); return; }
  }
}
API(void, MSet_Specific_Edge_Vis)(K k, int n, const int *a, const int *b, const B *v) { edges(k, n, a, b, (B *)v, 's', FN); }
API(void, MShow_Specific_Edge_Vis)(K k, int n, const int *a, const int *b, B *v) { edges(k, n, a, b, v, 'g', FN); }
API(void, MUnSet_Specific_Edge_Vis)(K k, int n, const int *a, const int *b) { edges(k, n, a, b, NULL, 'u', FN); }

/* vertex parameters: width floats each, the width of those set shown back */
static int width(K k, const char *fn) {
  Obj *o = holder(k, fn);
  for (KV *e = o ? o->per : NULL; e; e = e->next) if (!strncmp(e->n, "vertex parameter:", 17)) return e->len / 4;
  if (o) report(fn, 2, E_UNSET, 2, "no vertex parameter is set");
  return 0;
}
API(void, MSet_Vertex_Parameters)(K k, int off, int n, int w, const float *v) { mset(k, "vertex parameter", 'v', off, n, NULL, v, w * 4, FN); }
API(void, MSet_Spec_Vertex_Parameters)(K k, int n, const int *which, int w, const float *v) { mset(k, "vertex parameter", 'v', 0, n, which, v, w * 4, FN); }
API(void, MShow_Vertex_Parameter_Size)(K k, int *w) { int c = width(k, FN); if (c) OUT(w, c); }
API(void, MShow_Vertex_Parameters)(K k, int off, int n, int *w, float *v) { int c = width(k, FN); if (c) { OUT(w, c); mshow(k, "vertex parameter", 'v', off, n, NULL, NULL, v, c * 4, FN); } }
API(void, MShow_Spec_Vertex_Parameters)(K k, int n, const int *which, int *w, float *v) { int c = width(k, FN); if (c) { OUT(w, c); mshow(k, "vertex parameter", 'v', 0, n, which, NULL, v, c * 4, FN); } }
API(int, MShow_Vertex_Parameters_W_Ex)(K k, int off, int n, B *ex, int *w, float *v) { int c = width(k, FN); OUT(w, c); return c ? mshow(k, "vertex parameter", 'v', off, n, NULL, ex, v, c * 4, FN) : 0; }
API(int, MShow_Spec_Vertex_Params_W_E)(K k, int n, const int *which, B *ex, int *w, float *v) { int c = width(k, FN); OUT(w, c); return c ? mshow(k, "vertex parameter", 'v', 0, n, which, ex, v, c * 4, FN) : 0; }
API(void, MUnSet_Vertex_Parameters)(K k, int off, int n) { munset(k, "vertex parameter", 'v', off, n, NULL, FN); }
API(void, MUnSet_Spec_Vert_Parameters)(K k, int n, const int *which) { munset(k, "vertex parameter", 'v', 0, n, which, FN); }

/* net normals: the one set, else the face's own by Newell's rule, or a vertex's faces' mean */
static void face_normal(Obj *o, int face, float *n) {
  const float *p; int np, *f, m = geo_faces(o, &p, &np, &f), i = 0;
  for (; i < m && face > 0; face--) i += 1 + abs(f[i]);
  n[0] = n[1] = n[2] = 0;
  if (i < m) { newell(p, f + i + 1, abs(f[i]), n); unit(n, n); }
  xfree(f);
}
static void vertex_normal(Obj *o, int v, float *n) {
  const float *p; int np, *f, m = geo_faces(o, &p, &np, &f); float a[3];
  n[0] = n[1] = n[2] = 0;
  for (int i = 0; i < m; i += 1 + abs(f[i])) {
    int uses = 0; for (int j = 1; j <= abs(f[i]); j++) uses |= f[i + j] == v;
    if (uses) { newell(p, f + i + 1, abs(f[i]), a); unit(a, a); for (int c = 0; c < 3; c++) n[c] += a[c]; }
  }
  unit(n, n); xfree(f);
}
static void net_normals(K k, const char *what, char kind, int off, int n, float *v, const char *fn) {
  Obj *o = in_range(k, kind, off, n, NULL, fn); char nm[256];
  for (int i = 0; o && i < n; i++) {
    KV *e; pname(nm, what, off + i);
    if ((e = kv_get(o->per, nm))) memcpy(v + 3 * i, e->d, 12); else if (kind == 'f') face_normal(o, off + i, v + 3 * i); else vertex_normal(o, off + i, v + 3 * i);
  }
}
API(void, MShow_Net_Face_Normals)(K k, int off, int n, float *v) { net_normals(k, "face normal", 'f', off, n, v, FN); }
API(void, MShow_Net_Vertex_Normals)(K k, int off, int n, float *v) { net_normals(k, "vertex normal", 'v', off, n, v, FN); }

/* regions: one int per face, 0 where none is set */
static int region_of(Obj *o, int face) { char nm[256]; KV *e; pname(nm, "face region", face); return (e = kv_get(o->per, nm)) ? *(int *)e->d : 0; }
static int region_faces(Obj *o, int r, int *out) { int c = 0, n = items(o, 'f'); for (int i = 0; i < n; i++) if (region_of(o, i) == r) { if (out) out[c] = i; c++; } return c; }
API(void, MSet_Face_Regions)(K k, int off, int n, const int *r) { mset(k, "face region", 'f', off, n, NULL, r, 4, FN); }
API(void, MSet_Region_Faces)(K k, int r, int first, int n) {
  int *v = xalloc((size_t)(n > 0 ? n : 0) * 4 + 4); for (int i = 0; i < n; i++) v[i] = r;
  mset(k, "face region", 'f', first, n, NULL, v, 4, FN); xfree(v);
}
API(void, MShow_Face_Regions_Count)(K k, int *n) { Obj *o = holder(k, FN); if (o) OUT(n, items(o, 'f')); }
API(void, MShow_Partial_Face_Regions)(K k, int off, int n, int *r) { Obj *o = in_range(k, 'f', off, n, NULL, FN); for (int i = 0; o && i < n; i++) r[i] = region_of(o, off + i); }
API(void, MShow_Face_Regions)(K k, int *n, int *r) { Obj *o = holder(k, FN); int c = o ? items(o, 'f') : 0; if (o) { OUT(n, c); CSharp_MShow_Partial_Face_Regions(k, 0, c, r); } }
API(void, MShow_Region_Faces_Count)(K k, int r, int *n) { Obj *o = holder(k, FN); if (o) OUT(n, region_faces(o, r, NULL)); }
API(void, MShow_Region_Faces)(K k, int r, int *n, int *f) { Obj *o = holder(k, FN); if (o) OUT(n, region_faces(o, r, f)); }
API(void, Show_Region_Range)(K k, int *lo, int *hi) {
  Obj *o = holder(k, FN); int n = o ? items(o, 'f') : 0, a = 0, b = 0;
  for (int i = 0; i < n; i++) { int r = region_of(o, i); if (!i || r < a) a = r; if (!i || r > b) b = r; }
  if (o) { OUT(lo, a); OUT(hi, b); }
}
API(K, Insert_Shell)(int np, const float *p, int fl, const int *f);
/* a new shell of the faces in one region, with only the points they use */
API(K, Insert_Shell_From_Region)(K k, int r, const char *opts) {
  Obj *o = holder(k, FN); const float *p; int np, *f, m, *map, *out, c = 0, kept = 0; float *pts; K s;
  if (!o) return 0;
  m = geo_faces(o, &p, &np, &f); map = xalloc((size_t)np * 4 + 4); out = xalloc((size_t)m * 4 + 4); pts = xalloc((size_t)np * 12 + 4);
  for (int i = 0; i < np; i++) map[i] = -1;
  for (int i = 0, face = 0; i < m; i += 1 + abs(f[i]), face++) {
    if (region_of(o, face) != r) continue;
    out[c++] = f[i];
    for (int j = 1; j <= abs(f[i]); j++) { int v = f[i + j]; if (map[v] < 0) { map[v] = kept; memcpy(pts + 3 * kept++, p + 3 * v, 12); } out[c++] = map[v]; }
  }
  s = c ? CSharp_Insert_Shell(kept, pts, c, out) : 0;
  if (!c) report(FN, 2, E_ARG, 2, "no face is in region %d", r);
  xfree(f); xfree(map); xfree(out); xfree(pts);
  return s;
}

/* character attributes: an option list per character of a text */
static Obj *chars(K k, int off, int n, const char *fn) {
  Obj *o = in_range(k, 'c', off, n, NULL, fn);
  if (o && strcmp(o->type, "text")) { report(fn, 2, E_KEY, 2, "key %lld is not a text", (long long)k); return NULL; }
  return o;
}
API(void, MSet_Character_Attributes)(K k, int off, int n, const char *opts) { Obj *o = chars(k, off, n, FN); char nm[256]; for (int i = 0; o && i < n; i++) { pname(nm, "character", off + i); opt_merge(&o->per, nm, opts); } }
API(void, MUnSet_Character_Attributes)(K k, int off, int n, const char *names) {
  Obj *o = chars(k, off, n, FN); char nm[256], ns[32][64], vs[32][256]; int c = splitopts(names, ns, vs, 32);
  for (int i = 0; o && i < n; i++) {
    pname(nm, "character", off + i);
    if (!c) kv_del(&o->per, nm);
    for (int j = 0; j < c; j++) opt_drop(&o->per, nm, ns[j]);
    KV *e = kv_get(o->per, nm); if (e && !e->d[0]) kv_del(&o->per, nm);
  }
}
/* the list of the first character of the run, which all of them share when set together */
API(void, MShow_Character_Attributes)(K k, int off, int n, char *opts) { Obj *o = chars(k, off, n, FN); char nm[256]; KV *e; if (!o) return; pname(nm, "character", off); if ((e = kv_get(o->per, nm))) sout(opts, e->d); else ERR(E_UNSET, "no attributes are set on character %d", off); }
API(void, Show_Character_Attribute_Cou)(K k, int *n) { Obj *o = chars(k, 0, 0, FN); int c = 0; if (!o) return; for (KV *e = o->per; e; e = e->next) c += !strncmp(e->n, "character:", 10); OUT(n, c); }
API(void, Show_One_Character_Attribute)(K k, int off, const char *name, char *v) { Obj *o = chars(k, off, 1, FN); char nm[256]; KV *e; if (!o) return; pname(nm, "character", off); if (!(e = kv_get(o->per, nm)) || !opt_one(e->d, name, v)) ERR(E_UNSET, "'%s' is not set on character %d", name, off); }

/* Open_Face, _Vertex, _Edge, _Region and _LOD make a part of the open geometry current: keyless
   attributes such as Set_Color land on the part itself, Set_Normal and the rest on the item */
static void open_part(const char *kind, int a, int b, const char *fn) {
  Obj *g = nopen && !strcmp(opens[nopen - 1].kind, "geometry") ? opens[nopen - 1].o : NULL, *p; char nm[32];
  if (!g) { report(fn, 2, E_OPEN, 2, "no geometry is open"); return; }
  if (strchr("fve", kind[0]) && (!in_range(g->key, kind[0] == 'f' ? 'f' : 'v', a, 1, NULL, fn) || (kind[0] == 'e' && !in_range(g->key, 'v', b, 1, NULL, fn)))) return;
  snprintf(nm, sizeof nm, kind[0] == 'e' ? "%d,%d" : "%d", a, b);
  for (p = g->kids; p && (strcmp(p->type, kind) || strcmp(p->name, nm)); p = p->next) {}
  if (!p) { p = new_obj(g, kind); p->name = xstrdup(nm); }
  push_open(p, kind, a, b);
}
API(void, Open_Face)(int i) { open_part("face", i, 0, FN); }
API(void, Open_Vertex)(int i) { open_part("vertex", i, 0, FN); }
API(void, Open_Edge)(int a, int b) { open_part("edge", a, b, FN); }
API(void, Open_Region)(int r) { open_part("region", r, 0, FN); }
API(void, Open_LOD)(int l) { open_part("lod", l, 0, FN); }
API(void, Close_Face)(void) { pop_open("face", FN); }
API(void, Close_Vertex)(void) { pop_open("vertex", FN); }
API(void, Close_Edge)(void) { pop_open("edge", FN); }
API(void, Close_Region)(void) { pop_open("region", FN); }
API(void, Close_LOD)(void) { pop_open("lod", FN); }
/* the open part of one of the kinds given; its item and index */
static Open *part(const char *kinds, const char *fn) {
  if (nopen && strstr(kinds, opens[nopen - 1].kind)) return &opens[nopen - 1];
  report(fn, 2, E_OPEN, 2, "no %s is open", kinds); return NULL;
}
static void part_name(Open *p, char *nm, const char *what) { char w[64]; snprintf(w, sizeof w, "%s %s", p->kind, what); pname(nm, w, p->a); }
static KV *part_get(const char *kinds, const char *what, const char *fn) {
  Open *p = part(kinds, fn); char nm[256]; KV *e; if (!p) return NULL;
  part_name(p, nm, what); if (!(e = kv_get(p->o->owner->per, nm))) report(fn, 2, E_UNSET, 2, "no %s is set on this %s", what, p->kind);
  return e;
}
static void part_put(const char *kinds, const char *what, const void *v, int len, const char *fn) { Open *p = part(kinds, fn); char nm[256]; if (p) { part_name(p, nm, what); kv_put(&p->o->owner->per, nm, v, len); } }
static void part_del(const char *kinds, const char *what, const char *fn) { Open *p = part(kinds, fn); char nm[256]; if (p) { part_name(p, nm, what); if (!kv_del(&p->o->owner->per, nm)) report(fn, 2, E_UNSET, 2, "no %s is set on this %s", what, p->kind); } }
API(void, Set_Normal)(double x, double y, double z) { float v[3] = { (float)x, (float)y, (float)z }; part_put("face vertex", "normal", v, 12, FN); }
API(void, Show_Normal)(float *x, float *y, float *z) { KV *e = part_get("face vertex", "normal", FN); if (e) { float *v = (float *)e->d; OUT(x, v[0]); OUT(y, v[1]); OUT(z, v[2]); } }
API(void, UnSet_Normal)(void) { part_del("face vertex", "normal", FN); }
API(void, Show_Net_Normal)(float *x, float *y, float *z) {
  Open *p = part("face vertex", FN); float v[3]; if (!p) return;
  net_normals(p->o->owner->key, p->kind[0] == 'f' ? "face normal" : "vertex normal", p->kind[0], p->a, 1, v, FN);
  OUT(x, v[0]); OUT(y, v[1]); OUT(z, v[2]);
}
API(void, Set_Parameter)(int w, const float *v) { part_put("vertex", "parameter", v, w * 4, FN); }
API(void, Show_Parameter_Size)(int *w) { KV *e = part_get("vertex", "parameter", FN); if (e) OUT(w, e->len / 4); }
API(void, Show_Parameter)(int *w, float *v) { KV *e = part_get("vertex", "parameter", FN); if (e) { OUT(w, e->len / 4); memcpy(v, e->d, (size_t)e->len); } }
API(void, UnSet_Parameter)(void) { part_del("vertex", "parameter", FN); }
API(void, Set_Region)(int r) { part_put("face", "region", &r, 4, FN); }
API(void, Show_Region)(int *r) { Open *p = part("face", FN); if (p) OUT(r, region_of(p->o->owner, p->a)); }
API(void, Set_Faces)(int first, int n) { Open *p = part("region", FN); if (p) CSharp_MSet_Region_Faces(p->o->owner->key, p->a, first, n); }
API(void, Show_Faces_Count)(int *n) { Open *p = part("region", FN); if (p) OUT(n, region_faces(p->o->owner, p->a, NULL)); }
API(void, Show_Faces)(int *n, int *f) { Open *p = part("region", FN); if (p) OUT(n, region_faces(p->o->owner, p->a, f)); }
/* a level of detail holds the items inserted while it was open; their kind is its type */
API(void, Show_LOD_Type)(K k, int l, char *type) {
  Obj *o = key_or_err(k, FN), *p; char nm[32]; snprintf(nm, sizeof nm, "%d", l); if (!o) return;
  for (p = o->kids; p && (strcmp(p->type, "lod") || strcmp(p->name, nm)); p = p->next) {}
  if (p && p->kids) sout(type, p->kids->type); else ERR(E_UNSET, "item %lld has no level %d", (long long)k, l);
}
/* levels made before are dropped, so that they come from the item again */
static void drop_lods(Obj *o) { for (Obj *k = o->kids, *nx; k; k = nx) { nx = k->next; if (!strcmp(k->type, "lod")) del_obj(k); else drop_lods(k); } }
API(void, Regenerate_LOD)(const char *seg, const char *opts) { Obj *s = PATH(seg); if (s) drop_lods(s); }
API(void, Regenerate_LOD_By_Key)(K k, const char *opts) { Obj *s = KEY(k); if (s) drop_lods(s); }
