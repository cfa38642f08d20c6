/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Text by the stand-in's own metrics: every character is a box as wide and as high as
 * the text size set (the "size" of the net text font, 1 when none is set). Encodings are
 * converted for real; colours are found by name and converted between rgb, hls and hsv.
 */
#include "hcs.h"

/* the net text size on the segment or item o, or along a key path */
static float size_of(Obj *o, int n, const K *k) {
  char v[256]; Obj *h = n > 0 ? net_obj(n, k, "text font", 1, "text size") : NULL;
  for (; !h && o; o = o->owner) if (kv_get(o->at, "text font")) h = o;
  return h && opt_one(kv_get(h->at, "text font")->d, "size", v) && atof(v) > 0 ? (float)atof(v) : 1;
}
/* the word w in the encoding name, in any case */
static int has(const char *enc, const char *w) {
  for (size_t n = strlen(w); enc && *enc; enc++) if (!strncasecmp(enc, w, n)) return 1;
  return 0;
}
/* characters of s: code points in UTF-8, or units of 1, 2 or 4 bytes up to a zero unit */
static int utf8_len(const char *s) { int n = 0; for (; s && *s; s++) n += (*s & 0xC0) != 0x80; return n; }
static int is_utf8(const char *enc) { return has(enc, "utf8") || has(enc, "utf-8"); }
static int units(const char *enc, const B *s) { return is_utf8(enc) ? utf8_len((const char *)s) : enc_len(s, enc_unit(enc)); }
static void extent(int chars, float size, float *w, float *h) { OUT(w, chars * size); OUT(h, chars ? size : 0); }
static Obj *text_item(K k, const char *fn) {
  Obj *o = key_or_err(k, fn);
  if (o && strcmp(o->type, "text")) { report(fn, 2, E_KEY, 2, "key %lld is a %s, not a text", (long long)k, o->type); return NULL; }
  return o;
}
static int item_chars(Obj *o) { return units(kv_get(o->geo, "encoding")->d, (const B *)kv_get(o->geo, "text")->d); }
API(void, Compute_Text_Extent)(const char *seg, const char *s, float *w, float *h) { Obj *o = PATH(seg); if (o) extent(utf8_len(s), size_of(o, 0, NULL), w, h); }
API(void, Compute_Text_Extent_With_Enc)(const char *seg, const char *enc, const B *s, float *w, float *h) { Obj *o = PATH(seg); if (o) extent(units(enc, s), size_of(o, 0, NULL), w, h); }
API(void, Compute_Text_Extent_By_Key)(K k, float *w, float *h) { Obj *o = text_item(k, FN); if (o) extent(item_chars(o), size_of(o, 0, NULL), w, h); }
API(void, Compute_Text_Extent_By_Path)(int n, const K *k, const char *s, float *w, float *h) { extent(utf8_len(s), size_of(NULL, n, k), w, h); }
API(void, Compute_Text_Extent_Enc_Path)(int n, const K *k, const char *enc, const B *s, float *w, float *h) { extent(units(enc, s), size_of(NULL, n, k), w, h); }

/* outlines: one box of four points a character, left to right from the origin, in face-list form */
static void outline(int chars, float size, int *np, float *p, int *fl, int *f) {
  OUT(np, 4 * chars); OUT(fl, 5 * chars);
  for (int i = 0; i < chars; i++) {
    float x = i * size, q[12] = { x, 0, 0, x + size, 0, 0, x + size, size, 0, x, size, 0 };
    if (p) memcpy(p + 12 * i, q, sizeof q);
    if (f) { f[5 * i] = 4; for (int j = 0; j < 4; j++) f[5 * i + 1 + j] = 4 * i + j; }
  }
}
API(void, Compute_Text_Outline_Size)(const char *seg, const char *s, int *np, int *fl) { Obj *o = PATH(seg); if (o) outline(utf8_len(s), size_of(o, 0, NULL), np, NULL, fl, NULL); }
API(void, Compute_Text_Outline)(const char *seg, const char *s, int *np, float *p, int *fl, int *f) { Obj *o = PATH(seg); if (o) outline(utf8_len(s), size_of(o, 0, NULL), np, p, fl, f); }
API(void, Compute_Text_Outline_Size_Wi)(const char *seg, const char *enc, const char *s, int *np, int *fl) { Obj *o = PATH(seg); if (o) outline(units(enc, (const B *)s), size_of(o, 0, NULL), np, NULL, fl, NULL); }
API(void, Compute_Text_Outline_With_En)(const char *seg, const char *enc, const char *s, int *np, float *p, int *fl, int *f) { Obj *o = PATH(seg); if (o) outline(units(enc, (const B *)s), size_of(o, 0, NULL), np, p, fl, f); }
API(void, Compute_Text_Outline_Size_By)(K k, int *np, int *fl) { Obj *o = text_item(k, FN); if (o) outline(item_chars(o), size_of(o, 0, NULL), np, NULL, fl, NULL); }
API(void, Compute_Text_Outline_By_Key)(K k, int *np, float *p, int *fl, int *f) { Obj *o = text_item(k, FN); if (o) outline(item_chars(o), size_of(o, 0, NULL), np, p, fl, f); }
API(void, Compute_Text_Outline_Size_Pa)(int n, const K *k, const char *s, int *np, int *fl) { outline(utf8_len(s), size_of(NULL, n, k), np, NULL, fl, NULL); }
API(void, Compute_Text_Outline_By_Path)(int n, const K *k, const char *s, int *np, float *p, int *fl, int *f) { outline(utf8_len(s), size_of(NULL, n, k), np, p, fl, f); }

/* 16-bit units from the named encoding (UTF-8 decoded, one unit a byte otherwise) and back */
API(void, Compute_Text16_From_Text)(const char *enc, const char *s, int *n, uint16_t *out) {
  const B *b = (const B *)(s ? s : ""); int c = 0;
  while (*b) {
    uint32_t cp = *b++;
    if (is_utf8(enc) && cp >= 0xC0) {
      int more = cp >= 0xF0 ? 3 : cp >= 0xE0 ? 2 : 1; cp &= 0x3F >> more;
      while (more-- && (*b & 0xC0) == 0x80) cp = cp << 6 | (*b++ & 0x3F);
    }
    if (cp >= 0x10000) { if (out) { out[c] = (uint16_t)(0xD800 + ((cp - 0x10000) >> 10)); out[c + 1] = (uint16_t)(0xDC00 + ((cp - 0x10000) & 0x3FF)); } c += 2; }
    else { if (out) out[c] = (uint16_t)cp; c++; }
  }
  OUT(n, c);
}
API(void, Compute_Text_From_Text16)(int n, const uint16_t *w, const char *enc, char *out) {
  int c = 0; if (!out) return;
  for (int i = 0; i < n; i++) {
    uint32_t cp = w[i];
    if (cp >= 0xD800 && cp < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000) cp = 0x10000 + ((cp - 0xD800) << 10) + (w[++i] - 0xDC00);
    if (!is_utf8(enc)) { out[c++] = cp < 256 ? (char)cp : '?'; continue; }
    if (cp < 0x80) out[c++] = (char)cp;
    else if (cp < 0x800) { out[c++] = (char)(0xC0 | cp >> 6); out[c++] = (char)(0x80 | (cp & 0x3F)); }
    else if (cp < 0x10000) { out[c++] = (char)(0xE0 | cp >> 12); out[c++] = (char)(0x80 | (cp >> 6 & 0x3F)); out[c++] = (char)(0x80 | (cp & 0x3F)); }
    else { out[c++] = (char)(0xF0 | cp >> 18); out[c++] = (char)(0x80 | (cp >> 12 & 0x3F)); out[c++] = (char)(0x80 | (cp >> 6 & 0x3F)); out[c++] = (char)(0x80 | (cp & 0x3F)); }
  }
  out[c] = 0;
}

/* the piece of s at index i, pieces split by any of the delimiter characters */
API(B, Parse_String)(const char *s, const char *delim, int i, char *out) {
  const char *p = s ? s : "";
  for (int at = 0;; at++) {
    size_t l = strcspn(p, delim ? delim : "");
    if (at == i) { if (out) { memcpy(out, p, l); out[l] = 0; } return 1; }
    if (!p[l]) return 0;
    p += l + 1;
  }
}

/* colours: the base names, or those defined by name, in rgb; hls and hsv converted */
static const struct { const char *n; float r, g, b; } base[] = {
  { "black", 0, 0, 0 }, { "white", 1, 1, 1 }, { "red", 1, 0, 0 }, { "green", 0, 1, 0 }, { "blue", 0, 0, 1 }, { "yellow", 1, 1, 0 },
  { "cyan", 0, 1, 1 }, { "magenta", 1, 0, 1 }, { "grey", 0.5f, 0.5f, 0.5f }, { "gray", 0.5f, 0.5f, 0.5f } };
static int to_rgb(const char *space, const float *in, float *rgb);
static int named(const char *name, float *rgb, int depth) {
  char n[512], sp[64]; float v[3]; KV *e;
  for (size_t i = 0; i < sizeof base / sizeof *base; i++) if (!strcasecmp(name, base[i].n)) { rgb[0] = base[i].r; rgb[1] = base[i].g; rgb[2] = base[i].b; return 1; }
  snprintf(n, sizeof n, "color:%s", name);
  if (depth > 8 || !(e = kv_get(defs, n))) return 0;
  const char *d = unpack(e->d, 2);
  if (sscanf(d, "%63s (%f,%f,%f)", sp, v, v + 1, v + 2) == 4) return to_rgb(sp, v, rgb);
  return named(d, rgb, depth + 1);
}
static float hue(float m1, float m2, float h) {
  h = fmodf(h + 360, 360);
  return h < 60 ? m1 + (m2 - m1) * h / 60 : h < 180 ? m2 : h < 240 ? m1 + (m2 - m1) * (240 - h) / 60 : m1;
}
static int to_rgb(const char *space, const float *in, float *rgb) {
  if (!strcasecmp(space, "rgb")) { memcpy(rgb, in, 12); return 1; }
  if (!strcasecmp(space, "hls")) {
    float h = in[0], l = in[1], s = in[2], m2 = l <= 0.5f ? l * (1 + s) : l + s - l * s, m1 = 2 * l - m2;
    if (s == 0) { rgb[0] = rgb[1] = rgb[2] = l; return 1; }
    rgb[0] = hue(m1, m2, h + 120); rgb[1] = hue(m1, m2, h); rgb[2] = hue(m1, m2, h - 120); return 1;
  }
  if (!strcasecmp(space, "hsv")) {
    float h = fmodf(in[0] + 360, 360) / 60, s = in[1], v = in[2], f = h - floorf(h), p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
    int i = (int)h % 6; float r[6][3] = { { v, t, p }, { q, v, p }, { p, v, t }, { p, q, v }, { t, p, v }, { v, p, q } };
    memcpy(rgb, r[i], 12); return 1;
  }
  return 0;
}
static int from_rgb(const char *space, const float *c, float *out) {
  float mx = fmaxf(c[0], fmaxf(c[1], c[2])), mn = fminf(c[0], fminf(c[1], c[2])), d = mx - mn, h = 0;
  if (d > 0) h = mx == c[0] ? 60 * fmodf((c[1] - c[2]) / d + 6, 6) : mx == c[1] ? 60 * ((c[2] - c[0]) / d + 2) : 60 * ((c[0] - c[1]) / d + 4);
  if (!strcasecmp(space, "rgb")) { memcpy(out, c, 12); return 1; }
  if (!strcasecmp(space, "hls")) { float l = (mx + mn) / 2; out[0] = h; out[1] = l; out[2] = d == 0 ? 0 : l <= 0.5f ? d / (mx + mn) : d / (2 - mx - mn); return 1; }
  if (!strcasecmp(space, "hsv")) { out[0] = h; out[1] = mx > 0 ? d / mx : 0; out[2] = mx; return 1; }
  return 0;
}
API(B, Compute_Color)(const char *name, const char *space, float *out) {
  float rgb[3];
  if (!named(name ? name : "", rgb, 0)) { ERR(E_NAME, "colour '%s' is not known", name ? name : ""); return 0; }
  if (!from_rgb(space ? space : "", rgb, out)) { ERR(E_ARG, "colour space '%s' is not known", space ? space : ""); return 0; }
  return 1;
}
API(B, Compute_Color_By_Value)(const char *in_space, const float *in, const char *out_space, float *out) {
  float rgb[3];
  if (!to_rgb(in_space ? in_space : "", in, rgb) || !from_rgb(out_space ? out_space : "", rgb, out)) { ERR(E_ARG, "colour spaces '%s' and '%s' are not both known", in_space ? in_space : "", out_space ? out_space : ""); return 0; }
  return 1;
}

/* font information: a font defined by name, or one of the stand-in's own */
static void font_info(const char *font, const char *what, float size, char *out, const char *fn) {
  static const char *own[] = { "sans serif", "typewriter", "roman", "stroked", "system default" };
  char n[512]; int built = 0; KV *e;
  for (size_t i = 0; i < sizeof own / sizeof *own; i++) built |= !strcasecmp(font ? font : "", own[i]);
  snprintf(n, sizeof n, "font:%s", font ? font : "");
  e = kv_get(defs, n);
  if (!built && !e) { report(fn, 2, E_NAME, 2, "font '%s' is not known", font ? font : ""); return; }
  if (!strcasecmp(what, "name")) sout(out, font);
  else if (!strcasecmp(what, "type")) sout(out, e ? "defined" : "stand-in");
  else if (!strcasecmp(what, "options")) sout(out, e ? e->d : "");
  else if (!strcasecmp(what, "character width") || !strcasecmp(what, "height")) { char v[64]; snprintf(v, sizeof v, "%g", size); sout(out, v); }
  else report(fn, 2, E_ARG, 2, "no font information '%s'", what);
}
API(void, Show_Font_Info)(const char *driver, const char *font, const char *what, char *out) { Obj *o = PATH(driver); if (o) font_info(font, what ? what : "", size_of(o, 0, NULL), out, FN); }
API(void, Show_Font_Info_By_Path)(int n, const K *k, const char *font, const char *what, char *out) { font_info(font, what ? what : "", size_of(NULL, n, k), out, FN); }
