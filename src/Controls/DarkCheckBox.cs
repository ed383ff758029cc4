/*
 * Paints a check box entirely by itself for the dark theme. The constructor turns on user painting
 * so OnPaint replaces the system drawing, and each appearance setter stores its value and
 * invalidates so the next paint uses it. OnPaint clears to the parent's colour, draws the box
 * (filled and ticked when checked) and its outline, then draws the text to its right, with every
 * length scaled for DPI through Px.S.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Check box drawn for the dark theme: an outlined square that fills with the check colour and
/// shows a tick when checked, and the text beside it on the parent's background.
/// </summary>
public class DarkCheckBox : CheckBox
{
    private Color _boxBorderColor = Color.FromArgb(70, 76, 86);
    private Color _checkColor = Color.FromArgb(70, 90, 158);
    /// <summary>
    /// Box side and tick thickness are in 96-DPI pixels; OnPaint scales them through Px.S on every
    /// paint.
    /// </summary>
    private int _boxSize = 17;
    private float _tickThickness = 1f;

    public DarkCheckBox()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
    }

    [Category("Appearance"), Description("Colour of the box outline.")]
    public Color BoxBorderColor
    {
        get => _boxBorderColor;
        set { _boxBorderColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Fill colour of the box when checked.")]
    public Color CheckColor
    {
        get => _checkColor;
        set { _checkColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Side of the box, in unscaled pixels.")]
    [DefaultValue(17)]
    public int BoxSize
    {
        get => _boxSize;
        set { _boxSize = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Thickness of the tick stroke, in unscaled pixels.")]
    [DefaultValue(1f)]
    public float TickThickness
    {
        get => _tickThickness;
        set { _tickThickness = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        var g = e.Graphics;
        g.Clear(Parent?.BackColor ?? Theme.CardBg);
        g.SmoothingMode = SmoothingMode.AntiAlias;

        // At 144 DPI the default side of 17 becomes 25.5 pixels.
        float size = Px.S(this, (float)_boxSize);
        // The box sits one pixel in from the left and is centred vertically: a height of 30 with a
        // side of 17 puts its top at 6.5.
        var box = new RectangleF(1, (Height - size) / 2f, size, size);
        if (Checked)
        {
            using var fill = new SolidBrush(_checkColor);
            g.FillRectangle(fill, box);
            // The stroke is twice TickThickness, so the default of 1 draws a 2-pixel tick at 96
            // DPI.
            using var tick = new Pen(ForeColor, Px.S(this, _tickThickness * 2));
            // The tick's points are fractions of the box side, so the tick grows with the box;
            // with a side of 17 the first point is 3.74 right of and 8.84 below the box's corner.
            g.DrawLines(tick, new[]
            {
                new PointF(box.Left + size * 0.22f, box.Top + size * 0.52f),
                new PointF(box.Left + size * 0.42f, box.Top + size * 0.72f),
                new PointF(box.Left + size * 0.78f, box.Top + size * 0.30f),
            });
        }
        // The outline is drawn after the fill so the checked fill cannot cover it.
        using var border = new Pen(_boxBorderColor, Px.S(this, 1f));
        g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);

        // Text starts after the box plus a 10-pixel scaled gap, which is 27 at 96 DPI with the
        // default box.
        int textLeft = (int)(size + Px.S(this, 10f));
        TextRenderer.DrawText(g, Text, Font, new Rectangle(textLeft, 0, Width - textLeft, Height),
            ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
    }
}
