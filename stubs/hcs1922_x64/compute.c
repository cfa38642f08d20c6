/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Shell and curve computations, plain and exact: faces are split into triangles by
 * ear clipping, insides are found by counting ray crossings, and no geometric kernel is used.
 */
#include "hcs.h"

API(K, Insert_Shell)(int np, const float *p, int fl, const int *f);
typedef struct { int np; const float *p; int fl; const int *f; } Sh;
typedef struct { float a[3], b[3]; } Seg;
#define P(s, i) ((s).p + 3 * (i))
/* x: the corners of triangle i of the list t (three point indices each) over the shell s */
#define TRI(x, s, t, i) const float *x[3] = { P(s, (t)[3 * (i)]), P(s, (t)[3 * (i) + 1]), P(s, (t)[3 * (i) + 2]) }
static int faces_of(Sh s) { int n = 0; for (int i = 0; i < s.fl; i += 1 + abs(s.f[i])) n++; return n; }
static Obj *shell_key(K k, Sh *s, const char *fn) {
  Obj *o = key_or_err(k, fn); KV *pe, *fe;
  if (o && strcmp(o->type, "shell")) { report(fn, 2, E_KEY, 2, "key %lld is a %s, not a shell", (long long)k, o->type); return NULL; }
  if (!o) return NULL;
  pe = kv_get(o->geo, "points"); fe = kv_get(o->geo, "faces");
  s->np = pe ? pe->len / 12 : 0; s->p = pe ? (const float *)pe->d : NULL; s->fl = fe ? fe->len / 4 : 0; s->f = fe ? (const int *)fe->d : NULL;
  return o;
}

/* one face split into triangles by ear clipping in the plane that its normal faces most */
static int ears(const float *p, const int *v, int n, int *out) {
  float nm[3]; int ax, *r = xalloc((size_t)n * 4 + 4), m = n, t = 0, guard = 0;
  newell(p, v, n, nm); ax = fabsf(nm[0]) > fabsf(nm[1]) ? (fabsf(nm[0]) > fabsf(nm[2]) ? 0 : 2) : (fabsf(nm[1]) > fabsf(nm[2]) ? 1 : 2);
  int u = (ax + 1) % 3, w = (ax + 2) % 3; double sg = nm[ax] < 0 ? -1 : 1;
  for (int i = 0; i < n; i++) r[i] = v[i];
#define X(i) p[3 * r[i] + u]
#define Y(i) p[3 * r[i] + w]
#define AREA(a, b, c) (sg * ((X(b) - X(a)) * (Y(c) - Y(a)) - (X(c) - X(a)) * (Y(b) - Y(a))))
  for (int i = 0; m > 3 && guard < 2 * n * n; guard++, i = (i + 1) % m) {
    int a = (i + m - 1) % m, b = i, c = (i + 1) % m, ear = AREA(a, b, c) > 0;
    for (int j = 0; ear && j < m; j++) if (j != a && j != b && j != c && AREA(a, b, j) >= 0 && AREA(b, c, j) >= 0 && AREA(c, a, j) >= 0) ear = 0;
    if (!ear && guard < n * n) continue;
    out[3 * t] = r[a]; out[3 * t + 1] = r[b]; out[3 * t + 2] = r[c]; t++;
    memmove(r + b, r + b + 1, (size_t)(m - b - 1) * 4); m--; i = a < b ? a - 1 : m - 1;
  }
  if (m == 3) { out[3 * t] = r[0]; out[3 * t + 1] = r[1]; out[3 * t + 2] = r[2]; t++; }
  xfree(r);
  return t;
}
/* every face's triangles, three indices each, with the face each came from */
static int tris(Sh s, int **t, int **face) {
  int n = 0, k = 0; *t = xalloc((size_t)s.fl * 12 + 12); if (face) *face = xalloc((size_t)s.fl * 4 + 4);
  for (int i = 0; i < s.fl; i += 1 + abs(s.f[i]), k++) {
    int c = abs(s.f[i]) < 3 ? 0 : ears(s.p, s.f + i + 1, abs(s.f[i]), *t + 3 * n);
    for (int j = 0; face && j < c; j++) (*face)[n + j] = k;
    n += c;
  }
  return n;
}
API(void, Compute_Triangulation_Size)(const float *p, int fl, const int *f, int *n) { Sh s = { 0, p, fl, f }; int *t; OUT(n, 4 * tris(s, &t, NULL)); xfree(t); }
API(void, Compute_Triangulation)(const float *p, int fl, const int *f, int *n, int *out) {
  Sh s = { 0, p, fl, f }; int *t, c = tris(s, &t, NULL);
  for (int i = 0; i < c; i++) { out[4 * i] = 3; memcpy(out + 4 * i + 1, t + 3 * i, 12); }
  OUT(n, 4 * c); xfree(t);
}

double ray_tri(const float *o, const float *d, const float *a, const float *b, const float *c) {
  float e1[3], e2[3], h[3], s[3], r[3];
  sub(b, a, e1); sub(c, a, e2); cross(d, e2, h); double det = dot(e1, h);
  if (fabs(det) < 1e-12) return -1;
  sub(o, a, s); double u = dot(s, h) / det; if (u < 0 || u > 1) return -1;
  cross(s, e1, r); double v = dot(d, r) / det; if (v < 0 || u + v > 1) return -1;
  return dot(e2, r) / det;
}
/* a ray from q along a slanted direction crosses the triangle */
static int crosses(const float *q, const float *a, const float *b, const float *c) { const float d[3] = { 1, 0.0137f, 0.0071f }; return ray_tri(q, d, a, b, c) > 0; }
static int inside(const float *q, Sh s, const int *t, int nt) {
  int c = 0; for (int i = 0; i < nt; i++) c += crosses(q, P(s, t[3 * i]), P(s, t[3 * i + 1]), P(s, t[3 * i + 2]));
  return c & 1;
}
API(B, Compute_Point_Inside_Shell)(const float *q, int np, const float *p, int fl, const int *f) { Sh s = { np, p, fl, f }; int *t, n = tris(s, &t, NULL), r = inside(q, s, t, n); xfree(t); return (B)r; }
API(void, Compute_Points_Inside_Shell)(int n, const float *q, const float *qn, int np, const float *p, int fl, const int *f, const char *opts, int *out) {
  Sh s = { np, p, fl, f }; int *t, c = tris(s, &t, NULL);
  for (int i = 0; i < n; i++) out[i] = inside(q + 3 * i, s, t, c);
  xfree(t);
}

/* distance from q to the triangle: the nearest of its inside, its edges and its corners */
static double seg_dist(const float *q, const float *a, const float *b) {
  float ab[3], aq[3], x[3]; sub(b, a, ab); sub(q, a, aq); double l = dot(ab, ab), t = l > 0 ? dot(aq, ab) / l : 0;
  t = t < 0 ? 0 : t > 1 ? 1 : t; for (int i = 0; i < 3; i++) x[i] = (float)(aq[i] - t * ab[i]);
  return sqrt(dot(x, x));
}
static double tri_dist(const float *q, const float *a, const float *b, const float *c) {
  float e1[3], e2[3], n[3], aq[3], t[3]; sub(b, a, e1); sub(c, a, e2); cross(e1, e2, n); sub(q, a, aq);
  double l = sqrt(dot(n, n)), h = l > 0 ? dot(aq, n) / l : 0, d = seg_dist(q, a, b), e;
  if ((e = seg_dist(q, b, c)) < d) d = e;
  if ((e = seg_dist(q, c, a)) < d) d = e;
  if (l > 0) {
    const float *v[3] = { a, b, c }; int in = 1;
    for (int i = 0; i < 3; i++) { float x[3], y[3]; sub(v[(i + 1) % 3], v[i], x); sub(q, v[i], y); cross(x, y, t); in &= dot(t, n) >= 0; }
    if (in && fabs(h) < d) d = fabs(h);
  }
  return d;
}
static double shell_dist(const float *q, Sh s, const int *t, const int *tf, int nt, int *face) {
  double best = HUGE_VAL; OUT(face, -1);
  for (int i = 0; i < nt; i++) { double d = tri_dist(q, P(s, t[3 * i]), P(s, t[3 * i + 1]), P(s, t[3 * i + 2])); if (d < best) { best = d; OUT(face, tf[i]); } }
  return best;
}
static int distances(int n, const float *q, double tol, Sh s, float *dist, int *faces, B *on) {
  int *t, *tf, c = tris(s, &t, &tf), hit = 0;
  for (int i = 0; i < n; i++) {
    double d = shell_dist(q + 3 * i, s, t, tf, c, faces ? faces + i : NULL);
    if (dist) dist[i] = (float)d;
    if (on) on[i] = d <= tol;
    hit += d <= tol;
  }
  xfree(t); xfree(tf);
  return hit;
}
API(B, Compute_Point_On_Shell)(const float *q, double tol, int np, const float *p, int fl, const int *f) { Sh s = { np, p, fl, f }; return (B)distances(1, q, tol, s, NULL, NULL, NULL); }
API(int, Compute_Points_On_Shell)(int n, const float *q, double tol, int np, const float *p, int fl, const int *f, int *out) {
  Sh s = { np, p, fl, f }; B *on = xalloc((size_t)n + 1); int c = distances(n, q, tol, s, NULL, NULL, on);
  for (int i = 0; i < n; i++) out[i] = on[i];
  xfree(on); return c;
}
API(int, Compute_Points_Distance_F_Sh)(int n, const float *q, double tol, int np, const float *p, int fl, const int *f, const char *opts, float *d) { Sh s = { np, p, fl, f }; return distances(n, q, tol, s, d, NULL, NULL); }
API(int, Compute_Points_Distance_F_S2)(int n, const float *q, double tol, int np, const float *p, int fl, const int *f, const char *opts, float *d, int *faces) { Sh s = { np, p, fl, f }; return distances(n, q, tol, s, d, faces, NULL); }

/* the convex hull of the points' x and y, counter-clockwise from the lowest x (monotone chain) */
static const float *hull_p;
static int by_xy(const void *a, const void *b) {
  const float *p = hull_p + 3 * *(const int *)a, *q = hull_p + 3 * *(const int *)b;
  return p[0] < q[0] ? -1 : p[0] > q[0] ? 1 : p[1] < q[1] ? -1 : p[1] > q[1];
}
static double turn(const float *p, int a, int b, int c) { return ((double)p[3 * b] - p[3 * a]) * ((double)p[3 * c + 1] - p[3 * a + 1]) - ((double)p[3 * b + 1] - p[3 * a + 1]) * ((double)p[3 * c] - p[3 * a]); }
API(void, Compute_Convex_Hull)(int n, const float *p, int *c, int *out) {
  int *s = xalloc((size_t)n * 4 + 4), *h = xalloc((size_t)n * 8 + 8), m = 0;
  for (int i = 0; i < n; i++) s[i] = i;
  hull_p = p; qsort(s, (size_t)n, sizeof *s, by_xy);
  for (int i = 0; i < n; i++) { while (m >= 2 && turn(p, h[m - 2], h[m - 1], s[i]) <= 0) m--; h[m++] = s[i]; }
  for (int i = n - 2, lo = m + 1; i >= 0; i--) { while (m >= lo && turn(p, h[m - 2], h[m - 1], s[i]) <= 0) m--; h[m++] = s[i]; }
  if (n > 1) m--;
  OUT(c, m); if (out) memcpy(out, h, (size_t)m * 4);
  xfree(s); xfree(h);
}

/* polygon normal and plane by Newell's rule; "left" handedness turns the normal round */
static int normal_of(int n, const float *p, const char *hand, float *nm) {
  newell(p, NULL, n, nm); double l = sqrt(dot(nm, nm));
  if (l <= 0) return 0;
  for (int i = 0; i < 3; i++) nm[i] = (float)(nm[i] / l * (hand && !strncasecmp(hand, "left", 4) ? -1 : 1));
  return 1;
}
API(B, Compute_Polygon_Normal)(int n, const float *p, const char *hand, float *out) { return (B)normal_of(n, p, hand, out); }
API(B, Compute_Polygon_Plane)(int n, const float *p, const char *hand, float *out) {
  float c[3] = { 0, 0, 0 };
  if (!normal_of(n, p, hand, out)) return 0;
  for (int i = 0; i < n; i++) for (int j = 0; j < 3; j++) c[j] += p[3 * i + j] / (float)n;
  out[3] = (float)-dot(out, c);
  return 1;
}

/* the faces that share an edge with the face given */
static int neighbours(K k, int face, int *out, const char *fn) {
  Sh s; int c = 0, fa = -1, i = 0, g = 0;
  if (!shell_key(k, &s, fn)) return -1;
  if (face < 0 || face >= faces_of(s)) { report(fn, 2, E_ARG, 2, "there is no face %d", face); return -1; }
  for (int j = 0; j < face; j++) i += 1 + abs(s.f[i]);
  fa = i;
  for (int j = 0; j < s.fl; j += 1 + abs(s.f[j]), g++) {
    int shared = 0, na = abs(s.f[fa]), nb = abs(s.f[j]);
    if (j == fa) continue;
    for (int x = 0; x < na && !shared; x++) for (int y = 0; y < nb; y++) {
      int a0 = s.f[fa + 1 + x], a1 = s.f[fa + 1 + (x + 1) % na], b0 = s.f[j + 1 + y], b1 = s.f[j + 1 + (y + 1) % nb];
      if ((a0 == b0 && a1 == b1) || (a0 == b1 && a1 == b0)) { shared = 1; break; }
    }
    if (shared) { if (out) out[c] = g; c++; }
  }
  return c;
}
API(void, Compute_Face_Neighborhood_Si)(K k, int face, int *n) { int c = neighbours(k, face, NULL, FN); if (c >= 0) OUT(n, c); }
API(void, Compute_Face_Neighborhood)(K k, int face, int *n, int *out) { int c = neighbours(k, face, out, FN); if (c >= 0) OUT(n, c); }

/* curves sampled into a polyline */
static int sampled(K k, float **q, const char *fn) {
  Obj *o = key_or_err(k, fn); int n = o ? curve_points(o, q) : 0;
  if (o && !n) report(fn, 2, E_KEY, 2, "a %s is not a curve", o->type);
  return n;
}
API(void, Compute_Pline_From_Crv_Size)(K k, const char *opts, int *n) { float *q; int c = sampled(k, &q, FN); if (c) { OUT(n, c); xfree(q); } }
API(void, Compute_Polyline_From_Curve)(K k, const char *opts, int *n, float *out) { float *q; int c = sampled(k, &q, FN); if (c) { OUT(n, c); if (out) memcpy(out, q, (size_t)c * 12); xfree(q); } }

/* points within the tolerance merged, points no face uses dropped, faces of fewer than three
   distinct points dropped; vmap gives each old point's new index, fmap each old face's (or -1) */
static void minimize(Sh s, double tol, int *np, float *p, int *fl, int *f, int *vmap, int *fmap) {
  int *same = xalloc((size_t)s.np * 4 + 4), *used = xalloc((size_t)s.np * 4 + 4), *nf = xalloc((size_t)s.fl * 4 + 4), m = 0, kept = 0, face = 0, nfaces = 0;
  for (int i = 0; i < s.np; i++) {
    same[i] = i; used[i] = -1;
    for (int j = 0; j < i; j++) if (same[j] == j && fabsf(P(s, i)[0] - P(s, j)[0]) <= tol && fabsf(P(s, i)[1] - P(s, j)[1]) <= tol && fabsf(P(s, i)[2] - P(s, j)[2]) <= tol) { same[i] = j; break; }
  }
  for (int i = 0; i < s.fl; i += 1 + abs(s.f[i]), face++) {
    int c = 0, start = m + 1;
    for (int j = 1; j <= abs(s.f[i]); j++) {
      int v = same[s.f[i + j]], dup = 0;
      for (int x = start; x < start + c; x++) dup |= nf[x] == v;
      if (!dup) nf[start + c++] = v;
    }
    if (fmap) fmap[face] = c >= 3 ? nfaces : -1;
    if (c >= 3) { nf[m] = s.f[i] < 0 ? -c : c; m = start + c; nfaces++; }
  }
  for (int i = 0; i < m; i += 1 + abs(nf[i])) for (int j = 1; j <= abs(nf[i]); j++) used[nf[i + j]] = 1;
  for (int i = 0; i < s.np; i++) if (used[i] > 0) { used[i] = kept; if (p) memcpy(p + 3 * kept, P(s, i), 12); kept++; }
  for (int i = 0; vmap && i < s.np; i++) vmap[i] = used[same[i]];
  for (int i = 0; i < m; i += 1 + abs(nf[i])) for (int j = 1; j <= abs(nf[i]); j++) nf[i + j] = used[nf[i + j]];
  OUT(np, kept); OUT(fl, m); if (f) memcpy(f, nf, (size_t)m * 4);
  xfree(same); xfree(used); xfree(nf);
}
static double tolerance(const char *opts) { char v[256]; return opts && opt_one(opts, "tolerance", v) ? atof(v) : 0; }
API(void, Compute_Minimized_Shell)(int np, const float *p, int fl, const int *f, const char *opts, int *onp, float *op, int *ofl, int *of, int *vmap, int *fmap) { Sh s = { np, p, fl, f }; minimize(s, tolerance(opts), onp, op, ofl, of, vmap, fmap); }
API(void, Compute_Optimized_Shell)(int np, const float *p, const float *n, int fl, const int *f, const char *opts, int *onp, float *op, int *ofl, int *of, int *vmap, int *fmap) { Sh s = { np, p, fl, f }; minimize(s, tolerance(opts), onp, op, ofl, of, vmap, fmap); }

/* a new shell in the open segment from the faces given (and the points given), with the maps:
   each new point's old index, each new face's old index, and each old point's new one or -1 */
API(K, Compute_Subshell)(K k, int nf, const int *faces, int np, const int *pts, int *new_old, int *face_old, int *old_new) {
  Sh s; if (!shell_key(k, &s, FN)) return 0;
  int *map = xalloc((size_t)s.np * 4 + 4), *f = xalloc((size_t)s.fl * 4 + 4), m = 0, kept = 0; float *p = xalloc((size_t)s.np * 12 + 4);
  for (int i = 0; i < s.np; i++) map[i] = -1;
#define KEEP(v) do { if (map[v] < 0) { map[v] = kept; memcpy(p + 3 * kept, P(s, v), 12); if (new_old) new_old[kept] = v; kept++; } } while (0)
  for (int i = 0; i < nf; i++) {
    int at = 0, face = faces[i];
    if (face < 0 || face >= faces_of(s)) { ERR(E_ARG, "there is no face %d", face); continue; }
    for (int j = 0; j < face; j++) at += 1 + abs(s.f[at]);
    f[m] = s.f[at]; for (int j = 1; j <= abs(s.f[at]); j++) { KEEP(s.f[at + j]); f[m + j] = map[s.f[at + j]]; }
    m += 1 + abs(s.f[at]); if (face_old) face_old[i] = face;
  }
  for (int i = 0; i < np; i++) if (pts[i] >= 0 && pts[i] < s.np) KEEP(pts[i]);
  if (old_new) memcpy(old_new, map, (size_t)s.np * 4);
  K r = CSharp_Insert_Shell(kept, p, m, f);
  xfree(map); xfree(f); xfree(p);
  return r;
}

/* a shell swept through n offsets: front at the first (its own faces), back at the last (turned
   round), and a band of quads along each boundary edge, the edges that one face alone uses */
static K sweep(Sh s, int n, const float *off, K *front, K *back, K *side) {
  int *f = xalloc((size_t)(s.fl * 2 + s.fl * 5 * n) * 4 + 4), m = 0, fs, fb, sd; float *p = xalloc((size_t)s.np * 12 * (size_t)n + 4);
  for (int i = 0; i < n; i++) for (int v = 0; v < s.np; v++) for (int c = 0; c < 3; c++) p[3 * (i * s.np + v) + c] = P(s, v)[c] + off[3 * i + c] - off[c];
  memcpy(f, s.f, (size_t)s.fl * 4); m = fs = s.fl;
  for (int i = 0; i < s.fl; i += 1 + abs(s.f[i])) { int c = abs(s.f[i]); f[m++] = s.f[i]; for (int j = c; j >= 1; j--) f[m++] = s.f[i + j] + (n - 1) * s.np; }
  fb = m;
  for (int i = 0; i < s.fl; i += 1 + abs(s.f[i]))
    for (int j = 0, c = abs(s.f[i]); j < c; j++) {
      int a = s.f[i + 1 + j], b = s.f[i + 1 + (j + 1) % c], uses = 0;
      for (int x = 0; x < s.fl; x += 1 + abs(s.f[x])) for (int y = 0, d = abs(s.f[x]); y < d; y++) { int u = s.f[x + 1 + y], w = s.f[x + 1 + (y + 1) % d]; uses += (u == a && w == b) || (u == b && w == a); }
      for (int st = 0; uses == 1 && st + 1 < n; st++) { int *q = f + m; q[0] = 4; q[1] = b + st * s.np; q[2] = a + st * s.np; q[3] = a + (st + 1) * s.np; q[4] = b + (st + 1) * s.np; m += 5; }
    }
  sd = m;
  K all = CSharp_Insert_Shell(s.np * n, p, m, f);
  if (front) *front = CSharp_Insert_Shell(s.np * n, p, fs, f);
  if (back) *back = CSharp_Insert_Shell(s.np * n, p, fb - fs, f + fs);
  if (side) *side = CSharp_Insert_Shell(s.np * n, p, sd - fb, f + fb);
  xfree(f); xfree(p);
  return all;
}
API(K, Compute_Swept_Shell)(K k, const float *d, K *front, K *back, K *side, const char *opts) {
  Sh s; float off[6] = { 0, 0, 0, d[0], d[1], d[2] };
  return shell_key(k, &s, FN) ? sweep(s, 2, off, front, back, side) : 0;
}
API(void, Compute_Swept_Shell_Along_P)(K k, int n, const float *path, const char *opts) {
  Sh s;
  if (n < 2) { ERR(E_ARG, "a path needs two points, not %d", n); return; }
  if (shell_key(k, &s, FN)) sweep(s, n, path, NULL, NULL, NULL);
}

/* where a triangle crosses the plane n.x = d: the segment between the two edges that cross it */
static int plane_cut(const float *const v[3], const float *n, double d, float *a, float *b) {
  double s[3]; int c = 0; float *o[2] = { a, b };
  for (int i = 0; i < 3; i++) s[i] = dot(n, v[i]) - d;
  for (int i = 0; i < 3; i++) {
    int j = (i + 1) % 3;
    if ((s[i] < 0) == (s[j] < 0) || c == 2) continue;
    double t = s[i] / (s[i] - s[j]); for (int x = 0; x < 3; x++) o[c][x] = (float)(v[i][x] + t * (v[j][x] - v[i][x]));
    c++;
  }
  return c == 2;
}
/* the segment that two triangles share: each cut by the other's plane, the overlap of the two */
static int tri_tri(const float *const u[3], const float *const v[3], Seg *out) {
  float e1[3], e2[3], n1[3], n2[3], dir[3], a1[3], b1[3], a2[3], b2[3];
  sub(u[1], u[0], e1); sub(u[2], u[0], e2); cross(e1, e2, n1); sub(v[1], v[0], e1); sub(v[2], v[0], e2); cross(e1, e2, n2);
  cross(n1, n2, dir);
  if (dot(dir, dir) < 1e-18 || !plane_cut(v, n1, dot(n1, u[0]), a2, b2) || !plane_cut(u, n2, dot(n2, v[0]), a1, b1)) return 0;
  double ta = dot(dir, a1), tb = dot(dir, b1), tc = dot(dir, a2), td = dot(dir, b2);
  double lo = fmax(fmin(ta, tb), fmin(tc, td)), hi = fmin(fmax(ta, tb), fmax(tc, td));
  if (lo >= hi || tb == ta) return 0;
  for (int x = 0; x < 3; x++) { out->a[x] = (float)(a1[x] + (lo - ta) / (tb - ta) * (b1[x] - a1[x])); out->b[x] = (float)(a1[x] + (hi - ta) / (tb - ta) * (b1[x] - a1[x])); }
  return 1;
}
/* segments joined end to end into polylines: *pts gets their points and *lens each one's count,
   both allocated here */
static int near(const float *a, const float *b) { return fabsf(a[0] - b[0]) < 1e-5f && fabsf(a[1] - b[1]) < 1e-5f && fabsf(a[2] - b[2]) < 1e-5f; }
static int chain(Seg *s, int n, float **pts, int **lens, int *total) {
  B *used = xalloc((size_t)n + 1); float *q = xalloc((size_t)n * 24 + 24); int lines = 0, all = 0;
  *pts = xalloc((size_t)n * 24 + 4); *lens = xalloc((size_t)n * 4 + 4);
  for (int i = 0; i < n; i++) {
    if (used[i]) continue;
    int c = 2, grew = 1; used[i] = 1; memcpy(q, s[i].a, 12); memcpy(q + 3, s[i].b, 12);
    while (grew) {
      grew = 0;
      for (int j = 0; j < n; j++) {
        if (used[j]) continue;
        const float *add = near(s[j].a, q + 3 * (c - 1)) || near(s[j].a, q) ? s[j].b : near(s[j].b, q + 3 * (c - 1)) || near(s[j].b, q) ? s[j].a : NULL;
        if (!add) continue;
        if (near(add == s[j].b ? s[j].a : s[j].b, q + 3 * (c - 1))) memcpy(q + 3 * c, add, 12);
        else { memmove(q + 3, q, (size_t)c * 12); memcpy(q, add, 12); }
        used[j] = 1; c++; grew = 1;
      }
    }
    memcpy(*pts + 3 * all, q, (size_t)c * 12); (*lens)[lines] = c;
    lines++; all += c;
  }
  OUT(total, all); xfree(used); xfree(q);
  return lines;
}
/* the segments where the faces of two shells meet */
static int meet(Sh a, Sh b, Seg **out) {
  int *ta, *tb, na = tris(a, &ta, NULL), nb = tris(b, &tb, NULL), c = 0; *out = xalloc((size_t)na * (size_t)nb * sizeof **out + sizeof **out);
  for (int i = 0; i < na; i++) for (int j = 0; j < nb; j++) {
    TRI(u, a, ta, i); TRI(v, b, tb, j);
    c += tri_tri(u, v, *out + c);
  }
  xfree(ta); xfree(tb);
  return c;
}
static int intersect(int np1, const float *p1, int fl1, const int *f1, int np2, const float *p2, int fl2, const int *f2, int *nl, int *lens, int *npts, float *pts) {
  Sh a = { np1, p1, fl1, f1 }, b = { np2, p2, fl2, f2 }; Seg *s; float *q; int *l, total, n = meet(a, b, &s), lines = chain(s, n, &q, &l, &total);
  OUT(nl, lines); OUT(npts, total);
  if (pts) memcpy(pts, q, (size_t)total * 12);
  if (lens) memcpy(lens, l, (size_t)lines * 4);
  xfree(s); xfree(q); xfree(l);
  return lines;
}
API(int, Show_Intersect_Polyline_Size)(int np1, const float *p1, int fl1, const int *f1, int np2, const float *p2, int fl2, const int *f2, int *nl, int *npts) { return intersect(np1, p1, fl1, f1, np2, p2, fl2, f2, nl, NULL, npts, NULL); }
API(int, Compute_Intersect_Polyline)(int np1, const float *p1, int fl1, const int *f1, int np2, const float *p2, int fl2, const int *f2, int *nl, int *lens, int *npts, float *pts) { return intersect(np1, p1, fl1, f1, np2, p2, fl2, f2, nl, lens, npts, pts); }

/* room in p, which holds used items of w bytes, for need of them: doubled and copied when short */
static void *grow(void *p, int used, int need, int *cap, size_t w) {
  if (need <= *cap) return p;
  void *q = xalloc((size_t)(*cap = need * 2) * w);
  if (used) memcpy(q, p, (size_t)used * w);
  xfree(p); return q;
}
/* the cap where a plane (a, b, c, d: ax + by + cz + d = 0) cuts the shells keyed, or those under
   the segments keyed: each closed loop of the cut is one face */
static int cut(Obj *o, const float *pl, Seg **s, int n, int *cap) {
  Sh sh; int *t, nt;
  for (Obj *k = o->kids; k; k = k->next) n = cut(k, pl, s, n, cap);
  if (strcmp(o->type, "shell") || !shell_key(o->key, &sh, "Compute_Capping_Shell")) return n;
  nt = tris(sh, &t, NULL);
  *s = grow(*s, n, n + nt, cap, sizeof **s);
  for (int i = 0; i < nt; i++) { TRI(v, sh, t, i); n += plane_cut(v, pl, -pl[3], (*s)[n].a, (*s)[n].b); }
  xfree(t);
  return n;
}
API(K, Compute_Capping_Shell)(int nk, const K *keys, const float *pl) {
  Seg *s = NULL; float *p; int n = 0, cap = 0, total, lines, *lens;
  for (int i = 0; i < nk; i++) { Obj *o = KEY(keys[i]); if (o) n = cut(o, pl, &s, n, &cap); }
  lines = chain(s, n, &p, &lens, &total);
  int *f = xalloc((size_t)(total + lines) * 4 + 4), m = 0, at = 0; K r = 0;
  for (int i = 0; i < lines; at += lens[i++]) {
    int c = lens[i] - (lens[i] > 3 && near(p + 3 * at, p + 3 * (at + lens[i] - 1)));
    if (c < 3) continue;
    f[m++] = c; for (int j = 0; j < c; j++) f[m++] = at + j;
  }
  if (m) r = CSharp_Insert_Shell(total, p, m, f); else ERR(E_ARG, "the plane cuts none of the shells");
  xfree(s); xfree(p); xfree(lens); xfree(f);
  return r;
}

/* the kept parts of a Boolean: points copied, faces in face-list form; o is the shell that each
   part's middle is tested against, want whether it must lie inside o, turn whether it is turned */
typedef struct { Sh o; int *t, nt, want, turn, np, pc, fl, fc; float *p; int *f; } Parts;
static void put(Parts *k, const float *v, int c, const float *mid) {
  if (c < 3 || inside(mid, k->o, k->t, k->nt) != k->want) return;
  k->p = grow(k->p, k->np, k->np + c, &k->pc, 12); k->f = grow(k->f, k->fl, k->fl + c + 1, &k->fc, 4);
  k->f[k->fl++] = c;
  for (int j = 0; j < c; j++) { k->f[k->fl++] = k->np + j; memcpy(k->p + 3 * (k->np + j), v + 3 * (k->turn ? c - 1 - j : j), 12); }
  k->np += c;
}
/* a convex part cut by each plane (unit normal and distance) that crosses it, the parts put */
static void part(Parts *k, const float *v, int c, const float *pl, int n) {
  float fr[3 * c + 3], bk[3 * c + 3], mid[3] = { 0, 0, 0 }; int nf = 0, nb = 0, pos = 0, neg = 0;
  if (!n) { for (int i = 0; i < 3 * c; i++) mid[i % 3] += v[i] / (float)c; put(k, v, c, mid); return; }
  for (int i = 0; i < c; i++) { double s = dot(pl, v + 3 * i) - pl[3]; pos |= s > 1e-5; neg |= s < -1e-5; }
  if (!pos || !neg) { part(k, v, c, pl + 4, n - 1); return; }
  for (int i = 0; i < c; i++) {
    const float *a = v + 3 * i, *b = v + 3 * ((i + 1) % c); double sa = dot(pl, a) - pl[3], sb = dot(pl, b) - pl[3];
    if (sa >= -1e-5) memcpy(fr + 3 * nf++, a, 12);
    if (sa <= 1e-5) memcpy(bk + 3 * nb++, a, 12);
    if ((sa > 1e-5 && sb < -1e-5) || (sa < -1e-5 && sb > 1e-5)) {
      for (int x = 0; x < 3; x++) fr[3 * nf + x] = bk[3 * nb + x] = (float)(a[x] + sa / (sa - sb) * (b[x] - a[x]));
      nf++; nb++;
    }
  }
  part(k, fr, nf, pl + 4, n - 1); part(k, bk, nb, pl + 4, n - 1);
}
/* the faces of a whose middles lie inside b (or outside it): a face that b's faces cross is split
   into its triangles, each cut by the planes of the triangles of b that it meets; others stay whole */
static void pieces(Sh a, Sh b, Parts *k) {
  int *ta, *fa, na = tris(a, &ta, &fa), *tb, nb = tris(b, &tb, NULL), at = 0, face = 0; Seg s;
  float *pb = xalloc((size_t)nb * 16 + 16), *pl = xalloc((size_t)nb * 16 + 16), v[9];
  k->o = b; k->t = tb; k->nt = nb;
  /* each plane of b's triangles once; a flat triangle's is never used, as tri_tri meets none with it */
  for (int j = 0; j < nb; j++) {
    TRI(w, b, tb, j); float e1[3], e2[3], nm[3]; sub(w[1], w[0], e1); sub(w[2], w[0], e2); cross(e1, e2, nm);
    unit(nm, pb + 4 * j); pb[4 * j + 3] = (float)dot(pb + 4 * j, w[0]);
  }
  for (int i = 0, e; i < na; i = e) {
    int whole = 1;
    for (e = i; e < na && fa[e] == fa[i]; e++) { TRI(u, a, ta, e); for (int j = 0; j < nb && whole; j++) { TRI(w, b, tb, j); whole = !tri_tri(u, w, &s); } }
    for (; face < fa[i]; face++) at += 1 + abs(a.f[at]);
    if (whole) {
      int c = abs(a.f[at]); float w[3 * c]; TRI(u, a, ta, i);
      for (int j = 0; j < c; j++) memcpy(w + 3 * j, P(a, a.f[at + 1 + j]), 12);
      for (int x = 0; x < 3; x++) v[x] = (u[0][x] + u[1][x] + u[2][x]) / 3;
      put(k, w, c, v); continue;
    }
    for (int t = i; t < e; t++) {
      int n = 0; TRI(u, a, ta, t);
      for (int x = 0; x < 9; x++) v[x] = u[x / 3][x % 3];
      for (int j = 0; j < nb; j++) { TRI(w, b, tb, j); if (tri_tri(u, w, &s)) memcpy(pl + 4 * n++, pb + 4 * j, 16); }
      part(k, v, 3, pl, n);
    }
  }
  xfree(ta); xfree(fa); xfree(tb); xfree(pb); xfree(pl);
}
/* where a point of the shell lies inside an edge of one of its faces, the edge goes through it */
static double along(const float *q, const float *a, const float *b) { float ab[3], aq[3]; sub(b, a, ab); sub(q, a, aq); return dot(aq, ab) / dot(ab, ab); }
static int mend(Sh s, int **f) {
  int m = 0, cap = 0; *f = NULL;
  for (int i = 0; i < s.fl; i += 1 + abs(s.f[i])) {
    int c = abs(s.f[i]), at = m++;
    *f = grow(*f, at, m + c, &cap, 4);
    for (int j = 0; j < c; j++) {
      const float *u = P(s, s.f[i + 1 + j]), *v = P(s, s.f[i + 1 + (j + 1) % c]); int from = m;
      (*f)[m++] = s.f[i + 1 + j];
      for (int w = 0; w < s.np; w++) {
        double t = along(P(s, w), u, v); int x = m;
        if (t <= 1e-6 || t >= 1 - 1e-6 || seg_dist(P(s, w), u, v) > 1e-5) continue;
        *f = grow(*f, m, m + c - j, &cap, 4); m++;
        for (; x > from + 1 && along(P(s, (*f)[x - 1]), u, v) > t; x--) (*f)[x] = (*f)[x - 1];
        (*f)[x] = w;
      }
    }
    (*f)[at] = s.f[i] < 0 ? at + 1 - m : m - at - 1;
  }
  return m;
}
API(K, Compute_Boolean_Shell)(int np1, const float *p1, const float *n1, int fl1, const int *f1, int np2, const float *p2, const float *n2, int fl2, const int *f2, const char *opts) {
  Sh a = { np1, p1, fl1, f1 }, b = { np2, p2, fl2, f2 };
  int op = opts && strstr(opts, "subtract") ? 's' : opts && strstr(opts, "intersect") ? 'i' : 'u';
  Parts k = { .want = op == 'i' }; pieces(a, b, &k); k.want = op != 'u'; k.turn = op == 's'; pieces(b, a, &k);
  Sh r = { k.np, k.p, k.fl, k.f }; int *f = xalloc((size_t)k.fl * 4 + 4); float *p = xalloc((size_t)k.np * 12 + 4);
  minimize(r, 1e-5, &r.np, p, &r.fl, f, NULL, NULL); r.p = p; r.f = f;
  int *g, m = mend(r, &g); K key = CSharp_Insert_Shell(r.np, p, m, g);
  xfree(k.p); xfree(k.f); xfree(f); xfree(p); xfree(g);
  return key;
}
/* "in" when every point of the first shell lies inside the second and no faces meet, "out"
   when every one lies outside and none meet, else "clash" */
API(void, Compute_Shell_Enclosure)(int np1, const float *p1, int fl1, const int *f1, int np2, const float *p2, int fl2, const int *f2, char *out) {
  Sh a = { np1, p1, fl1, f1 }, b = { np2, p2, fl2, f2 }; Seg *s; int *t, nt = tris(b, &t, NULL), in = 0, met = meet(a, b, &s);
  for (int i = 0; i < np1; i++) in += inside(P(a, i), b, t, nt);
  sout(out, met ? "clash" : in == np1 ? "in" : in == 0 ? "out" : "clash");
  xfree(t); xfree(s);
}
