namespace CustomInstaller;

/// <summary>
/// Colours shared by the form and the custom controls, matching the designer's dark palette.
/// </summary>
public static class Theme
{
    public static Color BorderLine { get; set; } = Color.FromArgb(55, 60, 70);
    public static Color CardBg { get; set; } = Color.FromArgb(28, 32, 40);
}
