/*
 * Tests RestartManagerClient against real child processes that hold files open, and the wizard's
 * handling of held files during install. Each test instance gets its own temporary folder, and
 * Dispose kills any child still running and deletes the folder. Hold starts a shell that opens the
 * file and then becomes sleep, and ScanUntilHeld polls because the child may not have opened the
 * file yet. The wizard test runs on the Ui thread and answers the held-files prompt first with
 * Cancel, then with Continue Install.
 */
using System.Diagnostics;
using CustomInstaller.Services;
using Xunit;

namespace CustomInstaller.Tests;

public class RestartManagerTests : IDisposable
{
    /// <summary>
    /// The GUID keeps every test's folder apart from the others and from earlier runs.
    /// </summary>
    private readonly string _temp = Path.Combine(Path.GetTempPath(), "holders-" + Guid.NewGuid().ToString("N"));
    private readonly List<Process> _children = new();

    public RestartManagerTests() => Directory.CreateDirectory(_temp);

    public void Dispose()
    {
        // Children already ended through ShutdownHolders are skipped.
        foreach (var child in _children.Where(c => !c.HasExited))
            child.Kill();
        Directory.Delete(_temp, true);
    }

    private string NewFile(string relativePath, string text = "")
    {
        string path = Path.Combine(_temp, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
        return path;
    }

    // A child process ("sleep") that keeps the file open on a descriptor until it is ended.
    private Process Hold(string file)
    {
        // exec 3< opens the file on descriptor 3, and exec sleep replaces the shell while keeping
        // that descriptor, so the holder keeps child.Id and is named sleep.
        var child = Process.Start(new ProcessStartInfo("/bin/sh", $"-c \"exec 3<'{file}'; exec sleep 60\"")
        {
            UseShellExecute = false,
        })!;
        _children.Add(child);
        return child;
    }

    private static List<HoldingProcess> ScanUntilHeld(RestartManagerClient client, string folder)
    {
        var clock = Stopwatch.StartNew();
        List<HoldingProcess> holders;
        // Polls every 50 ms and gives up after about ten seconds, returning the empty list.
        while ((holders = client.ScanFolder(folder)).Count == 0 && clock.Elapsed.TotalSeconds < 10)
            Thread.Sleep(50);
        return holders;
    }

    [Fact]
    public void ScanFolder_FindsTheChildHoldingAFileUnderIt_AndShutdownEndsIt()
    {
        string folder = Path.Combine(_temp, "App");
        var child = Hold(NewFile(Path.Combine("App", "Data", "held.bin")));
        NewFile(Path.Combine("App", "free.txt"));

        using var client = new RestartManagerClient();
        client.Start();
        // free.txt is not held, so exactly one holder is expected.
        var holder = Assert.Single(ScanUntilHeld(client, folder));
        Assert.Equal(child.Id, holder.ProcessId);
        Assert.Equal("sleep", holder.Name);

        client.ShutdownHolders();
        Assert.True(child.WaitForExit(5000));
    }

    [Fact]
    public void ScanFolder_FindsNoneWhereNobodyHoldsAFile()
    {
        Hold(NewFile(Path.Combine("Other", "held.bin")));
        NewFile(Path.Combine("App", "free.txt"));

        // A session lists holders of everything registered with it, so the held folder gets its own.
        using (var client = new RestartManagerClient())
        {
            client.Start();
            Assert.Single(ScanUntilHeld(client, Path.Combine(_temp, "Other")));
        }
        using (var client = new RestartManagerClient())
        {
            client.Start();
            // This session registers only App's files, so the holder under Other is not listed;
            // Missing returns empty before the API is called.
            Assert.Empty(client.ScanFolder(Path.Combine(_temp, "App")));
            Assert.Empty(client.ScanFolder(Path.Combine(_temp, "Missing")));
        }
    }

    [Fact]
    public void Install_OverHeldFiles_CancelReturnsToReady_ContinueClosesThemAndInstalls() => Ui.Run(() =>
    {
        string destination = Path.Combine(_temp, "App");
        string held = NewFile(Path.Combine("App", "version.txt"), "old");
        var child = Hold(held);
        using (var client = new RestartManagerClient())
        {
            client.Start();
            // Waits until the child is seen holding the file, so the wizard meets a file that is
            // already held.
            ScanUntilHeld(client, destination);
        }

        using var form = WizardTests.Open();
        WizardTests.GoToReady(form, destination, shortcut: false);
        // The answer is armed before the click so its timer is already running when the modal
        // prompt opens.
        var prompt = Ui.Answer("Cancel");
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => prompt.Count > 0 && WizardTests.Showing(form, "pnlTasks"));
        // The prompt names each holder followed by two spaces and its PID.
        Assert.Contains(prompt, text => text.Contains($"sleep  (PID {child.Id})"));
        Assert.Equal("old", File.ReadAllText(held));
        Assert.False(child.HasExited);

        // Continuing shuts the holder down and installs, replacing version.txt with the payload's,
        // whose text starts with version=.
        Ui.Answer("Continue Install");
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => WizardTests.Showing(form, "pnlFinish"));
        Assert.True(child.WaitForExit(5000));
        Assert.StartsWith("version=", File.ReadAllText(held));
    });
}
