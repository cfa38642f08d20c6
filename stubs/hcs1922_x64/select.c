/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Selection and input: picks go over the geometry under the start segment in world x
 * and y, nearest first, within the "selection proximity" of the display's driver options (0.05
 * when none is set) and where the net selectability does not turn the item off. There is no
 * device, so the input calls report that no event is there.
 */
#include "hcs.h"

API(void, Compute_Points_Inside_Shell)(int n, const float *q, const float *qn, int np, const float *p, int fl, const int *f, const char *opts, int *out);
API(int, Compute_Points_Distance_F_Sh)(int n, const float *q, double tol, int np, const float *p, int fl, const int *f, const char *opts, float *d);
typedef struct { K key; float d, at[3]; int v, v2, f; float step; } Hit;
static Hit hits[1024];
static int nhit, at_hit, shell_sel;
static char src[3][256];
static float where[2];

API(void, Compute_Transformed_Points)(int n, const float *in, const float *m, float *out);
static void world(Obj *o, float *p, int n) { float m[16]; to_world(o, m); CSharp_Compute_Transformed_Points(n, p, m, p); }
/* an item's points in world coordinates, its curve sampled or its own */
static int points(Obj *o, float **p) {
  KV *e = kv_get(o->geo, "points"); int n = curve_points(o, p);
  if (!n && e) { *p = xalloc((size_t)e->len + 4); memcpy(*p, e->d, (size_t)e->len); n = e->len / 12; }
  world(o, *p, n);
  return n;
}
/* an item's faces over a copy of its points in world coordinates (no points copied without faces) */
static int faces(Obj *o, float **p, int *np, int **f) {
  const float *q; int m = geo_faces(o, &q, np, f), k = m ? *np : 0;
  *p = xalloc((size_t)k * 12 + 4); if (k) memcpy(*p, q, (size_t)k * 12);
  world(o, *p, k);
  return m;
}
static int selectable(Obj *o) {
  char v[256], n[64]; const char *face = strcmp(o->type, "shell") && strcmp(o->type, "mesh") && strcmp(o->type, "polygon") ? o->type : "faces";
  for (Obj *s = o; s; s = s->owner) {
    KV *e = kv_get(s->at, "selectability"); if (!e) continue;
    snprintf(n, sizeof n, "%ss", o->type);
    if (opt_one(e->d, o->type, v) || opt_one(e->d, n, v) || opt_one(e->d, face, v) || opt_one(e->d, "everything", v)) return strcasecmp(v, "off") != 0;
  }
  return 1;
}
static float proximity(const char *display) {
  Obj *d = display && display[0] ? seg_path(display, 0) : NULL; KV *e = d ? kv_get(d->at, "driver options") : NULL; char v[256];
  return e && opt_one(e->d, "selection proximity", v) ? (float)atof(v) : 0.05f;
}
/* distance in x and y from q to an item: zero inside one of its faces, or where the segment from q
   to q2 (when given) crosses one of its edges, else to its nearest edge or point */
static void seg2(const float *q, const float *q2, const float *a, const float *b, Hit *h, int va, int vb) {
  double dx = b[0] - a[0], dy = b[1] - a[1], l = dx * dx + dy * dy, wx = q[0] - a[0], wy = q[1] - a[1], t = l > 0 ? (wx * dx + wy * dy) / l : 0;
  double ex = q2 ? q2[0] - q[0] : 0, ey = q2 ? q2[1] - q[1] : 0, den = dx * ey - dy * ex, u = den ? (wx * ey - wy * ex) / den : -1, s = den ? (dy * wx - dx * wy) / den : -1;
  int met = u >= 0 && u <= 1 && s >= 0 && s <= 1;
  t = met ? u : t < 0 ? 0 : t > 1 ? 1 : t;
  double x = a[0] + t * dx, y = a[1] + t * dy, d = met ? 0 : hypot(q[0] - x, q[1] - y);
  if (d >= h->d) return;
  h->d = (float)d; h->at[0] = (float)x; h->at[1] = (float)y; h->at[2] = (float)(a[2] + t * (b[2] - a[2]));
  h->v = t <= 0.5 ? va : vb; h->v2 = t <= 0.5 ? vb : va;
}
static int in2(const float *q, const float *p, const int *idx, int n) {
  int c = 0;
  for (int i = 0, j = n - 1; i < n; j = i++) {
    const float *a = p + 3 * (idx ? idx[i] : i), *b = p + 3 * (idx ? idx[j] : j);
    if ((a[1] > q[1]) != (b[1] > q[1]) && q[0] < (b[0] - a[0]) * (q[1] - a[1]) / (b[1] - a[1]) + a[0]) c ^= 1;
  }
  return c;
}
static void measure(Obj *o, const float *q, const float *q2, Hit *h) {
  float *fp, *p = NULL; int np, *f, m = faces(o, &fp, &np, &f), n = m ? 0 : points(o, &p);
  h->key = o->key; h->d = HUGE_VALF; h->v = h->v2 = h->f = -1;
  for (int i = 0, face = 0; i < m; i += 1 + abs(f[i]), face++) {
    int c = abs(f[i]); float nm[3]; const float *a = fp + 3 * f[i + 1];
    for (int j = 0; j < c; j++) seg2(q, q2, fp + 3 * f[i + 1 + j], fp + 3 * f[i + 1 + (j + 1) % c], h, f[i + 1 + j], f[i + 1 + (j + 1) % c]);
    if (h->d > 0 && c > 2 && in2(q, fp, f + i + 1, c)) {
      newell(fp, f + i + 1, c, nm);
      h->d = 0; h->f = face; h->at[0] = q[0]; h->at[1] = q[1]; h->at[2] = nm[2] ? a[2] - (nm[0] * (q[0] - a[0]) + nm[1] * (q[1] - a[1])) / nm[2] : a[2];
    }
  }
  if (!m) for (int i = 0; i < n; i++) seg2(q, q2, p + 3 * i, p + 3 * (i + 1 < n ? i + 1 : i), h, i, i + 1 < n ? i + 1 : i);
  if (!m && n == 1) h->v2 = -1;
  xfree(f); xfree(p); xfree(fp);
}

/* every selectable item with points under s, handed to a test that fills its hit or says no */
typedef int (*Test)(Obj *o, Hit *h, const void *ctx);
static void walk(Obj *s, Test t, const void *ctx) {
  for (Obj *k = s->kids; k; k = k->next) {
    if (!strcmp(k->type, "segment")) { walk(k, t, ctx); continue; }
    if (!is_geom(k) || !kv_get(k->geo, "points") || !selectable(k) || nhit >= 1024) continue;
    Hit h = { k->key, 0, { 0, 0, 0 }, -1, -1, -1 };
    if (t(k, &h, ctx)) hits[nhit++] = h;
  }
}
static int by_d(const void *a, const void *b) { float x = ((const Hit *)a)->d, y = ((const Hit *)b)->d; return x < y ? -1 : x > y; }
static int pick(const char *display, const char *start, const char *action, float x, float y, Test t, const void *ctx, const char *fn) {
  Obj *s = path_or_err(start, fn);
  nhit = at_hit = 0; snprintf(src[0], 256, "%s", display ? display : ""); snprintf(src[1], 256, "%s", start ? start : ""); snprintf(src[2], 256, "%s", action ? action : "");
  where[0] = x; where[1] = y;
  if (!s) return 0;
  walk(s, t, ctx); qsort(hits, (size_t)nhit, sizeof *hits, by_d);
  return nhit;
}
typedef struct { float q[2], prox; const float *p; int n; double box[6]; } Ctx;
static int near_point(Obj *o, Hit *h, const void *c) { const Ctx *x = c; measure(o, x->q, NULL, h); return h->d <= x->prox; }
API(int, Compute_Selection)(const char *display, const char *start, const char *action, double x, double y) {
  Ctx c = { { (float)x, (float)y }, proximity(display), NULL, 0, { 0 } };
  return pick(display, start, action, (float)x, (float)y, near_point, &c, FN);
}
/* the first point of the item that lies in the test's region */
static int any_point(Obj *o, Hit *h, int (*in)(const float *, const Ctx *), const Ctx *c) {
  float *p; int n = points(o, &p), hit = -1;
  for (int i = 0; i < n && hit < 0; i++) if (in(p + 3 * i, c)) hit = i;
  if (hit >= 0) { memcpy(h->at, p + 3 * hit, 12); h->v = hit; }
  xfree(p); return hit >= 0;
}
static int in_box(const float *p, const Ctx *c) { for (int i = 0; i < 3; i++) if (p[i] < c->box[2 * i] || p[i] > c->box[2 * i + 1]) return 0; return 1; }
static int in_poly(const float *p, const Ctx *c) { return in2(p, c->p, NULL, c->n); }
static int area(Obj *o, Hit *h, const void *c) { return any_point(o, h, in_box, c); }
static int poly(Obj *o, Hit *h, const void *c) { return any_point(o, h, in_poly, c); }
API(int, Compute_Selection_By_Area)(const char *display, const char *start, const char *action, double l, double r, double b, double t) {
  Ctx c = { { 0, 0 }, 0, NULL, 0, { l, r, b, t, -HUGE_VAL, HUGE_VAL } };
  return pick(display, start, action, (float)(l + r) / 2, (float)(b + t) / 2, area, &c, FN);
}
API(int, Compute_Selection_By_Volume)(const char *display, const char *start, const char *action, double l, double r, double b, double t, double h, double y) {
  Ctx c = { { 0, 0 }, 0, NULL, 0, { l, r, b, t, h, y } };
  return pick(display, start, action, (float)(l + r) / 2, (float)(b + t) / 2, area, &c, FN);
}
API(int, Compute_Selection_By_Polygon)(const char *display, const char *start, const char *action, int n, const float *p) {
  Ctx c = { { 0, 0 }, 0, p, n, { 0 } };
  return pick(display, start, action, n ? p[0] : 0, n ? p[1] : 0, poly, &c, FN);
}
/* near a polyline: one of its segments crossing the item or within the proximity of it, or one of
   the item's points near it */
static int along(Obj *o, Hit *h, const void *cv) {
  const Ctx *c = cv; Hit best = *h; best.d = HUGE_VALF;
  for (int i = 0; i < c->n; i++) { Hit t = *h; measure(o, c->p + 3 * i, i + 1 < c->n ? c->p + 3 * i + 3 : NULL, &t); if (t.d < best.d) best = t; }
  float *p; int n = points(o, &p);
  for (int i = 0; i < n; i++) { Hit t = best; t.d = HUGE_VALF; for (int j = 0; j + 1 < c->n; j++) seg2(p + 3 * i, NULL, c->p + 3 * j, c->p + 3 * j + 3, &t, i, i); if (t.d < best.d) { best.d = t.d; best.v = i; memcpy(best.at, p + 3 * i, 12); } }
  xfree(p); *h = best;
  return h->d <= c->prox;
}
API(int, Compute_Selection_By_Polylin)(const char *display, const char *start, const char *action, int n, const float *p) {
  Ctx c = { { 0, 0 }, proximity(display), p, n, { 0 } };
  return pick(display, start, action, n ? p[0] : 0, n ? p[1] : 0, along, &c, FN);
}
/* along a ray: faces it passes through (fan triangles), and points within the proximity of it */
static int ray(Obj *o, Hit *h, const void *cv) {
  const Ctx *c = cv; const float *org = c->p, *dir = c->p + 3; float *fp, *p; int np, *f, m = faces(o, &fp, &np, &f), n = points(o, &p);
  double best = HUGE_VAL, dd = dot(dir, dir);
  for (int i = 0, face = 0; i < m; i += 1 + abs(f[i]), face++)
    for (int j = 2; j < abs(f[i]); j++) { double t = ray_tri(org, dir, fp + 3 * f[i + 1], fp + 3 * f[i + j], fp + 3 * f[i + j + 1]); if (t >= 0 && t < best) { best = t; h->f = face; } }
  for (int i = 0; !m && i < n && dd > 0; i++) {
    double t = ((p[3 * i] - org[0]) * dir[0] + (p[3 * i + 1] - org[1]) * dir[1] + (p[3 * i + 2] - org[2]) * dir[2]) / dd, e = 0;
    for (int x = 0; x < 3; x++) e += pow(p[3 * i + x] - (org[x] + t * dir[x]), 2);
    if (t >= 0 && sqrt(e) <= c->prox && t < best) { best = t; h->v = i; }
  }
  for (int x = 0; x < 3; x++) h->at[x] = (float)(org[x] + best * dir[x]);
  h->d = (float)best; xfree(f); xfree(p); xfree(fp);
  return best < HUGE_VAL;
}
API(int, Compute_Selection_By_Ray)(const char *action, const char *start, const float *org, const float *dir) {
  float r[6]; memcpy(r, org, 12); memcpy(r + 3, dir, 12); Ctx c = { { 0, 0 }, proximity(NULL), r, 2, { 0 } };
  return pick("", start, action, org[0], org[1], ray, &c, FN);
}
/* one keyed item, if it lies under the start segment */
static int is_key(Obj *o, Hit *h, const void *c) { const float *p = ((const Ctx *)c)->p; if (o->key != (K)((const Ctx *)c)->box[0]) return 0; if (p) memcpy(h->at, p, 12); return 1; }
API(int, Compute_Selection_By_Key)(const char *action, const char *start, K k, const float *p) {
  Ctx c = { { 0, 0 }, 0, p, 0, { 0 } }; Obj *o = KEY(k); if (!o) return 0;
  c.box[0] = (double)k;
  return pick("", start, action, p ? p[0] : 0, p ? p[1] : 0, is_key, &c, FN);
}
/* near a shell: an item point inside it or within the tolerance of its faces; d is the nearest */
typedef struct { Ctx c; int np, fl; const int *f; const float *off; int steps; } ShCtx;
static int shelled(Obj *o, Hit *h, const void *cv) {
  const ShCtx *s = cv; float *p; int n = points(o, &p), hit = 0; h->d = HUGE_VALF;
  float *q = xalloc((size_t)s->np * 12 + 4), *d = xalloc((size_t)n * 4 + 4); int *in = xalloc((size_t)n * 4 + 4);
  for (int st = 0; st < s->steps; st++) {
    for (int i = 0; i < s->np; i++) for (int x = 0; x < 3; x++) q[3 * i + x] = s->c.p[3 * i + x] + (s->off ? s->off[3 * st + x] - s->off[x] : 0);
    CSharp_Compute_Points_Distance_F_Sh(n, p, s->c.prox, s->np, q, s->fl, s->f, "", d);
    CSharp_Compute_Points_Inside_Shell(n, p, NULL, s->np, q, s->fl, s->f, "", in);
    for (int i = 0; i < n; i++) {
      if (in[i]) d[i] = 0;
      if (d[i] <= s->c.prox && d[i] < h->d) { h->d = d[i]; h->v = i; memcpy(h->at, p + 3 * i, 12); h->step = (float)st; hit = 1; }
    }
    if (hit) break;
  }
  xfree(p); xfree(q); xfree(d); xfree(in);
  return hit;
}
static int by_shell(const char *action, const char *start, int np, const float *p, int fl, const int *f, const char *opts, const float *off, int steps, const char *fn) {
  char v[256]; ShCtx s = { { { 0, 0 }, opts && opt_one(opts, "selection proximity", v) ? (float)atof(v) : proximity(NULL), p, np, { 0 } }, np, fl, f, off, steps };
  return pick("", start, action, np ? p[0] : 0, np ? p[1] : 0, shelled, &s, fn);
}
API(int, Compute_Selection_By_Shell)(const char *action, const char *start, int np, const float *p, int fl, const int *f) { return by_shell(action, start, np, p, fl, f, NULL, NULL, 1, FN); }
API(int, Compute_Selection_By_Sh_W_Op)(const char *action, const char *start, int np, const float *p, int fl, const int *f, const char *opts) { return by_shell(action, start, np, p, fl, f, opts, NULL, 1, FN); }
API(float, Compute_Selection_Dist_By_Sh)(const char *action, const char *start, int np, const float *p, int fl, const int *f, const char *opts) {
  char o[300]; snprintf(o, sizeof o, "selection proximity=%g", opts && opt_one(opts, "maximum distance", o + 200) ? atof(o + 200) : 1e30);
  return by_shell(action, start, np, p, fl, f, o, NULL, 1, FN) ? hits[0].d : -1;
}
/* the keyed shell moved along the path: the first step at which each item is met goes in first */
static int swept(const char *action, const char *start, K k, int n, const float *path, const char *opts, float *first, const char *fn) {
  Obj *o = key_or_err(k, fn); KV *pe, *fe;
  if (o && strcmp(o->type, "shell")) { report(fn, 2, E_KEY, 2, "key %lld is not a shell", (long long)k); return 0; }
  if (!o) return 0;
  pe = kv_get(o->geo, "points"); fe = kv_get(o->geo, "faces");
  int c = by_shell(action, start, pe->len / 12, (const float *)pe->d, fe ? fe->len / 4 : 0, fe ? (const int *)fe->d : NULL, opts, path, n, fn);
  for (int i = 0; first && i < c; i++) first[i] = hits[i].step;
  return c;
}
API(int, Compute_Selection_By_Swept_S)(const char *action, const char *start, K k, int n, const float *path, const char *opts) { return swept(action, start, k, n, path, opts, NULL, FN); }
API(int, Compute_Selection_By_Swept_2)(const char *action, const char *start, K k, int n, const float *path, const char *opts, float *first) { return swept(action, start, k, n, path, opts, first, FN); }
API(void, Begin_Shell_Selection)(void) { shell_sel = 1; }
API(void, End_Shell_Selection)(void) { if (!shell_sel) ERR(E_OPEN, "no shell selection was begun"); shell_sel = 0; }

/* what the last selection found: the hit that Find_Related_Selection has come to */
static Hit *hit(const char *fn) {
  if (at_hit < nhit && obj_by_key(hits[at_hit].key)) return &hits[at_hit];
  report(fn, 2, E_SEARCH, 2, "no selection is there"); return NULL;
}
API(B, Find_Related_Selection)(void) { if (at_hit + 1 >= nhit) return 0; at_hit++; return 1; }
API(void, Show_Selection_Pathname)(char *out) { Hit *h = hit(FN); char p[4096]; if (h) { seg_name(obj_by_key(h->key)->owner, p); sout(out, p); } }
API(void, Show_Selection)(char *out) { Hit *h = hit(FN); Obj *s = h ? obj_by_key(h->key)->owner : NULL; if (s) sout(out, s->name); }
API(void, Show_Selection_Element)(K *k, int *v, int *v2, int *f) { Hit *h = hit(FN); if (h) { OUT(k, h->key); OUT(v, h->v); OUT(v2, h->v2); OUT(f, h->f); } }
API(void, Show_Selection_Elements_Coun)(K *k, int *n) { Hit *h = hit(FN); if (h) { OUT(k, h->key); OUT(n, 1); } }
API(void, Show_Selection_Elements)(K *k, int *n, int *v, int *v2, int *f) { Hit *h = hit(FN); if (h) { OUT(k, h->key); OUT(n, 1); OUT(v, h->v); OUT(v2, h->v2); OUT(f, h->f); } }
API(void, Show_Selection_Item)(K *k, int *v, int *f) { Hit *h = hit(FN); if (h) { OUT(k, h->key); OUT(v, h->v); OUT(f, h->f); } }
API(void, Show_Selection_Source_Elem)(int *v, int *v2, int *f, float *at) { Hit *h = hit(FN); if (h) { OUT(v, h->v); OUT(v2, h->v2); OUT(f, h->f); if (at) memcpy(at, h->at, 12); } }
/* the item's key, then each segment above it to the root */
static int keys(K *out, int orig, const char *fn) {
  Hit *h = hit(fn); int n = 0;
  for (Obj *o = h ? obj_by_key(h->key) : NULL; o; o = o->owner) { if (out) out[n] = orig ? o->orig : o->key; n++; }
  return h ? n : -1;
}
API(void, Show_Selection_Keys_Count)(int *n) { int c = keys(NULL, 0, FN); if (c >= 0) OUT(n, c); }
API(void, Show_Selection_Keys)(int *n, K *k) { int c = keys(k, 0, FN); if (c >= 0) OUT(n, c); }
API(void, Show_Selection_Original_Keys)(int *n, K *k) { int c = keys(k, 1, FN); if (c >= 0) OUT(n, c); }
API(void, Show_Selection_Original_Key)(K *k) { Hit *h = hit(FN); if (h) OUT(k, obj_by_key(h->key)->orig); }
API(void, Show_Selection_Location)(float *x, float *y, float *wx, float *wy, float *wz) { Hit *h = hit(FN); if (h) { OUT(x, where[0]); OUT(y, where[1]); OUT(wx, h->at[0]); OUT(wy, h->at[1]); OUT(wz, h->at[2]); } }
API(void, Show_Selection_Position)(float *x, float *y, float *z, float *wx, float *wy, float *wz) { Hit *h = hit(FN); if (h) { OUT(x, where[0]); OUT(y, where[1]); OUT(z, h->d); OUT(wx, h->at[0]); OUT(wy, h->at[1]); OUT(wz, h->at[2]); } }
API(void, Show_Selection_Source)(char *display, char *start, char *action, int *n) { if (hit(FN)) { sout(display, src[0]); sout(start, src[1]); sout(action, src[2]); OUT(n, nhit); } }

/* input events: no device, so none is ever there */
static void no_event(const char *fn) { report(fn, 2, E_SEARCH, 2, "no input event is there"); }
API(void, Show_Button)(char *b) { no_event(FN); }
API(void, Show_Button_Source)(char *kb, char *b, int *st) { no_event(FN); }
API(void, Show_Location)(float *x, float *y) { no_event(FN); }
API(void, Show_Location_Source)(char *l, char *d, char *a, int *st) { no_event(FN); }
API(void, Show_String)(char *s) { no_event(FN); }
API(void, Show_String_Count)(int *n) { no_event(FN); }
API(void, Show_String_Length)(int *n) { no_event(FN); }
API(void, Show_String_Source)(char *kb, K *k) { no_event(FN); }
API(void, Show_String_With_Encoding)(char *enc, B *s) { no_event(FN); }
void select_reset(void) { nhit = at_hit = shell_sel = 0; }
