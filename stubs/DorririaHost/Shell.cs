// Part of the Dorriria host stand-in (see Host.cs): running a shell command.
using System;

public static unsafe partial class Module1
{
    public static void l_dos_cmd(sbyte* command, int a, sbyte wait, int b) { throw new NotImplementedException(Pending.Files); }
}
