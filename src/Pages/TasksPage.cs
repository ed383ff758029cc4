/*
 * Collects the optional desktop-shortcut choice and shows a ready-to-install message. Both are
 * exposed as properties that read and write the underlying checkbox and label directly. The
 * checkbox starts checked, so CreateDesktopShortcut is true unless the user clears it or a caller
 * sets it false.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomInstaller.Pages;

/// <summary>
/// Post-license choices: optional shortcuts and ready-to-install info.
/// </summary>
public class TasksPage : UserControl
{
    private IContainer? components = null;

    public TasksPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Whether to create a desktop shortcut.
    /// </summary>
    public bool CreateDesktopShortcut
    {
        get => tskDesktopShortcut.Checked;
        set => tskDesktopShortcut.Checked = value;
    }

    /// <summary>
    /// The large "ready to install" text line.
    /// </summary>
    public string ReadyText
    {
        // Replaces only the first line of the message. tskReadySub keeps its fixed continuation
        // text, so any replacement should still read sensibly before it.
        get => tskReady.Text;
        set => tskReady.Text = value;
    }

    /// <summary>
    /// Left image panel (329x628).
    /// </summary>
    public Panel LeftImage => tskLeftImage;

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
        this.tskLeftImage = new Panel();
        this.tskTitle = new Label();
        this.tskAccentLine = new Panel();
        this.tskInstruction = new Label();
        this.tskShortcutsCard = new Controls.CardPanel();
        this.tskShortcutsLabel = new Label();
        this.tskDesktopShortcut = new Controls.DarkCheckBox();
        this.tskShortcutHint = new Label();
        this.tskReadyCard = new Controls.CardPanel();
        this.tskReady = new Label();
        this.tskReadySub = new Label();
        this.tskShortcutsCard.SuspendLayout();
        this.tskReadyCard.SuspendLayout();
        this.SuspendLayout();
        //
        // tskLeftImage
        //
        this.tskLeftImage.BackColor = System.Drawing.Color.FromArgb(12, 16, 20);
        this.tskLeftImage.BackgroundImage = global::CustomInstaller.Properties.Resources.WelcomePanel_100;
        this.tskLeftImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.tskLeftImage.Location = new System.Drawing.Point(0, 0);
        this.tskLeftImage.Name = "tskLeftImage";
        this.tskLeftImage.Size = new System.Drawing.Size(329, 628);
        this.tskLeftImage.TabIndex = 0;
        //
        // tskTitle
        //
        this.tskTitle.AutoSize = true;
        this.tskTitle.Font = new System.Drawing.Font("Eras Medium ITC", 22F, System.Drawing.FontStyle.Bold);
        this.tskTitle.ForeColor = System.Drawing.Color.FromArgb(235, 238, 242);
        this.tskTitle.Location = new System.Drawing.Point(349, 24);
        this.tskTitle.Name = "tskTitle";
        this.tskTitle.Size = new System.Drawing.Size(300, 35);
        this.tskTitle.TabIndex = 1;
        this.tskTitle.Text = "Additional Tasks";
        //
        // tskAccentLine
        //
        this.tskAccentLine.BackColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.tskAccentLine.Location = new System.Drawing.Point(349, 58);
        this.tskAccentLine.Name = "tskAccentLine";
        this.tskAccentLine.Size = new System.Drawing.Size(60, 2);
        this.tskAccentLine.TabIndex = 2;
        //
        // tskInstruction
        //
        this.tskInstruction.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.tskInstruction.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        this.tskInstruction.Location = new System.Drawing.Point(349, 74);
        this.tskInstruction.Name = "tskInstruction";
        this.tskInstruction.Size = new System.Drawing.Size(431, 20);
        this.tskInstruction.TabIndex = 3;
        this.tskInstruction.Text = "Select any additional tasks, then click Install.";
        //
        // tskShortcutsCard
        //
        this.tskShortcutsCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.tskShortcutsCard.Controls.Add(this.tskShortcutsLabel);
        this.tskShortcutsCard.Controls.Add(this.tskDesktopShortcut);
        this.tskShortcutsCard.Controls.Add(this.tskShortcutHint);
        this.tskShortcutsCard.Location = new System.Drawing.Point(349, 110);
        this.tskShortcutsCard.Name = "tskShortcutsCard";
        this.tskShortcutsCard.Size = new System.Drawing.Size(431, 104);
        this.tskShortcutsCard.TabIndex = 4;
        //
        // tskShortcutsLabel
        //
        this.tskShortcutsLabel.Font = new System.Drawing.Font("Eras Medium ITC", 10F);
        this.tskShortcutsLabel.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        this.tskShortcutsLabel.Location = new System.Drawing.Point(16, 16);
        this.tskShortcutsLabel.Name = "tskShortcutsLabel";
        this.tskShortcutsLabel.Size = new System.Drawing.Size(120, 16);
        this.tskShortcutsLabel.TabIndex = 0;
        this.tskShortcutsLabel.Text = "SHORTCUTS";
        //
        // tskDesktopShortcut
        //
        this.tskDesktopShortcut.BackColor = System.Drawing.Color.Transparent;
        this.tskDesktopShortcut.BoxBorderColor = System.Drawing.Color.FromArgb(70, 76, 86);
        this.tskDesktopShortcut.BoxSize = 17;
        this.tskDesktopShortcut.CheckColor = System.Drawing.Color.FromArgb(70, 90, 158);
        this.tskDesktopShortcut.Checked = true;
        this.tskDesktopShortcut.CheckState = System.Windows.Forms.CheckState.Checked;
        this.tskDesktopShortcut.FlatStyle = FlatStyle.Flat;
        this.tskDesktopShortcut.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.tskDesktopShortcut.ForeColor = System.Drawing.Color.FromArgb(220, 225, 230);
        this.tskDesktopShortcut.Location = new System.Drawing.Point(16, 42);
        this.tskDesktopShortcut.Name = "tskDesktopShortcut";
        this.tskDesktopShortcut.Size = new System.Drawing.Size(405, 24);
        this.tskDesktopShortcut.TabIndex = 1;
        this.tskDesktopShortcut.Text = "Create a desktop shortcut";
        this.tskDesktopShortcut.TickThickness = 1;
        this.tskDesktopShortcut.UseVisualStyleBackColor = false;
        //
        // tskShortcutHint
        //
        this.tskShortcutHint.Font = new System.Drawing.Font("Eras Medium ITC", 9F);
        this.tskShortcutHint.ForeColor = System.Drawing.Color.FromArgb(123, 134, 148);
        this.tskShortcutHint.Location = new System.Drawing.Point(16, 76);
        this.tskShortcutHint.Name = "tskShortcutHint";
        this.tskShortcutHint.Size = new System.Drawing.Size(405, 16);
        this.tskShortcutHint.TabIndex = 2;
        this.tskShortcutHint.Text = "A shortcut will be placed on your Windows desktop.";
        //
        // tskReadyCard
        //
        this.tskReadyCard.BackColor = System.Drawing.Color.FromArgb(28, 32, 40);
        this.tskReadyCard.Controls.Add(this.tskReady);
        this.tskReadyCard.Controls.Add(this.tskReadySub);
        this.tskReadyCard.Location = new System.Drawing.Point(349, 230);
        this.tskReadyCard.Name = "tskReadyCard";
        this.tskReadyCard.Size = new System.Drawing.Size(431, 76);
        this.tskReadyCard.TabIndex = 5;
        //
        // tskReady
        //
        this.tskReady.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.tskReady.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        this.tskReady.Location = new System.Drawing.Point(16, 14);
        this.tskReady.Name = "tskReady";
        this.tskReady.Size = new System.Drawing.Size(399, 22);
        this.tskReady.TabIndex = 0;
        this.tskReady.Text = "Setup is ready to begin installing StatBuster";
        //
        // tskReadySub
        //
        this.tskReadySub.Font = new System.Drawing.Font("Eras Medium ITC", 12F);
        this.tskReadySub.ForeColor = System.Drawing.Color.FromArgb(160, 170, 182);
        this.tskReadySub.Location = new System.Drawing.Point(16, 40);
        this.tskReadySub.Name = "tskReadySub";
        this.tskReadySub.Size = new System.Drawing.Size(399, 22);
        this.tskReadySub.TabIndex = 1;
        this.tskReadySub.Text = "on your computer. Click Install to continue.";
        //
        // TasksPage
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(22, 25, 30);
        this.Controls.Add(this.tskLeftImage);
        this.Controls.Add(this.tskTitle);
        this.Controls.Add(this.tskAccentLine);
        this.Controls.Add(this.tskInstruction);
        this.Controls.Add(this.tskShortcutsCard);
        this.Controls.Add(this.tskReadyCard);
        this.Name = "TasksPage";
        this.Size = new System.Drawing.Size(800, 628);
        this.tskShortcutsCard.ResumeLayout(false);
        this.tskReadyCard.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private Panel tskLeftImage;
    private Label tskTitle;
    private Panel tskAccentLine;
    private Label tskInstruction;
    private Controls.CardPanel tskShortcutsCard;
    private Label tskShortcutsLabel;
    private Controls.DarkCheckBox tskDesktopShortcut;
    private Label tskShortcutHint;
    private Controls.CardPanel tskReadyCard;
    private Label tskReady;
    private Label tskReadySub;
}
