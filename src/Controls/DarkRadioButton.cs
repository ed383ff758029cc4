/*
 * Paints a radio button entirely by itself for the dark theme: user painting replaces the system
 * drawing, and the two colour setters invalidate so the next paint uses them. OnPaint clears to
 * the parent's colour, outlines a circle, fills a dot inside it when checked, and draws the text
 * to its right, all scaled for DPI through Px.S.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Radio button drawn for the dark theme: an outlined circle, a filled dot when checked, and the
/// text beside it on the parent's background.
/// </summary>
public class DarkRadioButton : RadioButton
{
    private Color _circleBorderColor = Color.FromArgb(70, 76, 86);
    private Color _dotColor = Color.FromArgb(70, 90, 158);

    public DarkRadioButton()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
    }

    [Category("Appearance"), Description("Colour of the circle outline.")]
    public Color CircleBorderColor
    {
        get => _circleBorderColor;
        set { _circleBorderColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Colour of the dot shown when checked.")]
    public Color DotColor
    {
        get => _dotColor;
        set { _dotColor = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.Clear(Parent?.BackColor ?? Theme.CardBg);
        g.SmoothingMode = SmoothingMode.AntiAlias;

        // The circle is a fixed 16 pixels at 96 DPI; unlike the check box, its size has no
        // property.
        float size = Px.S(this, 16f);
        float top = (Height - size) / 2f;
        using var pen = new Pen(_circleBorderColor, Px.S(this, 1.5f));
        g.DrawEllipse(pen, 1, top, size, size);
        if (Checked)
        {
            using var dot = new SolidBrush(_dotColor);
            // A quarter inset on each side leaves a dot half the circle's diameter: at 16 pixels
            // the inset is 4 and the dot is 8.
            float inset = size / 4f;
            g.FillEllipse(dot, 1 + inset, top + inset, size - 2 * inset, size - 2 * inset);
        }

        // Text starts 26 pixels in at 96 DPI: the 16-pixel circle plus a 10-pixel gap.
        int textLeft = (int)(size + Px.S(this, 10f));
        TextRenderer.DrawText(g, Text, Font, new Rectangle(textLeft, 0, Width - textLeft, Height),
            ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
    }
}
