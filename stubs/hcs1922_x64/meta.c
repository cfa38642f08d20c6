/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Metafiles in the stand-in's own text form: one line per object ("o" type, name,
 * priority, condition, the path of a target segment), one per attribute ("a"), geometry field
 * ("g") and per-item value ("p"), each name and value in hex, and "e" where an object ends.
 */
#include "hcs.h"

static void hex(FILE *f, const void *d, int n) {
  const B *b = d; fputc(' ', f);
  if (!n) fputc('-', f);
  for (int i = 0; i < n; i++) fprintf(f, "%02x", b[i]);
}
static void hexs(FILE *f, const char *s) { hex(f, s ? s : "", s ? (int)strlen(s) : 0); }
static void write_obj(FILE *f, Obj *o) {
  char path[4096] = ""; Obj *t = o->target ? obj_by_key(o->target) : NULL;
  if (t) seg_name(t, path);
  fputc('o', f); hexs(f, o->type); hexs(f, o->name); fprintf(f, " %d", o->prio); hexs(f, o->cond); hexs(f, path); fputc('\n', f);
  KV *lists[3] = { o->at, o->geo, o->per };
  for (int i = 0; i < 3; i++) for (KV *e = lists[i]; e; e = e->next) { fputc("agp"[i], f); hexs(f, e->n); hex(f, e->d, e->len); fputc('\n', f); }
  for (Obj *k = o->kids; k; k = k->next) write_obj(f, k);
  fputs("e\n", f);
}
API(void, Write_Metafile)(const char *seg, const char *file, const char *opts) {
  Obj *s = PATH(seg); FILE *f;
  if (!s) return;
  if (!(f = fopen(file ? file : "", "w"))) { ERR(E_NAME, "metafile '%s' can't be written", file ? file : ""); return; }
  write_obj(f, s); fclose(f);
}
/* a hex word back into bytes, ended by a zero; returns the byte count (out may be w itself) */
static int unhex(const char *w, char *out) {
  int n = 0; unsigned v;
  if (strcmp(w, "-")) for (; w[2 * n] && sscanf(w + 2 * n, "%2x", &v) == 1; n++) out[n] = (char)v;
  out[n] = 0; return n;
}
static int read_obj(FILE *f, Obj *o, char *line, size_t cap) {
  while (fgets(line, (int)cap, f)) {
    char a[4096], b[4096], c[8192], d[8192], w1[8192], w2[8192]; int prio, n;
    line[strcspn(line, "\n")] = 0;
    if (line[0] == 'e') return 1;
    if (line[0] == 'o' && sscanf(line, "o %8191s %8191s %d %8191s %8191s", w1, w2, &prio, c, d) == 5) {
      unhex(w1, a); unhex(w2, b); Obj *k = NULL;
      if (!strcmp(a, "segment")) for (k = o->kids; k && (strcmp(k->type, "segment") || strcasecmp(k->name, b)); k = k->next) {}
      if (!k) { k = new_obj(o, a); if (b[0] || !strcmp(a, "segment")) k->name = xstrdup(b); }
      k->prio = prio;
      if (unhex(c, a)) { xfree(k->cond); k->cond = xstrdup(a); }
      if (unhex(d, a)) k->target = seg_path(a, 1)->key;
      if (!read_obj(f, k, line, cap)) return 0;
      continue;
    }
    char *sp = strchr(line + 2, ' ');
    if (!strchr("agp", line[0]) || !sp) return 0;
    *sp = 0; unhex(line + 2, a); n = unhex(sp + 1, sp + 1);
    kv_put(line[0] == 'a' ? &o->at : line[0] == 'g' ? &o->geo : &o->per, a, sp + 1, n);
  }
  return 0;
}
API(void, Read_Metafile)(const char *file, const char *seg, const char *opts) {
  FILE *f = fopen(file ? file : "", "r"); Obj *s; size_t cap = 1 << 24; char *line, top[4096];
  if (!f) { ERR(E_NAME, "metafile '%s' can't be read", file ? file : ""); return; }
  if (!(s = seg_path(seg, 1))) { ERR(E_PATH, "segment '%s' can't be made", seg ? seg : ""); fclose(f); return; }
  line = xalloc(cap);
  /* the tree's top object is the segment given: its own lines land on it */
  if (!fgets(top, sizeof top, f) || top[0] != 'o' || !read_obj(f, s, line, cap)) ERR(E_ARG, "'%s' is not a metafile of this stand-in", file);
  xfree(line); fclose(f);
}
