/*
 * STAND-IN for the native graphics engine hcs1922_x64, which is not part of this project.
 * Errors and system calls. There is no device: updates and device queries answer from
 * what the caller told the stand-in.
 */
#include "hcs.h"
#include <time.h>

#define VERSION "hcs1922_x64 stand-in 19.22"
static double t0, wakeup;
static unsigned char *instance;
static char profile[2][256];

static double now(void) {
  struct timespec t; clock_gettime(CLOCK_MONOTONIC, &t);
  double s = (double)t.tv_sec + (double)t.tv_nsec / 1e9;
  if (!t0) t0 = s;
  return s - t0;
}
__attribute__((constructor)) static void start(void) { now(); }

API(void, Generate_Error)(int cat, int spec, int sev, const char *a, const char *b, const char *c) {
  const char *in[3] = { a, b, c }; char *lines[3]; int n = 0;
  for (int i = 0; i < 3; i++) if (in[i] && *in[i]) lines[n++] = (char *)in[i];
  CSharp_Report_Error(cat, spec, sev, n, lines, 0, NULL);
}
API(void, Abort_Program)(const char *msg) { report("Abort_Program", 1, 0, 3, "%s", msg ? msg : ""); }
API(void, Exit_Program)(void) { reset_all(); }
API(void, Show_Error_Handler_Count)(int *n) { OUT(n, nhandlers); }
API(void, Print_Version)(void) { printf("%s\n", VERSION); fflush(stdout); }
API(void, Show_System_Info)(const char *item, char *out) {
  char b[64];
  if (item && !strcasecmp(item, "version")) sout(out, VERSION);
  else if (item && !strcasecmp(item, "memory")) { int a, u; mem_usage(&a, &u); snprintf(b, sizeof b, "%d", u); sout(out, b); }
  else ERR(E_NAME, "no system information '%s'", item ? item : "");
}
API(B, Show_Environment)(const char *n, char *out) { const char *v = n ? getenv(n) : NULL; if (!v) return 0; sout(out, v); return 1; }
API(void, Show_Memory_Usage)(int *allocated, int *in_use) { mem_usage(allocated, in_use); }
API(void, Show_Time)(float *t) { OUT(t, (float)now()); }
API(void, Show_Wakeup)(float *t) { OUT(t, (float)wakeup); }
API(void, Relinquish_Memory)(void) { }   /* the stand-in frees as it goes: nothing is held back */
API(K, Dump_Memory_Profile)(const char *which) { int a, u; (void)which; mem_usage(&a, &u); return u; }
API(void, Record_Instance_Handle)(unsigned char *h) { instance = h; }
API(void, Record_Profile_Source)(const char *a, const char *b) {
  snprintf(profile[0], 256, "%s", a ? a : ""); snprintf(profile[1], 256, "%s", b ? b : "");
}
API(void, Pause)(void) { }   /* no device, so no key to wait for */

/* streaming mode and update controls are kept on the open segment */
API(void, Set_Streaming_Mode)(const char *m) { kv_puts(&cur_seg()->at, "streaming mode", m ? m : ""); }
API(void, UnSet_Streaming_Mode)(void) { if (!kv_del(&cur_seg()->at, "streaming mode")) ERR(E_UNSET, "streaming mode is not set"); }
API(void, Show_Streaming_Mode)(char *out) {
  KV *e = kv_get(cur_seg()->at, "streaming mode");
  if (e) sout(out, e->d); else ERR(E_UNSET, "streaming mode is not set");
}
static void control(Obj *s, const char *opts) { if (s) opt_merge(&s->at, "control update", opts); }
static void control_area(Obj *s, double l, double r, double b, double t, const char *opts) {
  char a[256]; if (!s) return;
  snprintf(a, sizeof a, "%g,%g,%g,%g", l, r, b, t); kv_puts(&s->at, "control update area", a);
  control(s, opts);
}
API(void, Control_Update)(const char *p, const char *o) { control(PATH(p), o); }
API(void, Control_Update_By_Key)(K k, const char *o) { control(KEY(k), o); }
API(void, Control_Update_Area)(const char *p, double l, double r, double b, double t, const char *o) { control_area(PATH(p), l, r, b, t, o); }
API(void, Control_Update_Area_By_Key)(K k, double l, double r, double b, double t, const char *o) { control_area(KEY(k), l, r, b, t, o); }
/* an update has nothing to draw; it is done at once and its time kept for Show_Wakeup */
static B update(void) { wakeup = now(); return 1; }
API(B, Update_Display)(void) { return update(); }
API(B, Update_Display_Timed)(double t) { (void)t; return update(); }
API(B, Update_One_Display)(const char *p) { return PATH(p) ? update() : 0; }
API(B, Update_One_Display_Timed)(const char *p, double t) { (void)t; return PATH(p) ? update() : 0; }

/* device facts are what Define_Driver_Config said of the driver */
API(void, Show_Device_Info)(const char *drv, const char *item, char *out) {
  static const char *items[] = { "id", "version", "config" };
  char k[512]; snprintf(k, sizeof k, "driver_config:%s", drv ? drv : "");
  KV *e = kv_get(defs, k);
  for (int i = 0; e && item && i < 3; i++) if (!strcasecmp(item, items[i])) { sout(out, unpack(e->d, i)); return; }
  ERR(E_NAME, "no device information '%s' for '%s'", item ? item : "", drv ? drv : "");
}
API(void, Show_Device_Info_By_Key)(K k, const char *item, char *out) {
  Obj *o = KEY(k); char p[4096]; if (!o) return;
  seg_name(o, p); CSharp_Show_Device_Info(p, item, out);
}
