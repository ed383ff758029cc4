/*
 * Displays install progress beside the shared left image panel. Its description, current-file and
 * percent properties write straight into a label, a second label and a progress bar. The page
 * keeps no progress state of its own: callers drive it entirely by setting those properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomInstaller.Pages;

/// <summary>
/// Main progress and filecopy page.
/// </summary>
public class ProgressPage : UserControl
{
    private IContainer? components = null;

    public ProgressPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// What description text to display.
    /// </summary>
    public string DescriptionText
    {
        get => prgDescription.Text;
        set => prgDescription.Text = value;
    }

    /// <summary>
    /// What file name to display.
    /// </summary>
    public string CurrentFile
    {
        get => prgFile.Text;
        set => prgFile.Text = value;
    }

    /// <summary>
    /// What progress percentage to display (0-100).
    /// </summary>
    public int Percent
    {
        get => prgProgressBar.Value;
        // Clamps the value to 0..Maximum before assigning it, so with a Maximum of 100, setting
        // 150 stores 100 and setting -5 stores 0. Maximum is whatever the bar already holds, since
        // this page never sets it.
        set => prgProgressBar.Value = Math.Max(0, Math.Min(value, prgProgressBar.Maximum));
    }

    /// <summary>
    /// Left image panel (329x628).
    /// </summary>
    public Panel LeftImage => prgLeftImage;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.prgLeftImage = new Panel();
        this.prgTitle = new Label();
        this.prgAccentLine = new Panel();
        this.prgDescription = new Label();
        this.prgCard = new Controls.CardPanel();
        this.prgFile = new Label();
        this.prgProgressBar = new Controls.DarkProgressBar();
        this.prgCard.SuspendLayout();
        this.SuspendLayout();
        //
        // prgLeftImage
        //
        this.prgLeftImage.BackColor = System.Drawing.Color.FromArgb(12, 16, 20);
        this.prgLeftImage.BackgroundImage = global::CustomInstaller.Properties.Resources.WelcomePanel_100;
        this.prgLeftImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.prgLeftImage.Location = new System.Drawing.Point(0, 0);
        this.prgLeftImage.Name = "prgLeftImage";
        this.prgLeftImage.Size = new System.Drawing.Size(329, 628);
        this.prgLeftImage.TabIndex = 0;
        //
        // prgTitle
        //
        this.prgTitle.AutoSize = true;
        this.prgTitle.Font = new System.Drawing.Font("Eras Medium ITC", 22F, System.Drawing.FontStyle.Bold);
        this.prgTitle.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        this.prgTitle.Location = new System.Drawing.Point(349, 24);
        this.prgTitle.Name = "prgTitle";
        this.prgTitle.Size = new System.Drawing.Size(160, 35);
        this.prgTitle.TabIndex = 1;
        this.prgTitle.Text = "Installing";
        //
        // prgAccentLine
        //
        this.prgAccentLine.BackColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.prgAccentLine.Location = new System.Drawing.Point(349, 58);
        this.prgAccentLine.Name = "prgAccentLine";
        this.prgAccentLine.Size = new System.Drawing.Size(60, 2);
        this.prgAccentLine.TabIndex = 2;
        //
        // prgDescription
        //
        this.prgDescription.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.prgDescription.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        this.prgDescription.Location = new System.Drawing.Point(349, 74);
        this.prgDescription.Name = "prgDescription";
        this.prgDescription.Size = new System.Drawing.Size(431, 20);
        this.prgDescription.TabIndex = 3;
        this.prgDescription.Text = "Please wait while Setup installs StatBuster.";
        //
        // prgCard
        //
        this.prgCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.prgCard.Controls.Add(this.prgFile);
        this.prgCard.Controls.Add(this.prgProgressBar);
        this.prgCard.Location = new System.Drawing.Point(349, 110);
        this.prgCard.Name = "prgCard";
        this.prgCard.Size = new System.Drawing.Size(431, 96);
        this.prgCard.TabIndex = 4;
        //
        // prgFile
        //
        this.prgFile.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.prgFile.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        this.prgFile.Location = new System.Drawing.Point(16, 18);
        this.prgFile.Name = "prgFile";
        this.prgFile.Size = new System.Drawing.Size(399, 22);
        this.prgFile.TabIndex = 0;
        this.prgFile.Text = "Extracting files...";
        //
        // prgProgressBar
        //
        this.prgProgressBar.Location = new System.Drawing.Point(16, 56);
        this.prgProgressBar.Name = "prgProgressBar";
        this.prgProgressBar.Size = new System.Drawing.Size(399, 20);
        this.prgProgressBar.TabIndex = 1;
        //
        // ProgressPage
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(22, 25, 30);
        this.Controls.Add(this.prgLeftImage);
        this.Controls.Add(this.prgTitle);
        this.Controls.Add(this.prgAccentLine);
        this.Controls.Add(this.prgDescription);
        this.Controls.Add(this.prgCard);
        this.Name = "ProgressPage";
        this.Size = new System.Drawing.Size(800, 628);
        this.prgCard.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Panel prgLeftImage;
    private Label prgTitle;
    private Panel prgAccentLine;
    private Label prgDescription;
    private Controls.CardPanel prgCard;
    private Label prgFile;
    private Controls.DarkProgressBar prgProgressBar;
}
