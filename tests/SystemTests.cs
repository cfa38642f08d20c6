/*
 * Tests error handling and system queries: a handler is defined, called with a report, found by
 * search and undefined, after which reports reach Errors only. Further checks cover Exit_Program,
 * ink, environment lookup and timing.
 */
using System.Collections.Generic;
using Xunit;

public class SystemTests : Engine {
  [Fact]
  public unsafe void HandlerSeesReportsUntilUndefined() {
    var seen = new List<string>();
    // Each report becomes category/specific/severity, then message lines and stack lines each
    // joined by "|".
    HCSU.errfunc mine = (c, s, v, n, m, sn, st) => seen.Add($"{c}/{s}/{v}:{string.Join("|", Lines(n, m))}:{string.Join("|", Lines(sn, st))}");
    HCSPINVOKE.Define_Error_Handler(mine);
    HCSPINVOKE.Report_Error(3, 7, 1, 2, new[] { "first", "second" }, 1, new[] { "caller" });
    Assert.Equal(new[] { "3/7/1:first|second:caller" }, seen);

    HCSPINVOKE.Show_Error_Handler_Count(out int count);
    // Two handlers are expected, and the search finds this one second.
    Assert.Equal(2, count);
    HCSPINVOKE.Begin_Error_Handler_Search();
    Assert.True(HCSPINVOKE.Find_Error_Handler(out _));
    Assert.True(HCSPINVOKE.Find_Error_Handler(out HCSU.errfunc found));
    Assert.Same(mine, found);
    HCSPINVOKE.End_Error_Handler_Search();

    HCSPINVOKE.UnDefine_Error_Handler(mine);
    // The empty middle text does not appear among the reported lines.
    HCSPINVOKE.Generate_Error(1, 2, 2, "built", "", "message");
    Assert.Single(seen);
    Assert.Equal(new[] { "built", "message" }, Errors[^1].Lines);
  }

  [Fact]
  public void NoErrorShowsFalse() {
    Assert.False(HCSPINVOKE.Show_Error(Buffer(), out _, out _));
  }

  [Fact]
  public void ExitClearsTheDatabaseAndSystemCallsAnswer() {
    HCSPINVOKE.Insert_Ink(0, 0, 0);
    HCSPINVOKE.Create_Segment("/kept");
    HCSPINVOKE.Exit_Program();
    // Only the root itself remains, so /kept and the ink were cleared.
    Assert.Equal(1, HCSPINVOKE.QShow_Existence("/", "self,segments"));
    long line = HCSPINVOKE.Insert_Polyline(2, Floats(0, 0, 0, 1, 1, 1));
    // Ink yields a new key and leaves the polyline at two points.
    Assert.NotEqual(line, HCSPINVOKE.Insert_Ink(5, 5, 5));
    HCSPINVOKE.Show_Polyline_Count(line, out int points);
    Assert.Equal(2, points);
    // The buffer is sized to hold a long PATH.
    var buf = new System.Text.StringBuilder(65536);
    Assert.True(HCSPINVOKE.Show_Environment("PATH", buf));
    Assert.Equal(System.Environment.GetEnvironmentVariable("PATH"), buf.ToString());
    Assert.True(HCSPINVOKE.Update_Display());
    HCSPINVOKE.Show_Wakeup(out float wake);
    HCSPINVOKE.Show_Time(out float now);
    // Wakeup time lies between zero and the current time.
    Assert.InRange(wake, 0, now);
  }
}
