/*
 * Loads the contact once, keeps its mobile number and offers the message for editing; Send hands
 * the trimmed number and edited text to DBServer.SendSMS and closes with OK, while Close ends with
 * Cancel.
 */
using System;
using System.Windows.Forms;
using SdlBase;

namespace SulUtils
{
    /// <summary>
    /// Shows the contact's name and mobile number and the message, which may be edited. Send
    /// hands number and message to the server, which sends the SMS.
    /// </summary>
    public class SulSendSMS : SdlBase.FormTemplate
    {
        /// <summary>
        /// Read only in the constructor, so a number changed on the server while the dialog is open
        /// is not seen.
        /// </summary>
        private readonly string mMobileNumber;
        private readonly TextBox mMessageTextBox;

        public SulSendSMS(int pContactID, string pMessage)
        {
            SdlBase.SemperWCF.Structs.ContactStruct wContact = SdlDB.DBServer.GetContact(pContactID);
            mMobileNumber = wContact.MobileNumber;

            Text = "Send SMS";
            AddField("Name:", wContact.GuestName);
            AddField("Mobile:", mMobileNumber);
            // Height 80 makes AddField build it multiline and editable; Send reads its text at
            // click time.
            mMessageTextBox = AddField("Message:", pMessage, false, 80);
            Button wSendButton = new Button { Text = "Send" };
            wSendButton.Click += SendButton_Click;
            AddButtons(wSendButton, new Button { Text = "Close", DialogResult = DialogResult.Cancel });
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // A null, empty or blank number only warns, leaving the dialog open with nothing sent.
            if (string.IsNullOrWhiteSpace(mMobileNumber))
            {
                MessageBox.Show(this, SdlResources.getValue("strNoMobile"), SdlResources.getValue("strSMS"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SdlDB.DBServer.SendSMS(mMobileNumber.Trim(), mMessageTextBox.Text);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
