/*
 * Prints a new RegDATA's SHT margins, XML path and flag, then sets a top margin through the local
 * margins variable and prints the SHT and PRT top values.
 */
using System;
using ActiveReports_Viewer;

// Shows what the report viewer's settings records hold when they are new.
static class Program
{
    static void Main()
    {
        RegDATA settings = new RegDATA();
        MarginDATA margins = settings.SHT_Margins;
        Console.WriteLine("SHT margins: top {0}, bottom {1}, left {2}, right {3}, gutter {4}",
            margins.top, margins.bottom, margins.left, margins.right, margins.gutter);
        Console.WriteLine("XML path: \"{0}\", active: {1}", settings.rd.XML_Text, settings.rd.XML_Active);
        margins.top = 2;
        Console.WriteLine("SHT top set to {0}; PRT top stays {1}", settings.SHT_Margins.top, settings.PRT_Margins.top);
    }
}
