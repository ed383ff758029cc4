/*
 * Drives the installer's main form through its pages by clicking named buttons and setting named
 * controls, then checks the files, desktop shortcut and progress state that result. Each test
 * builds a fresh form with Open inside Ui.Run, and GoToReady walks the first pages so install
 * tests start from the tasks panel. Each test instance gets its own temp folder and removes the
 * desktop shortcut before and after, so one test's shortcut cannot affect another. Some tests read
 * private fields by reflection to watch the install service's progress event.
 */
using CustomInstaller.Forms;
using CustomInstaller.Pages;
using CustomInstaller.Services;
using Xunit;

namespace CustomInstaller.Tests;

public class WizardTests : IDisposable
{
    /// <summary>
    /// The GUID in the name keeps each test's folder separate; Dispose deletes it recursively along
    /// with anything installed there.
    /// </summary>
    private readonly string _temp = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
    private readonly string _shortcut = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "StatBuster.url");

    public WizardTests()
    {
        Directory.CreateDirectory(_temp);
        // The shortcut lives on the real desktop, not under _temp, so it is cleared here and again
        // in Dispose; File.Delete does nothing when the file is absent.
        File.Delete(_shortcut);
    }

    public void Dispose()
    {
        Directory.Delete(_temp, true);
        File.Delete(_shortcut);
    }

    /// <summary>
    /// PreviewMode is set before Show, and DoEvents then handles the window messages queued by Show
    /// before the caller looks up controls.
    /// </summary>
    internal static MainInstallForm Open(bool preview = false)
    {
        var form = new MainInstallForm { PreviewMode = preview };
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// A page counts as current when the control with that name is Visible.
    /// </summary>
    internal static bool Showing(Control form, string page) => Ui.Find<Control>(form, page).Visible;

    /// <summary>
    /// Welcome → Licence (accepted) → Destination (typed) → Ready.
    /// </summary>
    internal static void GoToReady(Control form, string destination, bool shortcut = true)
    {
        // The licence radio must be set before the second Next, because that button stays disabled
        // until the licence is accepted.
        Ui.Click(form, "btnNext");
        Ui.Find<RadioButton>(form, "licAccept").Checked = true;
        Ui.Click(form, "btnNext");
        Ui.Find<TextBox>(form, "dstDestination").Text = destination;
        Ui.Click(form, "btnNext");
        // The assertion confirms the tasks page is showing, so the caller's next click starts the
        // install.
        Ui.Find<CheckBox>(form, "tskDesktopShortcut").Checked = shortcut;
        Assert.True(Showing(form, "pnlTasks"));
    }

    [Fact]
    public void Welcome_ShowsThePayloadsVersionAndBuild() => Ui.Run(() =>
    {
        using var form = Open();
        var (version, build) = PayloadPacker.ReadInfo();
        Assert.Equal(("1.00.92", "2279"), (version, build));
        Assert.Equal(version, Ui.Find<Label>(form, "welVersionValue").Text);
        Assert.Equal(build, Ui.Find<Label>(form, "welBuildValue").Text);
    });

    [Fact]
    public void Licence_NextIsEnabledOnlyWhileAccepted() => Ui.Run(() =>
    {
        using var form = Open();
        // Next is disabled on the licence page, so clicking it must not advance, which the panel
        // check below confirms.
        Ui.Click(form, "btnNext");
        var next = Ui.Find<Button>(form, "btnNext");
        Assert.False(next.Enabled);
        Ui.Click(form, "btnNext");
        Assert.True(Showing(form, "pnlLicence"));

        Ui.Find<RadioButton>(form, "licAccept").Checked = true;
        Assert.True(next.Enabled);
        Ui.Find<RadioButton>(form, "licDecline").Checked = true;
        Assert.False(next.Enabled);
    });

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Install_ExtractsThePayloadIntoTheTypedFolder_ShortcutOnlyWhenTicked(bool shortcut) => Ui.Run(() =>
    {
        string destination = Path.Combine(_temp, "App");
        using var form = Open();
        GoToReady(form, destination, shortcut);
        // The install runs asynchronously, so the test polls for the finish panel instead of
        // asserting at once.
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => Showing(form, "pnlFinish"));

        Assert.Equal("version=1.00.92\nbuild=2279\n", File.ReadAllText(Path.Combine(destination, "version.txt")));
        Assert.True(File.Exists(Path.Combine(destination, "Data", "Courses.csv")));
        Assert.True(File.Exists(Path.Combine(destination, "StatBuster.exe")));
        Assert.Equal(100, Ui.Find<ProgressPage>(form, "pnlProgress").Percent);
        Assert.Equal(shortcut, File.Exists(_shortcut));
        // The shortcut holds a URL= line with the installed executable as a file URI.
        if (shortcut)
            Assert.Contains("URL=" + new Uri(Path.Combine(destination, "StatBuster.exe")).AbsoluteUri,
                File.ReadAllText(_shortcut));
    });

    [Fact]
    public void Install_IntoAnUnusableFolder_ReportsTheFailureAndReturnsToReady() => Ui.Run(() =>
    {
        // A destination beneath a plain file cannot be created as a folder, which forces the
        // install to fail.
        string file = Path.Combine(_temp, "file");
        File.WriteAllText(file, "");
        using var form = Open();
        GoToReady(form, Path.Combine(file, "App"));

        // The answer is armed before the click so the failure message box gets OK; the returned
        // collection holds the shown texts checked below.
        var message = Ui.Answer("OK");
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => message.Count > 0 && Showing(form, "pnlTasks"));
        Assert.Contains(message, text => text.StartsWith("Installation failed"));

        // Install again into a usable folder: the progress page is still updated once a file.
        Ui.Click(form, "btnBack");
        Ui.Find<TextBox>(form, "dstDestination").Text = Path.Combine(_temp, "App");
        Ui.Click(form, "btnNext");
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => Showing(form, "pnlFinish"));
        // After one failed run and one successful run, ProgressChanged must have exactly one
        // handler, so a retry does not add another subscription.
        var installer = typeof(MainInstallForm)
            .GetField("_installer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .GetValue(form)!;
        var progress = (Delegate)typeof(InstallService)
            .GetField("ProgressChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .GetValue(installer)!;
        Assert.Single(progress.GetInvocationList());
    });

    [Fact]
    public void Cancel_DuringTheInstall_AsksAndReturnsToReady() => Ui.Run(() =>
    {
        string destination = Path.Combine(_temp, "App");
        using var form = Open();
        // Holds the worker after its first file until the cancel has been confirmed.
        var confirmed = new ManualResetEventSlim();
        var installer = (InstallService)typeof(MainInstallForm)
            .GetField("_installer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
            .GetValue(form)!;
        // Blocking inside the handler stalls the worker after it reports its first file; the
        // 20-second cap keeps a broken test from hanging.
        installer.ProgressChanged += (_, _) => confirmed.Wait(TimeSpan.FromSeconds(20));
        GoToReady(form, destination);
        Ui.Click(form, "btnNext");
        // Exactly one extracted file shows the worker is paused at that point.
        Ui.WaitFor(() => Directory.Exists(destination) && Directory.GetFiles(destination, "*", SearchOption.AllDirectories).Length == 1);

        // Cancel is clicked and answered Yes while the worker is still blocked, and the worker is
        // released only afterwards, so the cancel is in place before a second file could be
        // written.
        var question = Ui.Answer("Yes");
        Ui.Click(form, "btnCancel");
        confirmed.Set();
        Ui.WaitFor(() => Showing(form, "pnlTasks"));
        Assert.Contains(question, text => text.Contains("Are you sure you want to cancel the installation?"));
        // Still one file after the release shows that no further extraction happened.
        Assert.Single(Directory.GetFiles(destination, "*", SearchOption.AllDirectories));
        Assert.False(File.Exists(_shortcut));
    });

    [Fact]
    public void Cancel_OnAnotherPage_ClosesOnYesOnly() => Ui.Run(() =>
    {
        using var form = Open();
        // No keeps the form open; the second attempt uses the close label instead of Cancel, so
        // both ways of closing are covered.
        Ui.Answer("No");
        Ui.Click(form, "btnCancel");
        Assert.True(form.Visible);

        Ui.Answer("Yes");
        Ui.Click(form, "lblClose");
        Ui.WaitFor(() => !form.Visible);
    });

    [Fact]
    public void TitleBar_DragMovesTheWindow() => Ui.Run(() =>
    {
        using var form = Open();
        var start = form.Location;
        var title = Ui.Find<Label>(form, "lblTitleBar");
        // Pressing at (10,10) and moving to (40,30) gives an offset of (30,20), which must be
        // added to the starting location.
        Ui.Raise(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Ui.Raise(title, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 30, 0));
        Ui.Raise(title, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
        Assert.Equal(new Point(start.X + 30, start.Y + 20), form.Location);
    });

    [Fact]
    public void PreviewMode_WalksTheSampleNamesToFinish_AndWritesNothing() => Ui.Run(() =>
    {
        string destination = Path.Combine(_temp, "App");
        using var form = Open(preview: true);
        GoToReady(form, destination);
        var shown = new HashSet<string>();
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() =>
        {
            // Each name may show only briefly, so CurrentFile is sampled on every poll and the set
            // drops repeats.
            shown.Add(Ui.Find<ProgressPage>(form, "pnlProgress").CurrentFile);
            return Showing(form, "pnlFinish");
        });

        Assert.Subset(shown, new HashSet<string>
        {
            "Extracting: StatBuster.exe", "Extracting: StatBuster.dll",
            @"Extracting: Data\Courses.db", @"Extracting: Resources\Icons.dll",
        });
        // Preview mode only shows sample names; no destination folder or shortcut may exist
        // afterwards.
        Assert.False(Directory.Exists(destination));
        Assert.False(File.Exists(_shortcut));
    });

    [Fact]
    public void Finish_WithStartTicked_LaunchesTheInstalledProgram() => Ui.Run(() =>
    {
        string destination = Path.Combine(_temp, "App");
        using var form = Open();
        GoToReady(form, destination, shortcut: false);
        Ui.Click(form, "btnNext");
        Ui.WaitFor(() => Showing(form, "pnlFinish"));
        // Next on the finish page closes the form; the launched program is then detected through
        // the client below.
        Ui.Click(form, "btnNext");
        Assert.False(form.Visible);

        // The launched program holds its own executable, so the Restart Manager finds it there.
        using var client = new RestartManagerClient();
        client.Start();
        // Polls until one process holds a file in the destination, then shuts it down so Dispose
        // can delete the folder.
        Ui.WaitFor(() => client.ScanFolder(destination).Count == 1);
        client.ShutdownHolders();
    });

    [Theory]
    [InlineData(130, 100)]
    [InlineData(-5, 0)]
    [InlineData(42, 42)]
    public void ProgressPercent_IsClampedToTheBar(int percent, int shown) => Ui.Run(() =>
    {
        // The setter clamps to the bar's range: 130 becomes 100, -5 becomes 0, and 42 is kept.
        using var page = new ProgressPage { Percent = percent };
        Assert.Equal(shown, page.Percent);
    });
}
