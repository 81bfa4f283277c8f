/*
 * Shows a grid of buttons on a 48-pixel pitch, each appending its caption to a text box, with
 * Space, Back, OK and Cancel on the fifth row. Only OK copies the text into result, so after
 * Cancel result stays empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
	/// <summary>
	/// On-screen keyboard for touch screens: letters, digits, space and backspace type into the
	/// box; OK closes with DialogResult.OK and the typed text in result.
	/// </summary>
	public class FormKeyboard : Form
	{
		public string result = "";

		private TextBox txtResult;

		public FormKeyboard()
		{
			Text = "Keyboard";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Font = new Font("Verdana", 12F);

			txtResult = new TextBox();
			txtResult.Location = new Point(8, 8);
			// Spans ten keys: 10 × 48 less the 8-pixel margin gives 472 pixels.
			txtResult.Width = 10 * 48 - 8;
			Controls.Add(txtResult);

			string[] rows = new string[] { "1234567890", "QWERTYUIOP", "ASDFGHJKL'", "ZXCVBNM,.-" };
			for (int r = 0; r < rows.Length; r++)
			{
				for (int c = 0; c < rows[r].Length; c++)
				{
					AddKey(rows[r][c].ToString(), 8 + c * 48, 48 + r * 48, 44, new EventHandler(key_Click));
				}
			}
			AddKey("Space", 8, 48 + 4 * 48, 188, new EventHandler(space_Click));
			AddKey("Back", 200, 48 + 4 * 48, 92, new EventHandler(back_Click));
			Button btnOK = AddKey("OK", 296, 48 + 4 * 48, 92, new EventHandler(ok_Click));
			// No click handler; the DialogResult alone closes the form.
			Button btnCancel = AddKey("Cancel", 392, 48 + 4 * 48, 92, null);
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(10 * 48 + 8, 48 + 5 * 48 + 4);
		}

		private Button AddKey(string Caption, int X, int Y, int Width, EventHandler Click)
		{
			Button key = new Button();
			key.Text = Caption;
			key.Location = new Point(X, Y);
			key.Size = new Size(Width, 44);
			if (Click != null)
			{
				key.Click += Click;
			}
			Controls.Add(key);
			return key;
		}

		private void key_Click(object sender, EventArgs e)
		{
			txtResult.AppendText(((Button)sender).Text);
		}

		private void space_Click(object sender, EventArgs e)
		{
			txtResult.AppendText(" ");
		}

		private void back_Click(object sender, EventArgs e)
		{
			// Removes the last character whatever the caret position; an empty box is left alone.
			if (txtResult.Text.Length > 0)
			{
				txtResult.Text = txtResult.Text.Substring(0, txtResult.Text.Length - 1);
			}
		}

		private void ok_Click(object sender, EventArgs e)
		{
			result = txtResult.Text;
			// Setting DialogResult closes a modal form, so no Close call is needed.
			DialogResult = DialogResult.OK;
		}
	}
}
