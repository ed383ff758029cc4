using System.Drawing;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Flat card background for grouping page content, outlined with the theme's border line.
/// </summary>
public class CardPanel : Panel
{
    public CardPanel()
    {
        DoubleBuffered = true;
        BackColor = Theme.CardBg;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        using var pen = new Pen(Theme.BorderLine, Px.S(this, 1));
        e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
    }
}
