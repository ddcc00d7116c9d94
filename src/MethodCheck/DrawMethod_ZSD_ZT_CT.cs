/*
 * Builds a rectangular block solid as a registered drawing routine keyed "ZSD_ZT_CT". The routine
 * lofts between two closed rectangles stacked in depth, deletes the outlines, turns the solid
 * about Z, moves it to its point, then stores every parameter on it as extended data and colours
 * it.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace DrawMethod_ZSD_ZT_CT
{
    public class DrawMethod_ZSD_ZT_CT : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] {
                "ZSD_ZT_CT"
        }, DrawMethod);
        }
        private void DrawMethod(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            double heigth1 = d["CTH1"];
            double heigth2 = d["CTH2"];
            // CTL is the full length along local Y, so halving it gives extents of ±width about
            // the origin.
            double width = d["CTL"] / 2;
            double angle = d["a"] * Math.PI / 180;
            // 北偏角 is added unconverted, so it must already be in radians.
            double rotateAngle = d["北偏角"] + angle - Math.PI / 2;
            // Dividing by sin(a) lengthens the widths along local X, e.g. a=30° and CTW1=2 give
            // x1=4.
            double x1 = d["CTW1"] / Math.Sin(angle);
            double x2 = d["CTW2"] / Math.Sin(angle);
            double X = d["x"];
            double Y = d["y"];
            double Z = d["z"];
            // The upper rectangle sits at depth -CTH1 and spans x from -x1 to x2-x1.
            Point[] vertices1 = {
                new Point(-x1, -width, -heigth1),
                new Point(x2 - x1, -width,  -heigth1),
                new Point(x2 - x1, width,  -heigth1),
                new Point(-x1, width,  -heigth1)
            };
            Point[] vertices2 = {
                new Point(-x1, -width, -heigth1 - heigth2),
                new Point(x2 - x1, -width, -heigth1 - heigth2),
                new Point(x2 - x1, width,  -heigth1 - heigth2),
                new Point(-x1, width, -heigth1 - heigth2)
            };
            ulong id1 = CCreateObject.CreatePline(ref vertices1[0], vertices1.Length, true);
            ulong id2 = CCreateObject.CreatePline(ref vertices2[0], vertices2.Length, true);
            ulong[] ids = { id1, id2 };
            ulong idLoft = CCreateObject.LoftSolid(ref ids[0], ids.Length);
            foreach (var id in ids)
            {
                CCreateObject.ObjectDelete(id);
            }
            // Rotation comes before the move, so the solid turns about the origin.
            CCreateObject.ObjectTransform_Z(idLoft, rotateAngle);
            CCreateObject.ObjectMove(idLoft, new Point(), new Point(X, Y, Z));
            foreach (var xString in s)
            {
                Tools.AddXData(idLoft, xString.Key, xString.Value);
            }
            foreach (var xDouble in d)
            {
                Tools.AddXData(idLoft, xDouble.Key, xDouble.Value.ToString());
            }
            // A "color" entry is required and is parsed as a web colour string.
            var color = (System.Drawing.Color)(new WebColorConverter()).ConvertFromString(s["color"]);
            Tools.SetObjectColor(idLoft, color.R, color.G, color.B);
        }

    }
}
