using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomInstaller.Controls;

namespace CustomInstaller.Pages
{
    public class DestinationPage : UserControl
    {
        private IContainer components = null;

        private Label dstTitle;
        private Panel dstAccentLine;
        private Label dstDescription;
        private CardPanel dstCard;
        private Label dstLocationLabel;
        private TextBox dstDestination;
        private FlatButton dstBrowse;
        private Label dstSpace;
        private Panel dstLeftImage;

        public DestinationPage()
        {
            InitializeComponent();
        }

        public event EventHandler? BrowseRequested;

        public string Destination
        {
            get => dstDestination.Text;
            set => dstDestination.Text = value;
        }

        public string DescriptionText
        {
            get => dstDescription.Text;
            set => dstDescription.Text = value;
        }

        public Panel LeftImage => dstLeftImage;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            dstBrowse.Click += (_, _) => BrowseRequested?.Invoke(this, EventArgs.Empty);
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
            dstLeftImage = new Panel();
            dstTitle = new Label();
            dstAccentLine = new Panel();
            dstDescription = new Label();
            dstCard = new CardPanel();
            dstLocationLabel = new Label();
            dstDestination = new TextBox();
            dstBrowse = new FlatButton();
            dstSpace = new Label();

            dstCard.SuspendLayout();
            SuspendLayout();

            // dstLeftImage — left image panel (329x628)
            dstLeftImage.BackColor = Color.FromArgb(12, 16, 20);
            dstLeftImage.BackgroundImage = global::CustomInstaller.Properties.Resources.WelcomePanel_100;
            dstLeftImage.BackgroundImageLayout = ImageLayout.Stretch;
            dstLeftImage.Location = new Point(0, 0);
            dstLeftImage.Name = "dstLeftImage";
            dstLeftImage.Size = new Size(329, 628);
            dstLeftImage.TabIndex = 0;

            // dstTitle — heading (Eras Medium ITC 22pt)
            dstTitle.AutoSize = true;
            dstTitle.Font = new Font("Eras Medium ITC", 22F, FontStyle.Bold, GraphicsUnit.Point);
            dstTitle.ForeColor = Color.FromArgb(235, 238, 242);
            dstTitle.Location = new Point(349, 24);
            dstTitle.Name = "dstTitle";
            dstTitle.Size = new Size(272, 34);
            dstTitle.TabIndex = 1;
            dstTitle.Text = "Select Destination";

            // dstAccentLine — 60x2 blue accent under heading
            dstAccentLine.BackColor = Color.FromArgb(70, 90, 158);
            dstAccentLine.Location = new Point(349, 58);
            dstAccentLine.Name = "dstAccentLine";
            dstAccentLine.Size = new Size(60, 2);
            dstAccentLine.TabIndex = 2;

            // dstDescription — subtitle (Eras Medium ITC 12pt)
            dstDescription.Font = new Font("Eras Medium ITC", 12F, FontStyle.Regular, GraphicsUnit.Point);
            dstDescription.ForeColor = Color.FromArgb(160, 170, 182);
            dstDescription.Location = new Point(349, 74);
            dstDescription.Name = "dstDescription";
            dstDescription.Size = new Size(431, 20);
            dstDescription.TabIndex = 3;
            dstDescription.Text = "Where should StatBuster be installed?";

            // dstCard — card panel below accent line
            dstCard.BackColor = Color.FromArgb(28, 32, 40);
            dstCard.Controls.Add(dstLocationLabel);
            dstCard.Controls.Add(dstDestination);
            dstCard.Controls.Add(dstBrowse);
            dstCard.Controls.Add(dstSpace);
            dstCard.Location = new Point(349, 110);
            dstCard.Name = "dstCard";
            dstCard.Size = new Size(431, 130);
            dstCard.TabIndex = 4;

            // dstLocationLabel
            dstLocationLabel.Font = new Font("Eras Medium ITC", 10F, FontStyle.Regular, GraphicsUnit.Point);
            dstLocationLabel.ForeColor = Color.FromArgb(123, 134, 148);
            dstLocationLabel.Location = new Point(16, 18);
            dstLocationLabel.Name = "dstLocationLabel";
            dstLocationLabel.Size = new Size(160, 16);
            dstLocationLabel.TabIndex = 0;
            dstLocationLabel.Text = "INSTALL LOCATION";

            // dstDestination — textbox inside card
            dstDestination.BackColor = Color.FromArgb(38, 42, 50);
            dstDestination.BorderStyle = BorderStyle.FixedSingle;
            dstDestination.Font = new Font("Eras Medium ITC", 12F, FontStyle.Regular, GraphicsUnit.Point);
            dstDestination.ForeColor = Color.FromArgb(220, 225, 230);
            dstDestination.Location = new Point(16, 44);
            dstDestination.Name = "dstDestination";
            dstDestination.Size = new Size(300, 26);
            dstDestination.TabIndex = 1;

            // dstBrowse — secondary flat button
            dstBrowse.BackColor = Color.FromArgb(46, 50, 58);
            dstBrowse.FlatStyle = FlatStyle.Flat;
            dstBrowse.Font = new Font("Eras Medium ITC", 10F, FontStyle.Regular, GraphicsUnit.Point);
            dstBrowse.ForeColor = Color.FromArgb(220, 225, 230);
            dstBrowse.Location = new Point(326, 44);
            dstBrowse.Name = "dstBrowse";
            dstBrowse.PrimaryBackColor = Color.FromArgb(70, 90, 158);
            dstBrowse.PrimaryForeColor = Color.White;
            dstBrowse.PrimaryHoverColor = Color.FromArgb(85, 105, 175);
            dstBrowse.PrimaryPressedColor = Color.FromArgb(55, 72, 130);
            dstBrowse.SecondaryBackColor = Color.FromArgb(46, 50, 58);
            dstBrowse.SecondaryBorderColor = Color.FromArgb(70, 76, 86);
            dstBrowse.SecondaryForeColor = Color.FromArgb(220, 225, 230);
            dstBrowse.SecondaryHoverColor = Color.FromArgb(56, 60, 68);
            dstBrowse.SecondaryPressedColor = Color.FromArgb(36, 40, 48);
            dstBrowse.Size = new Size(89, 26);
            dstBrowse.TabIndex = 2;
            dstBrowse.Text = "Browse";
            dstBrowse.UseVisualStyleBackColor = false;

            // dstSpace — space info label
            dstSpace.Font = new Font("Eras Medium ITC", 10F, FontStyle.Regular, GraphicsUnit.Point);
            dstSpace.ForeColor = Color.FromArgb(123, 134, 148);
            dstSpace.Location = new Point(16, 94);
            dstSpace.Name = "dstSpace";
            dstSpace.Size = new Size(395, 16);
            dstSpace.TabIndex = 3;
            dstSpace.Text = "At least 280 MB of free disk space is required.";

            // DestinationPage (UserControl) — content area 800x628
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(22, 25, 30);
            Controls.Add(dstLeftImage);
            Controls.Add(dstTitle);
            Controls.Add(dstAccentLine);
            Controls.Add(dstDescription);
            Controls.Add(dstCard);
            Name = "DestinationPage";
            Size = new Size(800, 628);

            dstCard.ResumeLayout(false);
            dstCard.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
