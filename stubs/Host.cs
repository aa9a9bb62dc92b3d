// Stands in for the CAD host's API; it is not the host. It draws nothing: each call prints one line.
using System;
using System.Collections.Generic;
using static System.Console;

namespace Mrx.Plugin
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
}

namespace MainFormWithIterface
{
    public struct Point
    {
        double x, y, z;
        public Point(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class CCreateObject
    {
        static ulong lastId;

        static ulong NewId(string call) { WriteLine($"{call} -> {++lastId}"); return lastId; }

        public static ulong CreateCircle(Point center, double radius) => NewId($"CreateCircle {center} {radius}");

        public static unsafe ulong LoftSolid(ref ulong first, int count)
        {
            var ids = new ulong[count];
            fixed (ulong* p = &first) for (int i = 0; i < count; i++) ids[i] = p[i];
            return NewId($"LoftSolid {string.Join(", ", ids)}");
        }

        public static void ObjectDelete(ulong id) => WriteLine($"ObjectDelete {id}");
        public static void ObjectTransform_Z(ulong id, double angle) => WriteLine($"ObjectTransform_Z {id} {angle}");
        public static void ObjectMove(ulong id, Point from, Point to) => WriteLine($"ObjectMove {id} {from} {to}");
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => WriteLine($"AddXData {id} {key}={value}");
        public static void SetObjectColor(ulong id, int r, int g, int b) => WriteLine($"SetObjectColor {id} {r} {g} {b}");
    }
}
