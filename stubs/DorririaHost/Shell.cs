// Part of the Dorriria host stand-in (see Host.cs): running a shell command, through this
// machine's shell (/bin/sh).
using System.Diagnostics;

public static unsafe partial class Module1
{
    /// <summary>
    /// Runs the command through the shell; waits for it to end when wait is non-zero.
    /// </summary>
    public static void l_dos_cmd(sbyte* command, int a, sbyte wait, int b)
    {
        ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"eval \\\"$DORRIRIA_COMMAND\\\"\"");
        start.UseShellExecute = false;
        start.EnvironmentVariables["DORRIRIA_COMMAND"] = new string(command);
        using (Process process = Process.Start(start))
        {
            if (wait != 0) process.WaitForExit();
        }
    }
}
