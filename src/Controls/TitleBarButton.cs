using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Borderless title-bar button using a plain, centred text symbol as its
/// content, with a hover highlight.
///
/// Hover/normal backgrounds are instance properties rather than hard-coded
/// constants, so callers can recolour the two states without inheriting the
/// generic theme hover.
/// </summary>
public class TitleBarButton : Label
{
    /// <summary>
    /// The default hover colour is read from the theme once, when the button is created; changing
    /// Theme.CardBg later does not affect buttons that already exist.
    /// </summary>
    private Color _hoverBackColor = Theme.CardBg;
    private Color _normalBackColor = Color.Transparent;

    public TitleBarButton()
    {
        Cursor = Cursors.Hand;
        TextAlign = ContentAlignment.MiddleCenter;
        BackColor = _normalBackColor;
    }

    [Category("Appearance"), Description("Background colour while the mouse is over the button.")]
    public Color HoverBackColor
    {
        get => _hoverBackColor;
        // Setting this does not repaint while the mouse is already over the button; the new colour
        // only shows on the next mouse enter.
        set => _hoverBackColor = value;
    }

    [Category("Appearance"), Description("Background colour when the mouse is NOT over the button.")]
    [DefaultValue(typeof(Color), "Transparent")]
    public Color NormalBackColor
    {
        get => _normalBackColor;
        set
        {
            _normalBackColor = value;
            // Re-sync immediately so changing this at runtime (not just at
            // construction) can't leave the two states out of step: if the
            // mouse isn't currently over the button, adopt the new normal
            // colour right away; if it is, it'll pick it up on next leave.
            if (!ClientRectangle.Contains(PointToClient(MousePosition)))
                BackColor = value;
        }
    }

    /// <summary>
    /// The colour is swapped before calling the base handler so that subscribers to MouseEnter
    /// already see the hover background.
    /// </summary>
    protected override void OnMouseEnter(EventArgs e) { BackColor = _hoverBackColor; base.OnMouseEnter(e); }
    protected override void OnMouseLeave(EventArgs e) { BackColor = _normalBackColor; base.OnMouseLeave(e); }
}
