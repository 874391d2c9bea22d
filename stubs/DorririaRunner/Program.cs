// STAND-IN for the Dorriria program's part in running an add-in (the program itself is a host
// these machines lack): loads the add-in assembly named on the command line through the Dorriria
// library, runs its command once and closes it, printing what each call returns.
using System;
using Dorriria.App;

static class Program
{
    const int DorririaVersion = 1500;

    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mono DorririaRunner.exe ADD-IN.dll");
            return 2;
        }

        int version;
        Dorriria.App.Types.MCamReturn init = AddInLoader.Load(args[0], DorririaVersion, out version);
        Console.WriteLine("Version: " + version);
        Console.WriteLine("Init: " + init);
        Console.WriteLine("Run: " + AddInLoader.Run(args[0], 0));
        Console.WriteLine("Close: " + AddInLoader.Close(args[0], 0));
        return 0;
    }
}
