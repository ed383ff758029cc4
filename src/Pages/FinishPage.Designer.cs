using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomInstaller.Controls;

namespace CustomInstaller.Pages
{
    public class FinishPage : UserControl
    {
        private IContainer components = null;

        private Label finHeading;
        private Panel finAccentLine;
        private CardPanel finSuccessCard;
        private TickCircle finTickCircle;
        private Label finDone;
        private Label finDoneSub;
        private CardPanel finLaunchCard;
        private DarkCheckBox finLaunch;
        private Label finLaunchHint;
        private Panel finLeftImage;

        public FinishPage()
        {
            InitializeComponent();
        }

        public string DoneText
        {
            get => finDone.Text;
            set => finDone.Text = value;
        }

        public string LaunchText
        {
            get => finLaunch.Text;
            set => finLaunch.Text = value;
        }

        public bool LaunchChecked
        {
            get => finLaunch.Checked;
            set => finLaunch.Checked = value;
        }

        public Panel LeftImage => finLeftImage;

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
            finLeftImage = new Panel();
            finHeading = new Label();
            finAccentLine = new Panel();
            finSuccessCard = new CardPanel();
            finTickCircle = new TickCircle();
            finDone = new Label();
            finDoneSub = new Label();
            finLaunchCard = new CardPanel();
            finLaunch = new DarkCheckBox();
            finLaunchHint = new Label();

            finSuccessCard.SuspendLayout();
            finLaunchCard.SuspendLayout();
            SuspendLayout();

            // finLeftImage — left image panel (329x628)
            finLeftImage.BackColor = Color.FromArgb(12, 16, 20);
            finLeftImage.BackgroundImage = global::CustomInstaller.Properties.Resources.WelcomePanel_100;
            finLeftImage.BackgroundImageLayout = ImageLayout.Stretch;
            finLeftImage.Location = new Point(0, 0);
            finLeftImage.Name = "finLeftImage";
            finLeftImage.Size = new Size(329, 628);
            finLeftImage.TabIndex = 0;

            // finHeading — heading (Eras Medium ITC 22pt)
            finHeading.AutoSize = true;
            finHeading.Font = new Font("Eras Medium ITC", 22F, FontStyle.Bold, GraphicsUnit.Point);
            finHeading.ForeColor = Color.FromArgb(235, 238, 242);
            finHeading.Location = new Point(349, 24);
            finHeading.Name = "finHeading";
            finHeading.Size = new Size(243, 34);
            finHeading.TabIndex = 1;
            finHeading.Text = "Setup Complete";

            // finAccentLine — 60x2 blue accent under heading
            finAccentLine.BackColor = Color.FromArgb(70, 90, 158);
            finAccentLine.Location = new Point(349, 58);
            finAccentLine.Name = "finAccentLine";
            finAccentLine.Size = new Size(60, 2);
            finAccentLine.TabIndex = 2;

            // finSuccessCard — card with tick and message
            finSuccessCard.BackColor = Color.FromArgb(28, 32, 40);
            finSuccessCard.Controls.Add(finTickCircle);
            finSuccessCard.Controls.Add(finDone);
            finSuccessCard.Controls.Add(finDoneSub);
            finSuccessCard.Location = new Point(349, 78);
            finSuccessCard.Name = "finSuccessCard";
            finSuccessCard.Size = new Size(431, 103);
            finSuccessCard.TabIndex = 3;

            // finTickCircle — 44px green checkmark in circle
            finTickCircle.BackColor = Color.Transparent;
            finTickCircle.CircleColor = Color.LawnGreen;
            finTickCircle.CircleThickness = 2f;
            finTickCircle.Location = new Point(16, 24);
            finTickCircle.Name = "finTickCircle";
            finTickCircle.Size = new Size(44, 44);
            finTickCircle.TabIndex = 0;
            finTickCircle.TickColor = Color.LawnGreen;
            finTickCircle.TickThickness = 2.5f;

            // finDone — first line
            finDone.Font = new Font("Eras Medium ITC", 12F, FontStyle.Regular, GraphicsUnit.Point);
            finDone.ForeColor = Color.FromArgb(235, 238, 242);
            finDone.Location = new Point(74, 24);
            finDone.Name = "finDone";
            finDone.Size = new Size(341, 24);
            finDone.TabIndex = 1;
            finDone.Text = "StatBuster has been successfully installed.";
            finDone.TextAlign = ContentAlignment.MiddleCenter;

            // finDoneSub — gray second line
            finDoneSub.Font = new Font("Eras Medium ITC", 10F, FontStyle.Regular, GraphicsUnit.Point);
            finDoneSub.ForeColor = Color.FromArgb(123, 134, 148);
            finDoneSub.Location = new Point(74, 55);
            finDoneSub.Name = "finDoneSub";
            finDoneSub.Size = new Size(341, 35);
            finDoneSub.TabIndex = 2;
            finDoneSub.Text = "Check Settings for more information on the application.";
            finDoneSub.TextAlign = ContentAlignment.MiddleCenter;

            // finLaunchCard — card with checkbox
            finLaunchCard.BackColor = Color.FromArgb(28, 32, 40);
            finLaunchCard.Controls.Add(finLaunch);
            finLaunchCard.Controls.Add(finLaunchHint);
            finLaunchCard.Location = new Point(349, 200);
            finLaunchCard.Name = "finLaunchCard";
            finLaunchCard.Size = new Size(431, 80);
            finLaunchCard.TabIndex = 4;

            // finLaunch — DarkCheckBox checked "Start StatBuster"
            finLaunch.BackColor = Color.Transparent;
            finLaunch.BoxBorderColor = Color.FromArgb(70, 76, 86);
            finLaunch.BoxSize = 17;
            finLaunch.CheckColor = Color.FromArgb(70, 90, 158);
            finLaunch.Checked = true;
            finLaunch.CheckState = CheckState.Checked;
            finLaunch.FlatStyle = FlatStyle.Flat;
            finLaunch.Font = new Font("Eras Medium ITC", 12F, FontStyle.Regular, GraphicsUnit.Point);
            finLaunch.ForeColor = Color.FromArgb(220, 225, 230);
            finLaunch.Location = new Point(16, 16);
            finLaunch.Name = "finLaunch";
            finLaunch.Size = new Size(399, 24);
            finLaunch.TabIndex = 0;
            finLaunch.Text = "Start StatBuster";
            finLaunch.TickThickness = 1;
            finLaunch.UseVisualStyleBackColor = false;

            // finLaunchHint — gray hint below checkbox
            finLaunchHint.Font = new Font("Eras Medium ITC", 10F, FontStyle.Regular, GraphicsUnit.Point);
            finLaunchHint.ForeColor = Color.FromArgb(123, 134, 148);
            finLaunchHint.Location = new Point(16, 50);
            finLaunchHint.Name = "finLaunchHint";
            finLaunchHint.Size = new Size(405, 16);
            finLaunchHint.TabIndex = 2;
            finLaunchHint.Text = "Launch the application when you click Finish.";

            // FinishPage (UserControl) — content area 800x628
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(22, 25, 30);
            Controls.Add(finLeftImage);
            Controls.Add(finHeading);
            Controls.Add(finAccentLine);
            Controls.Add(finSuccessCard);
            Controls.Add(finLaunchCard);
            Name = "FinishPage";
            Size = new Size(800, 628);

            finSuccessCard.ResumeLayout(false);
            finLaunchCard.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
