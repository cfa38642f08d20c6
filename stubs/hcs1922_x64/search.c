/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Searches: Begin takes a list of what is there, Find gives it one by one, End drops it.
 */
#define _GNU_SOURCE   /* FNM_CASEFOLD */
#include "hcs.h"
#include <fnmatch.h>

enum { ALIAS, CALLBACK, COLOR, CONTENTS, ERRH, EXITH, FONT, GLYPH, LSTYLE, NSTYLE, OITEM, OSEG, SEG, SHADER, TEXTURE, NSEARCH };
static Search S[NSEARCH];

void s_add(Search *s, const char *t, K k, void *p, int a, int b) {
  if (s->n == s->cap) {
    int c = s->cap ? s->cap * 2 : 16;
    char **t2 = xalloc(sizeof *t2 * (size_t)c); K *k2 = xalloc(sizeof *k2 * (size_t)c); void **p2 = xalloc(sizeof *p2 * (size_t)c);
    int *a2 = xalloc(sizeof *a2 * (size_t)c), *b2 = xalloc(sizeof *b2 * (size_t)c);
    if (s->n) {
      memcpy(t2, s->t, sizeof *t2 * (size_t)s->n); memcpy(k2, s->k, sizeof *k2 * (size_t)s->n); memcpy(p2, s->p, sizeof *p2 * (size_t)s->n);
      memcpy(a2, s->a, sizeof *a2 * (size_t)s->n); memcpy(b2, s->b, sizeof *b2 * (size_t)s->n);
    }
    xfree(s->t); xfree(s->k); xfree(s->p); xfree(s->a); xfree(s->b);
    s->t = t2; s->k = k2; s->p = p2; s->a = a2; s->b = b2; s->cap = c;
  }
  s->t[s->n] = xstrdup(t); s->k[s->n] = k; s->p[s->n] = p; s->a[s->n] = a; s->b[s->n++] = b;
}
static int s_has(Search *s, const char *t) { for (int i = 0; i < s->n; i++) if (!strcmp(s->t[i], t)) return 1; return 0; }
static void s_end(Search *s) {
  for (int i = 0; i < s->n; i++) xfree(s->t[i]);
  xfree(s->t); xfree(s->k); xfree(s->p); xfree(s->a); xfree(s->b);
  memset(s, 0, sizeof *s);
}
static Search *s_begin(int kind) { s_end(&S[kind]); S[kind].on = 1; return &S[kind]; }
/* the index of the next item, or -1 at the end; a Find with no search begun is reported */
static int s_next(int kind, const char *fn) {
  Search *s = &S[kind];
  if (!s->on) { report(fn, 2, E_SEARCH, 2, "no search has been begun"); return -1; }
  return s->i < s->n ? s->i++ : -1;
}
static void s_count(int kind, int *n, const char *fn) {
  if (!S[kind].on) { report(fn, 2, E_SEARCH, 2, "no search has been begun"); return; }
  OUT(n, S[kind].n);
}
void search_reset(void) { for (int i = 0; i < NSEARCH; i++) s_end(&S[i]); }

/* the names defined under "kind:" */
static void of_kind(Search *s, const char *kind) {
  size_t l = strlen(kind);
  for (KV *e = defs; e; e = e->next) if (!strncmp(e->n, kind, l) && e->n[l] == ':') s_add(s, e->n + l + 1, 0, NULL, 0, 0);
}
#define SEARCH(Name, kind) \
  API(void, End_##Name##_Search)(void) { s_end(&S[kind]); } \
  API(void, Show_##Name##_Count)(int *n) { s_count(kind, n, FN); }
#define NAME_SEARCH(Name, kind, defkind) SEARCH(Name, kind) \
  API(void, Begin_##Name##_Search)(void) { of_kind(s_begin(kind), defkind); } \
  API(B, Find_##Name)(char *out) { int i = s_next(kind, FN); if (i < 0) return 0; sout(out, S[kind].t[i]); return 1; }
NAME_SEARCH(Alias, ALIAS, "alias")
NAME_SEARCH(Glyph, GLYPH, "glyph")
NAME_SEARCH(Line_Style, LSTYLE, "line_style")
NAME_SEARCH(Named_Style, NSTYLE, "named_style")
NAME_SEARCH(Texture, TEXTURE, "texture")
SEARCH(Color_Name, COLOR)
SEARCH(Font, FONT)
SEARCH(Shader, SHADER)
SEARCH(Callback_Name, CALLBACK)
API(void, End_Error_Handler_Search)(void) { s_end(&S[ERRH]); }
SEARCH(Exit_Handler, EXITH)
SEARCH(Open_Item, OITEM)
SEARCH(Open_Segment, OSEG)
SEARCH(Segment, SEG)
SEARCH(Contents, CONTENTS)

API(void, Begin_Color_Name_Search)(void) { of_kind(s_begin(COLOR), "color"); }
API(B, Find_Color_Name)(char *n, char *er, char *ish) {
  int i = s_next(COLOR, FN); if (i < 0) return 0;
  char k[512]; snprintf(k, sizeof k, "color:%s", S[COLOR].t[i]);
  KV *e = kv_get(defs, k);
  sout(n, S[COLOR].t[i]); sout(er, e ? e->d : ""); sout(ish, e ? unpack(e->d, 1) : "");
  return 1;
}
API(void, Begin_Font_Search)(const char *display, const char *filter) { (void)display; (void)filter; of_kind(s_begin(FONT), "font"); }
API(B, Find_Font)(char *out) { int i = s_next(FONT, FN); if (i < 0) return 0; sout(out, S[FONT].t[i]); return 1; }
API(void, Begin_Shader_Search)(void) { of_kind(s_begin(SHADER), "shader"); }
API(B, Find_Shader)(char *out) { int i = s_next(SHADER, FN); if (i < 0) return 0; sout(out, S[SHADER].t[i]); return 1; }
/* local textures are those of the open segment; Find_Texture gives them */
API(void, Begin_Local_Texture_Search)(void) {
  Search *s = s_begin(TEXTURE);
  for (KV *e = cur_seg()->at; e; e = e->next) if (!strncmp(e->n, "local_texture:", 14)) s_add(s, e->n + 14, 0, NULL, 0, 0);
}

/* callback names are the routine names that Set_Callback gave anywhere in the tree */
static void callbacks(Search *s, Obj *o) {
  char names[64][64], vals[64][256];
  KV *e = kv_get(o->at, "callback");
  int n = e ? splitopts(e->d, names, vals, 64) : 0;
  for (int i = 0; i < n; i++) if (vals[i][0] && !s_has(s, vals[i])) s_add(s, vals[i], 0, NULL, 0, 0);
  for (Obj *k = o->kids; k; k = k->next) callbacks(s, k);
}
API(void, Begin_Callback_Name_Search)(void) { callbacks(s_begin(CALLBACK), root); }
API(B, Find_Callback_Name)(char *out) { int i = s_next(CALLBACK, FN); if (i < 0) return 0; sout(out, S[CALLBACK].t[i]); return 1; }
API(void, Begin_Error_Handler_Search)(void) { Search *s = s_begin(ERRH); for (int i = 0; i < nhandlers; i++) s_add(s, "", 0, (void *)handlers[i], 0, 0); }
API(B, Find_Error_Handler)(errfunc *f) { int i = s_next(ERRH, FN); if (i < 0) return 0; OUT(f, (errfunc)S[ERRH].p[i]); return 1; }
/* no call defines an exit handler, so this search is always empty */
API(void, Begin_Exit_Handler_Search)(void) { s_begin(EXITH); }
API(B, Find_Exit_Handler)(void **f) { int i = s_next(EXITH, FN); if (i < 0) return 0; OUT(f, S[EXITH].p[i]); return 1; }

API(void, Begin_Open_Item_Search)(void) { Search *s = s_begin(OITEM); for (int i = 0; i < nopen; i++) s_add(s, opens[i].kind, opens[i].o->key, NULL, opens[i].a, opens[i].b); }
API(B, Find_Open_Item)(K *k, char *type, int *a, int *b) {
  int i = s_next(OITEM, FN); if (i < 0) return 0;
  OUT(k, S[OITEM].k[i]); sout(type, S[OITEM].t[i]); OUT(a, S[OITEM].a[i]); OUT(b, S[OITEM].b[i]);
  return 1;
}
API(void, Begin_Open_Segment_Search)(void) {
  Search *s = s_begin(OSEG); char p[4096];
  for (int i = 0; i < nopen; i++) if (!strcmp(opens[i].kind, "segment")) { seg_name(opens[i].o, p); s_add(s, p, opens[i].o->key, NULL, 0, 0); }
}
API(B, Find_Open_Segment)(char *out) { int i = s_next(OSEG, FN); if (i < 0) return 0; sout(out, S[OSEG].t[i]); return 1; }

/* segments whose path matches: "*" within one name, "..." any number of levels */
static void match(Search *s, Obj *o, char parts[][256], int i, int n) {
  char p[4096];
  if (i == n) { seg_name(o, p); if (!s_has(s, p)) s_add(s, p, o->key, NULL, 0, 0); return; }
  if (!strcmp(parts[i], ".")) { match(s, o, parts, i + 1, n); return; }
  if (!strcmp(parts[i], "..")) { if (o->owner) match(s, o->owner, parts, i + 1, n); return; }
  int any = !strcmp(parts[i], "...");
  if (any) match(s, o, parts, i + 1, n);
  for (Obj *k = o->kids; k; k = k->next)
    if (!strcmp(k->type, "segment")) {
      if (any) match(s, k, parts, i, n);
      else if (!fnmatch(parts[i], k->name, FNM_CASEFOLD)) match(s, k, parts, i + 1, n);
    }
}
static void segments(Search *s, const char *pattern) {
  static char parts[64][256]; char buf[4096]; int n = 0;
  if (!expand(pattern, buf)) return;
  for (const char *p = buf; *p && n < 64;) {
    while (*p == '/') p++;
    int l = (int)strcspn(p, "/"); if (!l) break;
    snprintf(parts[n++], 256, "%.*s", l, p); p += l;
  }
  match(s, buf[0] == '/' ? root : cur_seg(), parts, 0, n);
}
API(void, Begin_Segment_Search)(const char *pattern) { segments(s_begin(SEG), pattern); }
API(B, Find_Segment)(char *out) { int i = s_next(SEG, FN); if (i < 0) return 0; sout(out, S[SEG].t[i]); return 1; }

/* contents of the matching segments, filtered by type; attributes come with their segment's key */
static int wanted(Obj *k, char names[][64], int n) {
  for (int i = 0; i < n; i++) {
    const char *f = names[i];
    if (!strcasecmp(f, "everything") || !strcasecmp(f, k->type) || (!strncasecmp(f, "geometr", 7) && is_geom(k)) ||
        (!strcasecmp(f, "subsegment") && !strcmp(k->type, "segment")))
      return 1;
  }
  return 0;
}
API(void, Begin_Contents_Search)(const char *seg, const char *filter) {
  Search segs = { 0 }, *s = s_begin(CONTENTS);
  char names[32][64], vals[32][256], given[32][64];
  int n = splitopts(filter && *filter ? filter : "everything", names, vals, 32);
  memcpy(given, names, sizeof given);   /* attributes such as "heuristics" go by the name as given */
  for (int i = 0; i < n; i++) {
    size_t l = strlen(names[i]);
    if (l > 1 && names[i][l - 1] == 's' && strcasecmp(names[i], "attributes")) names[i][l - 1] = 0;
  }
  segments(&segs, seg && *seg ? seg : ".");
  for (int j = 0; j < segs.n; j++) {
    Obj *o = obj_by_key(segs.k[j]);
    for (Obj *k = o->kids; k; k = k->next) if (wanted(k, names, n)) s_add(s, k->type, k->key, NULL, 0, 0);
    for (KV *e = o->at; e; e = e->next)
      for (int i = 0; i < n; i++)
        if (!strcasecmp(names[i], "attributes") || !strcasecmp(names[i], e->n) || !strcasecmp(given[i], e->n)) { s_add(s, e->n, o->key, NULL, 0, 0); break; }
  }
  s_end(&segs);
}
API(B, Find_Contents)(char *type, K *k) { int i = s_next(CONTENTS, FN); if (i < 0) return 0; sout(type, S[CONTENTS].t[i]); OUT(k, S[CONTENTS].k[i]); return 1; }
/* what is left of the contents search comes in the opposite order */
API(void, Reverse_Contents_Search)(void) {
  Search *s = &S[CONTENTS];
  if (!s->on) { ERR(E_SEARCH, "no search has been begun"); return; }
  for (int a = s->i, b = s->n - 1; a < b; a++, b--) {
    char *t = s->t[a]; s->t[a] = s->t[b]; s->t[b] = t;
    K k = s->k[a]; s->k[a] = s->k[b]; s->k[b] = k;
  }
}
