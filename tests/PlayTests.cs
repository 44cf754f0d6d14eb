/*
 * Runs play's Program.Main on a temporary file of commands with Console.Out captured, then checks
 * the printed text: a menu and the level it loads, fields set and read back through member paths,
 * and an error that doesn't stop later lines.
 */
using System;
using System.IO;
using Xunit;

// The start: play's commands, as a user types them.
public class PlayTests : Scene
{
    static string Play(string commands)
    {
        // Main reads commands from a file path, so the text goes to a temporary file first.
        string file = Path.GetTempFileName();
        File.WriteAllText(file, commands);
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The finally restores Console.Out and deletes the file even if Main throws, so later
        // tests still write to the real console.
        try { Program.Main(new[] { file }); }
        finally { Console.SetOut(console); File.Delete(file); }
        return output.ToString();
    }

    [Fact]
    public void TheMainMenuExamplePrintsTheMenuAndTheLevelItLoads()
    {
        string output = Play("object start menu\nframes\nclick \"Casual mode part 2\"\nframes\n");
        Assert.StartsWith("box: Main menu\nbutton: Casual mode part 1\nbutton: Casual mode part 2\nbutton: Realistic mode\n"
            + "button: Northwind mode\nbutton: Coming soon\nbutton: Exit\n", output);
        Assert.EndsWith("button: Exit\nloaded level 114\n", output);
    }

    [Fact]
    public void SetWiresFieldsThroughMembersAndPrintReadsThemBack()
    {
        string output = Play("object tv cube\nset tv.MeshRenderer.material.mainTexture screen1\nprint tv.MeshRenderer.material.mainTexture\n"
            + "object car cube VehicleController\nset car.VehicleController.mirrors 1\nset car.VehicleController.mirrors.0.rect 0,0.5,1,0.25\n"
            + "print car.VehicleController.mirrors.0.rect\nset car.Transform.position.y 2\nprint car.Transform.position\n");
        Assert.Equal("screen1\n0,0.5,1,0.25\n0,2,0\n", output);
        Assert.Equal("false\n", Play("print Screen.lockCursor\n"));
    }

    [Fact]
    public void AFailingLineIsReportedAndTheNextStillRuns()
    {
        string output = Play("set nobody.menu.mini 1\n# a comment\n\nobject start menu\nprint start.menu.mini\n");
        // The unknown object gives one error line, the comment and blank lines print nothing, and
        // start.menu.mini prints 0.
        Assert.Equal("error: no object nobody\n0\n", output);
    }
}
