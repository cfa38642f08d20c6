/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Definitions (job 3): named things kept under "kind:name" in one list.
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
  API(void, UnDefine_##Name)(const char *n) { undefine(kind, n, __func__ + 7); } \
  API(void, Show_##Name)(const char *n, char *out) { KV *e = defined(kind, n, __func__ + 7); if (e) sout(out, e->d); }
DEF_STR(Alias, "alias")
