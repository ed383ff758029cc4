/*
 * Shows the license text from the page's resources beside a fixed left image panel. It exposes the
 * user's choice as Accepted, read from the accept radio button. It also raises AcceptedChanged
 * whenever either radio button's CheckedChanged fires.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomInstaller.Pages;

/// <summary>
/// Installer license agreement page.
/// </summary>
public class LicencePage : UserControl
{
    private IContainer? components = null;

    public LicencePage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Raised when the accept/decline choice changes.
    /// </summary>
    public event EventHandler? AcceptedChanged;

    /// <summary>
    /// Indicates whether the user accepted the EULA.
    /// </summary>
    public bool Accepted => licAccept.Checked;

    /// <summary>
    /// Left image panel (329x628).
    /// </summary>
    public Panel LeftImage => licLeftImage;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Handlers are attached in OnLoad, not the constructor, so a choice changed before the
        // page loads raises no AcceptedChanged. Both buttons forward to the same event, so
        // listeners should re-read Accepted rather than infer which button fired.
        licAccept.CheckedChanged += (_, _) => AcceptedChanged?.Invoke(this, EventArgs.Empty);
        licDecline.CheckedChanged += (_, _) => AcceptedChanged?.Invoke(this, EventArgs.Empty);
    }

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicencePage));
        this.licLeftImage = new Panel();
        this.licTitle = new Label();
        this.licAccentLine = new Panel();
        this.licCard = new Controls.CardPanel();
        this.licText = new RichTextBox();
        this.licChoiceCard = new Controls.CardPanel();
        this.licAccept = new Controls.DarkRadioButton();
        this.licDecline = new Controls.DarkRadioButton();
        this.licCard.SuspendLayout();
        this.licChoiceCard.SuspendLayout();
        this.SuspendLayout();
        //
        // licLeftImage
        //
        this.licLeftImage.BackColor = System.Drawing.Color.FromArgb(12, 16, 20);
        this.licLeftImage.BackgroundImage = global::CustomInstaller.Properties.Resources.WelcomePanel_100;
        this.licLeftImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.licLeftImage.Location = new System.Drawing.Point(0, 0);
        this.licLeftImage.Name = "licLeftImage";
        this.licLeftImage.Size = new System.Drawing.Size(329, 628);
        this.licLeftImage.TabIndex = 0;
        //
        // licTitle
        //
        this.licTitle.AutoSize = true;
        this.licTitle.Font = new System.Drawing.Font("Eras Medium ITC", 22F, System.Drawing.FontStyle.Bold);
        this.licTitle.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        this.licTitle.Location = new System.Drawing.Point(349, 24);
        this.licTitle.Name = "licTitle";
        this.licTitle.Size = new System.Drawing.Size(291, 34);
        this.licTitle.TabIndex = 1;
        this.licTitle.Text = "Licence Agreement";
        //
        // licAccentLine
        //
        this.licAccentLine.BackColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.licAccentLine.Location = new System.Drawing.Point(349, 58);
        this.licAccentLine.Name = "licAccentLine";
        this.licAccentLine.Size = new System.Drawing.Size(60, 2);
        this.licAccentLine.TabIndex = 2;
        //
        // licCard
        //
        this.licCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.licCard.Controls.Add(this.licText);
        this.licCard.Location = new System.Drawing.Point(349, 78);
        this.licCard.Name = "licCard";
        this.licCard.Size = new System.Drawing.Size(431, 402);
        this.licCard.TabIndex = 3;
        //
        // licText
        //
        this.licText.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.licText.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.licText.DetectUrls = false;
        this.licText.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.licText.ForeColor = System.Drawing.Color.FromArgb(220, 225, 230);
        this.licText.Location = new System.Drawing.Point(12, 12);
        this.licText.Name = "licText";
        this.licText.ReadOnly = true;
        this.licText.ScrollBars = RichTextBoxScrollBars.Vertical;
        this.licText.Size = new System.Drawing.Size(407, 378);
        this.licText.TabIndex = 0;
        this.licText.Text = resources.GetString("licText.Text");
        this.licText.WordWrap = false;
        //
        // licChoiceCard
        //
        this.licChoiceCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.licChoiceCard.Controls.Add(this.licAccept);
        this.licChoiceCard.Controls.Add(this.licDecline);
        this.licChoiceCard.Location = new System.Drawing.Point(349, 496);
        this.licChoiceCard.Name = "licChoiceCard";
        this.licChoiceCard.Size = new System.Drawing.Size(431, 86);
        this.licChoiceCard.TabIndex = 4;
        //
        // licAccept
        //
        this.licAccept.BackColor = System.Drawing.Color.Transparent;
        this.licAccept.CircleBorderColor = System.Drawing.Color.FromArgb(70, 76, 86);
        this.licAccept.DotColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.licAccept.FlatStyle = FlatStyle.Flat;
        this.licAccept.Font = new System.Drawing.Font("Eras Medium ITC", 11F);
        this.licAccept.ForeColor = System.Drawing.Color.FromArgb(220, 225, 230);
        this.licAccept.Location = new System.Drawing.Point(12, 17);
        this.licAccept.Name = "licAccept";
        this.licAccept.Size = new System.Drawing.Size(405, 24);
        this.licAccept.TabIndex = 0;
        this.licAccept.Text = "I accept the agreement";
        this.licAccept.UseVisualStyleBackColor = false;
        //
        // licDecline
        //
        this.licDecline.BackColor = System.Drawing.Color.Transparent;
        this.licDecline.Checked = true;
        this.licDecline.CircleBorderColor = System.Drawing.Color.FromArgb(70, 76, 86);
        this.licDecline.DotColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.licDecline.FlatStyle = FlatStyle.Flat;
        this.licDecline.Font = new System.Drawing.Font("Eras Medium ITC", 11F);
        this.licDecline.ForeColor = System.Drawing.Color.FromArgb(220, 225, 230);
        this.licDecline.Location = new System.Drawing.Point(12, 49);
        this.licDecline.Name = "licDecline";
        this.licDecline.Size = new System.Drawing.Size(405, 24);
        this.licDecline.TabIndex = 1;
        this.licDecline.TabStop = true;
        this.licDecline.Text = "I do not accept the agreement";
        this.licDecline.UseVisualStyleBackColor = false;
        //
        // LicencePage
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(22, 25, 30);
        this.Controls.Add(this.licLeftImage);
        this.Controls.Add(this.licTitle);
        this.Controls.Add(this.licAccentLine);
        this.Controls.Add(this.licCard);
        this.Controls.Add(this.licChoiceCard);
        this.Name = "LicencePage";
        this.Size = new System.Drawing.Size(800, 628);
        this.licCard.ResumeLayout(false);
        this.licChoiceCard.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Panel licLeftImage;
    private Label licTitle;
    private Panel licAccentLine;
    private Controls.CardPanel licCard;
    private RichTextBox licText;
    private Controls.CardPanel licChoiceCard;
    private Controls.DarkRadioButton licAccept;
    /// <summary>
    /// Starts checked, so Accepted reads false until the user selects licAccept.
    /// </summary>
    private Controls.DarkRadioButton licDecline;
}
