using System;
using System.Windows.Forms;
using SdlBase;

namespace SulUtils
{
    /// <summary>
    /// Shows a contact's name, e-mail address, mobile number, birth date and anniversary, as the
    /// server has them.
    /// </summary>
    public class SuhContact : SdlBase.FormTemplate
    {
        public SuhContact(int pContactID)
        {
            SdlBase.SemperWCF.Structs.ContactStruct wContact = SdlDB.DBServer.GetContact(pContactID);

            Text = "Contact";
            AddField("Name:", wContact.GuestName);
            AddField("E-mail:", wContact.EmailAddress);
            AddField("Mobile:", wContact.MobileNumber);
            AddField("Birth date:", dateText(wContact.BirthDate));
            AddField("Anniversary:", dateText(wContact.AnniversaryDate));
            AddButtons(new Button { Text = "Close", DialogResult = DialogResult.Cancel });
        }

        // A date that was not given (SqlDateTime.MinValue) shows blank.
        private static string dateText(DateTime pDate)
        {
            return pDate == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? string.Empty : pDate.ToShortDateString();
        }
    }
}
