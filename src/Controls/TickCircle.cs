/*
 * Draws a circle outline with a two-segment tick inside it, sized to the smaller of the control's
 * width and height. Each appearance setter stores its value and calls Invalidate, so all drawing
 * happens in OnPaint, which reads the fields again on every paint. The tick's three points are
 * offsets from the circle centre: each factor is multiplied by a tick size taken from the circle
 * diameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Custom GDI+-drawn circle + tick control, drawn directly with explicit
/// Pen objects.
///
/// The tick mark is defined as a two-segment polyline with three point
/// factors (start, corner, end), each given as a fraction of the tick
/// scale's size. This lets each tick variant be tuned independently to
/// its shape rather than applying one set of multipliers to every tick.
/// </summary>
public class TickCircle : Control
{
    private Color _circleColor = Color.FromArgb(70, 90, 158);
    private Color _tickColor = Color.FromArgb(70, 90, 158);
    private float _circleThickness = 2f;
    private float _tickThickness = 2.5f;
    /// <summary>
    /// The tick size is half the circle diameter times this value, so 0.55 gives a unit length of
    /// 55% of the radius.
    /// </summary>
    private float _tickScale = 0.55f;
    /// <summary>
    /// The factors are multiples of the tick size, measured from the centre. Y grows downwards in
    /// GDI+, so the positive corner Y puts the joint below the centre and the negative end Y lifts
    /// the end above it.
    /// </summary>
    private float _tickStartXFactor = -0.6f;
    private float _tickStartYFactor = 0.05f;
    private float _tickCornerXFactor = -0.1f;
    private float _tickCornerYFactor = 0.5f;
    private float _tickEndXFactor = 0.7f;
    private float _tickEndYFactor = -0.55f;

    public TickCircle()
    {
        // SupportsTransparentBackColor must be set before BackColor becomes Transparent below,
        // because WinForms rejects a transparent back colour otherwise. Double buffering keeps
        // repaints from flickering.
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer |
                 ControlStyles.SupportsTransparentBackColor, true);
        BackColor = Color.Transparent;
        Size = new Size(40, 40);
    }

    // === Appearance properties ===========================================

    [Category("Appearance"), Description("Colour of the circle outline.")]
    public Color CircleColor
    {
        get => _circleColor;
        set { _circleColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Colour of the tick mark.")]
    public Color TickColor
    {
        get => _tickColor;
        set { _tickColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Thickness of the circle outline.")]
    public float CircleThickness
    {
        get => _circleThickness;
        // Values are clamped to at least 0.5, so zero or negative input still gives a visible
        // stroke.
        set { _circleThickness = Math.Max(0.5f, value); Invalidate(); }
    }

    [Category("Appearance"), Description("Thickness of the tick stroke.")]
    public float TickThickness
    {
        get => _tickThickness;
        set { _tickThickness = Math.Max(0.5f, value); Invalidate(); }
    }

    /// <summary>
    /// These DefaultValue attributes match the field initialisers. The designer only writes out
    /// values that differ from them, so the attribute and the initialiser must change together.
    /// </summary>
    [Category("Appearance"), Description("Overall tick size, as a fraction of the circle's inner radius.")]
    [DefaultValue(0.55f)]
    public float TickScale
    {
        get => _tickScale;
        set { _tickScale = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick start-point X, as a fraction of the tick scale.")]
    [DefaultValue(-0.6f)]
    public float TickStartXFactor
    {
        get => _tickStartXFactor;
        set { _tickStartXFactor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick start-point Y, as a fraction of the tick scale.")]
    [DefaultValue(0.05f)]
    public float TickStartYFactor
    {
        get => _tickStartYFactor;
        set { _tickStartYFactor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick corner-point X (where the two segments join), as a fraction of the tick scale.")]
    [DefaultValue(-0.1f)]
    public float TickCornerXFactor
    {
        get => _tickCornerXFactor;
        set { _tickCornerXFactor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick corner-point Y (where the two segments join), as a fraction of the tick scale.")]
    [DefaultValue(0.5f)]
    public float TickCornerYFactor
    {
        get => _tickCornerYFactor;
        set { _tickCornerYFactor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick end-point X, as a fraction of the tick scale.")]
    [DefaultValue(0.7f)]
    public float TickEndXFactor
    {
        get => _tickEndXFactor;
        set { _tickEndXFactor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Tick end-point Y, as a fraction of the tick scale.")]
    [DefaultValue(-0.55f)]
    public float TickEndYFactor
    {
        get => _tickEndYFactor;
        set { _tickEndYFactor = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        var g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;

        float t = Px.S(this, _circleThickness);
        // Padding by the full stroke width keeps the pen inside the control's bounds, since the
        // stroke straddles the ellipse path.
        float pad = t;
        // For example, at the default 40x40 size with t of 2, circleSize is 40 - 4 = 36.
        float circleSize = Math.Min(Width, Height) - pad * 2;
        // A circle this small draws nothing at all, neither the outline nor the tick.
        if (circleSize < 4) return;

        using var penCircle = new Pen(_circleColor, t);
        g.DrawEllipse(penCircle, pad, pad, circleSize, circleSize);

        float cx = pad + circleSize / 2f;
        float cy = pad + circleSize / 2f;
        // Continuing the example, cx = cy = 2 + 18 = 20 and tickSize = 18 * 0.55 = 9.9. The
        // default start is then about (14.06, 20.50), the corner (19.01, 24.95) and the end
        // (26.93, 14.56).
        float tickSize = circleSize / 2f * _tickScale;

        using var penTick = new Pen(_tickColor, Px.S(this, _tickThickness));
        g.DrawLine(penTick,
            cx + tickSize * _tickStartXFactor,  cy + tickSize * _tickStartYFactor,
            cx + tickSize * _tickCornerXFactor, cy + tickSize * _tickCornerYFactor);
        // This segment starts at the corner point where the first one ended, so the two form one
        // connected polyline.
        g.DrawLine(penTick,
            cx + tickSize * _tickCornerXFactor, cy + tickSize * _tickCornerYFactor,
            cx + tickSize * _tickEndXFactor,    cy + tickSize * _tickEndYFactor);
    }
}
