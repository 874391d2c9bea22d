/*
 * Defines the objects that a debugging front end and a debugged process exchange over .NET
 * Remoting. VariableQueryRef is a serializable record carrying a variable's name and type plus
 * numeric and string slots for its value. ServerInterface turns each request into a call through a
 * function pointer in the static unmanagedCallHandler table, and does nothing or returns false
 * while that table is null. ClientInterface passes each Fire event to the static eventHandler, or
 * only prints the event name when none is set. StartClientInterface publishes ClientInterface on
 * local TCP port 12300 and returns a proxy to the server at port 12301.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.InteropServices;
using System.Timers;
using System.Linq;

namespace DebugInterface
{
    /// <summary>
    /// Serializable and not a MarshalByRefObject, so remoting copies the whole object across the
    /// channel; GetVariable fills this copy from the engine's answer.
    /// </summary>
    [Serializable()]
    public class VariableQueryRef
    {
        public String name;
        public VariableQuery.VarTypes varType;

        public Int32 i;
        public Double d;
        public Double d_previous;
        public Double v0;
        public Double v1;
        public Double v2;

        public Int32 cachedList;
        public Int32 cachedPosition;

        public Int32 iCurrentLine; // always stores current errorlineinsourcecode

        public String s;
        public String s1;
        public String s2;
        public String s3;
        public String s4;
        public String s5;
        public String s6;

        public VariableQueryRef(String varName)
        {
            name = varName;
            // Only s starts as an empty string, while s1 to s6 stay null until an answer fills
            // them.
            s = "";
        }
    }

    public class ServerInterface : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Raw pointer to a table of unmanaged function pointers, shared by every ServerInterface
        /// instance; null by default, and each engine method below checks it first.
        /// </summary>
        public static unsafe IUnmanagedDebuggingCalls* unmanagedCallHandler = null;

        /// <summary>
        /// These three getters return fixed marker strings and read no state.
        /// </summary>
        public String GetCurrentOutputVariableName()
        {
            return "$$$$$$$$$$$";
        }
        public String GetCurrentOutputNc()
        {
            return "%%%%%%%%%%%";
        }
        public String GetCurrentOutputErr()
        {
            return "^^^^^^^^^^^";
        }
        /// <summary>
        /// Asks the engine for the variable named in query and copies its answer back into query.
        /// </summary>
        public unsafe bool GetVariable(ref VariableQueryRef query)
        {
            if (unmanagedCallHandler == null)
                return false;
            // The ref object is copied into a VariableQuery, passed by ref to the engine, then
            // copied back with CopyTo, so query is overwritten even when found is false.
            VariableQuery engineQuery = new VariableQuery(query);
            // GetDelegateForFunctionPointer wraps the raw pointer in a managed delegate of the
            // given type anew on every call.
            bool found = Marshal.GetDelegateForFunctionPointer<IUnmanagedDebuggingCalls.GetVariableCall>(unmanagedCallHandler->GetVariable)(ref engineQuery);
            engineQuery.CopyTo(query);
            return found;
        }
        /// <summary>
        /// Asks the engine for the position on top of its call stack; false when there is none.
        /// </summary>
        public unsafe bool GetCurrent(ref string fileName, ref string fileLine, ref string fileColumn)
        {
            if (unmanagedCallHandler == null)
                return false;
            VariableQuery position = new VariableQuery();
            bool found = Marshal.GetDelegateForFunctionPointer<IUnmanagedDebuggingCalls.GetCurrentCall>(unmanagedCallHandler->GetCurrent)(ref position);
            // The engine reports file name, line and column in the strings s, s1 and s2; they are
            // copied out whether or not found is true.
            fileName = position.s;
            fileLine = position.s1;
            fileColumn = position.s2;
            return found;
        }
        /// <summary>
        /// Lets the engine drop the position that GetCurrent returned last.
        /// </summary>
        public unsafe void CleanUpStack()
        {
            // With no handler table this returns silently, since there is no result to report.
            if (unmanagedCallHandler != null)
                Marshal.GetDelegateForFunctionPointer<IUnmanagedDebuggingCalls.CleanUpStackCall>(unmanagedCallHandler->CleanUpStack)();
        }
        public ServerInterface()
        {        
            System.Console.WriteLine("server created");
        }
        void Destroy()
        {
            System.Console.WriteLine("server destructor");
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.Destroy();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class ClientInterface : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Static, so the singleton instance that remoting creates sees the handler that
        /// StartClientInterface stores.
        /// </summary>
        public static IClientDebuggingEventHandler eventHandler = null;

        public bool FireStarted(List<String> targets)
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireStarted");
            else
                eventHandler.FireStarted(targets);
            // The result says whether a handler received the event, not what the handler did.
            return eventHandler != null;
        }
        /// <summary>
        /// Unlike the other Fire methods, this one and FireIsInitialized return the handler's own
        /// answer, and false when there is no handler.
        /// </summary>
        public bool FirePulse()
        {
            if (eventHandler == null)
                System.Console.WriteLine("FirePulse"); 
            else
                return eventHandler.FirePulse();
            return eventHandler != null;
        }
        public bool FireIsInitialized()
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireIsInitialized");
            else
                return eventHandler.FireIsInitialized();
            return eventHandler != null;
        }
        public bool FireTerminated(Int32 finishCode)
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireTerminated");
            else
                eventHandler.FireTerminated(finishCode);
            return eventHandler != null;
        }
        public bool FireSuspended(Int32 nCode)
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireSuspended");
            else
                eventHandler.FireSuspended(nCode);
            return eventHandler != null;
        }
        public bool FireResumed(bool stepping, bool isNCI)
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireResumed");
            else
                eventHandler.FireResumed(stepping, isNCI);
            return eventHandler != null;
        }
        public bool FireInitialization(List<String> targets)
        {
            if (eventHandler == null)
                System.Console.WriteLine("FireInitialization");
            else
                eventHandler.FireInitialization(targets);
            return eventHandler != null;
        }
        public ClientInterface()
        {
            System.Console.WriteLine("client created");
        }
        void Destroy()
        {
            System.Console.WriteLine("client destructor");
        }

        /// <summary>
        /// The method initializes and starts listening of the client interface of debugging,
        /// provided that the debugged application is executed in a separate process.
        /// It opens a channel to accept messages from a server.
        /// </summary>
        /// <param name="handler"> handler to be called when a debugging event occurs</param>
        /// <returns> proxy to the server interface </returns>
        public static ServerInterface StartClientInterface(IClientDebuggingEventHandler handler)
        {
            // Routes Trace output to the console; AutoFlush makes each line appear at once.
            Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));
            Trace.AutoFlush = true;

            IDictionary channelProperties = new Hashtable();
            channelProperties["port"] = 12300;
            // rejectRemoteRequests makes the channel accept connections only from the local
            // computer.
            channelProperties["rejectRemoteRequests"] = true;
            // The null sink providers leave the channel's default formatters in place.
            TcpChannel channel = new TcpChannel(channelProperties, null, null);
            ChannelServices.RegisterChannel(channel, false);

            // The assembly-qualified name means the type must be loaded from an assembly named
            // DebuggingClientServerShared; Singleton mode makes one ClientInterface serve every
            // call to the MPDebugClient URI.
            System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(
                   Type.GetType("DebugInterface.ClientInterface,DebuggingClientServerShared"), "MPDebugClient", System.Runtime.Remoting.WellKnownObjectMode.Singleton);

            Trace.WriteLine("client event handler started."); 

            // The handler is stored after the channel is open, so an event arriving before this
            // line takes the null branch and is only printed.
            eventHandler = handler;

            // Activator.GetObject builds the proxy without contacting the server, so a missing
            // server shows up only on the first call through it.
            return (ServerInterface)Activator.GetObject(typeof(ServerInterface),
                "tcp://localhost:12301/MPDebugServer");
        }

        /// <summary>
        /// The method stops listening of the client interface of debugging.
        /// </summary>
        public static void StopClientInterface()
        {
            // Writes to the trace listeners added in StartClientInterface.
            Trace.WriteLine("client event handler stopped.");
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.Destroy();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
