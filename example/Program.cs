/*
 * The library's one short example: builds a small segment tree through HCSPINVOKE on the
 * stand-in engine and prints what the engine shows back.
 */
using System;
using System.Text;

var keys = new System.Collections.Generic.List<long>();
HCSPINVOKE.Create_Segment("/library/chair");
keys.Add(HCSPINVOKE.Open_Segment("/scene"));
keys.Add(HCSPINVOKE.Create_Segment("lamp"));
keys.Add(HCSPINVOKE.Open_Segment("table"));
keys.Add(HCSPINVOKE.Create_Segment("leg"));
HCSPINVOKE.Close_Segment();
keys.Add(HCSPINVOKE.Include_Segment("/library/chair"));
HCSPINVOKE.Close_Segment();

var path = new StringBuilder(1024);
var type = new StringBuilder(64);
foreach (long key in keys) {
  HCSPINVOKE.Show_Key_Type(key, type);
  if (type.ToString() == "include") {
    HCSPINVOKE.Show_Include_Segment(key, path);
    Console.WriteLine($"{key,4}  include of {path}");
    continue;
  }
  HCSPINVOKE.Show_Segment(key, path);
  Console.WriteLine($"{key,4}  {type} {path}, holding {HCSPINVOKE.Show_Existence_By_Key(key, "segments,includes")}");
}
