/*
 * Runs the installer's main form on the application's message loop.
 */
using CustomInstaller.Forms;

namespace CustomInstaller;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.Run(new MainInstallForm());
    }
}
