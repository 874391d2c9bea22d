using System;
using VelsaTo.QualityControl.UpdateManager;

// Lists each localized text name of the update manager with its fixed code.
static class Program
{
    static void Main()
    {
        foreach (LocalizedString name in Enum.GetValues(typeof(LocalizedString)))
            Console.WriteLine("{0} {1}", (int)name, name);
    }
}
