/*
 * STAND-IN for the native graphics engine hcs1922_x64, which can't be had here and is not part
 * of this project. It keeps the engine's state in memory (segment tree, keys, geometry,
 * attributes, definitions, searches) so that the C# binding in src/ can run; it draws nothing.
 * This header holds the shared types and helpers of every file in this folder.
 */
#ifndef HCS_H
#define HCS_H
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdarg.h>
#include <math.h>

#define API(ret, name) __attribute__((visibility("default"))) ret CSharp_##name
typedef unsigned char B;
typedef int64_t K;

/* one named blob: attributes, geometry fields, definitions */
typedef struct KV { struct KV *next; char *n; int len; char d[]; } KV;

/* a segment, or an item inside one (geometry, include, style, reference) */
typedef struct Obj {
  K key, orig; char type[32]; char *name; char scope[16];
  struct Obj *owner, *kids, *next;
  K target; char *cond; int prio;
  KV *at;   /* attributes */
  KV *geo;  /* geometry fields */
  KV *per;  /* per-face, -vertex and -edge attributes */
} Obj;

/* what Open_* made current */
typedef struct { Obj *o; char kind[16]; int a, b; } Open;

typedef void (*errfunc)(int, int, int, int, char **, int, char **);

/* a search: texts with keys, taken at Begin and given one by one by Find */
typedef struct { int on, n, i, cap; char **t; K *k; void **p; int *a, *b; } Search;

extern Obj *root;
extern Open opens[64];
extern int nopen;
extern KV *defs;   /* definitions: "kind:name" */

void *xalloc(size_t n);
void xfree(void *p);
char *xstrdup(const char *s);
void report(const char *fn, int cat, int spec, int sev, const char *fmt, ...);
/* an API function's own name, without "CSharp_" */
#define FN (__func__ + 7)
#define ERR(spec, ...) report(FN, 2, spec, 2, __VA_ARGS__)
enum { E_KEY = 1, E_OPEN, E_UNSET, E_NAME, E_SEARCH, E_PATH, E_ARG };

KV *kv_get(KV *l, const char *n);
KV *kv_put(KV **l, const char *n, const void *d, int len);
int kv_del(KV **l, const char *n);
void kv_free(KV **l);
#define kv_puts(l, n, s) kv_put(l, n, s, (int)strlen(s) + 1)

Obj *obj_by_key(K k);
Obj *key_or_err(K k, const char *fn);
#define KEY(k) key_or_err(k, FN)
Obj *seg_path(const char *path, int create);
Obj *path_or_err(const char *path, const char *fn);
#define PATH(p) path_or_err(p, FN)
Obj *cur_seg(void);
Obj *cur(void);
Obj *new_obj(Obj *owner, const char *type);
void del_obj(Obj *o);
void seg_name(Obj *o, char *out);
int is_geom(Obj *o);
Obj *new_item(const char *type);
Obj *copy_obj(Obj *o, Obj *owner);

/* option strings: "a=1,b,c=(x,y)" */
void opt_merge(KV **l, const char *attr, const char *s);
int opt_one(const char *list, const char *name, char *out);
void opt_drop(KV **l, const char *attr, const char *name);
int splitopts(const char *s, char names[][64], char vals[][256], int max);

/* copy to a caller's buffer; NULL is allowed */
#define OUT(p, v) do { if (p) *(p) = (v); } while (0)
static inline void sout(char *b, const char *s) { if (b) strcpy(b, s ? s : ""); }

/* searches and definitions */
const char *unpack(const char *d, int i);
void s_add(Search *s, const char *t, K k, void *p, int a, int b);
extern errfunc handlers[32];
extern int nhandlers;
void push_open(Obj *o, const char *kind, int a, int b);
int pop_open(const char *kind, const char *fn);
void reset_all(void);
API(void, Report_Error)(int cat, int spec, int sev, int msgc, char **msgv, int stackc, char **stackv);
void search_reset(void);
void select_reset(void);
void mem_usage(int *a, int *b);
int expand(const char *path, char *out);
/* the net attribute along a key path; net_push makes its holder current until nopen-- */
Obj *net_obj(int n, const K *k, const char *attr, int quiet, const char *fn);
int net_push(int n, const K *k, const char *attr, const char *fn);
/* bytes of one unit of text in the named encoding, and the units before a zero one */
int enc_unit(const char *enc);
int enc_len(const B *s, int u);
/* three-float vectors */
static inline double dot(const float *a, const float *b) { return (double)a[0] * b[0] + (double)a[1] * b[1] + (double)a[2] * b[2]; }
static inline void sub(const float *a, const float *b, float *o) { for (int i = 0; i < 3; i++) o[i] = a[i] - b[i]; }
static inline void cross(const float *a, const float *b, float *o) {
  float r[3] = { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
  memcpy(o, r, sizeof r);
}
/* a in unit length into o; 0, with o left as it was, when a has no length */
static inline int unit(const float *a, float *o) {
  double l = sqrt(dot(a, a));
  if (l == 0) return 0;
  for (int i = 0; i < 3; i++) o[i] = (float)(a[i] / l);
  return 1;
}
/* where the ray o + t d meets the triangle a, b, c: t, or -1 when it misses (Moller and Trumbore) */
double ray_tri(const float *o, const float *d, const float *a, const float *b, const float *c);
/* faces of a shell, mesh or polygon in face-list form (*f allocated); points of a curve sampled */
int geo_faces(Obj *o, const float **p, int *np, int **f);
int curve_points(Obj *o, float **out);
void newell(const float *p, const int *idx, int n, float *out);
/* the matrix from o's own coordinates to the world's: its modelling matrix and its owners' */
void to_world(Obj *o, float *m);
#endif
