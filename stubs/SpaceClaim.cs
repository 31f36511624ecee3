// Stand-in for SpaceClaim's API V4, with only the members called.
using System;
using System.Collections.Generic;
using SpaceClaim.Api.V4.Geometry;

namespace SpaceClaim.Api.V4
{
    public abstract class AddInBase { }

    public class Command
    {
        public static Dictionary<string, Command> All = new Dictionary<string, Command>();
        public string Text, Hint;
        public bool Journal, IsEnabled;
        public System.Drawing.Image Image;
        public event EventHandler<EventArgs> Updating, Executing;

        public static Command Create(string name) => All[name] = new Command();

        public void Execute()
        {
            Updating(this, null);
            if (IsEnabled)
                Executing(this, null);
        }
    }

    public class Window { public static Window ActiveWindow = new Window(); public Part ActivePart = new Part(); }

    public class Part { public List<CurveSegment> Curves = new List<CurveSegment>(); }

    public static class DesignCurve
    {
        /// <summary>
        /// In this stub, a design curve is only its segment added to the part's Curves list, and
        /// the host prints the ToString text of that list while the tests compare it.
        /// </summary>
        public static void Create(Part parent, CurveSegment shape) => parent.Curves.Add(shape);
    }
}

namespace SpaceClaim.Api.V4.Extensibility
{
    public interface IExtensibility { bool Connect(); void Disconnect(); }
    public interface IRibbonExtensibility { string GetCustomUI(); }
    public interface ICommandExtensibility { void Initialize(); }
}

namespace SpaceClaim.Api.V4.Geometry
{
    public struct Point
    {
        public double X, Y, Z;
        public static Point Create(double x, double y, double z) => new Point { X = x, Y = y, Z = z };
        public override string ToString() => $"({X}, {Y}, {Z})";
    }

    public class CurveSegment
    {
        string text;
        public static CurveSegment Create(Point start, Point end) => new CurveSegment { text = $"Line {start} {end}" };
        public static CurveSegment CreateArc(Point center, double radius, double startAngle, double endAngle) =>
            new CurveSegment { text = $"Arc {center} r {radius}, {startAngle} to {endAngle} rad" };
        public override string ToString() => text;
    }
}
