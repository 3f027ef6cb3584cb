/*
 * Builds a fixed-width text report of the birthdays and anniversaries in a date range, asks the
 * server for both once, while the form is built, and shows the result in a read-only monospace box
 * that fills the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SdlBase;

namespace SuReports
{
    /// <summary>
    /// A read-only report of the birthdays and then the anniversaries from pStart to pEnd: the
    /// same days as the Reminders lists.
    /// </summary>
    public class SulRemindersForm : SdlBase.FormTemplate
    {
        public SulRemindersForm(DateTime pStart, DateTime pEnd)
        {
            StringBuilder wReport = new StringBuilder();
            wReport.AppendLine("Birthdays");
            // Date drops any time of day from the pickers' values, so only the calendar days
            // count.
            foreach (SdlBase.SemperWCF.Structs.BirthdaysStruct wBirthday in SdlDB.DBServer.GetBirthdays(pStart.Date, pEnd.Date))
                wReport.AppendLine(reportLine(wBirthday.GuestName, wBirthday.BirthDate, wBirthday.Age, wBirthday.EmailAddress));
            wReport.AppendLine();
            wReport.AppendLine("Anniversaries");
            // GetAnniversaries leaves out its end day while GetBirthdays includes it, so the end
            // moves one day on here to cover pEnd in both; for 11 to 12 March, anniversaries are
            // asked for 11 up to 13 March.
            foreach (SdlBase.SemperWCF.Structs.AnniversariesStruct wAnniversary in SdlDB.DBServer.GetAnniversaries(pStart.Date, pEnd.AddDays(1).Date))
                wReport.AppendLine(reportLine(wAnniversary.GuestName, wAnniversary.AnniversaryDate, wAnniversary.Age, wAnniversary.EmailAddress));

            Text = "Reminders " + pStart.ToShortDateString() + " - " + pEnd.ToShortDateString();
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9F),
                Text = wReport.ToString()
            });
        }

        private static string reportLine(string pName, DateTime pDate, int pAge, string pEmail)
        {
            // The name is padded to 30 characters and the date to 12, both left-aligned, and the
            // age is right-aligned in 4. A longer value pushes the later columns along rather than
            // being cut.
            return string.Format("{0,-30} {1,-12} {2,4}  {3}", pName, pDate.ToShortDateString(), pAge, pEmail);
        }
    }
}
