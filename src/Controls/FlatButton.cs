/*
 * Paints a flat button from one of two colour schemes, chosen by IsPrimary. The mouse overrides
 * keep two flags, hover and pressed, and invalidate, and every colour setter invalidates too, so
 * OnPaint always redraws from the current state. OnPaint picks the face colour (pressed before
 * hover before the resting colour), the border and the text colour from the active scheme, fades
 * the text when disabled, then fills the face, outlines it and centres the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Flat button with two colour schemes: primary (the main action) and secondary (everything else).
///
/// The face is painted from the active scheme's colours alone (back, hover or pressed, border and
/// text), so setting the scheme colours is enough to style the button.
/// </summary>
public class FlatButton : Button
{
    private bool _isPrimary;
    private Color _primaryBackColor;
    private Color _primaryForeColor;
    private Color _primaryHoverColor;
    private Color _primaryPressedColor;
    private Color _secondaryBackColor;
    private Color _secondaryBorderColor;
    private Color _secondaryForeColor;
    private Color _secondaryHoverColor;
    private Color _secondaryPressedColor;
    /// <summary>
    /// Set only by the mouse overrides and read only by OnPaint; the two flags change independently
    /// of each other.
    /// </summary>
    private bool _hover;
    private bool _pressed;

    public FlatButton()
    {
        // User painting makes OnPaint draw the whole face, so the base button's flat style and
        // visual-style background never show.
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer, true);
        FlatStyle = FlatStyle.Flat;
        UseVisualStyleBackColor = false;
    }

    [Category("Appearance"), Description("Paint with the primary scheme instead of the secondary one.")]
    [DefaultValue(false)]
    public bool IsPrimary
    {
        get => _isPrimary;
        set { _isPrimary = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Primary scheme: background (and border) colour.")]
    public Color PrimaryBackColor
    {
        get => _primaryBackColor;
        set { _primaryBackColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Primary scheme: text colour.")]
    public Color PrimaryForeColor
    {
        get => _primaryForeColor;
        set { _primaryForeColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Primary scheme: background while the mouse is over the button.")]
    public Color PrimaryHoverColor
    {
        get => _primaryHoverColor;
        set { _primaryHoverColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Primary scheme: background while the button is pressed.")]
    public Color PrimaryPressedColor
    {
        get => _primaryPressedColor;
        set { _primaryPressedColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Secondary scheme: background colour.")]
    public Color SecondaryBackColor
    {
        get => _secondaryBackColor;
        set { _secondaryBackColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Secondary scheme: border colour.")]
    public Color SecondaryBorderColor
    {
        get => _secondaryBorderColor;
        set { _secondaryBorderColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Secondary scheme: text colour.")]
    public Color SecondaryForeColor
    {
        get => _secondaryForeColor;
        set { _secondaryForeColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Secondary scheme: background while the mouse is over the button.")]
    public Color SecondaryHoverColor
    {
        get => _secondaryHoverColor;
        set { _secondaryHoverColor = value; Invalidate(); }
    }

    [Category("Appearance"), Description("Secondary scheme: background while the button is pressed.")]
    public Color SecondaryPressedColor
    {
        get => _secondaryPressedColor;
        set { _secondaryPressedColor = value; Invalidate(); }
    }

    /// <summary>
    /// Each handler updates its flag and invalidates before calling the base method, which still
    /// raises the matching event. Leaving while the button is held clears hover, but pressed stays
    /// set until mouse up.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }
    protected override void OnMouseLeave(EventArgs e) { _hover = false; Invalidate(); base.OnMouseLeave(e); }
    protected override void OnMouseDown(MouseEventArgs e) { _pressed = true; Invalidate(); base.OnMouseDown(e); }
    protected override void OnMouseUp(MouseEventArgs e) { _pressed = false; Invalidate(); base.OnMouseUp(e); }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The resting colour of the active scheme: the face when neither flag is set, and the
        // colour disabled text fades towards.
        Color back = _isPrimary ? _primaryBackColor : _secondaryBackColor;
        // Pressed wins over hover, so a button pressed under the mouse shows the pressed colour
        // and returns to hover on release.
        Color face = _pressed ? (_isPrimary ? _primaryPressedColor : _secondaryPressedColor)
                   : _hover   ? (_isPrimary ? _primaryHoverColor : _secondaryHoverColor)
                   :            back;
        // The primary scheme has no border colour of its own; its border is its back colour, so
        // the outline blends in at rest and shows against the hover or pressed face.
        Color border = _isPrimary ? _primaryBackColor : _secondaryBorderColor;
        // With white text on a back of (70, 90, 158), disabled text becomes (162, 172, 206), each
        // channel halved by integer division.
        Color fore = _isPrimary ? _primaryForeColor : _secondaryForeColor;
        // A disabled button keeps its scheme, with the text faded halfway into the background.
        if (!Enabled)
            fore = Color.FromArgb((fore.R + back.R) / 2, (fore.G + back.G) / 2, (fore.B + back.B) / 2);

        // Clearing fills the whole client area with the face before the border and text go on top.
        e.Graphics.Clear(face);
        // The rectangle ends at Width - 1 and Height - 1 so the one-pixel outline lies inside the
        // client area.
        using var pen = new Pen(border, Px.S(this, 1));
        e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        // Text is centred both ways in the full client rectangle, border included.
        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, fore,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }
}
