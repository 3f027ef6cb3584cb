/*
 * Shows the guests whose birthdays and anniversaries fall between the two date pickers, in two
 * parallel list views, and lets the user open a contact, start an e-mail in the default mail
 * program, send an SMS, or open a report for the same range. Every row stores its contact ID in
 * Tag, and the open, e-mail and SMS handlers read it back from the focused row. Changing either
 * picker keeps start no later than end and reloads both lists. The constructor loads the lists
 * only while a database is active. The Load handler then closes the form if the active user fails
 * a permission check.
 */
using System;

using System.Windows.Forms;
using SdlBase;

namespace SulUtils
{
    public class SuhReminders : SdlBase.FormTemplate
    {
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button BirthdayOpenButton;
        private System.Windows.Forms.Button BirthdayEmailButton;
        private System.Windows.Forms.ListView AnniversaryListView;
        private System.Windows.Forms.Button AnniversaryOpenButton;
        private System.Windows.Forms.Button AnniversaryEmailButton;
        private System.Windows.Forms.Button CloseButton;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.DateTimePicker DateTimePickerStartDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BirthdaySMSButton;
        private System.Windows.Forms.Button AnniversarySMSButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker DateTimePickerEndDate;
        private System.Windows.Forms.Button buttonReport;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ListView BirthdayListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Read once when the form is built, before the constructor body runs, and only while a
        /// database is active. The greeting texts used by the e-mail and SMS buttons come from this
        /// snapshot for as long as the form stays open.
        /// </summary>
        private SdlBase.SemperWCF.SdlVenueInfo mActiveVenue = SdlDB.Active ? SdlDB.DBServer.GetActiveVenue() : null;

        public SuhReminders()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Without an active database, no server call is made and both lists stay empty. The
            // loads run after InitializeComponent because they read the pickers.
            if (!SdlDB.Active)
                return;

            loadBirthdays();
            loadAnniversaries();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuhReminders));
            this.BirthdayOpenButton = new System.Windows.Forms.Button();
            this.BirthdayEmailButton = new System.Windows.Forms.Button();
            this.AnniversaryListView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.AnniversaryOpenButton = new System.Windows.Forms.Button();
            this.AnniversaryEmailButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.BirthdaySMSButton = new System.Windows.Forms.Button();
            this.AnniversarySMSButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.DateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.buttonReport = new System.Windows.Forms.Button();
            this.BirthdayListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // BirthdayOpenButton
            // 
            resources.ApplyResources(this.BirthdayOpenButton, "BirthdayOpenButton");
            this.BirthdayOpenButton.Name = "BirthdayOpenButton";
            this.BirthdayOpenButton.Click += new System.EventHandler(this.BirthdayOpenButton_Click);
            // 
            // BirthdayEmailButton
            // 
            resources.ApplyResources(this.BirthdayEmailButton, "BirthdayEmailButton");
            this.BirthdayEmailButton.Name = "BirthdayEmailButton";
            this.BirthdayEmailButton.Click += new System.EventHandler(this.BirthdayEmailButton_Click);
            // 
            // AnniversaryListView
            // 
            resources.ApplyResources(this.AnniversaryListView, "AnniversaryListView");
            this.AnniversaryListView.AllowColumnReorder = true;
            this.AnniversaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader14,
            this.columnHeader9,
            this.columnHeader4,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.AnniversaryListView.FullRowSelect = true;
            this.AnniversaryListView.GridLines = true;
            this.AnniversaryListView.HideSelection = false;
            this.AnniversaryListView.MultiSelect = false;
            this.AnniversaryListView.Name = "AnniversaryListView";
            this.AnniversaryListView.UseCompatibleStateImageBehavior = false;
            this.AnniversaryListView.View = System.Windows.Forms.View.Details;
            this.AnniversaryListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.AnniversaryListView_ColumnClick);
            this.AnniversaryListView.SelectedIndexChanged += new System.EventHandler(this.AnniversaryListView_SelectedIndexChanged);
            this.AnniversaryListView.DoubleClick += new System.EventHandler(this.AnniversaryListView_DoubleClick);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // AnniversaryOpenButton
            // 
            resources.ApplyResources(this.AnniversaryOpenButton, "AnniversaryOpenButton");
            this.AnniversaryOpenButton.Name = "AnniversaryOpenButton";
            this.AnniversaryOpenButton.Click += new System.EventHandler(this.AnniversaryOpenButton_Click);
            // 
            // AnniversaryEmailButton
            // 
            resources.ApplyResources(this.AnniversaryEmailButton, "AnniversaryEmailButton");
            this.AnniversaryEmailButton.Name = "AnniversaryEmailButton";
            this.AnniversaryEmailButton.Click += new System.EventHandler(this.AnniversaryEmailButton_Click);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DateTimePickerStartDate
            // 
            resources.ApplyResources(this.DateTimePickerStartDate, "DateTimePickerStartDate");
            this.DateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerStartDate.Name = "DateTimePickerStartDate";
            this.DateTimePickerStartDate.ValueChanged += new System.EventHandler(this.DateTimePickerStartDate_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // BirthdaySMSButton
            // 
            resources.ApplyResources(this.BirthdaySMSButton, "BirthdaySMSButton");
            this.BirthdaySMSButton.Name = "BirthdaySMSButton";
            this.BirthdaySMSButton.Click += new System.EventHandler(this.BirthdaySMSButton_Click);
            // 
            // AnniversarySMSButton
            // 
            resources.ApplyResources(this.AnniversarySMSButton, "AnniversarySMSButton");
            this.AnniversarySMSButton.Name = "AnniversarySMSButton";
            this.AnniversarySMSButton.Click += new System.EventHandler(this.AnniversarySMSButton_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // DateTimePickerEndDate
            // 
            resources.ApplyResources(this.DateTimePickerEndDate, "DateTimePickerEndDate");
            this.DateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerEndDate.Name = "DateTimePickerEndDate";
            this.DateTimePickerEndDate.ValueChanged += new System.EventHandler(this.dateTimePickerEndDate_ValueChanged);
            // 
            // buttonReport
            // 
            resources.ApplyResources(this.buttonReport, "buttonReport");
            this.buttonReport.Name = "buttonReport";
            this.buttonReport.UseVisualStyleBackColor = true;
            this.buttonReport.Click += new System.EventHandler(this.buttonReport_Click);
            // 
            // BirthdayListView
            // 
            this.BirthdayListView.AllowColumnReorder = true;
            this.BirthdayListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader13});
            this.BirthdayListView.FullRowSelect = true;
            this.BirthdayListView.GridLines = true;
            this.BirthdayListView.HideSelection = false;
            resources.ApplyResources(this.BirthdayListView, "BirthdayListView");
            this.BirthdayListView.MultiSelect = false;
            this.BirthdayListView.Name = "BirthdayListView";
            this.BirthdayListView.UseCompatibleStateImageBehavior = false;
            this.BirthdayListView.View = System.Windows.Forms.View.Details;
            this.BirthdayListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.BirthdayListView_ColumnClick);
            this.BirthdayListView.SelectedIndexChanged += new System.EventHandler(this.BirthdayListView_SelectedIndexChanged);
            this.BirthdayListView.DoubleClick += new System.EventHandler(this.BirthdayListView_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // SuhReminders
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.BirthdayListView);
            this.Controls.Add(this.buttonReport);
            this.Controls.Add(this.DateTimePickerEndDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.AnniversarySMSButton);
            this.Controls.Add(this.BirthdaySMSButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DateTimePickerStartDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.AnniversaryEmailButton);
            this.Controls.Add(this.AnniversaryOpenButton);
            this.Controls.Add(this.AnniversaryListView);
            this.Controls.Add(this.BirthdayEmailButton);
            this.Controls.Add(this.BirthdayOpenButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuhReminders";
            this.Load += new System.EventHandler(this.SuhReminders_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks the server for birthdays between the date parts of both pickers, with the time of
        /// day dropped, and rebuilds the list. Columns in order are name, birth date, age, e-mail,
        /// blacklisted, last visit and visits. Any failure is rethrown with a fixed message and the
        /// original exception as inner exception.
        /// </summary>
        private void loadBirthdays()
        {
            if (!SdlDB.Active)
                return;

            try
            {
                SdlBase.SemperWCF.ISemperServer server = SdlDB.DBServer;

                System.Collections.Generic.List<SdlBase.SemperWCF.Structs.BirthdaysStruct> results = server.GetBirthdays(DateTimePickerStartDate.Value.Date, DateTimePickerEndDate.Value.Date);

                // BeginUpdate and EndUpdate stop the list from repainting while it is cleared and
                // refilled row by row.
                BirthdayListView.BeginUpdate();
                BirthdayListView.Items.Clear();

                foreach (SdlBase.SemperWCF.Structs.BirthdaysStruct birthday in results)
                {
                    ListViewItem anItem = new ListViewItem(birthday.GuestName);
                    anItem.SubItems.Add(birthday.BirthDate.ToShortDateString());
                    anItem.SubItems.Add(birthday.Age.ToString());
                    anItem.SubItems.Add(birthday.EmailAddress);
                    anItem.SubItems.Add(birthday.BlackListed);

                    // A last-visit value equal to the minimum SQL date means no visit is recorded,
                    // and the cell is left blank.
                    anItem.SubItems.Add((birthday.LastVisitDate == System.Data.SqlTypes.SqlDateTime.MinValue) ? "" : birthday.LastVisitDate.ToShortDateString());
                    anItem.SubItems.Add(birthday.Visits.ToString());
                    // The open, e-mail and SMS handlers unbox this with an int cast, so Tag must
                    // keep holding an int.
                    anItem.Tag = birthday.ContactID;

                    BirthdayListView.Items.Add(anItem);
                }

                BirthdayListView.EndUpdate();

                // Clearing the items drops the selection, so after a reload these buttons end up
                // disabled until a row is picked.
                BirthdayOpenButton.Enabled = BirthdayListView.SelectedItems.Count > 0;
                BirthdayEmailButton.Enabled = BirthdaySMSButton.Enabled = BirthdayListView.SelectedItems.Count > 0;
            }
            catch (Exception e)
            {
                throw new Exception("Could not load the Birthdays", e);
            }
        }

        private void loadAnniversaries()
        {
            if (!SdlDB.Active)
                return;

            try
            {
                SdlBase.SemperWCF.ISemperServer server = SdlDB.DBServer;

                // Unlike loadBirthdays, the upper bound here is the day after the end picker. With
                // start 1 March and end 10 March, the server gets 1 March and 11 March, while the
                // birthday query gets 1 March and 10 March.
                System.Collections.Generic.List<SdlBase.SemperWCF.Structs.AnniversariesStruct> results = server.GetAnniversaries(DateTimePickerStartDate.Value.Date, DateTimePickerEndDate.Value.AddDays(1).Date);

                AnniversaryListView.BeginUpdate();
                AnniversaryListView.Items.Clear();

                foreach (SdlBase.SemperWCF.Structs.AnniversariesStruct anniversary in results)
                {
                    ListViewItem anItem = new ListViewItem(anniversary.GuestName);
                    anItem.SubItems.Add(anniversary.AnniversaryDate.ToShortDateString());
                    anItem.SubItems.Add(anniversary.Age.ToString());
                    anItem.SubItems.Add(anniversary.EmailAddress);
                    anItem.SubItems.Add(anniversary.BlackListed);

                    anItem.SubItems.Add((anniversary.LastVisitDate == System.Data.SqlTypes.SqlDateTime.MinValue) ? "" : anniversary.LastVisitDate.ToShortDateString());
                    anItem.SubItems.Add(anniversary.Visits.ToString());
                    anItem.Tag = anniversary.ContactID;

                    AnniversaryListView.Items.Add(anItem);
                }

                AnniversaryListView.EndUpdate();

                AnniversaryOpenButton.Enabled = AnniversaryListView.SelectedItems.Count > 0;
                AnniversaryEmailButton.Enabled = AnniversarySMSButton.Enabled = AnniversaryListView.SelectedItems.Count > 0;
            }
            catch (Exception e)
            {
                throw new Exception("Could not load the Anniversaries", e);
            }
        }

        /// <summary>
        /// MultiSelect is off, so a count above zero means exactly one row, which is what the
        /// action handlers require.
        /// </summary>
        private void BirthdayListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            BirthdayOpenButton.Enabled = BirthdayListView.SelectedItems.Count > 0;
            BirthdayEmailButton.Enabled = BirthdaySMSButton.Enabled = BirthdayListView.SelectedItems.Count > 0;
        }

        private void AnniversaryListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            AnniversaryOpenButton.Enabled = AnniversaryListView.SelectedItems.Count > 0;
            AnniversaryEmailButton.Enabled = AnniversarySMSButton.Enabled = AnniversaryListView.SelectedItems.Count > 0;
        }

        private void BirthdayListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // The indexes match the subitem order built in loadBirthdays: 1 is the birth date, 2
            // the age, 5 the last visit and 6 the visit count. e.Column is the index in the
            // Columns collection, so reordering columns on screen does not change it.
            SharedUtils.SulListViewSorterClass.dataType columnDataType = SharedUtils.SulListViewSorterClass.dataType.strCol;
            if (e.Column == 2 || e.Column == 6)
                columnDataType = SharedUtils.SulListViewSorterClass.dataType.intCol;
            else if (e.Column == 1 || e.Column == 5)
                columnDataType = SharedUtils.SulListViewSorterClass.dataType.dateCol;

            // The clicked list view is passed as sender, and the sort itself is left to the shared
            // sorter.
            SharedUtils.SulListViewSorterClass.SortListView(sender, e.Column, columnDataType);
        }

        /// <summary>
        /// Columns 2 and 6 are sorted as numbers and columns 1 and 5 as dates. Every other column
        /// is compared as text.
        /// </summary>
        private void AnniversaryListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            SharedUtils.SulListViewSorterClass.dataType columnDataType = SharedUtils.SulListViewSorterClass.dataType.strCol;
            if (e.Column == 2 || e.Column == 6)
                columnDataType = SharedUtils.SulListViewSorterClass.dataType.intCol;
            else if (e.Column == 1 || e.Column == 5)
                columnDataType = SharedUtils.SulListViewSorterClass.dataType.dateCol;

            SharedUtils.SulListViewSorterClass.SortListView(sender, e.Column, columnDataType);
        }

        private void BirthdayListView_DoubleClick(object sender, EventArgs e)
        {
            // The contact ID comes from the focused row's Tag, and only when exactly one row is
            // selected.
            if (BirthdayListView.SelectedItems.Count == 1)
                openContact((int)BirthdayListView.FocusedItem.Tag);
        }

        private void AnniversaryListView_DoubleClick(object sender, EventArgs e)
        {
            if (AnniversaryListView.SelectedItems.Count == 1)
                openContact((int)AnniversaryListView.FocusedItem.Tag);
        }

        private void BirthdayOpenButton_Click(object sender, EventArgs e)
        {
            if (BirthdayListView.SelectedItems.Count == 1)
                openContact((int)BirthdayListView.FocusedItem.Tag);
        }

        private void AnniversaryOpenButton_Click(object sender, EventArgs e)
        {
            if (AnniversaryListView.SelectedItems.Count == 1)
                openContact((int)AnniversaryListView.FocusedItem.Tag);
        }

        private void BirthdayEmailButton_Click(object sender, EventArgs e)
        {
            if (BirthdayListView.SelectedItems.Count == 1)
            {
                // When the venue has no birthday message, both body and subject become "Happy
                // Birthday " followed by the name in the first column. Otherwise the venue's
                // message and e-mail subject are used. emailContact takes the message before the
                // subject.
                if (string.IsNullOrEmpty(mActiveVenue.BirthdayMessage))
                    emailContact((int)BirthdayListView.FocusedItem.Tag, "Happy Birthday " + BirthdayListView.FocusedItem.SubItems[0].Text, "Happy Birthday " + BirthdayListView.FocusedItem.SubItems[0].Text);
                else
                    emailContact((int)BirthdayListView.FocusedItem.Tag, mActiveVenue.BirthdayMessage, mActiveVenue.BirthdayEmailSubject);
            }
        }

        private void AnniversaryEmailButton_Click(object sender, EventArgs e)
        {
            if (AnniversaryListView.SelectedItems.Count == 1)
            {
                // This is the same choice as for birthdays, using the venue's anniversary text and
                // subject.
                if (string.IsNullOrEmpty(mActiveVenue.AnniversaryMessage))
                    emailContact((int)AnniversaryListView.FocusedItem.Tag, "Happy Anniversary " + AnniversaryListView.FocusedItem.SubItems[0].Text, "Happy Anniversary " + AnniversaryListView.FocusedItem.SubItems[0].Text);
                else
                    emailContact((int)AnniversaryListView.FocusedItem.Tag, mActiveVenue.AnniversaryMessage, mActiveVenue.AnniversaryEmailSubject);
            }
        }

        /// <summary>
        /// IDs of zero or below are ignored. The wait cursor covers building the SuhContact dialog,
        /// and the default cursor is set again only after the modal dialog closes.
        /// </summary>
        private void openContact(int contactID)
        {
            if (contactID > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                SulUtils.SuhContact dlg = new SulUtils.SuhContact(contactID);

                dlg.ShowDialog(this);

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The address is looked up on the server by contact ID rather than read from the list
        /// column. This method only opens a prepared message in the mail program, and nothing is
        /// sent from here.
        /// </summary>
        private void emailContact(int contactID, string message, string subject)
        {
            if (contactID > 0)
            {
                System.Windows.Forms.Cursor oldCursor;

                string strTo = SdlDB.DBServer.GetContactEmail(contactID);
                // Both an empty and a whitespace-only address end with the same warning and no
                // mail program is opened.
                if (strTo == string.Empty)
                {
                    MessageBox.Show(this, SdlResources.getValue("strNoEmail"), SdlResources.getValue("strEmail"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (strTo.Trim().Length <= 0)
                {
                    MessageBox.Show(this, SdlResources.getValue("strNoEmail"), SdlResources.getValue("strEmail"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The cursor in effect beforehand is saved, so it is restored afterwards instead
                // of forcing the default.
                oldCursor = System.Windows.Forms.Cursor.Current;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Subject and body are percent-encoded, so a space becomes %20 and an ampersand
                // %26; a null subject becomes empty. The address is only trimmed, not encoded.
                string mailTo = "mailto:" + strTo.Trim() + "?subject=" + Uri.EscapeDataString(subject ?? string.Empty) + "&body=" + Uri.EscapeDataString(message);

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = mailTo;
                // Shell execution lets Windows hand the mailto URI to the registered mail handler;
                // without it the string would be treated as a program path.
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.RedirectStandardOutput = false;
                try
                {
                    process.Start();
                }
                catch (System.Exception ex)
                {
                    // A launch failure is reported in a message box instead of propagating, and
                    // the cursor is still restored below.
                    MessageBox.Show(this, "Error sending email to '" + strTo.Trim() + "' : " + ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                System.Windows.Forms.Cursor.Current = oldCursor;
            }
        }

        private void DateTimePickerStartDate_ValueChanged(object sender, EventArgs e)
        {
            // Moving the end picker forward raises its own ValueChanged, which reloads the lists
            // too, so both lists can load twice for one change.
            if (DateTimePickerStartDate.Value > DateTimePickerEndDate.Value)
                DateTimePickerEndDate.Value = DateTimePickerStartDate.Value;

            loadBirthdays();
            loadAnniversaries();
        }

        private void SuhReminders_Load(object sender, EventArgs e)
        {
            // This check runs in Load, after the constructor has already queried the server for
            // both lists.
            if (!SdlCache.ActiveUserMayExecute(401, this))
                Close();
        }

        private void BirthdaySMSButton_Click(object sender, EventArgs e)
        {
            if (BirthdayListView.SelectedItems.Count == 1)
            {
                // SMS takes only the text: the venue's birthday message, or "Happy Birthday " plus
                // the name from the first column.
                if (string.IsNullOrEmpty(mActiveVenue.BirthdayMessage))
                    smsContact((int)BirthdayListView.FocusedItem.Tag, "Happy Birthday " + BirthdayListView.FocusedItem.SubItems[0].Text);
                else
                    smsContact((int)BirthdayListView.FocusedItem.Tag, mActiveVenue.BirthdayMessage);
            }
        }

        private void AnniversarySMSButton_Click(object sender, EventArgs e)
        {
            if (AnniversaryListView.SelectedItems.Count == 1)
            {
                if (string.IsNullOrEmpty(mActiveVenue.AnniversaryMessage))
                    smsContact((int)AnniversaryListView.FocusedItem.Tag, "Happy Anniversary " + AnniversaryListView.FocusedItem.SubItems[0].Text);
                else
                    smsContact((int)AnniversaryListView.FocusedItem.Tag, mActiveVenue.AnniversaryMessage);
            }
        }

        /// <summary>
        /// Opens the SulSendSMS dialog modally with the contact ID and text, which arrives in the
        /// parameter named subject. IDs of zero or below are ignored.
        /// </summary>
        private void smsContact(int contactID, string subject)
        {
            if (contactID > 0)
            {
                SulUtils.SulSendSMS dlg = new SulUtils.SulSendSMS(contactID, subject);
                dlg.ShowDialog(this);
            }
        }

        private void dateTimePickerEndDate_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors the start picker: pulling the start back fires its handler, which
            // reloads the lists as well.
            if (DateTimePickerEndDate.Value < DateTimePickerStartDate.Value)
                DateTimePickerStartDate.Value = DateTimePickerEndDate.Value;

            loadBirthdays();
            loadAnniversaries();
        }

        private void buttonReport_Click(object sender, EventArgs e)
        {
            // The report gets the full picker values, time of day included, whereas the list loads
            // use only their date parts.
            SuReports.SulRemindersForm dlg = new SuReports.SulRemindersForm(DateTimePickerStartDate.Value, DateTimePickerEndDate.Value);
            dlg.ShowDialog(this);
        }
    }
}
