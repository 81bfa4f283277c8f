using System;
using System.Windows.Forms;

namespace Velreto.Client.Common
{
    /// <summary>
    /// A captioned rich-text box: Label (a row kept even when empty) above, the text below. GetText/GetRTF read the note as
    /// plain text and as RTF, SetRTF loads it; RTFChanged fires when the user edits it.
    /// </summary>
    public class CustomRTF : UserControl
    {
        private Label lblCaption;
        private RichTextBox rtbText;
        private SpellcheckLevels mSpellcheckLevel = SpellcheckLevels.Medium;

        public event EventHandler RTFChanged;

        public CustomRTF()
        {
            lblCaption = new Label();
            rtbText = new RichTextBox();
            lblCaption.Dock = DockStyle.Top;
            // the top row stays even without a caption: callers lay their own fields over it (a note's date, time and type)
            lblCaption.Height = 26;
            rtbText.Dock = DockStyle.Fill;
            rtbText.TextChanged += delegate(object sender, EventArgs e) { if (RTFChanged != null) RTFChanged(this, e); };
            Controls.Add(rtbText);
            Controls.Add(lblCaption);
        }

        public string Label
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public bool IsReadOnly
        {
            get { return rtbText.ReadOnly; }
            set { rtbText.ReadOnly = value; }
        }

        public string PlainText
        {
            get { return rtbText.Text; }
            set { rtbText.Text = value; }
        }

        public string RTF
        {
            get { return rtbText.Rtf; }
            set { SetRTF(value); }
        }

        public SpellcheckLevels SpellcheckLevel
        {
            get { return mSpellcheckLevel; }
            set { mSpellcheckLevel = value; }
        }

        public string GetText()
        {
            return rtbText.Text.Trim();
        }

        public string GetRTF()
        {
            return rtbText.Rtf;
        }

        public void SetRTF(string strRTF)
        {
            if (strRTF != null && strRTF.StartsWith("{\\rtf"))
                rtbText.Rtf = strRTF;
            else
                rtbText.Text = strRTF ?? "";
        }
    }
}
