/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Definitions: named things kept under "kind:name" in one list.
 */
#include "hcs.h"

static void define(const char *kind, const char *name, const void *d, int len) {
  char n[512]; snprintf(n, sizeof n, "%s:%s", kind, name ? name : "");
  kv_put(&defs, n, d, len);
}
static KV *defined(const char *kind, const char *name, const char *fn) {
  char n[512]; snprintf(n, sizeof n, "%s:%s", kind, name ? name : "");
  KV *e = kv_get(defs, n);
  if (!e) report(fn, 2, E_NAME, 2, "%s '%s' is not defined", kind, name ? name : "");
  return e;
}
static void undefine(const char *kind, const char *name, const char *fn) {
  char n[512]; snprintf(n, sizeof n, "%s:%s", kind, name ? name : "");
  if (!kv_del(&defs, n)) report(fn, 2, E_NAME, 2, "%s '%s' is not defined", kind, name ? name : "");
}
#define DEF_STR(Name, kind) \
  API(void, Define_##Name)(const char *n, const char *v) { define(kind, n, v, (int)strlen(v ? v : "") + 1); } \
  API(void, UnDefine_##Name)(const char *n) { undefine(kind, n, FN); } \
  API(void, Show_##Name)(const char *n, char *out) { KV *e = defined(kind, n, FN); if (e) sout(out, e->d); }
DEF_STR(Alias, "alias")
DEF_STR(Line_Style, "line_style")
DEF_STR(Texture, "texture")
API(void, Show_Line_Style_Size)(const char *n, int *size) { KV *e = defined("line_style", n, FN); if (e) OUT(size, (int)strlen(e->d)); }

/* blobs of several strings, each ended by its zero */
static int pack(char *out, int cap, int n, const char **s) {
  int len = 0;
  for (int i = 0; i < n; i++) { int l = (int)strlen(s[i] ? s[i] : "") + 1; if (len + l > cap) break; memcpy(out + len, s[i] ? s[i] : "", (size_t)l); len += l; }
  return len;
}
const char *unpack(const char *d, int i) { while (i--) d += strlen(d) + 1; return d; }
API(void, Define_Color_Name)(const char *n, const char *er, const char *ish, const char *def) {
  char b[4096]; const char *s[3] = { er, ish, def }; define("color", n, b, pack(b, sizeof b, 3, s));
}
API(void, UnDefine_Color_Name)(const char *n) { undefine("color", n, FN); }
API(void, Show_Color_Name)(const char *n, char *def) { KV *e = defined("color", n, FN); if (e) sout(def, unpack(e->d, 2)); }
API(void, Define_Shader)(const char *n, const char *opts, const char *src) {
  char b[65536]; const char *s[2] = { opts, src }; define("shader", n, b, pack(b, sizeof b, 2, s));
}
API(void, UnDefine_Shader)(const char *n) { undefine("shader", n, FN); }
API(void, Show_Shader)(const char *n, char *opts, char *src) { KV *e = defined("shader", n, FN); if (e) { sout(opts, e->d); sout(src, unpack(e->d, 1)); } }
API(void, Define_Driver_Config)(const char *drv, const char *id, const char *ver, const char *cfg) {
  char b[4096]; const char *s[3] = { id, ver, cfg }; define("driver_config", drv, b, pack(b, sizeof b, 3, s));
}

/* fonts keep their options before the data */
static void def_font(const char *n, const char *opts, int len, const unsigned char *data) {
  int ol = (int)strlen(opts ? opts : "") + 1; char *b = xalloc((size_t)(ol + len));
  memcpy(b, opts ? opts : "", (size_t)ol); if (len > 0) memcpy(b + ol, data, (size_t)len);
  define("font", n, b, ol + len); xfree(b);
}
API(void, Define_Font)(const char *n, const char *opts, int len, const unsigned char *data) { def_font(n, opts, len, data); }
API(void, Define_Font_By_Reference)(const char *n, const char *opts, int len, const unsigned char *data) { def_font(n, opts, len, data); }
API(void, UnDefine_Font)(const char *n) { undefine("font", n, FN); }
API(void, Show_Font_Size)(const char *n, char *opts, int *len) {
  KV *e = defined("font", n, FN);
  if (e) { sout(opts, e->d); OUT(len, e->len - (int)strlen(e->d) - 1); }
}
/* the data comes back as text, ended by a zero */
API(void, Show_Font)(const char *n, char *opts, int *len, char *data) {
  KV *e = defined("font", n, FN); if (!e) return;
  int ol = (int)strlen(e->d) + 1;
  sout(opts, e->d); OUT(len, e->len - ol);
  if (data) { memcpy(data, e->d + ol, (size_t)(e->len - ol)); data[e->len - ol] = 0; }
}
API(void, Define_Glyph)(const char *n, int len, const signed char *data) { define("glyph", n, data, len); }
API(void, UnDefine_Glyph)(const char *n) { undefine("glyph", n, FN); }
API(void, Show_Glyph_Size)(const char *n, int *len) { KV *e = defined("glyph", n, FN); if (e) OUT(len, e->len); }
API(void, Show_Glyph)(const char *n, signed char *data) { KV *e = defined("glyph", n, FN); if (e && data) memcpy(data, e->d, (size_t)e->len); }
API(void, Define_Named_Style)(const char *n, const char *path) { define("named_style", n, path, (int)strlen(path ? path : "") + 1); }
API(void, UnDefine_Named_Style)(const char *n) { undefine("named_style", n, FN); }
API(K, Show_Named_Style)(const char *n, char *path) {
  KV *e = defined("named_style", n, FN); if (!e) return 0;
  sout(path, e->d); Obj *s = seg_path(e->d, 0);
  return s ? s->key : 0;
}

/* local textures belong to the open segment */
API(void, Define_Local_Texture)(const char *n, const char *def) {
  char k[512]; snprintf(k, sizeof k, "local_texture:%s", n ? n : ""); kv_puts(&cur_seg()->at, k, def ? def : "");
}
API(void, UnDefine_Local_Texture)(const char *n) {
  char k[512]; snprintf(k, sizeof k, "local_texture:%s", n ? n : "");
  if (!kv_del(&cur_seg()->at, k)) ERR(E_NAME, "local texture '%s' is not defined", n ? n : "");
}
API(void, Show_Local_Texture)(const char *n, char *def) {
  char k[512]; snprintf(k, sizeof k, "local_texture:%s", n ? n : "");
  KV *e = kv_get(cur_seg()->at, k);
  if (e) sout(def, e->d); else ERR(E_NAME, "local texture '%s' is not defined", n ? n : "");
}

/* system options merge like any option string */
API(void, Define_System_Options)(const char *s) { opt_merge(&defs, "system:options", s); }
API(void, Show_System_Options)(char *out) { KV *e = kv_get(defs, "system:options"); sout(out, e ? e->d : ""); }
API(void, Show_One_System_Option)(const char *n, char *out) {
  KV *e = kv_get(defs, "system:options");
  if (!e || !opt_one(e->d, n, out)) ERR(E_UNSET, "system option '%s' is not set", n ? n : "");
}

/* the full path a name stands for: alias expanded, relative parts resolved */
API(void, Show_Pathname_Expansion)(const char *path, char *out) {
  char in[4096], res[4096] = "", part[256];
  if (!expand(path, in)) { ERR(E_NAME, "alias in '%s' is not defined", path ? path : ""); return; }
  if (in[0] != '/') { seg_name(cur_seg(), res); if (!strcmp(res, "/")) res[0] = 0; }
  for (const char *p = in; *p;) {
    while (*p == '/') p++;
    int n = (int)strcspn(p, "/"); if (!n) break;
    snprintf(part, sizeof part, "%.*s", n, p); p += n;
    if (!strcmp(part, ".")) continue;
    if (!strcmp(part, "..")) { char *sl = strrchr(res, '/'); if (sl) *sl = 0; continue; }
    strcat(res, "/"); strcat(res, part);
  }
  sout(out, res[0] ? res : "/");
}

/* the engine's own glyphs and line styles, asked for on the open segment or the keyed one */
static void defaults(Obj *o, const char *what) { if (o) kv_puts(&o->at, what, "on"); }
API(void, Set_Default_Glyphs)(void) { defaults(cur(), "default glyphs"); }
API(void, Set_Default_Glyphs_By_Key)(K k) { defaults(KEY(k), "default glyphs"); }
API(void, Set_Default_Line_Styles)(void) { defaults(cur(), "default line styles"); }
API(void, Set_Default_Line_Styles_By_K)(K k) { defaults(KEY(k), "default line styles"); }
