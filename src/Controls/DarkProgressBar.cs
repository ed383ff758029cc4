using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Flat progress bar for the dark theme: a track in BackColor, filled from the left in ForeColor
/// in proportion to Value / Maximum.
/// </summary>
public class DarkProgressBar : Control
{
    private int _value;
    private int _maximum = 100;

    public DarkProgressBar()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        BackColor = Color.FromArgb(38, 42, 50);
        ForeColor = Color.FromArgb(70, 90, 158);
    }

    /// <summary>
    /// Like ProgressBar.Value, a number outside 0..Maximum is rejected.
    /// </summary>
    [Category("Behavior"), DefaultValue(0)]
    public int Value
    {
        get => _value;
        set
        {
            if (value < 0 || value > _maximum)
                throw new ArgumentOutOfRangeException(nameof(value), value, $"Value must be between 0 and {_maximum}.");
            _value = value;
            Invalidate();
        }
    }

    [Category("Behavior"), DefaultValue(100)]
    public int Maximum
    {
        get => _maximum;
        set { _maximum = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.Clear(BackColor);
        using var fill = new SolidBrush(ForeColor);
        e.Graphics.FillRectangle(fill, 0, 0, Width * _value / _maximum, Height);
    }
}
