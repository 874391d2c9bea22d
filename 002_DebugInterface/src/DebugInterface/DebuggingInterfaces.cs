using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DebugInterface
{
    /// <summary>
    /// The debugging events that ClientInterface hands on from the process being debugged.
    /// </summary>
    public interface IClientDebuggingEventHandler
    {
        void FireStarted(List<String> targets);
        bool FirePulse();
        bool FireIsInitialized();
        void FireTerminated(Int32 finishCode);
        void FireSuspended(Int32 nCode);
        void FireResumed(bool stepping, bool isNCI);
        void FireInitialization(List<String> targets);
    }

    /// <summary>
    /// The engine's own record of a variable, as it crosses the engine's call table. Its fields
    /// are those of VariableQueryRef; GetCurrent uses s, s1 and s2 for file, line and column.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct VariableQuery
    {
        /// <summary>
        /// The kinds of value a variable carries.
        /// </summary>
        public enum VarTypes { Integer, Real, Vector, String, List }

        public const int TextLength = 2048;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String name;
        public VarTypes varType;
        public Int32 i;
        public Double d;
        public Double d_previous;
        public Double v0;
        public Double v1;
        public Double v2;
        public Int32 cachedList;
        public Int32 cachedPosition;
        public Int32 iCurrentLine;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = TextLength)] public String s6;

        public VariableQuery(VariableQueryRef query)
        {
            name = query.name; varType = query.varType;
            i = query.i; d = query.d; d_previous = query.d_previous;
            v0 = query.v0; v1 = query.v1; v2 = query.v2;
            cachedList = query.cachedList; cachedPosition = query.cachedPosition; iCurrentLine = query.iCurrentLine;
            s = query.s; s1 = query.s1; s2 = query.s2; s3 = query.s3; s4 = query.s4; s5 = query.s5; s6 = query.s6;
        }

        public void CopyTo(VariableQueryRef query)
        {
            query.name = name; query.varType = varType;
            query.i = i; query.d = d; query.d_previous = d_previous;
            query.v0 = v0; query.v1 = v1; query.v2 = v2;
            query.cachedList = cachedList; query.cachedPosition = cachedPosition; query.iCurrentLine = iCurrentLine;
            query.s = s; query.s1 = s1; query.s2 = s2; query.s3 = s3; query.s4 = s4; query.s5 = s5; query.s6 = s6;
        }
    }

    /// <summary>
    /// The engine's call table, handed in by the process being debugged through
    /// ServerInterface.unmanagedCallHandler: each entry is a function pointer of the delegate
    /// type beside it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IUnmanagedDebuggingCalls
    {
        public delegate bool GetVariableCall(ref VariableQuery query);
        public delegate bool GetCurrentCall(ref VariableQuery position);
        public delegate void CleanUpStackCall();

        public IntPtr GetVariable;
        public IntPtr GetCurrent;
        public IntPtr CleanUpStack;
    }
}
