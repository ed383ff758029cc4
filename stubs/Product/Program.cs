// Stand-in for the installed product: a window that shows the program's name, nothing more.
namespace Product;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        var form = new Form { Text = Application.ProductName, ClientSize = new Size(360, 120) };
        form.Controls.Add(new Label
        {
            Text = Application.ProductName,
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            Font = new Font(FontFamily.GenericSansSerif, 16F),
        });
        Application.Run(form);
    }
}
