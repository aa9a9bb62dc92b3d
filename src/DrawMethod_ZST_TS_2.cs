/*
 * Registers a drawing routine named "ZST_TS_2" that builds a solid by lofting two equal circles
 * stacked downward, rotates it about Z, moves it to the given point, and tags it with every input
 * value as extended data before colouring it. It reads string settings and numeric settings, and
 * all listed keys must be present.
 */
using System;
using System.Collections.Generic;
using Mrx.Plugin;
using MainFormWithIterface;
using System.Web.UI.WebControls;

namespace DrawMethod_ZST_TS_2
{
    public class DrawMethod_ZST_TS_2 : IDrawMethod
    {
        public (string[], System.Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return
            (
                new string[] { "ZST_TS_2" },
                (s, d, tempIds) =>
                {
                    double ZJH1 = d["ZJH1"];
                    double ZJH2 = d["ZJH2"];
                    double ZJL = d["ZJL"];
                    double ZJW = d["ZJW"];
                    double ZJD = d["ZJD"];
                    double a0 = d["a"] * Math.PI / 180;
                    // With the angle in radians, the horizontal offset is ZJW / sin(a); for
                    // example, ZJW = 2 and a = 30° give 4.
                    double LVerticalHeight = (ZJW / Math.Sin(a0));
                    double x0 = d["x"];
                    double y0 = d["y"];
                    double z0 = d["z"];
                    // When a is 90°, the added terms cancel, so the rotation equals 北偏角 alone.
                    double beipianjiao0 = d["北偏角"] + a0 - Math.PI / 2;

                    var c1 = CCreateObject.CreateCircle(new Point(-LVerticalHeight, -ZJL, -ZJH1), ZJD * 0.5);
                    var c2 = CCreateObject.CreateCircle(new Point(-LVerticalHeight, -ZJL, -ZJH1 - ZJH2), ZJD * 0.5);
                    ulong[] array = new[] { c1, c2 };
                    // The first element is passed by ref together with the count, so both circles
                    // must sit together in the array.
                    ulong id = CCreateObject.LoftSolid(ref(array[0]), array.Length);
                    CCreateObject.ObjectDelete(c1);
                    CCreateObject.ObjectDelete(c2);
                    // Rotation happens before the move, while the solid is still placed relative
                    // to the origin.
                    CCreateObject.ObjectTransform_Z(id, beipianjiao0);
                    CCreateObject.ObjectMove(id, new Point(), new Point(x0, y0, z0));
                    foreach (var item in s)
                    {
                        Tools.AddXData(id, item.Key, item.Value);
                    }
                    foreach (var item in d)
                    {
                        Tools.AddXData(id, item.Key, item.Value.ToString());
                    }
                    // A missing "color" key throws here, after the solid has already been created.
                    System.Drawing.Color c = (System.Drawing.Color)new WebColorConverter().ConvertFromString(s["color"]);
                    Tools.SetObjectColor(id, c.R, c.G, c.B);
                }
               );
        }
    }
}
