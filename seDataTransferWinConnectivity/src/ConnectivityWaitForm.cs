/*
 * Shows a two-line wait message: a bold caption label over a description label. Each override
 * passes its text on to WaitForm before copying it into its label.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// The wait form the wizard's SplashScreenManager shows: a bold caption over a description,
    /// set through SetWaitFormCaption and SetWaitFormDescription.
    /// </summary>
    public class ConnectivityWaitForm : WaitForm
    {
        private readonly Label captionLabel;
        private readonly Label descriptionLabel;

        public ConnectivityWaitForm()
        {
            captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold) };
            descriptionLabel = new Label { Dock = DockStyle.Fill };
            // The description is added before the caption because WinForms docks the last-added
            // control first. The caption takes the top 24 pixels and the Fill label gets the rest;
            // reversed, the Fill label would cover the whole area.
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
            ClientSize = new Size(320, 64);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            captionLabel.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            descriptionLabel.Text = description;
        }
    }
}
