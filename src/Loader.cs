/*
 * Asks for the companion executable's location, pre-filling it from saved settings, and saves the
 * choice when Confirm is pressed. An Updater is constructed before any control exists. Completed
 * becomes true only through Confirm, so it tells a confirmed close from any other close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Script_Manager
{
    public class Loader : DevComponents.DotNetBar.Metro.MetroForm
    {
        public bool Completed = false;

        private IContainer components;
        private DevComponents.DotNetBar.ButtonX browseButton;
        private DevComponents.DotNetBar.Controls.TextBoxX locationTextBox;
        private DevComponents.DotNetBar.LabelX locationLabel;
        private OpenFileDialog fileDialog;
        private DevComponents.DotNetBar.ButtonX confirmButton;
        private DevComponents.DotNetBar.StyleManager styleManager;

        public Loader()
        {
            // The instance is discarded, so only its constructor's work has any effect.
            new Updater();
            InitializeComponent();

            // FileOk fires only when the dialog accepts a file. The filter admits only that
            // executable name, so Confirm is enabled only after a real selection.
            fileDialog.FileOk += (sender, e) =>
            {
                locationTextBox.Text = fileDialog.FileName;
                confirmButton.Enabled = true;
            };

            // Confirm starts disabled. A saved non-empty path enables it at once.
            if (!String.IsNullOrEmpty(Properties.Settings.Default.BoLPath))
            {
                locationTextBox.Text = Properties.Settings.Default.BoLPath;
                confirmButton.Enabled = true;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The result is ignored, so cancelling leaves the text and the button as they were.
            fileDialog.ShowDialog();
        }

        private void confirmButton_Click(object sender, EventArgs e)
        {
            // Whatever the box holds is stored, including hand edits made after Confirm was
            // enabled.
            Properties.Settings.Default.BoLPath = locationTextBox.Text;
            Properties.Settings.Default.Save();

            // Set before Close, so it is already true while the closing events run.
            Completed = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.browseButton = new DevComponents.DotNetBar.ButtonX();
            this.locationTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.locationLabel = new DevComponents.DotNetBar.LabelX();
            this.fileDialog = new OpenFileDialog();
            this.confirmButton = new DevComponents.DotNetBar.ButtonX();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();

            this.browseButton.AccessibleRole = AccessibleRole.PushButton;
            this.browseButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.browseButton.Location = new Point(12, 67);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new Size(75, 23);
            this.browseButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.browseButton.TabIndex = 5;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new EventHandler(this.browseButton_Click);

            this.locationTextBox.BackColor = Color.White;
            this.locationTextBox.Border.Class = "TextBoxBorder";
            this.locationTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.locationTextBox.DisabledBackColor = Color.White;
            this.locationTextBox.ForeColor = Color.Black;
            this.locationTextBox.Location = new Point(12, 41);
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.PreventEnterBeep = true;
            this.locationTextBox.Size = new Size(526, 20);
            this.locationTextBox.TabIndex = 4;

            this.locationLabel.BackColor = Color.White;
            this.locationLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.locationLabel.ForeColor = Color.Black;
            this.locationLabel.Location = new Point(12, 12);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new Size(75, 23);
            this.locationLabel.TabIndex = 3;
            this.locationLabel.Text = "BoL Path:";

            this.fileDialog.FileName = "BoL Studio.exe";
            this.fileDialog.Filter = "BoL|BoL Studio.exe";

            this.confirmButton.AccessibleRole = AccessibleRole.PushButton;
            this.confirmButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.confirmButton.Enabled = false;
            this.confirmButton.Location = new Point(93, 67);
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new Size(75, 23);
            this.confirmButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.confirmButton.TabIndex = 6;
            this.confirmButton.Text = "Confirm";
            this.confirmButton.Click += new EventHandler(this.confirmButton_Click);

            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.DimGray);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(552, 107);
            this.Controls.Add(this.confirmButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.locationTextBox);
            this.Controls.Add(this.locationLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Loader";
            this.Text = "Loader";
            this.ResumeLayout(false);
        }
    }
}
