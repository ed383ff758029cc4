using CustomInstaller.Controls;
using CustomInstaller.Pages;

namespace CustomInstaller.Forms
{
    partial class MainInstallForm
    {
        private System.ComponentModel.IContainer components = null;

        // -- Controls --
        private Panel pnlTitleBar;
        private Label lblTitleBar;
        private TitleBarButton lblClose;
        private TitleBarButton lblMinimise;

        private Panel pnlButtonBar;
        private FlatButton btnBack;
        private FlatButton btnNext;
        private FlatButton btnCancel;

        private Panel pnlSeparator;
        private Panel pnlPageContainer;
        private WelcomePage pnlWelcome;
        private LicencePage pnlLicence;
        private DestinationPage pnlDestination;
        private TasksPage pnlTasks;
        private ProgressPage pnlProgress;
        private FinishPage pnlFinish;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlTitleBar = new Panel();
            lblTitleBar = new Label();
            lblMinimise = new TitleBarButton();
            lblClose = new TitleBarButton();
            pnlButtonBar = new Panel();
            btnBack = new FlatButton();
            btnNext = new FlatButton();
            btnCancel = new FlatButton();
            pnlSeparator = new Panel();
            pnlPageContainer = new Panel();
            pnlWelcome = new WelcomePage();
            pnlLicence = new LicencePage();
            pnlDestination = new DestinationPage();
            pnlTasks = new TasksPage();
            pnlProgress = new ProgressPage();
            pnlFinish = new FinishPage();

            pnlTitleBar.SuspendLayout();
            pnlButtonBar.SuspendLayout();
            pnlPageContainer.SuspendLayout();
            pnlWelcome.SuspendLayout();
            pnlLicence.SuspendLayout();
            pnlDestination.SuspendLayout();
            pnlTasks.SuspendLayout();
            pnlProgress.SuspendLayout();
            pnlFinish.SuspendLayout();
            SuspendLayout();

            // -- pnlTitleBar --
            pnlTitleBar.BackColor = Color.FromArgb(22, 25, 30);
            pnlTitleBar.Controls.Add(lblTitleBar);
            pnlTitleBar.Controls.Add(lblMinimise);
            pnlTitleBar.Controls.Add(lblClose);
            pnlTitleBar.Dock = DockStyle.Top;
            pnlTitleBar.Location = new Point(0, 0);
            pnlTitleBar.Name = "pnlTitleBar";
            pnlTitleBar.Size = new Size(800, 32);
            pnlTitleBar.TabIndex = 3;

            // -- lblTitleBar --
            lblTitleBar.Font = new Font("Eras Medium ITC", 11F, FontStyle.Regular, GraphicsUnit.Point);
            lblTitleBar.ForeColor = Color.FromArgb(180, 180, 180);
            lblTitleBar.Location = new Point(9, 4);
            lblTitleBar.Name = "lblTitleBar";
            lblTitleBar.Size = new Size(359, 22);
            lblTitleBar.TabIndex = 0;
            lblTitleBar.Text = "StatBuster Installation";
            lblTitleBar.TextAlign = ContentAlignment.MiddleLeft;

            // -- lblMinimise --
            lblMinimise.BackColor = Color.Transparent;
            lblMinimise.Cursor = Cursors.Hand;
            lblMinimise.Font = new Font("Segoe UI", 10F);
            lblMinimise.ForeColor = Color.FromArgb(150, 150, 150);
            lblMinimise.HoverBackColor = Color.FromArgb(34, 38, 45);
            lblMinimise.Location = new Point(728, 5);
            lblMinimise.Name = "lblMinimise";
            lblMinimise.Size = new Size(30, 22);
            lblMinimise.TabIndex = 1;
            lblMinimise.Text = "—";
            lblMinimise.TextAlign = ContentAlignment.MiddleCenter;

            // -- lblClose --
            lblClose.BackColor = Color.Transparent;
            lblClose.Cursor = Cursors.Hand;
            lblClose.Font = new Font("Segoe UI", 10F);
            lblClose.ForeColor = Color.FromArgb(150, 150, 150);
            lblClose.HoverBackColor = Color.FromArgb(200, 50, 50);
            lblClose.Location = new Point(763, 6);
            lblClose.Name = "lblClose";
            lblClose.Size = new Size(30, 22);
            lblClose.TabIndex = 2;
            lblClose.Text = "✕";
            lblClose.TextAlign = ContentAlignment.MiddleCenter;

            // -- pnlButtonBar --
            pnlButtonBar.BackColor = Color.FromArgb(18, 20, 25);
            pnlButtonBar.Controls.Add(btnBack);
            pnlButtonBar.Controls.Add(btnNext);
            pnlButtonBar.Controls.Add(btnCancel);
            pnlButtonBar.Dock = DockStyle.Bottom;
            pnlButtonBar.Location = new Point(0, 661);
            pnlButtonBar.Name = "pnlButtonBar";
            pnlButtonBar.Size = new Size(800, 50);
            pnlButtonBar.TabIndex = 2;

            // -- btnBack / btnNext / btnCancel --
            btnBack.BackColor = Color.FromArgb(46, 50, 58);
            btnBack.FlatAppearance.BorderColor = Color.FromArgb(70, 76, 86);
            btnBack.FlatAppearance.MouseDownBackColor = Color.FromArgb(36, 40, 48);
            btnBack.FlatAppearance.MouseOverBackColor = Color.FromArgb(56, 60, 68);
            btnBack.FlatStyle = FlatStyle.Flat;
            btnBack.Font = new Font("Eras Medium ITC", 11F, FontStyle.Regular, GraphicsUnit.Point);
            btnBack.ForeColor = Color.FromArgb(220, 225, 230);
            btnBack.Location = new Point(496, 10);
            btnBack.Name = "btnBack";
            btnBack.PrimaryBackColor = Color.FromArgb(70, 90, 158);
            btnBack.PrimaryForeColor = Color.White;
            btnBack.PrimaryHoverColor = Color.FromArgb(85, 105, 175);
            btnBack.PrimaryPressedColor = Color.FromArgb(55, 72, 130);
            btnBack.SecondaryBackColor = Color.FromArgb(46, 50, 58);
            btnBack.SecondaryBorderColor = Color.FromArgb(70, 76, 86);
            btnBack.SecondaryForeColor = Color.FromArgb(220, 225, 230);
            btnBack.SecondaryHoverColor = Color.FromArgb(56, 60, 68);
            btnBack.SecondaryPressedColor = Color.FromArgb(36, 40, 48);
            btnBack.Size = new Size(90, 30);
            btnBack.TabIndex = 0;
            btnBack.Text = "Back";
            btnBack.UseVisualStyleBackColor = false;
            btnBack.Margin = new Padding(5);

            btnNext.BackColor = Color.FromArgb(70, 90, 158);
            btnNext.FlatAppearance.BorderColor = Color.FromArgb(70, 90, 158);
            btnNext.FlatAppearance.MouseDownBackColor = Color.FromArgb(55, 72, 130);
            btnNext.FlatAppearance.MouseOverBackColor = Color.FromArgb(85, 105, 175);
            btnNext.FlatStyle = FlatStyle.Flat;
            btnNext.Font = new Font("Eras Medium ITC", 11F, FontStyle.Regular, GraphicsUnit.Point);
            btnNext.ForeColor = Color.White;
            btnNext.IsPrimary = true;
            btnNext.Location = new Point(596, 10);
            btnNext.Name = "btnNext";
            btnNext.PrimaryBackColor = Color.FromArgb(70, 90, 158);
            btnNext.PrimaryForeColor = Color.White;
            btnNext.PrimaryHoverColor = Color.FromArgb(85, 105, 175);
            btnNext.PrimaryPressedColor = Color.FromArgb(55, 72, 130);
            btnNext.SecondaryBackColor = Color.FromArgb(46, 50, 58);
            btnNext.SecondaryBorderColor = Color.FromArgb(70, 76, 86);
            btnNext.SecondaryForeColor = Color.FromArgb(220, 225, 230);
            btnNext.SecondaryHoverColor = Color.FromArgb(56, 60, 68);
            btnNext.SecondaryPressedColor = Color.FromArgb(36, 40, 48);
            btnNext.Size = new Size(90, 30);
            btnNext.TabIndex = 1;
            btnNext.Text = "Next";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Margin = new Padding(5);

            btnCancel.BackColor = Color.FromArgb(46, 50, 58);
            btnCancel.FlatAppearance.BorderColor = Color.FromArgb(70, 76, 86);
            btnCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(36, 40, 48);
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(56, 60, 68);
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Eras Medium ITC", 11F, FontStyle.Regular, GraphicsUnit.Point);
            btnCancel.ForeColor = Color.FromArgb(220, 225, 230);
            btnCancel.Location = new Point(696, 10);
            btnCancel.Name = "btnCancel";
            btnCancel.PrimaryBackColor = Color.FromArgb(70, 90, 158);
            btnCancel.PrimaryForeColor = Color.White;
            btnCancel.PrimaryHoverColor = Color.FromArgb(85, 105, 175);
            btnCancel.PrimaryPressedColor = Color.FromArgb(55, 72, 130);
            btnCancel.SecondaryBackColor = Color.FromArgb(46, 50, 58);
            btnCancel.SecondaryBorderColor = Color.FromArgb(70, 76, 86);
            btnCancel.SecondaryForeColor = Color.FromArgb(220, 225, 230);
            btnCancel.SecondaryHoverColor = Color.FromArgb(56, 60, 68);
            btnCancel.SecondaryPressedColor = Color.FromArgb(36, 40, 48);
            btnCancel.Size = new Size(90, 30);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Margin = new Padding(5);

            // -- pnlSeparator --
            pnlSeparator.BackColor = Color.FromArgb(55, 60, 70);
            pnlSeparator.Dock = DockStyle.Bottom;
            pnlSeparator.Location = new Point(0, 660);
            pnlSeparator.Name = "pnlSeparator";
            pnlSeparator.Size = new Size(800, 1);
            pnlSeparator.TabIndex = 1;

            // -- pnlPageContainer --
            pnlPageContainer.BackColor = Color.FromArgb(22, 25, 30);
            pnlPageContainer.Controls.Add(pnlWelcome);
            pnlPageContainer.Controls.Add(pnlLicence);
            pnlPageContainer.Controls.Add(pnlDestination);
            pnlPageContainer.Controls.Add(pnlTasks);
            pnlPageContainer.Controls.Add(pnlProgress);
            pnlPageContainer.Controls.Add(pnlFinish);
            pnlPageContainer.Dock = DockStyle.Fill;
            pnlPageContainer.Location = new Point(0, 32);
            pnlPageContainer.Name = "pnlPageContainer";
            pnlPageContainer.Size = new Size(800, 628);
            pnlPageContainer.TabIndex = 0;

            // -- Pages --
            pnlWelcome.Dock = DockStyle.Fill;
            pnlWelcome.Name = "pnlWelcome";
            pnlWelcome.Location = new Point(0, 0);
            pnlWelcome.Size = new Size(800, 628);
            pnlWelcome.TabIndex = 0;

            pnlLicence.Dock = DockStyle.Fill;
            pnlLicence.Name = "pnlLicence";
            pnlLicence.Location = new Point(0, 0);
            pnlLicence.Size = new Size(800, 628);
            pnlLicence.TabIndex = 1;

            pnlDestination.Dock = DockStyle.Fill;
            pnlDestination.Name = "pnlDestination";
            pnlDestination.Location = new Point(0, 0);
            pnlDestination.Size = new Size(800, 628);
            pnlDestination.TabIndex = 2;

            pnlTasks.Dock = DockStyle.Fill;
            pnlTasks.Name = "pnlTasks";
            pnlTasks.Location = new Point(0, 0);
            pnlTasks.Size = new Size(800, 628);
            pnlTasks.TabIndex = 3;

            pnlProgress.Dock = DockStyle.Fill;
            pnlProgress.Name = "pnlProgress";
            pnlProgress.Location = new Point(0, 0);
            pnlProgress.Size = new Size(800, 628);
            pnlProgress.TabIndex = 4;

            pnlFinish.Dock = DockStyle.Fill;
            pnlFinish.Name = "pnlFinish";
            pnlFinish.Location = new Point(0, 0);
            pnlFinish.Size = new Size(800, 628);
            pnlFinish.TabIndex = 5;

            // -- MainInstallForm --
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(22, 25, 30);
            ClientSize = new Size(800, 711);
            Controls.Add(pnlPageContainer);
            Controls.Add(pnlSeparator);
            Controls.Add(pnlButtonBar);
            Controls.Add(pnlTitleBar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "MainInstallForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Setup";

            pnlTitleBar.ResumeLayout(false);
            pnlButtonBar.ResumeLayout(false);
            pnlWelcome.ResumeLayout(false);
            pnlLicence.ResumeLayout(false);
            pnlDestination.ResumeLayout(false);
            pnlTasks.ResumeLayout(false);
            pnlProgress.ResumeLayout(false);
            pnlFinish.ResumeLayout(false);
            pnlPageContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
