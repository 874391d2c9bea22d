using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using Dorriria.App.Types;

/// <summary>
/// An implementation of assembly information for .NET assemblies
/// </summary>
internal class AssemblyInfo {
	public AssemblyInfo() {
		InitMethod = null;
		RunMethod = null;
		CloseMethod = null;
		NotifyMethod = null;
		VersionMethod = null;
	}

	public void SetAssemblyInfo() {
		InitMethod = InterfaceType.GetMethod("Init");
		RunMethod = InterfaceType.GetMethod("Run");
		CloseMethod = InterfaceType.GetMethod("Close");
		NotifyMethod = InterfaceType.GetMethod("Notify");
		VersionMethod = InterfaceType.GetMethod("Version");
	}

	public MCamReturn CallInit(int Param) {
		object[] InvokeArgs = null;
		object ReturnValue = null;
		//no need to handle exception, should be caught outside
		InvokeArgs = new object[1];
		InvokeArgs[0] = Param;
		ReturnValue = InitMethod.Invoke(AppInstance, InvokeArgs);
		return (MCamReturn)ReturnValue;

	}

    public MCamReturn CallRun(int Param)
    {
        object ReturnValue = null;

        try
        {
            object[] InvokeArgs = new object[1];
            InvokeArgs[0] = Param;
            ReturnValue = RunMethod.Invoke(AppInstance, InvokeArgs);
        }
        catch (TargetInvocationException TIE)
        {
            //Callback to the native code to show the message.
            CallExceptionHandlers.MCPostInvokeMessageBox(TIE.InnerException);

            //exit with error
            ReturnValue = MCamReturn.ErrorOccurred;
        }

        return (MCamReturn)ReturnValue;
    }

    public MCamReturn CallClose(int Param)
    {
        object[] InvokeArgs = null;
        object ReturnValue = null;

        //no need to handle exception, should be caught outside
        InvokeArgs = new object[1];
        InvokeArgs[0] = Param;
        ReturnValue = CloseMethod.Invoke(AppInstance, InvokeArgs);
        return (MCamReturn)ReturnValue;
    }

    public MCamReturn CallNotify(MCamEvent Param)
    {
        object[] InvokeArgs = null;
        object ReturnValue = null;

        //no need to handle exception, should be caught outside
        InvokeArgs = new object[1];
        InvokeArgs[0] = Param;
        ReturnValue = NotifyMethod.Invoke(AppInstance, InvokeArgs);
        return (MCamReturn)ReturnValue;
    }

	public int CallVersion(int Param) {
		object[] InvokeArgs = null;
		object ReturnValue = null;

		//no need to handle exception, should be caught outside
		InvokeArgs = new object[1];
		InvokeArgs[0] = Param;
		ReturnValue = VersionMethod.Invoke(AppInstance, InvokeArgs);
		return (int)ReturnValue;
	}

	//Public Attributes

	public MethodInfo InitMethod;
	public MethodInfo RunMethod;
	public MethodInfo CloseMethod;
	public MethodInfo NotifyMethod;
	public MethodInfo VersionMethod;
	public string AssemblyPath;
	public Assembly Assembly;
	public Type InterfaceType;
	public object AppInstance;

	//Static Attributes
	public static AssemblyInfo[] LoadedAssemblies = null;
}
