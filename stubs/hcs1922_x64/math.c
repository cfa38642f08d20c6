/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Matrices (16 floats, row vectors, p' = p x M, translation in 12..14), vectors,
 * the modelling and texture matrices, the camera and its motion, and the transforms between
 * object, world and viewpoint (the camera's frame) over the geometry's "points".
 */
#include "hcs.h"

typedef struct { float pos[3], tgt[3], up[3], w, h; char proj[32]; } Cam;
static const double D2R = 3.14159265358979323846 / 180.0;

static void ident(float *m) { for (int i = 0; i < 16; i++) m[i] = i % 5 ? 0.f : 1.f; }
static void mul(const float *a, const float *b, float *o) {
  float r[16];
  for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) {
    double s = 0; for (int k = 0; k < 4; k++) s += (double)a[i * 4 + k] * b[k * 4 + j]; r[i * 4 + j] = (float)s;
  }
  memcpy(o, r, sizeof r);
}
static void rot(double ax, double ay, double az, float *m) {
  double a[3] = { ax * D2R, ay * D2R, az * D2R };
  ident(m);
  for (int k = 0; k < 3; k++) {
    float r[16]; int p = (k + 1) % 3, q = (k + 2) % 3; double c = cos(a[k]), s = sin(a[k]);
    ident(r); r[p * 5] = r[q * 5] = (float)c; r[p * 4 + q] = (float)s; r[q * 4 + p] = (float)-s;
    mul(m, r, m);
  }
}
static void axis_rot(double x, double y, double z, double deg, float *m) {
  double l = sqrt(x * x + y * y + z * z), c = cos(deg * D2R), s = sin(deg * D2R), t = 1 - c;
  ident(m);
  if (l == 0) return;
  x /= l; y /= l; z /= l;
  double r[3][3] = { { t * x * x + c, t * x * y + s * z, t * x * z - s * y },
                     { t * x * y - s * z, t * y * y + c, t * y * z + s * x },
                     { t * x * z + s * y, t * y * z - s * x, t * z * z + c } };
  for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) m[i * 4 + j] = (float)r[i][j];
}
static double minor3(const float *m, int r, int c) {
  double a[9]; int n = 0;
  for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) if (i != r && j != c) a[n++] = m[i * 4 + j];
  return a[0] * (a[4] * a[8] - a[5] * a[7]) - a[1] * (a[3] * a[8] - a[5] * a[6]) + a[2] * (a[3] * a[7] - a[4] * a[6]);
}
static void adjoint(const float *m, float *o) {
  float r[16];
  for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) r[j * 4 + i] = (float)(((i + j) % 2 ? -1 : 1) * minor3(m, i, j));
  memcpy(o, r, sizeof r);
}
static double det(const float *m) { double d = 0; for (int j = 0; j < 4; j++) d += (j % 2 ? -1 : 1) * m[j] * minor3(m, 0, j); return d; }
static int inverse(const float *m, float *o) {
  double d = det(m);
  if (d == 0) return 0;
  adjoint(m, o); for (int i = 0; i < 16; i++) o[i] = (float)(o[i] / d);
  return 1;
}
static void xform(const float *p, const float *m, float *o) {
  double r[4];
  for (int j = 0; j < 4; j++) r[j] = p[0] * m[j] + p[1] * m[4 + j] + p[2] * m[8 + j] + m[12 + j];
  if (r[3] == 0) r[3] = 1;
  for (int j = 0; j < 3; j++) o[j] = (float)(r[j] / r[3]);
}

API(void, Compute_Identity_Matrix)(float *m) { ident(m); }
API(void, Compute_Translation_Matrix)(double x, double y, double z, float *m) { ident(m); m[12] = (float)x; m[13] = (float)y; m[14] = (float)z; }
API(void, Compute_Scale_Matrix)(double x, double y, double z, float *m) { ident(m); m[0] = (float)x; m[5] = (float)y; m[10] = (float)z; }
API(void, Compute_Rotation_Matrix)(double x, double y, double z, float *m) { rot(x, y, z, m); }
API(void, Compute_Offaxis_Rotation)(double x, double y, double z, double deg, float *m) { axis_rot(x, y, z, deg, m); }
API(void, Compute_Offcenter_Rotation)(double ax, double ay, double az, double x, double y, double z, float *m) {
  float t[16], r[16];
  CSharp_Compute_Translation_Matrix(-x, -y, -z, t); rot(ax, ay, az, r); mul(t, r, m);
  CSharp_Compute_Translation_Matrix(x, y, z, t); mul(m, t, m);
}
API(void, Compute_Matrix_Product)(const float *a, const float *b, float *o) { mul(a, b, o); }
API(void, Compute_Matrix_Adjoint)(const float *m, float *o) { adjoint(m, o); }
API(double, Compute_Matrix_Determinant)(const float *m) { return det(m); }
API(B, Compute_Matrix_Inverse)(const float *m, float *o) { return (B)inverse(m, o); }
/* the rows of the 3x3 part made unit length: the matrix without its scale */
API(B, Compute_Normalized_Matrix)(const float *m, float *o) {
  float r[16]; memcpy(r, m, sizeof r);
  for (int i = 0; i < 3; i++) if (!unit(r + i * 4, r + i * 4)) return 0;
  memcpy(o, r, sizeof r); return 1;
}
API(void, Compute_Cross_Product)(const float *a, const float *b, float *o) { cross(a, b, o); }
API(double, Compute_Dot_Product)(const float *a, const float *b) { return dot(a, b); }
API(double, Compute_Vector_Length)(const float *a) { return sqrt(dot(a, a)); }
API(double, Compute_Vector_Angle)(const float *a, const float *b) {
  double l = sqrt(dot(a, a) * dot(b, b)), c = l ? dot(a, b) / l : 1;
  return acos(c > 1 ? 1 : c < -1 ? -1 : c) / D2R;
}
API(B, Compute_Normalized_Vector)(const float *a, float *o) { return (B)unit(a, o); }
API(void, Compute_Transformed_Points)(int n, const float *in, const float *m, float *out) { for (int i = 0; i < n; i++) xform(in + 3 * i, m, out + 3 * i); }
/* a plane (a,b,c,d) with ax+by+cz+d = 0 moves by the inverse of the matrix */
API(B, Compute_Transformed_Planes)(int n, const float *in, const float *m, float *out) {
  float v[16];
  if (!inverse(m, v)) return 0;
  for (int p = 0; p < n; p++) {
    float r[4];
    for (int j = 0; j < 4; j++) r[j] = v[j * 4] * in[p * 4] + v[j * 4 + 1] * in[p * 4 + 1] + v[j * 4 + 2] * in[p * 4 + 2] + v[j * 4 + 3] * in[p * 4 + 3];
    memcpy(out + p * 4, r, sizeof r);
  }
  return 1;
}
API(B, Compute_Transformed_Plane)(const float *in, const float *m, float *out) { return CSharp_Compute_Transformed_Planes(1, in, m, out); }

/* modelling and texture matrices: attributes of the open segment or geometry */
static void mat_set(const char *n, const float *m) { kv_put(&cur()->at, n, m, 64); }
static void mat_append(const char *n, const float *m) {
  KV *e = kv_get(cur()->at, n); float r[16];
  if (e) mul((float *)e->d, m, r); else memcpy(r, m, sizeof r);
  mat_set(n, r);
}
static int mat_get(Obj *o, const char *n, float *m) { KV *e = o ? kv_get(o->at, n) : NULL; if (e) memcpy(m, e->d, 64); else ident(m); return e != NULL; }
static void mat_show(const char *n, float *m, const char *fn) { if (!mat_get(cur(), n, m)) report(fn, 2, E_UNSET, 2, "no %s is set", n); }
static void mat_unset(const char *n, const char *fn) { if (!kv_del(&cur()->at, n)) report(fn, 2, E_UNSET, 2, "no %s is set", n); }
API(void, Set_Modelling_Matrix)(const float *m) { mat_set("modelling matrix", m); }
API(void, Append_Modelling_Matrix)(const float *m) { mat_append("modelling matrix", m); }
API(void, Show_Modelling_Matrix)(float *m) { mat_show("modelling matrix", m, "Show_Modelling_Matrix"); }
API(void, UnSet_Modelling_Matrix)(void) { mat_unset("modelling matrix", "UnSet_Modelling_Matrix"); }
API(void, Set_Texture_Matrix)(const float *m) { mat_set("texture matrix", m); }
API(void, Append_Texture_Matrix)(const float *m) { mat_append("texture matrix", m); }
API(void, Show_Texture_Matrix)(float *m) { mat_show("texture matrix", m, "Show_Texture_Matrix"); }
API(void, UnSet_Texture_Matrix)(void) { mat_unset("texture matrix", "UnSet_Texture_Matrix"); }
#define MOTION(W, n) \
  API(void, Rotate_##W)(double x, double y, double z) { float m[16]; rot(x, y, z, m); mat_append(n, m); } \
  API(void, Rotate_##W##_Offaxis)(double x, double y, double z, double d) { float m[16]; axis_rot(x, y, z, d, m); mat_append(n, m); } \
  API(void, Scale_##W)(double x, double y, double z) { float m[16]; CSharp_Compute_Scale_Matrix(x, y, z, m); mat_append(n, m); } \
  API(void, Translate_##W)(double x, double y, double z) { float m[16]; CSharp_Compute_Translation_Matrix(x, y, z, m); mat_append(n, m); }
MOTION(Object, "modelling matrix")
MOTION(Texture, "texture matrix")

/* the camera: an attribute of the open segment; motion starts from the default when none is set */
static Cam cam_default(void) { Cam c = { { 0, 0, -5 }, { 0, 0, 0 }, { 0, 1, 0 }, 2, 2, "perspective" }; return c; }
static int cam_of(Obj *o, Cam *c) { KV *e = o ? kv_get(o->at, "camera") : NULL; if (e) memcpy(c, e->d, sizeof *c); else *c = cam_default(); return e != NULL; }
static Cam cam_get(void) { Cam c; cam_of(cur(), &c); return c; }
static void cam_put(Cam c) { kv_put(&cur()->at, "camera", &c, sizeof c); }
static int cam_show(Cam *c, const char *fn) { if (cam_of(cur(), c)) return 1; report(fn, 2, E_UNSET, 2, "no camera is set"); return 0; }
/* the camera's frame: x to the right, y up, z from the position to the target */
static void cam_frame(const Cam *c, float *x, float *y, float *z) {
  float d[3] = { c->tgt[0] - c->pos[0], c->tgt[1] - c->pos[1], c->tgt[2] - c->pos[2] };
  unit(d, z); cross(c->up, z, x); unit(x, x); cross(z, x, y);
}
static void cam_view(const Cam *c, float *m) {
  float x[3], y[3], z[3], t[16];
  cam_frame(c, x, y, z); ident(m);
  for (int i = 0; i < 3; i++) { m[i * 4] = x[i]; m[i * 4 + 1] = y[i]; m[i * 4 + 2] = z[i]; }
  CSharp_Compute_Translation_Matrix(-c->pos[0], -c->pos[1], -c->pos[2], t); mul(t, m, m);
}
static void turn(float *p, const float *about, const float *axis, double deg) {
  float m[16], d[3] = { p[0] - about[0], p[1] - about[1], p[2] - about[2] };
  axis_rot(axis[0], axis[1], axis[2], deg, m); xform(d, m, d);
  for (int i = 0; i < 3; i++) p[i] = about[i] + d[i];
}
static void set3(float *v, double x, double y, double z) { v[0] = (float)x; v[1] = (float)y; v[2] = (float)z; }
static void get3(const float *v, float *x, float *y, float *z) { OUT(x, v[0]); OUT(y, v[1]); OUT(z, v[2]); }

API(void, Set_Camera)(const float *p, const float *t, const float *u, double w, double h, const char *proj) {
  Cam c = cam_default();
  memcpy(c.pos, p, 12); memcpy(c.tgt, t, 12); memcpy(c.up, u, 12); c.w = (float)w; c.h = (float)h;
  snprintf(c.proj, sizeof c.proj, "%s", proj ? proj : ""); cam_put(c);
}
API(void, Show_Camera)(float *p, float *t, float *u, float *w, float *h, char *proj) {
  Cam c; if (!cam_show(&c, "Show_Camera")) return;
  memcpy(p, c.pos, 12); memcpy(t, c.tgt, 12); memcpy(u, c.up, 12); OUT(w, c.w); OUT(h, c.h); sout(proj, c.proj);
}
API(void, Set_Camera_By_Volume)(const char *proj, double x0, double x1, double y0, double y1) {
  Cam c = cam_get();
  set3(c.tgt, (x0 + x1) / 2, (y0 + y1) / 2, 0); set3(c.pos, c.tgt[0], c.tgt[1], -5); set3(c.up, 0, 1, 0);
  c.w = (float)(x1 - x0); c.h = (float)(y1 - y0); snprintf(c.proj, sizeof c.proj, "%s", proj ? proj : ""); cam_put(c);
}
API(void, Show_Camera_By_Volume)(char *proj, float *x0, float *x1, float *y0, float *y1) {
  Cam c; if (!cam_show(&c, "Show_Camera_By_Volume")) return;
  sout(proj, c.proj); OUT(x0, c.tgt[0] - c.w / 2); OUT(x1, c.tgt[0] + c.w / 2); OUT(y0, c.tgt[1] - c.h / 2); OUT(y1, c.tgt[1] + c.h / 2);
}
#define CAM3(W, f) \
  API(void, Set_Camera_##W)(double x, double y, double z) { Cam c = cam_get(); set3(c.f, x, y, z); cam_put(c); } \
  API(void, Show_Camera_##W)(float *x, float *y, float *z) { Cam c; if (cam_show(&c, "Show_Camera_" #W)) get3(c.f, x, y, z); }
CAM3(Position, pos)
CAM3(Target, tgt)
CAM3(Up_Vector, up)
API(void, Set_Camera_Field)(double w, double h) { Cam c = cam_get(); c.w = (float)w; c.h = (float)h; cam_put(c); }
API(void, Show_Camera_Field)(float *w, float *h) { Cam c; if (cam_show(&c, "Show_Camera_Field")) { OUT(w, c.w); OUT(h, c.h); } }
API(void, Set_Camera_Projection)(const char *p) { Cam c = cam_get(); snprintf(c.proj, sizeof c.proj, "%s", p ? p : ""); cam_put(c); }
API(void, Show_Camera_Projection)(char *p) { Cam c; if (cam_show(&c, "Show_Camera_Projection")) sout(p, c.proj); }
API(void, UnSet_Camera)(void) { if (!kv_del(&cur()->at, "camera")) ERR(E_UNSET, "no camera is set"); }
API(void, Set_Camera_Near_Limit)(double l) { float f = (float)l; kv_put(&cur()->at, "camera near limit", &f, 4); }
API(B, Show_Camera_Near_Limit)(float *l) { KV *e = kv_get(cur()->at, "camera near limit"); if (e) OUT(l, *(float *)e->d); return e != NULL; }
API(void, UnSet_Camera_Near_Limit)(void) { if (!kv_del(&cur()->at, "camera near limit")) ERR(E_UNSET, "no camera near limit is set"); }

/* motion, in the camera's own frame */
API(void, Dolly_Camera)(double dx, double dy, double dz) {
  Cam c = cam_get(); float x[3], y[3], z[3];
  cam_frame(&c, x, y, z);
  for (int i = 0; i < 3; i++) { float d = (float)(dx * x[i] + dy * y[i] + dz * z[i]); c.pos[i] += d; c.tgt[i] += d; }
  cam_put(c);
}
API(void, Orbit_Camera)(double theta, double phi) {
  Cam c = cam_get(); float x[3], y[3], z[3];
  cam_frame(&c, x, y, z); turn(c.pos, c.tgt, y, theta);
  cam_frame(&c, x, y, z); turn(c.pos, c.tgt, x, phi); turn(c.up, (float[3]){ 0, 0, 0 }, x, phi);
  cam_put(c);
}
API(void, Pan_Camera)(double theta, double phi) {
  Cam c = cam_get(); float x[3], y[3], z[3];
  cam_frame(&c, x, y, z); turn(c.tgt, c.pos, y, theta);
  cam_frame(&c, x, y, z); turn(c.tgt, c.pos, x, phi); turn(c.up, (float[3]){ 0, 0, 0 }, x, phi);
  cam_put(c);
}
API(void, Roll_Camera)(double theta) {
  Cam c = cam_get(); float x[3], y[3], z[3];
  cam_frame(&c, x, y, z); turn(c.up, (float[3]){ 0, 0, 0 }, z, theta); cam_put(c);
}
API(void, Zoom_Camera)(double f) { Cam c = cam_get(); if (f <= 0) { ERR(E_ARG, "zoom %g is not positive", f); return; } c.w /= (float)f; c.h /= (float)f; cam_put(c); }

/* object -> world: the modelling matrices of a segment and its owners, nearest first */
void to_world(Obj *o, float *m) {
  float t[16]; ident(m);
  for (; o; o = o->owner) if (mat_get(o, "modelling matrix", t)) mul(m, t, m);
}
static Obj *cam_owner(Obj *o, Cam *c) { for (; o; o = o->owner) if (cam_of(o, c)) return o; cam_of(NULL, c); return NULL; }
/* a system's matrix from object coordinates: object, world, viewpoint, or the window (-1..1) */
static int sys_matrix(Obj *o, const char *sys, float *m, const char *fn) {
  float v[16]; Cam c;
  if (!strcasecmp(sys, "object")) { ident(m); return 1; }
  to_world(o, m);
  if (!strcasecmp(sys, "world")) return 1;
  cam_owner(o, &c); cam_view(&c, v);
  if (!strcasecmp(sys, "viewpoint")) { mul(m, v, m); return 1; }
  if (!strcasecmp(sys, "local window") || !strcasecmp(sys, "outer window")) {
    float s[16]; CSharp_Compute_Scale_Matrix(2 / c.w, 2 / c.h, 1, s); mul(m, v, m); mul(m, s, m); return 1;
  }
  report(fn, 2, E_ARG, 2, "unknown coordinate system '%s'", sys);
  return 0;
}
static B transform(Obj *o, const char *in, const char *out, float *m, const char *fn) {
  float a[16], b[16], ai[16];
  if (!o || !sys_matrix(o, in, a, fn) || !sys_matrix(o, out, b, fn) || !inverse(a, ai)) return 0;
  mul(ai, b, m); return 1;
}
static Obj *path_obj(int n, const K *keys, const char *fn) { Obj *o = n > 0 ? key_or_err(keys[0], fn) : cur_seg(); return o; }
API(B, Compute_Transform)(const char *seg, const char *in, const char *out, float *m) { return transform(PATH(seg), in, out, m, "Compute_Transform"); }
API(B, Compute_Transform_By_Path)(int n, const K *k, const char *in, const char *out, float *m) { return transform(path_obj(n, k, "Compute_Transform_By_Path"), in, out, m, "Compute_Transform_By_Path"); }
API(B, Compute_Coordinates)(const char *seg, const char *in, const float *p, const char *out, float *q) {
  float m[16]; if (!transform(PATH(seg), in, out, m, "Compute_Coordinates")) return 0; xform(p, m, q); return 1;
}
API(B, Compute_Coordinates_By_Path)(int n, const K *k, const char *in, const float *p, const char *out, float *q) {
  float m[16]; if (!transform(path_obj(n, k, "Compute_Coordinates_By_Path"), in, out, m, "Compute_Coordinates_By_Path")) return 0; xform(p, m, q); return 1;
}

/* bounds of the points of the geometry under a segment, in world coordinates */
typedef struct { int n; float lo[3], hi[3]; double sum[3]; float *p; int cap; } Bound;
static void gather(Obj *o, const char *filter, const float *up, Bound *b) {
  float m[16], t[16];
  if (!o) return;
  memcpy(m, up, 64);
  if (mat_get(o, "modelling matrix", t)) mul(t, m, m);
  if (is_geom(o)) {
    KV *e = kv_get(o->geo, "points");
    if (!e || (filter && *filter && !strstr(filter, o->type))) return;
    for (int i = 0; i + 3 <= e->len / 4; i += 3) {
      float q[3]; xform((float *)e->d + i, m, q);
      if (b->n == b->cap) { float *np = xalloc((b->cap = b->cap * 2 + 16) * 12); if (b->p) { memcpy(np, b->p, b->n * 12); xfree(b->p); } b->p = np; }
      memcpy(b->p + 3 * b->n++, q, 12);
    }
    return;
  }
  for (Obj *k = o->kids; k; k = k->next) gather(!strcasecmp(k->type, "include") ? obj_by_key(k->target) : k, filter, m, b);
}
static int bound(Obj *o, const char *filter, Bound *b) {
  float m[16]; ident(m); memset(b, 0, sizeof *b);
  for (Obj *w = o ? o->owner : NULL; w; w = w->owner) { float t[16]; if (mat_get(w, "modelling matrix", t)) mul(m, t, m); }
  gather(o, filter, m, b);
  for (int i = 0; i < b->n; i++) for (int j = 0; j < 3; j++) {
    float v = b->p[3 * i + j];
    if (!i || v < b->lo[j]) b->lo[j] = v;
    if (!i || v > b->hi[j]) b->hi[j] = v;
  }
  return b->n > 0;
}
static B cuboid(Obj *o, const char *f, float *lo, float *hi) {
  Bound b; if (!bound(o, f, &b)) return 0;
  memcpy(lo, b.lo, 12); memcpy(hi, b.hi, 12); xfree(b.p); return 1;
}
static B sphere(Obj *o, const char *f, float *c, float *r) {
  Bound b; double m = 0; if (!bound(o, f, &b)) return 0;
  for (int j = 0; j < 3; j++) c[j] = (b.lo[j] + b.hi[j]) / 2;
  for (int i = 0; i < b.n; i++) { float d[3] = { b.p[3 * i] - c[0], b.p[3 * i + 1] - c[1], b.p[3 * i + 2] - c[2] }; if (dot(d, d) > m) m = dot(d, d); }
  OUT(r, (float)sqrt(m)); xfree(b.p); return 1;
}
API(B, Compute_Circumcuboid)(const char *s, float *lo, float *hi) { return cuboid(PATH(s), NULL, lo, hi); }
API(B, Compute_Circumcuboid_By_Key)(K k, float *lo, float *hi) { return cuboid(KEY(k), NULL, lo, hi); }
API(B, Filter_Circumcuboid)(const char *s, const char *f, float *lo, float *hi) { return cuboid(PATH(s), f, lo, hi); }
API(B, Filter_Circumcuboid_By_Key)(K k, const char *f, float *lo, float *hi) { return cuboid(KEY(k), f, lo, hi); }
API(B, Compute_Circumsphere)(const char *s, float *c, float *r) { return sphere(PATH(s), NULL, c, r); }
API(B, Compute_Circumsphere_By_Key)(K k, float *c, float *r) { return sphere(KEY(k), NULL, c, r); }
API(B, Filter_Circumsphere)(const char *s, const char *f, float *c, float *r) { return sphere(PATH(s), f, c, r); }
API(B, Filter_Circumsphere_By_Key)(K k, const char *f, float *c, float *r) { return sphere(KEY(k), f, c, r); }
/* the extent on the window (-1..1) of what lies under a segment, seen through its camera */
static void extent(Obj *o, float *x0, float *x1, float *y0, float *y1) {
  Bound b; Cam c; float v[16], lo[2] = { 0, 0 }, hi[2] = { 0, 0 };
  if (o && bound(o, NULL, &b)) {
    cam_owner(o, &c); cam_view(&c, v);
    for (int i = 0; i < b.n; i++) {
      float q[3]; xform(b.p + 3 * i, v, q); q[0] *= 2 / c.w; q[1] *= 2 / c.h;
      for (int j = 0; j < 2; j++) { if (!i || q[j] < lo[j]) lo[j] = q[j]; if (!i || q[j] > hi[j]) hi[j] = q[j]; }
    }
    xfree(b.p);
  }
  OUT(x0, lo[0]); OUT(x1, hi[0]); OUT(y0, lo[1]); OUT(y1, hi[1]);
}
API(void, Compute_Screen_Extent)(const char *s, const char *opt, float *a, float *b, float *c, float *d) { (void)opt; extent(PATH(s), a, b, c, d); }
API(void, Compute_Screen_Extent_By_Key)(K k, const char *opt, float *a, float *b, float *c, float *d) { (void)opt; extent(KEY(k), a, b, c, d); }
API(void, Compute_Screen_Extent_By_Pat)(int n, const K *k, const char *opt, float *a, float *b, float *c, float *d) { (void)opt; extent(path_obj(n, k, "Compute_Screen_Extent_By_Pat"), a, b, c, d); }

/* the net camera and matrices along a key path: shown as the Show_* calls show them on their holder */
#define NET_SHOW(Net, attr, params, call) API(void, PShow_Net_##Net) params { if (net_push(c, k, attr, "PShow_Net_" #Net)) { call; nopen--; } }
NET_SHOW(Camera, "camera", (int c, const K *k, float *p, float *t, float *u, float *w, float *h, char *proj), CSharp_Show_Camera(p, t, u, w, h, proj))
NET_SHOW(Camera_By_Volume, "camera", (int c, const K *k, char *proj, float *x0, float *x1, float *y0, float *y1), CSharp_Show_Camera_By_Volume(proj, x0, x1, y0, y1))
NET_SHOW(Camera_Field, "camera", (int c, const K *k, float *w, float *h), CSharp_Show_Camera_Field(w, h))
NET_SHOW(Camera_Position, "camera", (int c, const K *k, float *x, float *y, float *z), CSharp_Show_Camera_Position(x, y, z))
NET_SHOW(Camera_Target, "camera", (int c, const K *k, float *x, float *y, float *z), CSharp_Show_Camera_Target(x, y, z))
NET_SHOW(Camera_Up_Vector, "camera", (int c, const K *k, float *x, float *y, float *z), CSharp_Show_Camera_Up_Vector(x, y, z))
NET_SHOW(Camera_Projection, "camera", (int c, const K *k, char *p), CSharp_Show_Camera_Projection(p))
NET_SHOW(Modelling_Matrix, "modelling matrix", (int c, const K *k, float *m), CSharp_Show_Modelling_Matrix(m))
NET_SHOW(Texture_Matrix, "texture matrix", (int c, const K *k, float *m), CSharp_Show_Texture_Matrix(m))
API(B, PShow_Net_Camera_Near_Limit)(int c, const K *k, float *l) {
  Obj *o = net_obj(c, k, "camera near limit", 1, NULL); KV *e = o ? kv_get(o->at, "camera near limit") : NULL;
  if (e) OUT(l, *(float *)e->d);
  return e != NULL;
}
