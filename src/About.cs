/*
 * Builds a fixed-size about window whose info label is filled in the constructor from three static
 * fields, replacing the placeholder text set when the controls are created. Clicking the link
 * label opens the site in the default handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace Script_Manager
{
    public class About : DevComponents.DotNetBar.Metro.MetroForm
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX info;
        private LinkLabel siteLabel;

        public static string Author = "Privevik";
        /// <summary>
        /// Read once, when the class is first used, from the running application's product version.
        /// </summary>
        public static string Version = Application.ProductVersion;
        public static string Date = "January 4th, 2016";

        public About()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because info is only created there.
            info.Text = "Author: " + Author + Environment.NewLine + Environment.NewLine +
                "Version: " + Version + Environment.NewLine + Environment.NewLine +
                "Release Date: " + Date;

            // Uses Click, not LinkClicked, so a click anywhere on the label starts the process.
            siteLabel.Click += (sender, e) =>
            {
                Process.Start("http://scripts.example/");
            };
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
            this.info = new DevComponents.DotNetBar.LabelX();
            this.siteLabel = new LinkLabel();
            this.SuspendLayout();

            this.info.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.info.Location = new Point(12, 12);
            this.info.Name = "info";
            this.info.Size = new Size(180, 73);
            this.info.TabIndex = 0;
            this.info.Text = "Author: \r\n\r\nVersion: \r\n\r\nRelease Date: ";

            this.siteLabel.AutoSize = true;
            this.siteLabel.Location = new Point(11, 91);
            this.siteLabel.Name = "siteLabel";
            this.siteLabel.Size = new Size(116, 13);
            this.siteLabel.TabIndex = 1;
            this.siteLabel.TabStop = true;
            this.siteLabel.Text = "http://scripts.example/";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(204, 131);
            this.Controls.Add(this.siteLabel);
            this.Controls.Add(this.info);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "About";
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
