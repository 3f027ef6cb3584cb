using System.Drawing;
using System.Windows.Forms;

namespace SdlBase
{
    /// <summary>
    /// The base form of the program's dialogs, with a simple layout for the small ones: captioned
    /// text boxes one under the other, then a row of buttons.
    /// </summary>
    public class FormTemplate : Form
    {
        private int mNextTop = 12;

        protected TextBox AddField(string pCaption, string pValue, bool pReadOnly = true, int pHeight = 20)
        {
            Controls.Add(new Label { Text = pCaption, Location = new Point(12, mNextTop + 3), AutoSize = true });
            TextBox wTextBox = new TextBox { Text = pValue, ReadOnly = pReadOnly, Multiline = pHeight > 20, Location = new Point(100, mNextTop), Size = new Size(260, pHeight) };
            Controls.Add(wTextBox);
            mNextTop += pHeight + 8;
            return wTextBox;
        }

        /// <summary>
        /// Puts the buttons in a row at the right, under the fields, and sizes the dialog to fit.
        /// A button whose DialogResult is set closes the dialog.
        /// </summary>
        protected void AddButtons(params Button[] pButtons)
        {
            for (int i = 0; i < pButtons.Length; i++)
            {
                pButtons[i].Location = new Point(285 - 81 * (pButtons.Length - 1 - i), mNextTop + 4);
                Controls.Add(pButtons[i]);
            }
            ClientSize = new Size(372, mNextTop + 39);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
