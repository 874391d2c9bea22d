using Dorriria.App.Types;

namespace Dorriria.App
{
    /// <summary>
    /// What Dorriria calls on an add-in (a NetHook): the class of an add-in's assembly that
    /// implements it is created when the add-in is loaded.
    /// </summary>
    public interface INetHook2App
    {
        MCamReturn Init(int param);
        MCamReturn Run(int param);
        MCamReturn Close(int param);
        MCamReturn Notify(MCamEvent event_flag);
        int Version(int mc_version);
    }
}
