// The host's part of starting the screen, and no more: create the launch class, have the host
// stand-in run its InitializeLaunch, and run the form it made.
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        var launch = new Ice.Lib.App.Launch();
        Application.Run(launch.Start());
    }
}
