/*
 * Tests read strings by numeric ID from the shipped resource script, and show that an unknown ID
 * or a missing file gives empty text rather than an error.
 */
using System;
using System.IO;
using CNCResourceReader;
using Xunit;

public class ResourceReaderTests
{
    /// <summary>
    /// Looked up beside the test assembly.
    /// </summary>
    static string Shipped => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MPDebugClient.rc");

    [Fact]
    public void ReadsTextsByIdFromTheShippedStringTable()
    {
        NativeResourceReader reader = new NativeResourceReader(Shipped);
        Assert.Equal("History", reader.GetString(1067));
        Assert.Equal("Post Blocks", reader.GetString(1069));
        Assert.Equal("Lists", reader.GetString(1090));
    }

    [Fact]
    public void AnUnknownIdOrAMissingLibraryGivesEmptyText()
    {
        Assert.Equal("", new NativeResourceReader(Shipped).GetString(999));
        Assert.Equal("", new NativeResourceReader(Shipped + ".missing").GetString(1067));
    }
}
