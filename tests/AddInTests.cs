/*
 * Checks that the add-in's ribbon buttons lead to commands that have text and images, and that
 * importing a small DXF file gives the expected list of curves.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using OBDEDEX.DXFImport;
using SpaceClaim.Api.V4;
using Xunit;

public class AddInTests
{
    [Fact]
    public void EachRibbonButtonRunsACommandWithTextAndImage()
    {
        AddIn addIn = new AddIn();
        addIn.Initialize();
        var commands = XDocument.Parse(addIn.GetCustomUI()).Descendants("button").Select(b => Command.All[(string)b.Attribute("command")]);
        Assert.Equal(4, commands.Distinct().Count(c => c.Text != null && c.Image != null));
    }

    [Fact]
    public void ImportMakesCurvesOfKnownEntitiesInEntitiesOnly()
    {
        string file = Path.GetTempFileName();
        // Splitting on spaces and joining with newlines makes the tokens alternate between code
        // lines and value lines; the LINE under BLOCKS and the TEXT entity must add nothing.
        File.WriteAllText(file, string.Join("\n", ("0 SECTION 2 BLOCKS 0 LINE 0 ENDSEC 0 SECTION 2 ENTITIES 0 LINE 10 0 20 1 11 2 21 3 31 4 0 CIRCLE 40 2"
            + " 0 TEXT 0 ARC 40 3 50 180 51 0 0 LWPOLYLINE 70 1 38 4 10 0 20 0 10 1 20 2 0 ENDSEC 0 EOF").Split()));
        Part part = new Part();
        Module1.Import(file, part);
        // A CIRCLE without code 50 spans 0 to 2π, an ARC from 180° to 0° gives π to 0, and the
        // closed polyline wraps back at elevation 4.
        Assert.Equal("Line (0, 1, 0) (2, 3, 4)|Arc (0, 0, 0) r 2, 0 to 6.28318530717959 rad|Arc (0, 0, 0) r 3, 3.14159265358979 to 0 rad"
            + "|Line (0, 0, 4) (1, 2, 4)|Line (1, 2, 4) (0, 0, 4)", string.Join("|", part.Curves));
    }
}
