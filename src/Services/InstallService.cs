using System.IO.Compression;

namespace CustomInstaller.Services;

/// <summary>
/// Extracts the embedded payload into the destination folder and, when asked, writes a desktop
/// shortcut to the installed program.
/// </summary>
public class InstallService
{
    public string DestinationFolder { get; set; } = "";
    public bool CreateDesktopShortcut { get; set; }
    public string ProductName { get; set; } = "";
    public string ProductExeName { get; set; } = "";

    /// <summary>
    /// Raised on the worker thread after each file, with its payload path and the percent done.
    /// </summary>
    public event Action<string, int>? ProgressChanged;

    /// <summary>
    /// Runs on a worker thread. Folders are created and existing files replaced. Cancelling stops
    /// before the next file with OperationCanceledException; any other failure is thrown as it is.
    /// </summary>
    public Task InstallAsync(CancellationToken cancellationToken) => Task.Run(() =>
    {
        using (var zip = PayloadPacker.Open())
        {
            var entries = zip.Entries;
            for (int i = 0; i < entries.Count; i++)
            {
                cancellationToken.ThrowIfCancellationRequested();
                string target = Path.Combine(DestinationFolder, entries[i].FullName);
                Directory.CreateDirectory(Path.GetDirectoryName(target)!);
                // A folder's own entry has no file name; creating the folder is all it needs.
                if (entries[i].Name.Length > 0)
                    entries[i].ExtractToFile(target, true);
                ProgressChanged?.Invoke(entries[i].FullName, (i + 1) * 100 / entries.Count);
            }
        }

        if (CreateDesktopShortcut)
            WriteDesktopShortcut();
    }, cancellationToken);

    // An Internet Shortcut (.url) to the installed executable: a real desktop shortcut on Windows
    // that needs no COM to write.
    private void WriteDesktopShortcut()
    {
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        Directory.CreateDirectory(desktop);
        string exePath = Path.GetFullPath(Path.Combine(DestinationFolder, ProductExeName));
        File.WriteAllText(Path.Combine(desktop, ProductName + ".url"),
            $"[InternetShortcut]\r\nURL={new Uri(exePath).AbsoluteUri}\r\nIconFile={exePath}\r\nIconIndex=0\r\n");
    }
}
