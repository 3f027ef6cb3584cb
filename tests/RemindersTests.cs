/*
 * Drives the Reminders dialog through its named controls against the stub server's test data: the
 * rights check, the date range and its pickers, the list contents and column sorting, and the
 * contact, e-mail, SMS and report dialogs it opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SdlBase;
using Xunit;
using static SulUtils.Tests.TestHelpers;

namespace SulUtils.Tests
{
    public class RemindersTests
    {
        /// <summary>
        /// The form is shown, not only built, because the rights check and its message come when it
        /// is shown, as the refused-user test sees.
        /// </summary>
        private static SuhReminders open()
        {
            Connect();
            SuhReminders wForm = new SuhReminders();
            wForm.Show();
            return wForm;
        }

        // As a user sets the pickers: the end first, then the start.
        private static void setRange(Form pForm, DateTime pStart, DateTime pEnd)
        {
            // Each picker change reloads the lists. After the second change both pickers hold the
            // asked range, as long as pStart is not after pEnd.
            Get<DateTimePicker>(pForm, "DateTimePickerEndDate").Value = pEnd;
            Get<DateTimePicker>(pForm, "DateTimePickerStartDate").Value = pStart;
        }

        private static string[] rows(Form pForm, string pList)
        {
            // Joins the cells with "|", so a blank cell leaves an empty field, such as Bob's
            // missing e-mail address in "36||No".
            return Get<ListView>(pForm, pList).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        private static string[] column(Form pForm, string pList, int pColumn)
        {
            return Get<ListView>(pForm, pList).Items.Cast<ListViewItem>().Select(i => i.SubItems[pColumn].Text).ToArray();
        }

        private static void select(Form pForm, string pList, string pName)
        {
            ListViewItem wItem = Get<ListView>(pForm, pList).Items.Cast<ListViewItem>().Single(i => i.Text == pName);
            wItem.Selected = true;
            wItem.Focused = true;
        }

        /// <summary>
        /// Uses the culture's short date, the text that the lists and dialogs show.
        /// </summary>
        private static string d(int pYear, int pMonth, int pDay)
        {
            return new DateTime(pYear, pMonth, pDay).ToShortDateString();
        }

        [Fact]
        public void AUserWithoutTheRight_IsRefused_AndTheDialogCloses()
        {
            // User 2 lacks function 401, the right that this dialog asks for.
            Connect(2);
            SuhReminders wForm = new SuhReminders();

            string wMessage = Modal(() => wForm.Show()).Single();

            Assert.Contains(string.Format(SdlResources.getValue("strNoRight"), 401), wMessage);
            Assert.False(wForm.Visible);
        }

        [Fact]
        public void WithoutADatabase_TheFormIsBuiltEmpty()
        {
            // With no server, the form is built without asking for any data.
            SdlDB.Connect(null, 0);

            Assert.Empty(Get<ListView>(new SuhReminders(), "BirthdayListView").Items);
        }

        [Fact]
        public void AUserWithTheRight_SeesTheLists_AndCloseClosesThem()
        {
            SuhReminders wForm = null;
            // A user who holds the right sees no message.
            Assert.Empty(Modal(() => wForm = open()));
            Assert.True(wForm.Visible);

            Click(wForm, "CloseButton");
            Assert.True(wForm.IsDisposed);
        }

        [Fact]
        public void TheLists_HoldTheDaysFromStartToEnd_BothIncluded()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 9), new DateTime(2026, 3, 11));

            // Rows come in order of the day (9, 10, 11 March), not of the name. Each age counts to
            // that day's year: Bob, born 1990, is 36 in 2026. Fay has never visited, so her last
            // visit is blank and her visits are 0.
            Assert.Equal(new[] { "Bob|" + d(1990, 3, 9) + "|36||No|" + d(2025, 6, 1) + "|9", "Ann|" + d(1950, 3, 10) + "|76|ann@test|Yes|" + d(2026, 1, 15) + "|10", "Fay|" + d(2017, 3, 11) + "|9|fay@test|No||0" },
                rows(wForm, "BirthdayListView"));
            Assert.Equal(new[] { "Ann|" + d(1975, 3, 10) + "|51|ann@test|Yes|" + d(2026, 1, 15) + "|10", "Cid|" + d(2020, 3, 11) + "|6|cid@test|No||0" },
                rows(wForm, "AnniversaryListView"));
        }

        [Fact]
        public void TheLists_RunAcrossNewYear()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 12, 30), new DateTime(2027, 1, 2));

            // Eve's day falls in December 2026 and Dee's in January 2027, so the rows follow the
            // calendar across the year end, and each age counts to the year of its own day.
            Assert.Equal(new[] { "Eve 41", "Dee 47" }, rows(wForm, "BirthdayListView").Select(r => r.Split('|')[0] + " " + r.Split('|')[2]));
            Assert.Equal(new[] { "Eve 21", "Dee 26" }, rows(wForm, "AnniversaryListView").Select(r => r.Split('|')[0] + " " + r.Split('|')[2]));
        }

        [Fact]
        public void ThePickers_KeepTheStartNoLaterThanTheEnd()
        {
            SuhReminders wForm = open();
            DateTimePicker wStart = Get<DateTimePicker>(wForm, "DateTimePickerStartDate");
            DateTimePicker wEnd = Get<DateTimePicker>(wForm, "DateTimePickerEndDate");
            setRange(wForm, new DateTime(2026, 3, 1), new DateTime(2026, 3, 5));

            // A start later than the end pulls the end to the same day, and the list then holds
            // only 10 March: Ann.
            wStart.Value = new DateTime(2026, 3, 10);
            Assert.Equal(new DateTime(2026, 3, 10), wEnd.Value);
            Assert.Equal(new[] { "Ann" }, column(wForm, "BirthdayListView", 0));

            // An end earlier than the start pulls the start back to it, leaving only 9 March: Bob.
            wEnd.Value = new DateTime(2026, 3, 9);
            Assert.Equal(new DateTime(2026, 3, 9), wStart.Value);
            Assert.Equal(new[] { "Bob" }, column(wForm, "BirthdayListView", 0));
        }

        [Fact]
        public void AColumnClick_SortsNumbersAndDates_AndASecondClickReverses()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 9), new DateTime(2026, 3, 12));
            ListView wBirthdays = Get<ListView>(wForm, "BirthdayListView");

            // Column 2 is the age, compared as a number: 9, 26, 36, 76. Compared as text, 9 would
            // come last.
            Raise(wBirthdays, "OnColumnClick", new ColumnClickEventArgs(2));
            Assert.Equal(new[] { "9", "26", "36", "76" }, column(wForm, "BirthdayListView", 2));
            Raise(wBirthdays, "OnColumnClick", new ColumnClickEventArgs(2));
            Assert.Equal(new[] { "76", "36", "26", "9" }, column(wForm, "BirthdayListView", 2));
            // Column 1 is the birth date, compared as a date: Ann 1950, Bob 1990, Cid 2000, Fay
            // 2017.
            Raise(wBirthdays, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "Ann", "Bob", "Cid", "Fay" }, column(wForm, "BirthdayListView", 0));

            // Column 5 is the last visit. Cid has never visited, so the blank cell sorts first,
            // then Bob (June 2025), then Ann (January 2026).
            Raise(Get<ListView>(wForm, "AnniversaryListView"), "OnColumnClick", new ColumnClickEventArgs(5));
            Assert.Equal(new[] { "Cid", "Bob", "Ann" }, column(wForm, "AnniversaryListView", 0));
        }

        [Fact]
        public void ADoubleClick_OpensTheContact()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 10), new DateTime(2026, 3, 10));
            select(wForm, "BirthdayListView", "Ann");

            string wContact = Modal(() => Raise(Get<ListView>(wForm, "BirthdayListView"), "OnDoubleClick", EventArgs.Empty)).Single();

            // Caption lines end in ":" and are dropped. After the first line, the next five are
            // the field values in the dialog's order.
            Assert.Equal(new[] { "Ann", "ann@test", "111", d(1950, 3, 10), d(1975, 3, 10) }, wContact.Split('\n').Where(l => !l.EndsWith(":")).Skip(1).Take(5));
        }

        [Fact]
        public void EMail_ToAContactWithoutAnAddress_IsRefused()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 9), new DateTime(2026, 3, 9));
            select(wForm, "BirthdayListView", "Bob");

            // Bob's row has no e-mail address.
            Assert.StartsWith(SdlResources.getValue("strEmail") + "\n" + SdlResources.getValue("strNoEmail") + "\n", Modal(() => Click(wForm, "BirthdayEmailButton")).Single());
        }

        [Fact]
        public void SMS_SendsTheVenuesMessage_ButNotToAContactWithoutAMobileNumber()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 10), new DateTime(2026, 3, 11));
            // Clicks Send where there is one, and closes what is still open.
            Action<Form> wSend = f => { f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Send")?.PerformClick(); f.Close(); };

            select(wForm, "AnniversaryListView", "Ann");
            string wDialog = Modal(() => Click(wForm, "AnniversarySMSButton"), wSend).Single();
            Assert.Contains("Ann\n", wDialog);
            Assert.Contains("\n111\n", wDialog);
            Assert.EndsWith("\tHappy anniversary from us", File.ReadAllText(OutboxFile).TrimEnd());
            // The outbox line holds the time, the number and the message, separated by tabs, so
            // the second field is the number.
            Assert.Equal("111", File.ReadAllText(OutboxFile).Split('\t')[1]);

            select(wForm, "AnniversaryListView", "Cid");
            // Cid has no mobile number. The second dialog seen carries the refusal, and the outbox
            // still holds one line, so nothing was sent.
            var wSeen = Modal(() => Click(wForm, "AnniversarySMSButton"), wSend);
            Assert.Contains(SdlResources.getValue("strNoMobile"), wSeen[1]);
            Assert.Single(File.ReadAllLines(OutboxFile));
        }

        [Fact]
        public void TheReport_ListsTheBirthdaysThenTheAnniversaries()
        {
            SuhReminders wForm = open();
            setRange(wForm, new DateTime(2026, 3, 11), new DateTime(2026, 3, 12));

            string[] wReport = Modal(() => Click(wForm, "buttonReport")).Single().Split('\n');

            Assert.Equal("Reminders " + d(2026, 3, 11) + " - " + d(2026, 3, 12), wReport[0]);
            // The second word, the date, is removed from each line. Bob has no e-mail address, so
            // his line ends at the age. The anniversaries include 12 March because the report
            // moves the end on one day.
            Assert.Equal(new[] { "Birthdays", "Fay 9 fay@test", "Cid 26 cid@test", "", "Anniversaries", "Cid 6 cid@test", "Bob 11" },
                wReport.Skip(1).Take(7)
                    .Select(l => string.Join(" ", l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Where((w, i) => i != 1))));
        }
    }
}
