namespace CustomInstaller.Pages;

partial class WelcomePage
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel welLeftImage;
    private System.Windows.Forms.Label welHeading;
    private System.Windows.Forms.Label welSubheading;
    private System.Windows.Forms.Panel welAccentLine;
    private CustomInstaller.Controls.CardPanel welVersionCard;
    private System.Windows.Forms.Label welVersionLabel;
    private System.Windows.Forms.Label welVersionValue;
    private System.Windows.Forms.Label welBuildLabel;
    private System.Windows.Forms.Label welBuildValue;
    private System.Windows.Forms.Label welPublisherLabel;
    private System.Windows.Forms.Label welPublisherValue;
    private CustomInstaller.Controls.CardPanel welInfoCard;
    private System.Windows.Forms.Label welCloseApps;
    private System.Windows.Forms.Label welClickNext;
    private System.Windows.Forms.Label welCopyright;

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
        welLeftImage = new System.Windows.Forms.Panel();
        welHeading = new System.Windows.Forms.Label();
        welSubheading = new System.Windows.Forms.Label();
        welAccentLine = new System.Windows.Forms.Panel();
        welVersionCard = new CustomInstaller.Controls.CardPanel();
        welVersionLabel = new System.Windows.Forms.Label();
        welVersionValue = new System.Windows.Forms.Label();
        welBuildLabel = new System.Windows.Forms.Label();
        welBuildValue = new System.Windows.Forms.Label();
        welPublisherLabel = new System.Windows.Forms.Label();
        welPublisherValue = new System.Windows.Forms.Label();
        welInfoCard = new CustomInstaller.Controls.CardPanel();
        welCloseApps = new System.Windows.Forms.Label();
        welClickNext = new System.Windows.Forms.Label();
        welCopyright = new System.Windows.Forms.Label();
        welVersionCard.SuspendLayout();
        welInfoCard.SuspendLayout();
        SuspendLayout();
        // welLeftImage - left panel (328px wide, full height)
        welLeftImage.BackColor = System.Drawing.Color.FromArgb(12, 16, 20);
        welLeftImage.BackgroundImage = CustomInstaller.Properties.Resources.WelcomePanel_100;
        welLeftImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        welLeftImage.Location = new System.Drawing.Point(0, 0);
        welLeftImage.Name = "welLeftImage";
        welLeftImage.Size = new System.Drawing.Size(328, 628);
        welLeftImage.TabIndex = 0;
        // welHeading
        welHeading.AutoSize = true;
        welHeading.Font = new System.Drawing.Font("Eras Medium ITC", 22f, System.Drawing.FontStyle.Bold);
        welHeading.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        welHeading.Location = new System.Drawing.Point(349, 24);
        welHeading.Name = "welHeading";
        welHeading.Size = new System.Drawing.Size(159, 34);
        welHeading.TabIndex = 1;
        welHeading.Text = "StatBuster";
        // welSubheading
        welSubheading.AutoSize = true;
        welSubheading.Font = new System.Drawing.Font("Eras Medium ITC", 13f);
        welSubheading.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        welSubheading.Location = new System.Drawing.Point(349, 62);
        welSubheading.Name = "welSubheading";
        welSubheading.Size = new System.Drawing.Size(331, 21);
        welSubheading.TabIndex = 2;
        welSubheading.Text = "Golf Statistics and Performance Analysis";
        // welAccentLine
        welAccentLine.BackColor = System.Drawing.Color.FromArgb(70, 90, 158);
        welAccentLine.Location = new System.Drawing.Point(349, 92);
        welAccentLine.Name = "welAccentLine";
        welAccentLine.Size = new System.Drawing.Size(60, 2);
        welAccentLine.TabIndex = 3;
        // welVersionCard
        welVersionCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        welVersionCard.Controls.Add(welVersionLabel);
        welVersionCard.Controls.Add(welVersionValue);
        welVersionCard.Controls.Add(welBuildLabel);
        welVersionCard.Controls.Add(welBuildValue);
        welVersionCard.Controls.Add(welPublisherLabel);
        welVersionCard.Controls.Add(welPublisherValue);
        welVersionCard.Location = new System.Drawing.Point(349, 114);
        welVersionCard.Name = "welVersionCard";
        welVersionCard.Size = new System.Drawing.Size(431, 84);
        welVersionCard.TabIndex = 4;
        // VERSION column
        welVersionLabel.Font = new System.Drawing.Font("Eras Medium ITC", 10f);
        welVersionLabel.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        welVersionLabel.Location = new System.Drawing.Point(16, 18);
        welVersionLabel.Name = "welVersionLabel";
        welVersionLabel.Size = new System.Drawing.Size(80, 16);
        welVersionLabel.TabIndex = 0;
        welVersionLabel.Text = "VERSION";
        welVersionValue.Font = new System.Drawing.Font("Eras Medium ITC", 14f);
        welVersionValue.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        welVersionValue.Location = new System.Drawing.Point(16, 40);
        welVersionValue.Name = "welVersionValue";
        welVersionValue.Size = new System.Drawing.Size(120, 26);
        welVersionValue.TabIndex = 1;
        welVersionValue.Text = "1.00.92";
        // BUILD column
        welBuildLabel.Font = new System.Drawing.Font("Eras Medium ITC", 10f);
        welBuildLabel.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        welBuildLabel.Location = new System.Drawing.Point(150, 18);
        welBuildLabel.Name = "welBuildLabel";
        welBuildLabel.Size = new System.Drawing.Size(80, 16);
        welBuildLabel.TabIndex = 2;
        welBuildLabel.Text = "BUILD";
        welBuildValue.Font = new System.Drawing.Font("Eras Medium ITC", 14f);
        welBuildValue.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        welBuildValue.Location = new System.Drawing.Point(150, 40);
        welBuildValue.Name = "welBuildValue";
        welBuildValue.Size = new System.Drawing.Size(110, 26);
        welBuildValue.TabIndex = 3;
        welBuildValue.Text = "2279";
        // PUBLISHER column
        welPublisherLabel.Font = new System.Drawing.Font("Eras Medium ITC", 10f);
        welPublisherLabel.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        welPublisherLabel.Location = new System.Drawing.Point(270, 18);
        welPublisherLabel.Name = "welPublisherLabel";
        welPublisherLabel.Size = new System.Drawing.Size(110, 16);
        welPublisherLabel.TabIndex = 4;
        welPublisherLabel.Text = "PUBLISHER";
        welPublisherValue.Font = new System.Drawing.Font("Eras Medium ITC", 14f);
        welPublisherValue.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        welPublisherValue.Location = new System.Drawing.Point(270, 40);
        welPublisherValue.Name = "welPublisherValue";
        welPublisherValue.Size = new System.Drawing.Size(150, 26);
        welPublisherValue.TabIndex = 5;
        welPublisherValue.Text = "Fairway Labs";
        // welInfoCard
        welInfoCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        welInfoCard.Controls.Add(welCloseApps);
        welInfoCard.Controls.Add(welClickNext);
        welInfoCard.Location = new System.Drawing.Point(349, 214);
        welInfoCard.Name = "welInfoCard";
        welInfoCard.Size = new System.Drawing.Size(431, 110);
        welInfoCard.TabIndex = 5;
        welCloseApps.Font = new System.Drawing.Font("Eras Medium ITC", 12f);
        welCloseApps.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        welCloseApps.Location = new System.Drawing.Point(16, 20);
        welCloseApps.Name = "welCloseApps";
        welCloseApps.Size = new System.Drawing.Size(399, 44);
        welCloseApps.TabIndex = 0;
        welCloseApps.Text = "It is recommended that you close all other applications before continuing.";
        welClickNext.Font = new System.Drawing.Font("Eras Medium ITC", 12f);
        welClickNext.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        welClickNext.Location = new System.Drawing.Point(16, 72);
        welClickNext.Name = "welClickNext";
        welClickNext.Size = new System.Drawing.Size(399, 20);
        welClickNext.TabIndex = 1;
        welClickNext.Text = "Click Next to continue setup, or Cancel to exit.";
        // welCopyright
        welCopyright.Font = new System.Drawing.Font("Eras Medium ITC", 10f);
        welCopyright.ForeColor = System.Drawing.Color.FromArgb(85, 91, 102);
        welCopyright.Location = new System.Drawing.Point(349, 596);
        welCopyright.Name = "welCopyright";
        welCopyright.Size = new System.Drawing.Size(431, 16);
        welCopyright.TabIndex = 6;
        welCopyright.Text = "© 2026 Fairway Labs. All rights reserved.";
        // WelcomePage
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(22, 25, 30);
        Controls.Add(welLeftImage);
        Controls.Add(welHeading);
        Controls.Add(welSubheading);
        Controls.Add(welAccentLine);
        Controls.Add(welVersionCard);
        Controls.Add(welInfoCard);
        Controls.Add(welCopyright);
        Name = "WelcomePage";
        Size = new System.Drawing.Size(800, 628);
        welVersionCard.ResumeLayout(false);
        welInfoCard.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
