using System;
using System.Windows.Forms;

namespace Velreto.Client.EMR
{
    /// <summary>
    /// Tells who holds the lock on a workflow event and asks whether to take it over: ReturnType 1
    /// takes the lock, 0 opens the event read-only.
    /// </summary>
    public class FormForceLockEvent : Form
    {
        public int ReturnType = 0;

        public FormForceLockEvent(string LockedBy)
        {
            Label lbl = new Label();
            lbl.Text = "This event is being edited by " + LockedBy + ".\nTake over the lock (their changes may be lost), or open it read-only?";
            lbl.SetBounds(12, 12, 380, 48);
            Button btnTake = new Button();
            btnTake.Text = "Take Over";
            btnTake.SetBounds(196, 70, 95, 26);
            btnTake.Click += delegate(object s, EventArgs e) { ReturnType = 1; this.DialogResult = DialogResult.OK; };
            Button btnRead = new Button();
            btnRead.Text = "Read Only";
            btnRead.SetBounds(297, 70, 95, 26);
            btnRead.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lbl, btnTake, btnRead });
            this.CancelButton = btnRead;
            this.Text = "Event Locked";
            this.ClientSize = new System.Drawing.Size(404, 106);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }
    }
}
