using System.Diagnostics;
using CustomInstaller.Services;

namespace CustomInstaller.Forms
{
    public partial class MainInstallForm : Form
    {
        private readonly InstallService _installer = new();

        // The progress handler of the last run, removed before the next run adds its own
        private Action<string, int>? _progressHandler;

        /// <summary>
        /// The index order here is the page order. UpdateNavigation and GoNext hard-code 3 for
        /// Ready, 4 for Progress and 5 for Finish, so reordering the pages needs those numbers
        /// changed too.
        /// </summary>
        private Control[] _pages = null!;
        private int _currentPage = 0;

        // Cancellation source for installation - can be cancelled via the Cancel button
        private CancellationTokenSource? _cts;

        // Drag support for the custom title bar
        private bool _dragging = false;
        private Point _dragStart;

        private Point _nextDesignedLocation;

        /// <summary>
        /// When true, shows the UI with no real installation.
        /// Used for Visual Studio designer preview.
        /// Set to false for the real installer executable.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool PreviewMode { get; set; } = false;

        [System.ComponentModel.Category("Branding")]
        [System.ComponentModel.Description("Product name used throughout the installer.")]
        public string ProductName { get; set; } = "StatBuster";

        [System.ComponentModel.Category("Branding")]
        [System.ComponentModel.Description("Executable file name in the install folder.")]
        public string ProductExeName { get; set; } = "StatBuster.exe";

        [System.ComponentModel.Category("Branding")]
        [System.ComponentModel.Description("Default install folder name under Program Files.")]
        public string ProductFolderName { get; set; } = "StatBuster";

        public MainInstallForm()
        {
            InitializeComponent();

            _pages = new Control[]
            {
                pnlWelcome, pnlLicence, pnlDestination,
                pnlTasks, pnlProgress, pnlFinish
            };

            // The default destination is computed in the constructor from ProductFolderName's
            // value at that point. Branding set after construction does not change this path.
            pnlDestination.Destination = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                ProductFolderName);

            // Show the payload's version + build on the Welcome panel, with a
            // dash as fallback if they can't be read.
            try
            {
                // The dash fallback covers any exception from reading the payload info, so the
                // wizard still opens without it.
                var (version, build) = PayloadPacker.ReadInfo();
                pnlWelcome.Version = version;
                pnlWelcome.Build   = build;
            }
            catch
            {
                pnlWelcome.Version = "—";
                pnlWelcome.Build   = "—";
            }

            ApplyBranding();

            // Ticking or unticking acceptance re-evaluates Next immediately while the licence page
            // is shown.
            pnlLicence.AcceptedChanged += (_, _) => UpdateNavigation();

            btnBack.Click += (_, _) => GoBack();
            btnNext.Click   += (_, _) => GoNext();
            btnCancel.Click += (_, _) => ConfirmCancel();

            pnlDestination.BrowseRequested += (_, _) => BrowseDestination();

            // ── Drag to move ────────────────────────────────────────────────
            // Attach to both the outer panel and the label so dragging works
            // anywhere across the title bar, not just the edges.
            pnlTitleBar.MouseDown += (_, e) => { _dragging = true; _dragStart = e.Location; };
            pnlTitleBar.MouseMove += (_, e) => OnTitleBarDrag(e);
            pnlTitleBar.MouseUp   += (_, _) => _dragging = false;

            lblTitleBar.MouseDown += (_, e) => { _dragging = true; _dragStart = e.Location; };
            lblTitleBar.MouseMove += (_, e) => OnTitleBarDrag(e);
            lblTitleBar.MouseUp   += (_, _) => _dragging = false;

            // ── Close / minimise ────────────────────────────────────────────
            // Close button triggers the same cancel-confirmation flow as the Cancel button
            lblClose.Click += (_, _) => ConfirmCancel();
            lblMinimise.Click += (_, _) => WindowState = FormWindowState.Minimized;

            // The designed Next position is captured before ShowPage, because UpdateNavigation
            // reads it on the very first call.
            _nextDesignedLocation = btnNext.Location;
            ShowPage(_currentPage);
        }

        // ------------------------------------------------------------------
        // Navigation
        // ------------------------------------------------------------------

        private void ApplyBranding()
        {
            Text                  = $"Setup — {ProductName}";
            pnlWelcome.HeadingText = ProductName;


            pnlDestination.DescriptionText = $"Where should {ProductName} be installed?";
            pnlTasks.ReadyText             = $"Setup is ready to begin installing {ProductName}";
            pnlProgress.DescriptionText    = $"Please wait while Setup installs {ProductName}.";
            pnlFinish.DoneText             = $"{ProductName} has been successfully installed.";
            pnlFinish.LaunchText           = $"Start {ProductName}";
        }

        private void ShowPage(int index)
        {
            _currentPage = index;
            for (int i = 0; i < _pages.Length; i++)
                _pages[i].Visible = (i == index);

            UpdateNavigation();
        }

        private void UpdateNavigation()
        {
            // Back appears only on pages 1-3. It is hidden on Welcome, during the install, and on
            // Finish, because going back from there would offer a second install.
            btnBack.Visible   = _currentPage > 0 && _currentPage < 4;
            // Cancel is hidden on the final page, where it's no longer appropriate
            btnCancel.Visible = _currentPage < 5;
            btnNext.Visible   = _currentPage != 4;

            switch (_currentPage)
            {
                case 0:
                    btnNext.Text    = "Next";
                    btnNext.Enabled = true;
                    break;

                case 1:
                    btnNext.Text    = "Next";
                    btnNext.Enabled = pnlLicence.Accepted;
                    break;

                case 2:
                    btnNext.Text    = "Next";
                    btnNext.Enabled = true;
                    break;

                case 3:
                    btnNext.Text    = "Install";
                    btnNext.Enabled = true;
                    break;

                case 4: // Installing, no nav
                    btnNext.Visible   = false;
                    btnBack.Visible   = false;
                    break;

                case 5:
                    btnNext.Text    = "Finish";
                    btnNext.Visible = true;
                    btnNext.Enabled = true;
                    break;
            }

            // Move Next into Cancel's slot on the final page, where Cancel is hidden
            btnNext.Location = _currentPage == 5 ? btnCancel.Location : _nextDesignedLocation;
        }

        private async void GoNext()
        {
            // Page 3 is the Ready page. Progress is shown before awaiting so that the Next and
            // Back buttons hide straight away and cannot start a second run.
            if (_currentPage == 3)
            {
                ShowPage(4);
                await RunInstall();
            }
            else if (_currentPage == 5)
            {
                // In preview mode nothing was installed, so nothing is launched. The existence
                // check avoids a Process.Start failure if the exe is missing from the chosen
                // folder.
                if (pnlFinish.LaunchChecked && !PreviewMode)
                {
                    string exePath = Path.Combine(_installer.DestinationFolder, ProductExeName);
                    if (File.Exists(exePath))
                        Process.Start(exePath);
                }
                Close();
            }
            else if (_currentPage < _pages.Length - 1)
            {
                ShowPage(_currentPage + 1);
            }
        }

        private void GoBack()
        {
            if (_currentPage > 0)
                ShowPage(_currentPage - 1);
        }

        // Called by both the Cancel button and the title bar close button.
        // Cancelling during installation needs its own path, since the
        // page never returns - the installation is just stopped wherever it is.
        private void ConfirmCancel()
        {
            if (MessageBox.Show("Are you sure you want to cancel the installation?",
                    $"{ProductName} Setup",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // During installation the form stays open. Cancelling the token makes RunInstall catch
            // the cancellation and return to page 3, so the run ends on the UI thread instead of
            // the window closing under it.
            if (_currentPage == 4 && _cts != null)
            {
                _cts.Cancel();
                return;
            }

            // On every other page, including the Ready page after a cancelled run, confirming
            // closes the wizard.
            Close();
        }

        // ------------------------------------------------------------------
        // Destination browse
        // ------------------------------------------------------------------

        private void BrowseDestination()
        {
            using var dlg = new FolderBrowserDialog
            {
                SelectedPath = pnlDestination.Destination
            };
            if (dlg.ShowDialog() == DialogResult.OK)
                pnlDestination.Destination = dlg.SelectedPath;
        }

        // ------------------------------------------------------------------
        // Install logic
        // ------------------------------------------------------------------

        private async Task RunInstall()
        {
            // A fresh source for each run, so ConfirmCancel always cancels the run in progress and
            // never one that has already ended.
            _cts = new CancellationTokenSource();

            if (PreviewMode)
            {
                try
                {
                    var sampleFiles = new[]
                    {
                        "StatBuster.exe",      "StatBuster.dll",
                        @"Data\Courses.db",    @"Resources\Icons.dll"
                    };
                    for (int percent = 0; percent <= 100; percent += 2)
                    {
                        // Preview only: percent/26 walks the four sample names, so 0-24 shows
                        // index 0, 26-50 index 1, 52-76 index 2 and 78-100 index 3. The modulo
                        // keeps the index in range if the step or the divisor changes.
                        UpdateProgress(sampleFiles[(percent / 26) % sampleFiles.Length], percent);
                        // The delay takes the cancel token, so a confirmed Cancel throws
                        // OperationCanceledException here and the catch below returns to the Ready
                        // page.
                        await Task.Delay(60, _cts.Token);
                    }
                    ShowPage(5);
                }
                catch (OperationCanceledException)
                {
                    ShowPage(3);
                }
                return;
            }

            _installer.DestinationFolder    = pnlDestination.Destination;
            _installer.CreateDesktopShortcut = pnlTasks.CreateDesktopShortcut;
            _installer.ProductName          = ProductName;
            _installer.ProductExeName       = ProductExeName;

            // The service may report progress from a worker thread. BeginInvoke posts the update
            // to the UI thread without blocking the installer on a repaint. Install can run again
            // after a cancel or a failure, so the last run's handler is removed first.
            _installer.ProgressChanged -= _progressHandler;
            _installer.ProgressChanged += _progressHandler = (file, percent) =>
            {
                if (InvokeRequired)
                    BeginInvoke(new Action(() => UpdateProgress(file, percent)));
                else
                    UpdateProgress(file, percent);
            };

            // Check for locked processes before touching anything on disk.
            // Returning false means the user chose to cancel so go back to the
            // Ready page rather than starting a partial install.
            if (!TryCloseHoldingProcesses(_installer.DestinationFolder))
            {
                ShowPage(3);
                return;
            }

            try
            {
                await _installer.InstallAsync(_cts.Token);
                ShowPage(5);
            }
            catch (OperationCanceledException)
            {
                ShowPage(3);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Installation failed:\r\n{ex.Message}",
                    $"{ProductName} Setup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ShowPage(3);
            }
        }
        // Scans the destination folder for processes that would prevent files
        // from being replaced, lists them, and offers to close them via Restart
        // Manager. Returns true if the install can proceed — either nothing was
        // held, or the user agreed to close the holders. Returns false if the
        // user wants to cancel and close the programs themselves.
        private bool TryCloseHoldingProcesses(string destinationFolder)
        {
            // Returns true when the scan itself cannot run, so a Restart Manager failure never
            // blocks the install.
            List<HoldingProcess> holders;
            RestartManagerClient client;
            try
            {
                client = new RestartManagerClient();
                client.Start();
            }
            catch (Exception)
            {
                // Don't block the install over a scan failure - proceed and let
                // the extraction attempt surface its own error if files are locked.
                return true;
            }

            using (client)
            {
                try
                {
                    holders = client.ScanFolder(destinationFolder);
                }
                catch (Exception)
                {
                    return true;
                }

                if (holders.Count == 0)
                    return true;

                var listing = string.Join("\r\n",
                    holders.Select(h => $"    {h.Name}  (PID {h.ProcessId})"));

                var continueButton = new TaskDialogButton("Continue Install", true, true);
                var cancelButton   = new TaskDialogButton("Cancel", true, true);

                var result = TaskDialog.ShowDialog(this, new TaskDialogPage
                {
                    Caption       = $"{ProductName} Setup",
                    Text          = $"The following programs are holding files that Setup needs to replace:\r\n\r\n{listing}\r\n\r\nSetup can close them and continue, or you can cancel, close them yourself and run Setup again.",
                    Icon          = TaskDialogIcon.Information,
                    Buttons       = { continueButton, cancelButton },
                    DefaultButton = continueButton,
                    AllowCancel   = true,
                }, TaskDialogStartupLocation.CenterOwner);

                // The Cancel button, closing the dialog and Escape (AllowCancel) all end up here.
                // Anything other than Continue returns false and leaves the files untouched.
                if (result != continueButton)
                    return false;

                try
                {
                    client.ShutdownHolders();
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Setup could not close one or more of the listed programs.\r\n\r\n{ex.Message}\r\n\r\nPlease close them manually and try again.",
                        $"{ProductName} Setup",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return false;
                }

                // Small grace period so the process has fully released file
                // handles before extraction starts.
                Thread.Sleep(300);
                // The client is disposed when the using block exits, after the holders have been
                // shut down and the grace period has passed.
                return true;
            }
        }
        private void UpdateProgress(string file, int percent)
        {
            pnlProgress.Percent      = percent;
            pnlProgress.CurrentFile  = $"Extracting: {file}";
        }

        // ------------------------------------------------------------------
        // DPI / resize: keep the left-panel picture the right resolution
        // ------------------------------------------------------------------

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // On page 5 Next sits in Cancel's slot, so re-reading btnNext.Location there would
            // store the moved position as the designed one.
            if (_currentPage != 5)
                _nextDesignedLocation = btnNext.Location; // must be the designer position
            ApplyPanelPicture();

            // The designer doesn't link an .ico, so extract the one already compiled
            // into this process's own EXE.
            try
            {
                // Any failure, or a null icon, keeps the current icon.
                Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath) ?? Icon;
            }
            catch
            {
                // No embedded icon - keep whatever Win32 default the form shipped with.
            }
        }

        private void ApplyPanelPicture()
        {
            // With AutoScaleMode.Dpi this is the screen's DPI.
            int target = (int)CurrentAutoScaleDimensions.Width;

            // The DPI thresholds match 100/125/150/175% scaling. Anything above 168 uses the 200%
            // image.
            Image source = target <= 96  ? Properties.Resources.WelcomePanel_100
                 : target <= 120 ? Properties.Resources.WelcomePanel_125
                 : target <= 144 ? Properties.Resources.WelcomePanel_150
                 : target <= 168 ? Properties.Resources.WelcomePanel_175
                 :                 Properties.Resources.WelcomePanel_200;

            foreach (var panel in new[]
            {
                pnlWelcome.LeftImage, pnlLicence.LeftImage, pnlDestination.LeftImage,
                pnlTasks.LeftImage,   pnlProgress.LeftImage, pnlFinish.LeftImage
            })
            {
                panel.BackgroundImage = source;
            }
        }

        // ------------------------------------------------------------------
        // Border - no artwork asset to worry about, just draws in the right colour
        // ------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The pen is centred on the rectangle edge. An inset of (width-1)/2 keeps a thicker
            // scaled border fully inside the form, e.g. width 2 gives an inset of 0.5.
            int borderWidth = CustomInstaller.Controls.Px.S(this, 1);
            using var borderPen = new Pen(Theme.BorderLine, borderWidth);
            float inset = (borderWidth - 1) / 2f;
            e.Graphics.DrawRectangle(borderPen, inset, inset,
                Width - 1 - 2f * inset, Height - 1 - 2f * inset);
        }

        /// <summary>
        /// Moves the form when the custom title bar is dragged.
        /// Registered for both the panel and the title label,
        /// so it works regardless of where the user grabs the bar.
        /// </summary>
        private void OnTitleBarDrag(MouseEventArgs e)
        {
            // _dragStart is relative to whichever control got the MouseDown, and the same
            // control's MouseMove supplies e. That keeps the offset consistent for both the panel
            // and the label.
            if (!_dragging) return;

            Location = new Point(
                Location.X + e.X - _dragStart.X,
                Location.Y + e.Y - _dragStart.Y);
        }
    }
}
