// Stand-in for the TaskDialog types of .NET 5+ Windows Forms, which neither net48 nor Mono has.
// Only what MainInstallForm uses: the page is shown as a plain modal form with its text and one
// button per page button, and ShowDialog returns the button clicked, or null (none of the page's
// buttons) when the dialog is closed or escaped.
namespace System.Windows.Forms;

public enum TaskDialogStartupLocation
{
    CenterScreen,
    CenterOwner,
}

public sealed class TaskDialogIcon
{
    public static readonly TaskDialogIcon Information = new(SystemIcons.Information);

    private TaskDialogIcon(Icon icon) => Icon = icon;

    internal Icon Icon { get; }
}

public sealed class TaskDialogButton
{
    public TaskDialogButton(string text, bool enabled = true, bool allowCloseDialog = true)
    {
        Text = text;
        Enabled = enabled;
        AllowCloseDialog = allowCloseDialog;
    }

    public string Text { get; }
    public bool Enabled { get; }
    public bool AllowCloseDialog { get; }
}

public sealed class TaskDialogPage
{
    public string? Caption { get; set; }
    public string? Text { get; set; }
    public TaskDialogIcon? Icon { get; set; }
    public List<TaskDialogButton> Buttons { get; } = new();
    public TaskDialogButton? DefaultButton { get; set; }
    public bool AllowCancel { get; set; }
}

public static class TaskDialog
{
    public static TaskDialogButton? ShowDialog(IWin32Window owner, TaskDialogPage page,
        TaskDialogStartupLocation startupLocation)
    {
        TaskDialogButton? clicked = null;
        using var form = new Form
        {
            Text = page.Caption,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MinimizeBox = false,
            MaximizeBox = false,
            ShowInTaskbar = false,
            KeyPreview = true,
            AutoSize = true,
            AutoSizeMode = AutoSizeMode.GrowAndShrink,
            Padding = new Padding(12),
            StartPosition = startupLocation == TaskDialogStartupLocation.CenterOwner
                ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen,
        };
        var content = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
        if (page.Icon != null)
            content.Controls.Add(new PictureBox { Image = page.Icon.Icon.ToBitmap(), Size = new Size(32, 32) });
        content.Controls.Add(new Label { Text = page.Text, AutoSize = true, MaximumSize = new Size(480, 0) });
        content.SetFlowBreak(content.Controls[content.Controls.Count - 1], true);

        foreach (var button in page.Buttons)
        {
            var control = new Button { Text = button.Text, Enabled = button.Enabled, AutoSize = true };
            control.Click += (_, _) =>
            {
                if (!button.AllowCloseDialog) return;
                clicked = button;
                form.Close();
            };
            content.Controls.Add(control);
            if (button == page.DefaultButton)
                form.AcceptButton = control;
        }
        form.Controls.Add(content);

        // Without AllowCancel only a page button can close the dialog.
        form.KeyDown += (_, e) => { if (e.KeyCode == Keys.Escape && page.AllowCancel) form.Close(); };
        form.FormClosing += (_, e) => e.Cancel = clicked == null && !page.AllowCancel;
        form.ShowDialog(owner);
        return clicked;
    }
}
