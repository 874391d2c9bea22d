using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dorriria.App.Types;

namespace Dorriria.App
{
    /// <summary>
    /// What the Dorriria program calls to start add-ins (NetHooks) and to pass its calls on to
    /// them. An add-in is known by the path of its assembly.
    /// </summary>
    public static class AddInLoader
    {
        /// <summary>
        /// Loads the add-in assembly at AssemblyPath, creates its class that implements
        /// INetHook2App, registers it in AssemblyInfo.LoadedAssemblies and calls its Version and
        /// Init. An exception of Version or Init reaches the caller inside a TargetInvocationException.
        /// </summary>
        /// <param name="AssemblyPath">The add-in's assembly.</param>
        /// <param name="DorririaVersion">The program's version, handed to the add-in's Version.</param>
        /// <param name="AddInVersion">What the add-in's Version returned.</param>
        /// <returns>What the add-in's Init returned.</returns>
        public static MCamReturn Load(string AssemblyPath, int DorririaVersion, out int AddInVersion)
        {
            AssemblyInfo Info = new AssemblyInfo();
            Info.AssemblyPath = Path.GetFullPath(AssemblyPath);
            Info.Assembly = Assembly.LoadFrom(Info.AssemblyPath);
            Info.InterfaceType = Info.Assembly.GetExportedTypes().First(
                Candidate => typeof(INetHook2App).IsAssignableFrom(Candidate) && !Candidate.IsAbstract);
            Info.AppInstance = Activator.CreateInstance(Info.InterfaceType);
            Info.SetAssemblyInfo();
            AssemblyInfo.LoadedAssemblies = (AssemblyInfo.LoadedAssemblies ?? new AssemblyInfo[0]).Concat(new[] { Info }).ToArray();

            AddInVersion = Info.CallVersion(DorririaVersion);
            return Info.CallInit(0);
        }

        /// <summary>
        /// Runs the add-in's command. An exception of the add-in goes to the program's exception
        /// handler and gives ErrorOccurred.
        /// </summary>
        public static MCamReturn Run(string AssemblyPath, int Param)
        {
            return Find(AssemblyPath).CallRun(Param);
        }

        /// <summary>
        /// Tells the add-in of an event.
        /// </summary>
        public static MCamReturn Notify(string AssemblyPath, MCamEvent Event)
        {
            return Find(AssemblyPath).CallNotify(Event);
        }

        /// <summary>
        /// Closes the add-in and removes it from the loaded add-ins.
        /// </summary>
        public static MCamReturn Close(string AssemblyPath, int Param)
        {
            AssemblyInfo Info = Find(AssemblyPath);
            AssemblyInfo.LoadedAssemblies = AssemblyInfo.LoadedAssemblies.Where(Loaded => Loaded != Info).ToArray();
            return Info.CallClose(Param);
        }

        private static AssemblyInfo Find(string AssemblyPath)
        {
            string FullPath = Path.GetFullPath(AssemblyPath);
            AssemblyInfo Info = (AssemblyInfo.LoadedAssemblies ?? new AssemblyInfo[0]).FirstOrDefault(Loaded => Loaded.AssemblyPath == FullPath);
            if (Info == null)
            {
                throw new ArgumentException("No add-in is loaded from " + FullPath, "AssemblyPath");
            }

            return Info;
        }
    }
}
