/*
 * Reads a DXF file as alternating group-code and value lines, groups each entity's pairs by code,
 * and adds a design curve to the part for every LINE, CIRCLE, ARC and LWPOLYLINE inside the
 * ENTITIES section. The dialog method imports into the active part, and ShowHelp shows a text file
 * kept beside the assembly. The remaining methods change reference counts of native handles
 * through raw pointers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NativeLayouts;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Geometry;

internal static unsafe class Module1
{
    internal static void ShowImportDialog()
    {
        OpenFileDialog dialog = new OpenFileDialog { Filter = "AutoCAD DXF (*.dxf)|*.dxf" };
        if (dialog.ShowDialog() == DialogResult.OK)
            Import(dialog.FileName, Window.ActiveWindow.ActivePart);
    }

    // DXF is pairs of lines, a group code and its value; code 0 starts an entity.
    internal static void Import(string fileName, Part part)
    {
        string[] lines = File.ReadAllLines(fileName);
        string section = null;
        for (int i = 0; i < lines.Length;)
        {
            string type = lines[i + 1].Trim();
            // Pairs are skipped up to the next code 0, so the entity spans lines start to i; for
            // example, start 4 and i 10 give pair indexes 2 to 4, and repeated codes keep their
            // file order in the lookup.
            int start = i += 2;
            while (i < lines.Length && int.Parse(lines[i]) != 0)
                i += 2;
            ILookup<int, string> values = Enumerable.Range(start / 2, (i - start) / 2).ToLookup(n => int.Parse(lines[2 * n]), n => lines[2 * n + 1].Trim());
            Func<int, double[]> all = code => values[code].Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            // A code that is missing gives 0, so a LINE without code 30 lies at z 0.
            Func<int, double> number = code => all(code).FirstOrDefault();
            Point point = Point.Create(number(10), number(20), number(30));
            // ENDSEC has no code 2, so it resets section to null, and that ends ENTITIES.
            if (type == "SECTION" || type == "ENDSEC")
                section = values[2].FirstOrDefault();
            else if (section != "ENTITIES")
                continue;
            else if (type == "LINE")
                DesignCurve.Create(part, CurveSegment.Create(point, Point.Create(number(11), number(21), number(31))));
            else if (type == "CIRCLE" || type == "ARC")
                DesignCurve.Create(part, CurveSegment.CreateArc(point, number(40), number(50) * Math.PI / 180, type == "ARC" ? number(51) * Math.PI / 180 : 2 * Math.PI));
            double[] x = all(10), y = all(20);
            // Bit 1 of code 70 marks a closed polyline and adds one pass, where j % x.Length wraps
            // back to vertex 0; two vertices give the segments 0→1 and 1→0.
            for (int j = 1; type == "LWPOLYLINE" && j < x.Length + ((int)number(70) & 1); j++)
                DesignCurve.Create(part, CurveSegment.Create(Point.Create(x[j - 1], y[j - 1], number(38)), Point.Create(x[j % x.Length], y[j % x.Length], number(38))));
        }
    }

    internal static void ShowHelp() => MessageBox.Show(File.ReadAllText(Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "/DXFImport.txt"), "DXF Import for SpaceClaim Help");

    // A handle points 0x10 bytes past the int that counts its references.
    internal static int OdInterlockedIncrement(int address) => Interlocked.Increment(ref *(int*)address);

    internal static void Assign(NativeValue* target, NativeValue* source)
    {
        // The old value is saved first, so Release drops the handle that target held before the
        // call.
        NativeValue replaced = *target;
        RefCountedHandle.AddReference((RefCountedHandle*)target, (RefCountedHandle*)source);
        Release(&replaced);
    }

    internal static void Release(NativeValue* handle) => Interlocked.Decrement(ref *(int*)(*(int*)handle - 0x10));
}
