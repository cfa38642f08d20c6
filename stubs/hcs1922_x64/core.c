/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * The core: memory, named blobs, the segment tree and its keys, paths, error reports.
 */
#include "hcs.h"

Obj *root;
Open opens[64];
int nopen;
KV *defs;
static Obj **all;
static int nall, capall;
static K nextkey = -1;
static long inuse, peak;
errfunc handlers[32];
int nhandlers;
char lasterr[1024];
int lastcat, lastspec, haserr;

void *xalloc(size_t n) {
  size_t *p = calloc(1, n + sizeof(size_t));
  *p = n; inuse += (long)n; if (inuse > peak) peak = inuse;
  return p + 1;
}
void xfree(void *q) { if (q) { size_t *p = (size_t *)q - 1; inuse -= (long)*p; free(p); } }
char *xstrdup(const char *s) { char *d = xalloc(strlen(s ? s : "") + 1); strcpy(d, s ? s : ""); return d; }
void mem_usage(int *a, int *b) { OUT(a, (int)peak); OUT(b, (int)inuse); }

/* Each handler gets the message lines; Show_Error keeps the last. */
static void deliver(int cat, int spec, int sev, int msgc, char **msgv, int stackc, char **stackv) {
  lasterr[0] = 0;
  for (int i = 0; i < msgc; i++) {
    if (i) strncat(lasterr, "\n", sizeof lasterr - strlen(lasterr) - 1);
    strncat(lasterr, msgv[i] ? msgv[i] : "", sizeof lasterr - strlen(lasterr) - 1);
  }
  lastcat = cat; lastspec = spec; haserr = 1;
  errfunc h[32]; int n = nhandlers;
  memcpy(h, handlers, sizeof h);
  for (int i = 0; i < n; i++) h[i](cat, spec, sev, msgc, msgv, stackc, stackv);
}

void report(const char *fn, int cat, int spec, int sev, const char *fmt, ...) {
  char msg[512]; va_list ap;
  va_start(ap, fmt); vsnprintf(msg, sizeof msg, fmt, ap); va_end(ap);
  char *lines[2] = { (char *)fn, msg }, *stack[1] = { (char *)fn };
  deliver(cat, spec, sev, 2, lines, 1, stack);
}

API(void, Define_Error_Handler)(errfunc f) { if (nhandlers < 32) handlers[nhandlers++] = f; }
API(void, UnDefine_Error_Handler)(errfunc f) {
  for (int i = 0; i < nhandlers; i++)
    if (handlers[i] == f) { memmove(handlers + i, handlers + i + 1, (size_t)(nhandlers - i - 1) * sizeof f); nhandlers--; return; }
  ERR(E_NAME, "no such error handler");
}
API(void, Report_Error)(int cat, int spec, int sev, int msgc, char **msgv, int stackc, char **stackv) {
  deliver(cat, spec, sev, msgc, msgv, stackc, stackv);
}
API(B, Show_Error)(char *buf, int *cat, int *spec) {
  if (!haserr) return 0;
  sout(buf, lasterr); OUT(cat, lastcat); OUT(spec, lastspec);
  return 1;
}

/* named blobs */
KV *kv_get(KV *l, const char *n) { for (; l; l = l->next) if (!strcasecmp(l->n, n)) return l; return NULL; }
KV *kv_put(KV **l, const char *n, const void *d, int len) {
  kv_del(l, n);
  KV *e = xalloc(sizeof(KV) + (size_t)(len > 0 ? len : 0) + 1);
  e->n = xstrdup(n); e->len = len;
  if (d && len > 0) memcpy(e->d, d, (size_t)len);
  KV **t = l; while (*t) t = &(*t)->next;   /* keep the order things were set in */
  *t = e; return e;
}
int kv_del(KV **l, const char *n) {
  for (; *l; l = &(*l)->next)
    if (!strcasecmp((*l)->n, n)) { KV *e = *l; *l = e->next; xfree(e->n); xfree(e); return 1; }
  return 0;
}
void kv_free(KV **l) { while (*l) kv_del(l, (*l)->n); }

/* objects and keys */
Obj *obj_by_key(K k) {
  for (int i = 0; i < nall; i++) if (all[i] && all[i]->key == k) return all[i];
  for (int i = 0; i < nall; i++) if (all[i] && all[i]->orig == k) return all[i];
  return NULL;
}
Obj *key_or_err(K k, const char *fn) {
  Obj *o = obj_by_key(k);
  if (!o) report(fn, 2, E_KEY, 2, "key %lld is not valid", (long long)k);
  return o;
}
static void link_in(Obj *o, Obj *owner) {
  o->owner = owner; o->next = NULL;
  if (!owner) return;
  Obj **t = &owner->kids; while (*t) t = &(*t)->next;
  *t = o;
}
static void unlink_obj(Obj *o) {
  if (!o->owner) return;
  for (Obj **t = &o->owner->kids; *t; t = &(*t)->next) if (*t == o) { *t = o->next; break; }
  o->owner = NULL;
}
Obj *new_obj(Obj *owner, const char *type) {
  Obj *o = xalloc(sizeof *o);
  o->key = o->orig = nextkey--;
  snprintf(o->type, sizeof o->type, "%s", type);
  if (nall == capall) {
    Obj **n = xalloc(sizeof *n * (size_t)(capall = capall ? capall * 2 : 256));
    if (all) { memcpy(n, all, sizeof *n * (size_t)nall); xfree(all); }
    all = n;
  }
  all[nall++] = o;
  link_in(o, owner);
  return o;
}
void del_obj(Obj *o) {
  while (o->kids) del_obj(o->kids);
  unlink_obj(o);
  for (int i = 0; i < nopen; i++)
    if (opens[i].o == o) { memmove(opens + i, opens + i + 1, sizeof *opens * (size_t)(nopen - i - 1)); nopen--; i--; }
  for (int i = 0; i < nall; i++) if (all[i] == o) all[i] = NULL;
  kv_free(&o->at); kv_free(&o->geo); kv_free(&o->per);
  xfree(o->name); xfree(o->cond); xfree(o);
}
int is_geom(Obj *o) {
  return strcmp(o->type, "segment") && strcmp(o->type, "include") && strcmp(o->type, "style") &&
         strcmp(o->type, "reference");
}
static K mapfrom[4096], mapto[4096];
static int nmap;
Obj *copy_obj(Obj *o, Obj *owner) {
  Obj *c = new_obj(NULL, o->type);
  if (nmap < 4096) { mapfrom[nmap] = o->key; mapto[nmap++] = c->key; }
  c->name = o->name ? xstrdup(o->name) : NULL; c->cond = o->cond ? xstrdup(o->cond) : NULL;
  c->target = o->target; c->prio = o->prio;
  for (KV *e = o->at; e; e = e->next) kv_put(&c->at, e->n, e->d, e->len);
  for (KV *e = o->geo; e; e = e->next) kv_put(&c->geo, e->n, e->d, e->len);
  for (KV *e = o->per; e; e = e->next) kv_put(&c->per, e->n, e->d, e->len);
  for (Obj *k = o->kids; k; k = k->next) copy_obj(k, c);
  link_in(c, owner);   /* last, so that a copy into the segment's own tree copies what was there */
  return c;
}

/* paths */
Obj *cur_seg(void) {
  for (int i = nopen - 1; i >= 0; i--) if (!strcmp(opens[i].kind, "segment") || !strcmp(opens[i].kind, "lod")) return opens[i].o;
  return root;
}
Obj *cur(void) {
  for (int i = nopen - 1; i >= 0; i--)
    if (strstr("segment geometry face vertex edge", opens[i].kind)) return opens[i].o;
  return root;
}
static Obj *child(Obj *s, const char *name, int create) {
  for (Obj *k = s->kids; k; k = k->next)
    if (!strcmp(k->type, "segment") && !strcasecmp(k->name, name)) return k;
  if (!create) return NULL;
  Obj *k = new_obj(s, "segment"); k->name = xstrdup(name);
  return k;
}
/* "?alias/rest" becomes the alias's path followed by rest */
int expand(const char *path, char *out) {
  out[0] = 0;
  if (path && path[0] == '?') {
    char name[256]; int n = (int)strcspn(path, "/");
    snprintf(name, sizeof name, "alias:%.*s", n, path);
    KV *a = kv_get(defs, name);
    if (!a) return 0;
    snprintf(out, 4096, "%s%s", a->d, path + n);
    return 1;
  }
  snprintf(out, 4096, "%s", path ? path : "");
  return 1;
}
Obj *seg_path(const char *path, int create) {
  char buf[4096], part[256];
  if (!expand(path, buf)) return NULL;
  const char *p = buf;
  Obj *s = *p == '/' ? root : cur_seg();
  while (*p) {
    while (*p == '/') p++;
    int n = (int)strcspn(p, "/");
    if (!n) break;
    snprintf(part, sizeof part, "%.*s", n, p); p += n;
    if (!strcmp(part, ".")) continue;
    if (!strcmp(part, "..")) { if (!s->owner) return NULL; s = s->owner; continue; }
    if (!(s = child(s, part, create))) return NULL;
  }
  return s;
}
Obj *path_or_err(const char *path, const char *fn) {
  Obj *o = seg_path(path, 0);
  if (!o) report(fn, 2, E_PATH, 2, "segment '%s' does not exist", path ? path : "");
  return o;
}
void seg_name(Obj *o, char *out) {
  if (!o->owner) { strcpy(out, "/"); return; }
  char up[4096]; seg_name(o->owner, up);
  snprintf(out, 4096, "%s%s%s", strcmp(up, "/") ? up : "", "/", o->name ? o->name : "");
}
Obj *new_item(const char *type) { return new_obj(cur_seg(), type); }

/* parent of "a/b/c" made if need be, and the last name left in *name */
static Obj *parent_of(const char *path, char *name) {
  char buf[4096]; if (!expand(path, buf)) return NULL;
  char *sl = strrchr(buf, '/');
  if (!sl) { strcpy(name, buf); return cur_seg(); }
  strcpy(name, sl + 1);
  if (sl == buf) return root;
  *sl = 0;
  return seg_path(buf, 1);
}

API(void, Restart_Ink)(void);
void reset_all(void) {
  if (root) del_obj(root);
  kv_free(&defs); search_reset(); select_reset(); CSharp_Restart_Ink();
  nopen = 0; nall = 0; nextkey = -1; haserr = 0; nhandlers = 0; nmap = 0;
  if (all) { xfree(all); all = NULL; capall = 0; }
  root = new_obj(NULL, "segment"); root->name = xstrdup("");
}
__attribute__((constructor)) static void init(void) { reset_all(); }

/* segments */
static void push(Obj *o, const char *kind, int a, int b) {
  if (nopen < 64) { opens[nopen].o = o; snprintf(opens[nopen].kind, 16, "%s", kind); opens[nopen].a = a; opens[nopen++].b = b; }
}
void push_open(Obj *o, const char *kind, int a, int b) { push(o, kind, a, b); }
int pop_open(const char *kind, const char *fn) {
  if (nopen && !strcmp(opens[nopen - 1].kind, kind)) { nopen--; return 1; }
  report(fn, 2, E_OPEN, 2, "no %s is open", kind);
  return 0;
}
API(K, Open_Segment)(const char *p) {
  Obj *s = seg_path(p, 1);
  if (!s) { ERR(E_PATH, "segment '%s' can't be made", p ? p : ""); return 0; }
  push(s, "segment", 0, 0); return s->key;
}
API(void, Open_Segment_By_Key)(K k) { Obj *s = KEY(k); if (s) push(s, "segment", 0, 0); }
API(K, Open_Segment_Key_By_Key)(K k, const char *name) {
  Obj *s = KEY(k); if (!s) return 0;
  push(s, "segment", 0, 0); Obj *o = seg_path(name, 1); nopen--;
  if (!o) { ERR(E_PATH, "segment '%s' can't be made", name ? name : ""); return 0; }
  push(o, "segment", 0, 0); return o->key;
}
API(void, Close_Segment)(void) { pop_open("segment", "Close_Segment"); }
API(K, Create_Segment)(const char *p) {
  Obj *s = seg_path(p, 1);
  if (!s) { ERR(E_PATH, "segment '%s' can't be made", p ? p : ""); return 0; }
  return s->key;
}
API(K, Create_Segment_Key_By_Key)(K k, const char *name) {
  Obj *s = KEY(k); if (!s) return 0;
  push(s, "segment", 0, 0); K r = CSharp_Create_Segment(name); nopen--;
  return r;
}
API(void, Delete_Segment)(const char *p) { Obj *s = PATH(p); if (s && s != root) del_obj(s); }
API(void, Delete_By_Key)(K k) { Obj *s = KEY(k); if (s && s != root) del_obj(s); }
/* o moved under owner, unless owner is o or lies below it */
static void move_to(Obj *o, Obj *owner, const char *name, const char *fn) {
  for (Obj *p = owner; p; p = p->owner) if (p == o) { report(fn, 2, E_PATH, 2, "a segment can't move into itself"); return; }
  unlink_obj(o); link_in(o, owner);
  if (name) { xfree(o->name); o->name = xstrdup(name); }
}
static void move_seg(Obj *s, const char *newpath, const char *fn) {
  char name[4096]; Obj *p = parent_of(newpath, name);
  if (!p) { report(fn, 2, E_PATH, 2, "segment '%s' does not exist", newpath); return; }
  move_to(s, p, name, fn);
}
API(void, Rename_Segment)(const char *old, const char *nw) {
  Obj *s = PATH(old);
  if (s && !strchr(nw, '/')) move_to(s, s->owner, nw, FN);
  else if (s) move_seg(s, nw, FN);
}
API(void, Move_Segment)(const char *old, const char *nw) { Obj *s = PATH(old); if (s) move_seg(s, nw, FN); }
API(void, Move_By_Key)(K k, const char *nw) { Obj *o = KEY(k), *s = o ? PATH(nw) : NULL; if (s) move_to(o, s, NULL, FN); }
API(void, Move_Key_By_Key)(K k, K to) { Obj *o = KEY(k), *s = o ? KEY(to) : NULL; if (s) move_to(o, s, NULL, FN); }
API(K, Copy_Segment)(const char *old, const char *nw) {
  Obj *s = PATH(old); char name[4096]; if (!s) return 0;
  Obj *p = parent_of(nw, name);
  if (!p) { ERR(E_PATH, "segment '%s' does not exist", nw); return 0; }
  Obj *c = copy_obj(s, p); xfree(c->name); c->name = xstrdup(name);
  return c->key;
}
API(K, Copy_Segment_With_Mapping)(const char *old, const char *nw, int n, const K *in, K *out) {
  nmap = 0; K r = CSharp_Copy_Segment(old, nw);
  for (int i = 0; i < n; i++) {
    out[i] = 0;
    for (int j = 0; j < nmap; j++) if (mapfrom[j] == in[i]) out[i] = mapto[j];
  }
  return r;
}
API(void, Show_Segment)(K k, char *buf) { Obj *o = KEY(k); char p[4096]; if (o) { seg_name(o->owner && is_geom(o) ? o->owner : o, p); sout(buf, p); } }
static K owner_of(Obj *o, char *buf, const char *fn) {
  if (!o) return 0;
  if (!o->owner) { report(fn, 2, E_PATH, 2, "the root has no owner"); return 0; }
  char p[4096]; seg_name(o->owner, p); sout(buf, p);
  return o->owner->key;
}
API(K, Show_Owner)(const char *p, char *buf) { return owner_of(PATH(p), buf, FN); }
API(K, Show_Owner_By_Key)(K k, char *buf) { return owner_of(KEY(k), buf, FN); }

/* Show_Existence: the sum, over the filter's names, of what the object holds of each */
static int is_attr_name(Obj *o, const char *n) {
  if (kv_get(o->at, n)) return 1;
  for (KV *e = o->at; e; e = e->next) if (!strncasecmp(e->n, n, strlen(n)) && e->n[strlen(n)] == ':') return 1;
  return 0;
}
static int exist(Obj *o, const char *filter) {
  char names[32][64], vals[32][256]; int c = 0;
  int n = splitopts(filter && *filter ? filter : "self", names, vals, 32);
  for (int i = 0; i < n; i++) {
    char *f = names[i]; size_t l = strlen(f); int given = is_attr_name(o, f);   /* "heuristics" as given */
    if (l > 1 && f[l - 1] == 's' && strcasecmp(f, "geometries") && strcasecmp(f, "attributes")) f[--l] = 0;
    if (!strcasecmp(f, "self") || !strcasecmp(f, "first match")) { c++; continue; }
    if (!strncasecmp(f, "attribute", 9)) { for (KV *e = o->at; e; e = e->next) c++; continue; }
    int any = !strcasecmp(f, "everything") || !strcasecmp(f, "content");
    for (Obj *k = o->kids; k; k = k->next)
      if (any || !strcasecmp(k->type, f) || (!strcasecmp(f, "subsegment") && !strcmp(k->type, "segment")) ||
          ((!strcasecmp(f, "geometry") || !strcasecmp(f, "geometries")) && is_geom(k)))
        c++;
    c += given || is_attr_name(o, f);
  }
  return c;
}
static void ascii(const uint16_t *w, char *out) { int i = 0; for (; w && w[i] && i < 1023; i++) out[i] = (char)w[i]; out[i] = 0; }
API(int, Show_Existence)(const char *f) { return exist(cur(), f); }
API(int, Show_Existence_By_Key)(K k, const char *f) { Obj *o = KEY(k); return o ? exist(o, f) : 0; }
API(int, Show_Existence_Unicode)(const uint16_t *w) { char f[1024]; ascii(w, f); return exist(cur(), f); }
API(int, Show_Existence_Unicode_By_K)(K k, const uint16_t *w) { char f[1024]; ascii(w, f); return CSharp_Show_Existence_By_Key(k, f); }
API(int, QShow_Existence)(const char *p, const char *f) { Obj *o = seg_path(p, 0); return o ? exist(o, f) : 0; }
API(int, QShow_Existence_Unicode)(const char *p, const uint16_t *w) { char f[1024]; ascii(w, f); return CSharp_QShow_Existence(p, f); }
API(void, Show_Key_Type)(K k, char *buf) { Obj *o = KEY(k); sout(buf, o ? o->type : "invalid"); }
API(void, Show_Key_Status)(K k, char *buf) { sout(buf, obj_by_key(k) ? "valid" : "invalid"); }
API(K, Renumber_Key)(K old, K nw, const char *scope) {
  Obj *o = KEY(old); if (!o) return 0;
  if (obj_by_key(nw) && obj_by_key(nw) != o) { ERR(E_KEY, "key %lld is in use", (long long)nw); return 0; }
  o->key = nw; snprintf(o->scope, sizeof o->scope, "%s", scope && *scope ? scope : "global");
  return nw;
}
API(K, Show_Renumbered_Key)(K k, char *scope) { Obj *o = KEY(k); if (!o) return 0; sout(scope, o->scope[0] ? o->scope : "none"); return o->orig; }

/* includes, styles, references and their conditional forms: items that point at a key */
static K pointer_item(const char *type, Obj *owner, Obj *target, const char *cond) {
  if (!owner || !target) return 0;
  Obj *o = new_obj(owner, type); o->target = target->key;
  if (cond) o->cond = xstrdup(cond);
  return o->key;
}
#define PTR_FAMILY(Name, type) \
  API(K, Name)(const char *p) { return pointer_item(type, cur_seg(), PATH(p), NULL); } \
  API(K, Name##_By_Key)(K k) { return pointer_item(type, cur_seg(), KEY(k), NULL); }
PTR_FAMILY(Include_Segment, "include")
PTR_FAMILY(Style_Segment, "style")
PTR_FAMILY(Reference_Geometry, "reference")
API(K, Include_Segment_Key_By_Key)(K k, K owner) { Obj *t = KEY(k); return t ? pointer_item("include", KEY(owner), t, NULL) : 0; }
API(K, Style_Segment_Key_By_Key)(K k, K owner) { Obj *t = KEY(k); return t ? pointer_item("style", KEY(owner), t, NULL) : 0; }
API(K, Reference_Geometry_Key_By_Ke)(K k, K owner) { Obj *t = KEY(k); return t ? pointer_item("reference", KEY(owner), t, NULL) : 0; }
#define COND_FAMILY(Name, type) \
  API(K, Name)(const char *p, const char *c) { return pointer_item(type, cur_seg(), PATH(p), c); } \
  API(K, Name##_By_Key)(K k, const char *c) { return pointer_item(type, cur_seg(), KEY(k), c); }
COND_FAMILY(Conditional_Include, "include")
COND_FAMILY(Conditional_Style, "style")
COND_FAMILY(Conditional_Reference, "reference")
API(K, Conditional_Include_Key_By_Ke)(K k, const char *c, K owner) { Obj *t = KEY(k); return t ? pointer_item("include", KEY(owner), t, c) : 0; }

static Obj *pointer_of(K k, const char *type, const char *fn) {
  Obj *o = key_or_err(k, fn);
  if (o && strcmp(o->type, type)) { report(fn, 2, E_KEY, 2, "key %lld is not a %s", (long long)k, type); return NULL; }
  return o;
}
static K show_target(K k, const char *type, char *path, char *cond, const char *fn) {
  Obj *o = pointer_of(k, type, fn), *t = o ? obj_by_key(o->target) : NULL;
  if (!o) return 0;
  if (o->name) {   /* a named style finds its segment when asked */
    char n[300]; snprintf(n, sizeof n, "named_style:%s", o->name);
    KV *d = kv_get(defs, n); t = d ? seg_path(d->d, 0) : NULL;
  }
  char p[4096] = ""; if (t) seg_name(t, p);
  sout(path, p); sout(cond, o->cond);
  return t ? t->key : 0;
}
API(K, Show_Include_Segment)(K k, char *p) { return show_target(k, "include", p, NULL, "Show_Include_Segment"); }
API(K, Show_Style_Segment)(K k, char *p) { return show_target(k, "style", p, NULL, "Show_Style_Segment"); }
API(K, Show_Reference_Geometry)(K k) { return show_target(k, "reference", NULL, NULL, "Show_Reference_Geometry"); }
API(void, Show_Reference_Geometry_Filt)(K k, char *c) { show_target(k, "reference", NULL, c, "Show_Reference_Geometry_Filt"); }
API(void, Show_Conditional_Include)(K k, char *p, char *c) { show_target(k, "include", p, c, "Show_Conditional_Include"); }
API(void, Show_Conditional_Style)(K k, char *p, char *c) { show_target(k, "style", p, c, "Show_Conditional_Style"); }
API(K, Show_Conditional_Reference)(K k, char *c) { return show_target(k, "reference", NULL, c, "Show_Conditional_Reference"); }
static int ref_keys(K k, K *out, const char *fn) {
  Obj *o = key_or_err(k, fn); int n = 0;
  if (!o) return 0;
  if (!strcmp(o->type, "reference")) { if (out) out[0] = o->target; return 1; }
  for (Obj *c = o->kids; c; c = c->next) if (!strcmp(c->type, "reference")) { if (out) out[n] = c->target; n++; }
  return n;
}
API(void, Show_Reference_Keys_Count)(K k, int *n) { OUT(n, ref_keys(k, NULL, FN)); }
API(void, Show_Reference_Keys)(K k, int *n, K *keys) { OUT(n, ref_keys(k, keys, FN)); }
API(K, Named_Style_Segment)(const char *name) { Obj *o = new_item("style"); o->name = xstrdup(name); return o->key; }
API(K, Named_Style_Segment_By_Key)(K k, const char *name) {
  Obj *s = KEY(k); if (!s) return 0;
  Obj *o = new_obj(s, "style"); o->name = xstrdup(name); return o->key;
}
API(void, Show_Named_Style_Segment)(K k, char *name) { Obj *o = pointer_of(k, "style", "Show_Named_Style_Segment"); if (o) sout(name, o->name); }

/* flushing, order and priority */
static void flush(Obj *s, const char *filter) {
  char names[32][64], vals[32][256];
  int n = splitopts(filter && *filter ? filter : "everything", names, vals, 32);
  for (int i = 0; i < n; i++) {
    const char *f = names[i];
    int every = !strcasecmp(f, "everything");
    if (every || !strncasecmp(f, "attribute", 9)) kv_free(&s->at);
    for (Obj *k = s->kids, *nx; k; k = nx) {
      nx = k->next;
      if (every || !strncasecmp(f, k->type, strlen(k->type)) || (!strncasecmp(f, "geometr", 7) && is_geom(k)) ||
          (!strncasecmp(f, "subsegment", 10) && !strcmp(k->type, "segment")))
        del_obj(k);
    }
  }
}
API(void, Flush_Contents)(const char *p, const char *f) { Obj *s = PATH(p); if (s) flush(s, f); }
API(void, Flush_Attributes)(const char *p) { Obj *s = PATH(p); if (s) flush(s, "attributes"); }
API(void, Flush_Geometry)(const char *p) { Obj *s = PATH(p); if (s) flush(s, "geometry"); }
API(void, Flush_By_Key)(K k) { Obj *s = KEY(k); if (s) flush(s, "everything"); }
static void to_front(Obj *o) { if (o && o->owner) { Obj *s = o->owner; unlink_obj(o); link_in(o, s); } }
API(void, Bring_To_Front)(const char *p) { to_front(PATH(p)); }
API(void, Bring_To_Front_By_Key)(K k) { to_front(KEY(k)); }
API(void, Set_Priority)(K k, int p) { Obj *o = KEY(k); if (o) o->prio = p; }
API(void, Show_Priority)(K k, int *p) { Obj *o = KEY(k); if (o) OUT(p, o->prio); }
API(void, Show_Priority_Range)(K k, int *lo, int *hi) {
  Obj *o = KEY(k); int a = 0, b = 0, first = 1;
  if (!o) return;
  for (Obj *c = o->kids; c; c = c->next, first = 0) {
    if (first || c->prio < a) a = c->prio;
    if (first || c->prio > b) b = c->prio;
  }
  OUT(lo, a); OUT(hi, b);
}

/* optimizing drops the empty segments below the one given; keys of what stays are kept */
static int drop_empty(Obj *s) {
  for (Obj *k = s->kids, *nx; k; k = nx) { nx = k->next; if (!strcmp(k->type, "segment") && drop_empty(k)) del_obj(k); }
  return !s->kids && !s->at;
}
API(void, Optimize_Segment_Tree)(const char *p, const char *opts) { Obj *s = PATH(p); (void)opts; if (s) for (Obj *k = s->kids, *nx; k; k = nx) { nx = k->next; if (!strcmp(k->type, "segment") && drop_empty(k)) del_obj(k); } }
API(void, Optimize_Segment_Tree_By_Key)(K k, const char *opts) { Obj *s = KEY(k); char p[4096]; if (s) { seg_name(s, p); CSharp_Optimize_Segment_Tree(p, opts); } }
API(void, Show_Optimized_Mapping)(const char *p, const char *dir, K k, K owner, int n, K *ok, K *oowner, int *found) {
  (void)p; (void)dir; (void)n;
  Obj *o = obj_by_key(k);
  OUT(ok, o ? o->key : 0); OUT(oowner, o && o->owner ? o->owner->key : owner); OUT(found, o != NULL);
}

/* proxies: a copy outside the tree that Commit_Proxy writes back */
API(K, Create_Proxy)(K k) { Obj *o = KEY(k); if (!o) return 0; Obj *c = copy_obj(o, NULL); c->target = o->key; snprintf(c->scope, sizeof c->scope, "proxy"); return c->key; }
static Obj *proxy(K k, const char *fn) {
  Obj *o = key_or_err(k, fn);
  if (o && strcmp(o->scope, "proxy")) { report(fn, 2, E_KEY, 2, "key %lld is not a proxy", (long long)k); return NULL; }
  return o;
}
API(void, Commit_Proxy)(K k, const char *opts) {
  Obj *p = proxy(k, "Commit_Proxy"), *o = p ? KEY(p->target) : NULL; (void)opts;
  if (!o) return;
  kv_free(&o->at); kv_free(&o->geo);
  for (KV *e = p->at; e; e = e->next) kv_put(&o->at, e->n, e->d, e->len);
  for (KV *e = p->geo; e; e = e->next) kv_put(&o->geo, e->n, e->d, e->len);
}
API(K, Show_Original_Key)(K k) { Obj *o = KEY(k); if (!o) return 0; return !strcmp(o->scope, "proxy") ? o->target : o->key; }
API(K, Show_Owner_Original_Key)(K k) {
  Obj *o = KEY(k); if (!o) return 0;
  if (!strcmp(o->scope, "proxy")) o = obj_by_key(o->target);
  return o && o->owner ? o->owner->key : 0;
}

/* option strings: entries split at commas outside brackets and quotes */
static void trim(char *s) {
  size_t n = strlen(s); while (n && (s[n - 1] == ' ' || s[n - 1] == '\t')) s[--n] = 0;
  size_t i = strspn(s, " \t"); memmove(s, s + i, strlen(s + i) + 1);
}
int splitopts(const char *s, char names[][64], char vals[][256], int max) {
  int n = 0;
  while (s && *s && n < max) {
    const char *e = s; int depth = 0; char q = 0;
    for (; *e && (depth || q || *e != ','); e++) {
      if (q) { if (*e == q) q = 0; }
      else if (*e == '"' || *e == '\'') q = *e;
      else if (*e == '(') depth++;
      else if (*e == ')') depth--;
    }
    char ent[512]; snprintf(ent, sizeof ent, "%.*s", (int)(e - s), s);
    char *eq = strchr(ent, '=');
    if (eq) *eq = 0;
    snprintf(names[n], 64, "%s", ent); snprintf(vals[n], 256, "%s", eq ? eq + 1 : "");
    trim(names[n]); trim(vals[n]);
    if (names[n][0]) n++;
    s = *e ? e + 1 : e;
  }
  return n;
}
static void opt_store(KV **l, const char *attr, char names[][64], char vals[][256], int n) {
  char out[64 * 320] = "";   /* 64 entries of a name, '=', a value and ',' */
  for (int i = 0; i < n; i++) {
    if (!names[i][0]) continue;
    if (out[0]) strcat(out, ",");
    strcat(out, names[i]);
    if (vals[i][0]) { strcat(out, "="); strcat(out, vals[i]); }
  }
  if (out[0]) kv_puts(l, attr, out); else kv_del(l, attr);
}
void opt_merge(KV **l, const char *attr, const char *s) {
  static char names[64][64], vals[64][256], nn[64][64], nv[64][256];
  KV *e = kv_get(*l, attr);
  int n = e ? splitopts(e->d, names, vals, 64) : 0, m = splitopts(s, nn, nv, 64);
  for (int j = 0; j < m; j++) {
    int i = 0;
    while (i < n && strcasecmp(names[i], nn[j])) i++;
    if (i == n) { if (n == 64) continue; n++; }
    strcpy(names[i], nn[j]); strcpy(vals[i], nv[j]);
  }
  opt_store(l, attr, names, vals, n);
}
int opt_one(const char *list, const char *name, char *out) {
  static char names[64][64], vals[64][256];
  int n = splitopts(list, names, vals, 64);
  for (int i = 0; i < n; i++) if (!strcasecmp(names[i], name)) { sout(out, vals[i][0] ? vals[i] : "on"); return 1; }
  return 0;
}
void opt_drop(KV **l, const char *attr, const char *name) {
  static char names[64][64], vals[64][256];
  KV *e = kv_get(*l, attr);
  int n = e ? splitopts(e->d, names, vals, 64) : 0, hit = 0;
  for (int i = 0; i < n; i++) if (!strcasecmp(names[i], name)) { names[i][0] = 0; hit = 1; }
  if (!hit) { report("UnSet_One", 2, E_UNSET, 2, "'%s' is not set", name); return; }
  opt_store(l, attr, names, vals, n);
}

API(void, Reset_System)(void) { reset_all(); }
