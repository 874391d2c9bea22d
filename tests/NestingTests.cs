/*
 * Exercises NestingFile through a job's text: parameters, sheets and parts are read by section
 * number, a part is added, and the job is committed to a copy and read back. It also checks that a
 * file that does not exist leaves the defaults, that Commit needs a path, that a value that is not
 * a number brings up a dialog, and that an add-in run under a comma-decimal culture still writes a
 * dot. The third test changes the thread's culture and restores it afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Dorriria.App;
using Dorriria.App.Exceptions;
using Dorriria.App.Types;
using Dorriria.Nesting;
using Xunit;

/// <summary>
/// A nesting job file read, edited and written back through NestingFile, as an add-in does.
/// </summary>
public class NestingTests
{
    /// <summary>
    /// An add-in whose command widens the gap of a job file by 0.25. Not public, so the loader
    /// still finds this assembly's one add-in.
    /// </summary>
    class GapAddIn : NetHook2App
    {
        /// <summary>
        /// Set this before Run. Run opens the file, adds 0.25 to the gap and commits back to the
        /// same path.
        /// </summary>
        public string JobPath;

        public override MCamReturn Run(int param)
        {
            NestingFile file = new NestingFile(JobPath);
            file.Params.Gap.Data += 0.25;
            file.Commit();
            return MCamReturn.NoErrors;
        }
    }

    /// <summary>
    /// GetTempFileName already creates an empty file, which the text then overwrites. The tests
    /// never delete these files.
    /// </summary>
    static string WriteFile(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void AJobFileIsReadEditedAndWrittenBack()
    {
        // The comment line, the blank line, the unknown COLOR key and the line without '=' check
        // that such lines survive. PART1/PART3 leave a gap in the numbering, and NOTES is a
        // section of no known kind.
        NestingFile file = new NestingFile(WriteFile(
            "; job for the test\n\n[PARAMETERS]\nGAP=0.5\nROTATE=yes\nCOLOR=red\nno equals sign\n" +
            "[SHEET1]\nWIDTH=48\nHEIGHT=96.5\n[SHEET2]\nWIDTH=60\n" +
            "[PART1]\nNAME=bracket\nQUANTITY=4\n[PART3]\nNAME=plate\n[NOTES]\nBY=someone\n"));

        Assert.Equal(0.5, file.Params.Gap.Data);
        Assert.True(file.Params.Rotate.Data);
        NestingSheet[] sheets = file.SheetArray;
        Assert.Equal(new[] { 1, 2 }, Array.ConvertAll(sheets, s => s.SectionNumber));
        Assert.Equal(96.5, sheets[0].Height.Data);
        // SHEET2 has no HEIGHT, so its height reads as 0.
        Assert.Equal(0.0, sheets[1].Height.Data);
        NestingPart[] parts = file.PartArray;
        Assert.Equal(new[] { 1, 3 }, Array.ConvertAll(parts, p => p.SectionNumber));
        Assert.Equal("bracket", parts[0].Name.Data);
        Assert.Equal(4, parts[0].Quantity.Data);

        NestingPart added = new NestingPart();
        file.AddPart(added);
        // The new part gets 2, the number missing between PART1 and PART3, rather than 4.
        Assert.Equal(2, added.SectionNumber);
        added.Name.Data = "washer";
        file.Params.Rotate.Data = false;
        string copy = Path.GetTempFileName();
        Assert.True(file.Commit(copy));

        string text = File.ReadAllText(copy);
        // Removing '\r' lets the check pass with either line ending. Unknown lines keep their
        // place, and false is written as FALSE.
        Assert.Contains("[PARAMETERS]\nGAP=0.5\nROTATE=FALSE\nCOLOR=red\nno equals sign\n[SHEET1]", text.Replace("\r", ""));
        NestingFile back = new NestingFile(copy);
        Assert.Equal(0.5, back.Params.Gap.Data);
        Assert.False(back.Params.Rotate.Data);
        Assert.Equal(new[] { 1, 2 }, Array.ConvertAll(back.SheetArray, s => s.SectionNumber));
        Assert.Equal(96.5, back.SheetArray[0].Height.Data);
        Assert.Equal(new[] { "bracket", "plate", "washer" }, Array.ConvertAll(back.PartArray, p => p.Name.Data));
        // The added part comes back last, after PART3, although its number is 2.
        Assert.Equal(new[] { 1, 3, 2 }, Array.ConvertAll(back.PartArray, p => p.SectionNumber));
    }

    [Fact]
    public void WithoutAFileTheDefaultsStayAndCommitNeedsAPath()
    {
        // A NestingFile made with no path has nowhere to commit to.
        Assert.Throws<OutputFileNotSpecifiedException>(() => new NestingFile().Commit());

        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".nst");
        NestingFile file = new NestingFile(missing);
        Assert.Equal(missing, file.FilePath);
        Assert.Equal(0.0, file.Params.Gap.Data);
        Assert.Empty(file.SheetArray);
        NestingSheet sheet = new NestingSheet();
        file.AddSheet(sheet);
        // A lone sheet is written as [SHEET0] and keeps its own number in memory.
        Assert.True(file.Commit());
        Assert.StartsWith("[PARAMETERS]\nGAP=0\nROTATE=FALSE\n[SHEET0]\n", File.ReadAllText(missing).Replace("\r", ""));
        Assert.Equal(1, sheet.SectionNumber);

        // A value that is not a number is reported in a dialog, and the file keeps its path.
        string wide = WriteFile("[PARAMETERS]\nGAP=wide\n");
        // The file is reassigned inside the lambda, so the next assertion sees the file built from
        // the bad job.
        Assert.Equal("Error: Nesting File I/O Error", DorririaFilesDisplayTests.Answer("OK", () => file = new NestingFile(wide)));
        Assert.Equal(wide, file.FilePath);
    }

    [Fact]
    public void AnAddInReadsAndWritesNumbersWithADotUnderACommaCulture()
    {
        // Both cultures are saved so the finally block leaves the thread as it found it, even if
        // the add-in's start changes them.
        CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        try
        {
            // de-DE writes decimals with a comma. The expected 0.5 + 0.25 = 0.75 must still be
            // read and written with a dot.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string path = WriteFile("[PARAMETERS]\nGAP=0.5\n");
            // Created as the loader creates an add-in, whose start sets the thread's decimals.
            GapAddIn addIn = new GapAddIn();
            addIn.JobPath = path;
            Assert.Equal(MCamReturn.NoErrors, addIn.Run(0));
            Assert.Contains("GAP=0.75", File.ReadAllText(path));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }
    }
}
