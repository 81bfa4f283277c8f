/*
 * User control base that, on load, sets the working directory to the application's base directory
 * and walks its child controls recursively to attach handlers. Every control gets a MouseDown
 * handler that records activity on the SecurityContext object held in Cache. Buttons also get a
 * KeyDown handler that clicks them on Enter, and their own children are not walked.
 */
using System;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    public class CustomUserControl : UserControl
    {
        public CustomUserControl()
        {
        }

        private void ButtonKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter performs the button's click; any exception is swallowed.
                if (e.KeyCode == Keys.Return)
                {
                    ((Button)sender).PerformClick();
                }
            }
            catch
            { }
        }

        private void CustomMouseDown(object sender, MouseEventArgs e)
        {
            ((SecurityContext)Cache.GetCacheObject("SecurityContext")).RecordActivity();
        }

        #region Override method

        protected override void OnLoad(EventArgs e)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            SetButtonHandler(Controls);
            base.OnLoad(e);
        }

        private void SetButtonHandler(Control.ControlCollection Controls)
        {
            foreach (Control control in Controls)
            {
                if (control is Button)
                {
                    // Removing before adding keeps a single subscription even if the walk runs
                    // again for the same controls.
                    control.KeyDown -= new KeyEventHandler(ButtonKeyDown);
                    control.KeyDown += new KeyEventHandler(ButtonKeyDown);
                    control.MouseDown -= new MouseEventHandler(CustomMouseDown);
                    control.MouseDown += new MouseEventHandler(CustomMouseDown);
                }
                else
                {
                    control.MouseDown -= new MouseEventHandler(CustomMouseDown);
                    control.MouseDown += new MouseEventHandler(CustomMouseDown);

                    // Recursion reaches nested containers only; buttons are leaves here.
                    SetButtonHandler(control.Controls);
                }
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            // 
            // CustomUserControl
            // 
            this.Name = "CustomUserControl";
            this.ResumeLayout(false);

        }
    }
}
