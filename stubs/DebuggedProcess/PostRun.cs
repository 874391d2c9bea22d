// Stand-in for the process being debugged by MPDebugClient: the post processor running a post
// (PST) on an NCI file and writing NC output. It does not run the post; it replays a run that a
// plain text "run file" describes, and answers the client's queries through the engine call
// table (ServerInterface.unmanagedCallHandler) from that file.
//
// Run file: one record a line; blank lines and lines starting with '#' are skipped.
//   block <name> <pst line>        a block of the post (the lists window's first list)
//   string <name> <text>           a string of the post (second list)
//   variable <name> <value>        a variable of the post (third list)
//   nc <mode> <pst line> <pst column> <nci line> <NC text>
//                                  an NC output line, written at that post position for that NCI
//                                  line. mode step: one step, then Suspended; run: a run that
//                                  reports each line with Pulse; turbo: the same, as a turbo run.
//   error <pst line> <pst column> <nci line> <message>
//                                  an error at that position, reported with the next line; a
//                                  line or column of 0 means none.
// Each nc and error record with a PST line is also a visited position (GetCurrent). The replay sends
// Initialization and Started with the PST and NCI files, Resumed(stepping, isNCI) when the mode
// changes, one Suspended or Pulse per NC line, and Terminated with the number of errors. The
// client asks for NC rows and errors by marker name and row number (cachedPosition), and for the
// lists' items by list (cachedList) and position.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DebugInterface;

public class PostRun
{
    public readonly string PstFile;
    public readonly string NciFile;

    readonly string m_pstName;
    readonly string m_ncName;
    readonly string m_outputMarker, m_ncMarker, m_errMarker;
    readonly List<string[]>[] m_lists = { new List<string[]>(), new List<string[]>(), new List<string[]>() };
    readonly List<string[]> m_records = new List<string[]>();
    readonly List<int> m_blockLines = new List<int>();

    // What the run has reached; the server's threads read it while the replay waits for the client.
    readonly List<VariableQuery> m_ncRows = new List<VariableQuery>();
    readonly List<VariableQuery> m_errors = new List<VariableQuery>();
    readonly Stack<string[]> m_positions = new Stack<string[]>();
    VariableQuery m_current = Answer(new VariableQuery());

    public PostRun(string pstFile, string nciFile, string runFile)
    {
        PstFile = Path.GetFullPath(pstFile);
        NciFile = Path.GetFullPath(nciFile);
        m_pstName = Path.GetFileName(PstFile);
        m_ncName = Path.ChangeExtension(Path.GetFileName(NciFile), ".nc");
        ServerInterface markers = new ServerInterface();
        m_outputMarker = markers.GetCurrentOutputVariableName();
        m_ncMarker = markers.GetCurrentOutputNc();
        m_errMarker = markers.GetCurrentOutputErr();

        string[] kinds = { "block", "string", "variable" };
        foreach (string line in File.ReadAllLines(runFile).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
        {
            string[] words = line.Split(new[] { ' ' }, 2);
            int list = Array.IndexOf(kinds, words[0]);
            if (list == 2 || list == 1)
                m_lists[list].Add(words[1].Split(new[] { ' ' }, 2));
            else if (list == 0)
            {
                string[] block = words[1].Split(' ');
                m_lists[0].Add(new[] { block[0], Location(block[1], "1") });
                m_blockLines.Add(int.Parse(block[1]));
            }
            else if (words[0] == "nc")
                m_records.Add(line.Split(new[] { ' ' }, 6));
            else if (words[0] == "error")
                m_records.Add(line.Split(new[] { ' ' }, 5));
            else
                throw new FormatException(runFile + ": " + line);
        }
    }

    /// <summary>
    /// "post.pst[PST:line,column]", or "" for no line.
    /// </summary>
    string Location(string line, string column)
    {
        return line == "0" ? "" : m_pstName + "[PST:" + line + "," + column + "]";
    }

    static VariableQuery Answer(VariableQuery query, string s = "", string s1 = "", string s2 = "", string s3 = "", string s4 = "", string s5 = "", string s6 = "")
    {
        query.name = query.name ?? "";
        query.s = s; query.s1 = s1; query.s2 = s2; query.s3 = s3; query.s4 = s4; query.s5 = s5; query.s6 = s6;
        return query;
    }

    /// <summary>
    /// The post block that holds a PST line: the last one starting at or before it.
    /// </summary>
    string BlockOf(int pstLine)
    {
        int block = m_blockLines.FindLastIndex(line => line != 0 && line <= pstLine);
        return block < 0 ? "" : m_lists[0][block][0];
    }

    bool GetVariable(ref VariableQuery query)
    {
        lock (this)
        {
            VariableQuery found;
            if (query.name == m_outputMarker)
                found = m_current;
            else if (query.name == m_ncMarker && query.cachedPosition < m_ncRows.Count)
                found = m_ncRows[query.cachedPosition];
            else if (query.name == m_errMarker && query.cachedPosition < m_errors.Count)
                found = m_errors[query.cachedPosition];
            else if (query.varType == VariableQuery.VarTypes.List && query.cachedList >= 0 && query.cachedList < 3 && query.cachedPosition < m_lists[query.cachedList].Count)
            {
                string[] item = m_lists[query.cachedList][query.cachedPosition];
                found = Answer(query, item[0], item[1]);
            }
            else
                return false;
            found.name = query.name;
            found.varType = query.varType;
            found.cachedList = query.cachedList;
            found.cachedPosition = query.cachedPosition;
            query = found;
            return true;
        }
    }

    bool GetCurrent(ref VariableQuery position)
    {
        lock (this)
        {
            if (m_positions.Count == 0)
                return false;
            string[] top = m_positions.Peek();
            position = Answer(position, m_pstName, top[0], top[1]);
            return true;
        }
    }

    void CleanUpStack()
    {
        lock (this)
        {
            if (m_positions.Count > 0)
                m_positions.Pop();
        }
    }

    // The call table and its delegates live as long as the process.
    static IUnmanagedDebuggingCalls.GetVariableCall s_getVariable;
    static IUnmanagedDebuggingCalls.GetCurrentCall s_getCurrent;
    static IUnmanagedDebuggingCalls.CleanUpStackCall s_cleanUpStack;
    static IntPtr s_callTable = IntPtr.Zero;

    /// <summary>
    /// Makes ServerInterface, wherever it is published in this process, answer from this run.
    /// </summary>
    public unsafe void ServeEngine()
    {
        s_getVariable = GetVariable;
        s_getCurrent = GetCurrent;
        s_cleanUpStack = CleanUpStack;
        IUnmanagedDebuggingCalls calls = new IUnmanagedDebuggingCalls
        {
            GetVariable = Marshal.GetFunctionPointerForDelegate(s_getVariable),
            GetCurrent = Marshal.GetFunctionPointerForDelegate(s_getCurrent),
            CleanUpStack = Marshal.GetFunctionPointerForDelegate(s_cleanUpStack),
        };
        if (s_callTable == IntPtr.Zero)
            s_callTable = Marshal.AllocHGlobal(Marshal.SizeOf(calls));
        Marshal.StructureToPtr(calls, s_callTable, false);
        ServerInterface.unmanagedCallHandler = (IUnmanagedDebuggingCalls*)s_callTable;
    }

    /// <summary>
    /// Plays the run to the client; returns the number of errors.
    /// </summary>
    public int Replay(ClientInterface client)
    {
        lock (this)
        {
            m_ncRows.Clear();
            m_errors.Clear();
            m_positions.Clear();
        }
        List<string> targets = new List<string> { PstFile, NciFile };
        client.FireInitialization(targets);
        client.FireIsInitialized();
        client.FireStarted(targets);
        string mode = null;
        foreach (string[] record in m_records)
        {
            bool isNC = record[0] == "nc";
            string[] at = isNC ? record.Skip(2).ToArray() : record.Skip(1).ToArray();
            lock (this)
            {
                if (at[0] != "0")
                    m_positions.Push(new[] { at[0], at[1] == "0" ? "1" : at[1] });
                string nciLine = at[2] == "0" ? "" : at[2];
                if (!isNC)
                {
                    m_errors.Add(Answer(new VariableQuery(), at[3] + (nciLine == "" ? "" : " [NCI:" + nciLine + "]") + "\n",
                        at[0] == "0" ? "" : "[PST:" + at[0] + "," + at[1] + "]", at[0] == "0" ? "" : m_pstName + ": "));
                    continue;
                }
                string trace = BlockOf(int.Parse(at[0]));
                VariableQuery row = Answer(new VariableQuery(), m_ncName, at[0] == "0" ? "" : m_pstName, at[0] == "0" ? "" : at[0],
                    at[1] == "0" ? "" : at[1], nciLine, at[3] + "\r\n", trace);
                row.iCurrentLine = int.Parse(at[0]);
                m_ncRows.Add(row);
                m_current = Answer(new VariableQuery(), at[3], s6: trace);
            }
            if (record[1] != mode)
            {
                mode = record[1];
                client.FireResumed(mode == "step", mode == "turbo");
            }
            if (mode == "step")
                client.FireSuspended(0);
            else if (!client.FirePulse())
                break;
        }
        client.FireTerminated(m_errors.Count);
        return m_errors.Count;
    }
}
