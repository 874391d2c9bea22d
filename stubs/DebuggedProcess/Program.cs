// Stand-in for the process being debugged (see PostRun.cs): serves ServerInterface at
// tcp://localhost:12301/MPDebugServer and replays a post run to MPDebugClient at
// tcp://localhost:12300/MPDebugClient.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using DebugInterface;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: DebuggedProcess.exe <post.pst> <file.nci> <file.run>");
            return 2;
        }
        PostRun run = new PostRun(args[0], args[1], args[2]);

        IDictionary properties = new Hashtable();
        properties["port"] = 12301;
        ChannelServices.RegisterChannel(new TcpChannel(properties, null, null), false);
        RemotingConfiguration.RegisterWellKnownServiceType(typeof(ServerInterface), "MPDebugServer", WellKnownObjectMode.Singleton);
        run.ServeEngine();

        ClientInterface client = (ClientInterface)Activator.GetObject(typeof(ClientInterface), "tcp://localhost:12300/MPDebugClient");
        int errors = run.Replay(client);
        Console.WriteLine("replayed " + run.PstFile + " on " + run.NciFile + ": " + errors + " error(s)");
        return 0;
    }
}
