using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomInstaller.Controls;

/// <summary>
/// Scales lengths given in 96-DPI pixels to the DPI of the screen a control is drawn on.
/// </summary>
public static class Px
{
    public static int S(Control control, int value) => (int)Math.Round(S(control, (float)value));

    public static float S(Control control, float value)
    {
        using Graphics g = control.CreateGraphics();
        return value * g.DpiX / 96f;
    }
}
