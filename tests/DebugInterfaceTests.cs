/*
 * Drives the debugger's remoting link from both ends inside one test process. DebugLink sets up
 * the event-receiving client side and the served ServerInterface once per process, and it swaps in
 * each test's event handler. Client returns a proxy to the client endpoint. The first test fires
 * every event through that proxy, checks the order the handler saw them and the values returned,
 * then repeats some calls with no handler. The second test builds a table of native-callable
 * function pointers from static delegates, hands it to ServerInterface, and checks that variable
 * and position queries are answered through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using DebugInterface;
using Xunit;

// The remoting ports and the windows are one per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays both ends of the debugging link in this process: the client listening on 12300 (started
/// once per process, as the debugger's main window starts it) and the debugged process serving
/// ServerInterface on 12301.
/// </summary>
public static class DebugLink
{
    /// <summary>
    /// Null until the first call to Server. It marks that the client start and the channel
    /// registration have happened, since both can only be done once per process.
    /// </summary>
    static ServerInterface s_server;

    public static ServerInterface Server(IClientDebuggingEventHandler handler)
    {
        if (s_server == null)
        {
            // Starts the listening client and keeps the ServerInterface it gives back; every later
            // call returns this same instance.
            s_server = MPDebugClient.MPDebugClientForm.StartClientInterfaceOnce(handler);
            IDictionary properties = new Hashtable();
            properties["name"] = "debugged";
            properties["port"] = 12301;
            // Registers the debugged side's TCP channel on 12301 and exposes ServerInterface as a
            // singleton. Registering a channel of the same name a second time would throw, which
            // is why this sits inside the null check.
            ChannelServices.RegisterChannel(new TcpChannel(properties, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerInterface), "MPDebugServer", WellKnownObjectMode.Singleton);
        }
        // Set on every call, so the current test's handler replaces the last one; passing null
        // leaves the client with no handler.
        ClientInterface.eventHandler = handler;
        return s_server;
    }

    public static ClientInterface Client()
    {
        // Builds a proxy only; nothing is sent until a method is called on it.
        return (ClientInterface)Activator.GetObject(typeof(ClientInterface), "tcp://localhost:12300/MPDebugClient");
    }
}

public class DebugInterfaceTests
{
    /// <summary>
    /// Records each event as one string, in call order, so a test can compare the whole sequence at
    /// once. FirePulse answers false and FireIsInitialized true, which lets the test see that the
    /// handler's own answer comes back through the proxy.
    /// </summary>
    class RecordingHandler : IClientDebuggingEventHandler
    {
        public List<string> Events = new List<string>();
        public void FireStarted(List<string> targets) { Events.Add("Started " + string.Join(",", targets)); }
        public bool FirePulse() { Events.Add("Pulse"); return false; }
        public bool FireIsInitialized() { Events.Add("IsInitialized"); return true; }
        public void FireTerminated(int finishCode) { Events.Add("Terminated " + finishCode); }
        public void FireSuspended(int nCode) { Events.Add("Suspended " + nCode); }
        public void FireResumed(bool stepping, bool isNCI) { Events.Add("Resumed " + stepping + " " + isNCI); }
        public void FireInitialization(List<string> targets) { Events.Add("Initialization " + string.Join(",", targets)); }
    }

    [Fact]
    public void EventsFiredThroughTheClientProxyReachTheHandler()
    {
        RecordingHandler handler = new RecordingHandler();
        DebugLink.Server(handler);
        ClientInterface client = DebugLink.Client();

        // The void events come back as true once the handler has run, while FirePulse and
        // FireIsInitialized return the handler's answers, false and true.
        Assert.True(client.FireInitialization(new List<string> { "a.pst", "b.nci" }));
        Assert.True(client.FireIsInitialized());
        Assert.True(client.FireStarted(new List<string> { "a.pst" }));
        Assert.False(client.FirePulse());
        Assert.True(client.FireSuspended(3));
        Assert.True(client.FireResumed(true, false));
        Assert.True(client.FireTerminated(7));
        Assert.Equal(new[] { "Initialization a.pst,b.nci", "IsInitialized", "Started a.pst", "Pulse",
            "Suspended 3", "Resumed True False", "Terminated 7" }, handler.Events);

        // With no handler, each proxy call returns false, whether or not the event has a value of
        // its own.
        ClientInterface.eventHandler = null;
        Assert.False(client.FireStarted(new List<string>()));
        Assert.False(client.FirePulse());
        Assert.False(client.FireIsInitialized());
    }

    // The engine side of the test: a variable answers with its own name, and a stack of positions.
    static readonly Stack<string[]> s_positions = new Stack<string[]>();
    /// <summary>
    /// Kept in static fields so the delegates stay reachable while native pointers to them are in
    /// use. This callback fills s from the query's name and s5 from cachedPosition + 1, so
    /// cachedPosition 4 gives N5.
    /// </summary>
    static readonly IUnmanagedDebuggingCalls.GetVariableCall s_getVariable = (ref VariableQuery query) =>
    {
        query.s = "value of " + query.name;
        query.s5 = "N" + (query.cachedPosition + 1);
        query.varType = VariableQuery.VarTypes.String;
        return true;
    };
    /// <summary>
    /// Copies the top pushed position into s, s1 and s2, or returns false when nothing is pushed.
    /// It only peeks, so the position stays until CleanUpStack removes it.
    /// </summary>
    static readonly IUnmanagedDebuggingCalls.GetCurrentCall s_getCurrent = (ref VariableQuery position) =>
    {
        if (s_positions.Count == 0)
            return false;
        position.s = s_positions.Peek()[0];
        position.s1 = s_positions.Peek()[1];
        position.s2 = s_positions.Peek()[2];
        return true;
    };
    /// <summary>
    /// Removes the top position; the test pushes one before calling this.
    /// </summary>
    static readonly IUnmanagedDebuggingCalls.CleanUpStackCall s_cleanUp = () => s_positions.Pop();

    [Fact]
    public unsafe void TheServerAnswersThroughTheEngineCallTable()
    {
        // Server(null) also clears the client's handler; only the server object is used here.
        ServerInterface server = DebugLink.Server(null);
        IUnmanagedDebuggingCalls calls = new IUnmanagedDebuggingCalls
        {
            GetVariable = Marshal.GetFunctionPointerForDelegate(s_getVariable),
            GetCurrent = Marshal.GetFunctionPointerForDelegate(s_getCurrent),
            CleanUpStack = Marshal.GetFunctionPointerForDelegate(s_cleanUp),
        };
        // The call table goes into unmanaged memory because ServerInterface holds it as a raw
        // pointer. StructureToPtr gets false because the fresh block has no old contents to free.
        IntPtr table = Marshal.AllocHGlobal(Marshal.SizeOf(calls));
        Marshal.StructureToPtr(calls, table, false);
        ServerInterface.unmanagedCallHandler = (IUnmanagedDebuggingCalls*)table;
        try
        {
            // Built from the server's current output name, so the expected s below is the
            // callback's prefix followed by that name.
            VariableQueryRef query = new VariableQueryRef(server.GetCurrentOutputNc());
            query.cachedPosition = 4;
            Assert.True(server.GetVariable(ref query));
            Assert.Equal("value of %%%%%%%%%%%", query.s);
            Assert.Equal("N5", query.s5);
            Assert.Equal(VariableQuery.VarTypes.String, query.varType);

            // With one position pushed, GetCurrent hands its three strings back as file, line and
            // column. After CleanUpStack pops it, GetCurrent returns false.
            s_positions.Push(new[] { "a.pst", "12", "3" });
            string file = "", line = "", column = "";
            Assert.True(server.GetCurrent(ref file, ref line, ref column));
            Assert.Equal(new[] { "a.pst", "12", "3" }, new[] { file, line, column });
            server.CleanUpStack();
            Assert.False(server.GetCurrent(ref file, ref line, ref column));
        }
        finally
        {
            // Cleared before the memory is freed, so the server never holds a pointer to a freed
            // table.
            ServerInterface.unmanagedCallHandler = null;
            Marshal.FreeHGlobal(table);
        }
    }
}
