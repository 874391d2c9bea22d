// STAND-IN for the Win32 API (kernel32 LoadLibraryA, user32 LoadStringW) that CNCResourceReader
// calls. These machines have no Win32 and no native resource libraries; here a "library" is a
// resource script (.rc): LoadLibraryA reads the STRINGTABLE blocks of the file at the given path,
// and LoadStringW copies the string of an id out of it, with Win32's return values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// The module handle type of windows.h.
/// </summary>
public struct HINSTANCE__
{
    public int unused;
}

/// <summary>
/// The module's native imports, as the reader calls them.
/// </summary>
public static unsafe class Module
{
    static readonly List<Dictionary<uint, string>> s_libraries = new List<Dictionary<uint, string>>();

    // An entry such as: 1067, "History"   (the comma is optional; "" stands for a quote).
    static readonly Regex s_entry = new Regex("^(\\d+)\\s*,?\\s*\"((?:[^\"]|\"\")*)\"");

    /// <summary>
    /// Loads the string tables of the resource script at path; null when it cannot be read.
    /// </summary>
    public static HINSTANCE__* LoadLibraryA(sbyte* path)
    {
        string file = new string(path);
        if (!File.Exists(file))
            return null;
        Dictionary<uint, string> table = new Dictionary<uint, string>();
        bool inTable = false, inBlock = false;
        foreach (string raw in File.ReadAllLines(file))
        {
            string line = raw.Trim();
            if (line.StartsWith("STRINGTABLE"))
                inTable = true;
            else if (inTable && (line == "BEGIN" || line == "{"))
                inBlock = true;
            else if (inBlock && (line == "END" || line == "}"))
                inTable = inBlock = false;
            else if (inBlock)
            {
                Match entry = s_entry.Match(line);
                if (entry.Success)
                    table[uint.Parse(entry.Groups[1].Value)] = entry.Groups[2].Value.Replace("\"\"", "\"");
            }
        }
        lock (s_libraries)
        {
            s_libraries.Add(table);
            return (HINSTANCE__*)s_libraries.Count;
        }
    }

    /// <summary>
    /// Copies string id of the library into buffer, cut to bufferMax - 1 characters and
    /// terminated; returns the characters copied, 0 when the library or the id is unknown.
    /// </summary>
    public static int LoadStringW(HINSTANCE__* instance, uint id, char* buffer, int bufferMax)
    {
        string text;
        long handle = (long)instance;
        lock (s_libraries)
        {
            if (handle < 1 || handle > s_libraries.Count || !s_libraries[(int)handle - 1].TryGetValue(id, out text))
                text = "";
        }
        int length = Math.Min(text.Length, bufferMax - 1);
        for (int i = 0; i < length; i++)
            buffer[i] = text[i];
        if (bufferMax > 0)
            buffer[length] = '\0';
        return length;
    }
}
