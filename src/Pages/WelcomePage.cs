/*
 * Exposes the welcome page's heading, version and build labels as text properties, and hands out
 * its left image panel itself, so callers can change the page after it is built.
 */
using System.Windows.Forms;
using CustomInstaller.Properties;

namespace CustomInstaller.Pages;

public partial class WelcomePage : UserControl
{
    public WelcomePage()
    {
        // Must run first, because the properties below read controls this call creates.
        InitializeComponent();
    }

    public string HeadingText
    {
        get => welHeading.Text;
        set => welHeading.Text = value;
    }

    public string Version
    {
        get => welVersionValue.Text;
        set => welVersionValue.Text = value;
    }

    public string Build
    {
        get => welBuildValue.Text;
        set => welBuildValue.Text = value;
    }

    public Panel LeftImage => welLeftImage;
}
