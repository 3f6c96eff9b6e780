using System.Drawing;
using System.Windows.Forms;

namespace WaitForms
{
    /// <summary>
    /// A small borderless 'please wait' window shown while a form builds its controls; the form
    /// disposes it when it has loaded.
    /// </summary>
    public class WaitForm : Form
    {
        private readonly Label lblMessage;

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(240, 60);
            BackColor = Color.White;

            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.BorderStyle = BorderStyle.FixedSingle;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = "Please wait...";
            Controls.Add(lblMessage);
        }

        /// <summary>
        /// Shows the window over owner and paints it at once, since the caller keeps the UI
        /// thread busy until it disposes the window.
        /// </summary>
        public new void Show(IWin32Window owner)
        {
            base.Show(owner);
            Refresh();
        }

        /// <summary>
        /// Shows the window with the given text; null keeps the default text.
        /// </summary>
        public void Show(IWin32Window owner, string szText)
        {
            if (szText != null) lblMessage.Text = szText;
            Show(owner);
        }
    }
}
