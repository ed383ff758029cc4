using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomInstaller.Tests;

/// <summary>
/// Drives Windows Forms from tests: a UI thread with its own message loop, waiting while pumping
/// messages, finding controls by their designer names, and answering modal dialogs.
/// </summary>
internal static class Ui
{
    // Mono's WindowsFormsSynchronizationContext posts through one control, bound to the first
    // thread that used it, so every test body runs on this one UI thread.
    private static readonly BlockingCollection<Action> Queue = new();

    static Ui()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (var work in Queue.GetConsumingEnumerable())
                work();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// Runs the body on the UI thread, whose awaits come back to it as in the program.
    /// </summary>
    public static void Run(Action body)
    {
        Exception? failure = null;
        using var done = new ManualResetEventSlim();
        Queue.Add(() =>
        {
            try { body(); }
            catch (Exception ex) { failure = ex; }
            done.Set();
        });
        if (!done.Wait(TimeSpan.FromSeconds(90)))
            throw new TimeoutException("The UI thread did not finish (a dialog left open?).");
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    public static void WaitFor(Func<bool> condition, int seconds = 20)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds)
                throw new TimeoutException("Condition not met in time.");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Find<T>(Control root, string name) where T : Control =>
        (T)root.Controls.Find(name, true).Single();

    public static void Click(Control root, string name)
    {
        var control = Find<Control>(root, name);
        if (control is Button button)
            button.PerformClick();
        else
            Raise(control, "OnClick", EventArgs.Empty);
        Application.DoEvents();
    }

    /// <summary>
    /// Calls a control's protected On... method, as a mouse or keyboard would.
    /// </summary>
    public static void Raise(Control control, string method, EventArgs args) =>
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(control, new object[] { args });

    /// <summary>
    /// Clicks the button with this text on the next modal dialog that opens, and returns a list
    /// that then holds the dialog's caption and texts.
    /// </summary>
    public static List<string> Answer(string buttonText)
    {
        var seen = new List<string>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                var button = Descendants(dialog).OfType<Button>().FirstOrDefault(b => b.Text == buttonText);
                if (!dialog.Modal || button == null) continue;
                timer.Stop();
                seen.Add(dialog.Text);
                seen.AddRange(Descendants(dialog).Select(c => c.Text));
                // A message box may draw its text itself rather than hold it in a label.
                for (var type = dialog.GetType(); type != typeof(Form); type = type.BaseType!)
                    seen.AddRange(type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string))
                        .Select(f => (string?)f.GetValue(dialog) ?? ""));
                button.PerformClick();
                return;
            }
        };
        timer.Start();
        return seen;
    }

    private static IEnumerable<Control> Descendants(Control root) =>
        root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
}
