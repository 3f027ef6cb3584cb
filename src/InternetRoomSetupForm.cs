/*
 * Edits one web room type. The constructor copies the WebRoomType's values into the controls,
 * loads the full facility list from the database and ticks the ones the room already has, and
 * fills the bed grid only for a fixed set of BookingCom room type IDs. Save checks the numeric
 * boxes and every grid row, then copies the results into the public properties, sets DialogResult
 * to OK and closes. The caller reads those properties afterwards; the shown code never writes back
 * into the WebRoomType.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SdlBase;
using SdlBase.SemperWCF;

namespace SulUtils
{
    public partial class InternetRoomSetupForm : FormTemplate
    {

        #region ======================================== variables defs
        /// <summary>
        /// Room type passed to the constructor. It is read for display and for ProductTypeID and
        /// BookingComRoomTypeID, and stays null when the database is inactive.
        /// </summary>
        private WebRoomType mRoomType;

        #endregion

        #region ======================================== class defs
   
        #endregion ===================================== class defs



        #region ======================================== properties

        /*properties defined at the top*/

        #region -------------------- General data properties


        private string mProductTypeDescription = string.Empty;
        /// <summary>
        /// This and the properties below are outputs. Save fills them only after its checks pass,
        /// so until then they hold their initial values, for example 0 or false for the
        /// auto-properties.
        /// </summary>
        public string ProductTypeDescription
        {
            get { return mProductTypeDescription; }
            set { mProductTypeDescription = value; }
        }

        private string mChildPolicy = string.Empty;
        public string ChildPolicy
        {
            get { return mChildPolicy; }
            set { mChildPolicy = value; }
        }

        /// <summary>
        /// Full facility list from GetAllRoomTypeFacilities. It is used both to build the check
        /// list and to map checked descriptions back to facility objects.
        /// </summary>
        private List<WebRoomType.RoomTypeFacility> mFacilities;
        public List<WebRoomType.RoomTypeFacility> Facilities
        {
            get { return mFacilities; }
            set { mFacilities = value; }
        }

        private List<WebRoomType.RoomTypeFacility> mSelectedFacilities;
        public List<WebRoomType.RoomTypeFacility> SelectedFacilities
        {
            get { return mSelectedFacilities; }
            set { mSelectedFacilities = value; }
        }

        /// <summary>
        /// Starts as the same list object as the room type's BedSetups, not a copy. Save replaces
        /// it with the list read from the grid.
        /// </summary>
        private List<WebRoomType.RoomTypeBedSetup> mRoomTypeSetup;
        public List<WebRoomType.RoomTypeBedSetup> RoomTypeSetup
        {
            get { return mRoomTypeSetup; }
            set { mRoomTypeSetup = value; }
        }

        private bool mSmoking = false;
        public bool Smoking
        {
            get { return mSmoking; }
            set { mSmoking = value; }
        }

        /// <summary>
        /// Save writes this through double.TryParse in the current culture. That matches the
        /// ToString used to show it, so a value round-trips on the same machine.
        /// </summary>
        private double mFloorSize = 0.0;
        public double FloorSize
        {
            get { return mFloorSize; }
            set { mFloorSize = value; }
        }

        /// <summary>
        /// Save sets MaxDaysNotice to -1 when no listed value is chosen; the other numbers become 0
        /// when their box is empty.
        /// </summary>
        public int MinNights { get; set; }
        public int MaxNights { get; set; }
        public int BookingLeadTime { get; set; }
        public int MaxDaysNotice { get; set; }
        public int TurnoverDays { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool AllowRTBMaxNights { get; set; }
        public bool AllowRTBLeadTime { get; set; }

        #endregion

        #endregion: ======================================== properties

        #region ======================================== constructor and dispose
        public InternetRoomSetupForm(WebRoomType pRoomType)
        {
            InitializeComponent();

            // With no active database the form still opens. It shows designer defaults, has no
            // facilities and an empty grid, and mRoomType stays null.
            if (!SdlDB.Active)
            {
                return;
            }

            mRoomType = pRoomType;
            mRoomTypeSetup = mRoomType.BedSetups;

            mFloorSize = mRoomType.FloorSize;
            textBoxSize.Text = mFloorSize.ToString();

            // Smoking
            mSmoking = checkBoxSmoking.Checked = mRoomType.Smoking;

            textBoxBookLeadTime.Text = mRoomType.BookingLeadTime.ToString();
            // Shown with two decimals and the "en" culture that Save reads it with, for example 85
            // shows as "85.00" whatever the machine's regional settings are.
            textBoxDefaultPrice.Text = mRoomType.DefaultPrice.ToString("0.00", System.Globalization.CultureInfo.GetCultureInfo("en"));
            // A stored value shows only if it is one of the combo items. For example 90 shows
            // "90", while 45 or -1 leave the box blank.
            comboBoxMaxDaysNotice.Text = getMaxDaysNoticeString(mRoomType.MaxDaysNotice);
            textBoxMaxNights.Text = mRoomType.MaxNights.ToString();
            textBoxMinNights.Text = mRoomType.MinNights.ToString();
            textBoxTurnoverDays.Text = mRoomType.TurnoverDays.ToString();
            // Index 1 is "Yes" and 0 is "No", following the item order set in the designer.
            comboBoxAllowRTB.SelectedIndex = mRoomType.AllowRTBMaxNights ? 1 : 0;
            comboBoxAllowLead.SelectedIndex = mRoomType.AllowRTBLeadTime ? 1 : 0;

            // Get only facilities form the database
            mFacilities = SdlDB.DBServer.GetAllRoomTypeFacilities();

            // mFacilities must be loaded before this call, because populateFacilitiesView builds
            // the check list from it.
            populateDataFields();
            populateDataGridView();


        }

        // Return the appropriate max days notice string value from the combobox
        private string getMaxDaysNoticeString(int pMaxDaysNotice)
        {
            // Items are strings, so the int is turned into text first. A value of 0 finds "0" at
            // index 1, not the blank item at index 0.
            int windex = comboBoxMaxDaysNotice.Items.IndexOf(pMaxDaysNotice.ToString());
            return windex >= 0 ? comboBoxMaxDaysNotice.Items[windex].ToString() : string.Empty;
        }

        #region ======================================== populateDataFields
        /// <summary>
        /// Shows the room's name, description and child policy, then builds the facility check
        /// list.
        /// </summary>
        private void populateDataFields()
        {
            textBoxRoomType.Text = mRoomType.ProductTypeName;
            richTextBoxDescription.Text = mRoomType.ProductTypeDescription;
            richTextBoxChildrenPolicy.Text = mRoomType.ChildPolicy;
            populateFacilitiesView();
        }

        private void populateDataGridView()
        {
            // The grid is cleared first, so it holds only rows for the current room type.
            dataGridViewSetupBeds.Rows.Clear();

            // For room types outside the accepted set, Add and Remove are disabled and the grid
            // stays empty, so Save passes on an empty bed setup list.
            if (!canUploadBedSetups(mRoomType.BookingComRoomTypeID))
            {
                buttonAddBedSetup.Enabled = buttonRemoveBedSetup.Enabled = false;
                return;
            }

            if (mRoomTypeSetup != null && mRoomTypeSetup.Count > 0)
            {

                for (int i = 0; i < mRoomTypeSetup.Count; i++)
                {

                    // BedSetups may hold setups for other product types; only those whose
                    // ProductTypeID matches this room are shown.
                    if (mRoomTypeSetup[i].ProductTypeID == mRoomType.ProductTypeID)
                    {
                        // Values go in the grid's column order: Bed, Persons, Quantity, Sub Room
                        // No, Sub Room Type, Private Bathroom. getRoomTypeBedSetups reads them
                        // back by the same indexes 0 to 5. The bool is written as "Yes" or "No" to
                        // match the combo items.
                        dataGridViewSetupBeds.Rows.Add(mRoomTypeSetup[i].Description,
                            mRoomTypeSetup[i].Pax,
                            mRoomTypeSetup[i].Quantity,
                            mRoomTypeSetup[i].SubRoomNo,
                            mRoomTypeSetup[i].SubRoomType,
                            mRoomTypeSetup[i].PrivateBathroom ? "Yes" : "No");
                    }
                }
            }
        }

        // Method to check which room types have the bed setups to be uploaded
        private static bool canUploadBedSetups(int bookingComRoomTypeID)
        {
            // Only these BookingCom room type IDs allow bed setups to be edited.
            switch (bookingComRoomTypeID)
            {
                case 1:
                case 5:
                case 27:
                case 28:
                case 29:
                case 31:
                case 32:
                    return true;
                default:
                    return false;
            }
        }

        private void populateFacilitiesView()
        {
            if (mFacilities == null)
                return;

            // Each facility is ticked when the room has one with the same RoomTypeFacilityID. Only
            // the Description text is added, and the list is Sorted, so the display order is
            // alphabetical, not the order of mFacilities.
            foreach (WebRoomType.RoomTypeFacility item in mFacilities)
            {
                bool found = false;
                if (mRoomType.Facilities != null && mRoomType.Facilities.Count > 0)
                {
                    foreach (WebRoomType.RoomTypeFacility roomfacility in mRoomType.Facilities)
                    {
                        if (roomfacility.RoomTypeFacilityID == item.RoomTypeFacilityID)
                        {
                            found = true;
                            break;
                        }
                    }
                }

                checkedListBoxFacilities.Items.Add(item.Description, found ? CheckState.Checked : CheckState.Unchecked);
            }
        }
        #endregion ----------------------------- populateDataFields

        #region ======================================== filtering methods

        /// <summary>
        /// Maps each checked description back to the first facility in mFacilities with that exact
        /// Description. If two facilities shared a description, both ticks would map to the first
        /// one. Returns an empty list, not null, when nothing is checked.
        /// </summary>
        private List<WebRoomType.RoomTypeFacility> getSelectedFacilities()
        {
            List<WebRoomType.RoomTypeFacility> wFacility = new List<WebRoomType.RoomTypeFacility>();
            if (checkedListBoxFacilities.CheckedItems.Count > 0)
            {
                for (int i = 0; i < checkedListBoxFacilities.CheckedItems.Count; i++)
                {
                    for (int j = 0; j < mFacilities.Count; j++)
                    {
                        if (mFacilities[j].Description == checkedListBoxFacilities.CheckedItems[i].ToString())
                        {
                            wFacility.Add(mFacilities[j]);
                            break;
                        }
                    }
                }

            }
            return wFacility;
        }

        // Get room type setups
        private List<WebRoomType.RoomTypeBedSetup> getRoomTypeBedSetups(out string pErrorMessage)
        {
            pErrorMessage = string.Empty;

            List<WebRoomType.RoomTypeBedSetup> wResult = new List<WebRoomType.RoomTypeBedSetup>();
            try
            {
                // Goto datagridview to get room type setups
                if (dataGridViewSetupBeds.Rows != null && dataGridViewSetupBeds.Rows.Count > 0)
                {
                    for (int i = 0; i < dataGridViewSetupBeds.Rows.Count; i++)
                    {
                        WebRoomType.RoomTypeBedSetup wSetup = new WebRoomType.RoomTypeBedSetup();
                        wSetup.ProductTypeID = mRoomType.ProductTypeID;

                        if (dataGridViewSetupBeds.Rows[i].Cells[4].Value != null &&
                            !string.IsNullOrEmpty(dataGridViewSetupBeds.Rows[i].Cells[4].Value.ToString()))
                        {
                            wSetup.SubRoomType = dataGridViewSetupBeds.Rows[i].Cells[4].Value.ToString();
                        }
                        else
                        {
                            pErrorMessage += "Specify sub room type for all room setups";
                            return null;
                        }

                        // A Bathroom row skips the Bed and Persons checks and stores Pax 0 with an
                        // empty description, whatever those cells contain.
                        if (wSetup.SubRoomType == "Bathroom")
                        {
                            wSetup.Pax = 0;
                            wSetup.Description = string.Empty;
                        }
                        else
                        {
                            if (dataGridViewSetupBeds.Rows[i].Cells[0].Value != null &&
                                !string.IsNullOrEmpty(dataGridViewSetupBeds.Rows[i].Cells[0].Value.ToString()))
                            {
                                wSetup.Description = dataGridViewSetupBeds.Rows[i].Cells[0].Value.ToString();
                            }
                            else
                            {
                                pErrorMessage += "bed type not specified for " + wSetup.SubRoomType;
                                return null;
                            }

                            int j;
                            // Persons must parse as an int, so "two" or "1.5" fails with the
                            // occupancy message. Any int, including 0 or a negative number,
                            // passes.
                            if (dataGridViewSetupBeds.Rows[i].Cells[1].Value != null &&
                                !string.IsNullOrEmpty(dataGridViewSetupBeds.Rows[i].Cells[1].Value.ToString()) &&
                                int.TryParse(dataGridViewSetupBeds.Rows[i].Cells[1].Value.ToString(), out j))
                            {
                                wSetup.Pax = j;
                            }
                            else
                            {
                                pErrorMessage += "occupancy  not specified for " + wSetup.SubRoomType;
                                return null;
                            }
                        }

                        int k;
                        if (dataGridViewSetupBeds.Rows[i].Cells[2].Value != null
                            && !string.IsNullOrEmpty(dataGridViewSetupBeds.Rows[i].Cells[2].Value.ToString())
                            && int.TryParse(dataGridViewSetupBeds.Rows[i].Cells[2].Value.ToString(), out k))
                        {
                            wSetup.Quantity = k;
                        }
                        else
                        {
                            pErrorMessage += "quantity not specified for " + wSetup.SubRoomType;
                            return null;
                        }

                        if (dataGridViewSetupBeds.Rows[i].Cells[3].Value != null &&
                            !string.IsNullOrEmpty(dataGridViewSetupBeds.Rows[i].Cells[3].Value.ToString()))
                        {
                            wSetup.SubRoomNo = dataGridViewSetupBeds.Rows[i].Cells[3].Value.ToString();
                        }
                        else
                        {
                            pErrorMessage += "Sub room numbers  not specified for " + wSetup.SubRoomType;
                            return null;
                        }

                        // True only when the cell text is exactly "Yes"; an empty or null cell
                        // gives false.
                        wSetup.PrivateBathroom = dataGridViewSetupBeds.Rows[i].Cells[5].Value != null &&
                                                 dataGridViewSetupBeds.Rows[i].Cells[5].Value.ToString() == "Yes";

                        wResult.Add(wSetup);
                    }

                    // ***sanitize*** Check whether same subroom types belong to the same sub room no
                    if (wResult != null && wResult.Count > 0)
                    {
                        for (int i = 0; i < wResult.Count; i++)
                        {
                            for (int j = 0; j < wResult.Count; j++)
                            {
                                if (wResult[i].SubRoomNo == wResult[j].SubRoomNo)
                                {
                                    if (wResult[i].SubRoomType != wResult[j].SubRoomType)
                                    {
                                        pErrorMessage += "sub room types does not match for sub room " + wResult[i].SubRoomNo;
                                        return null;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // After an exception the rows read so far are returned with an empty message, so
                // Save goes on with them.
                SdlDB.WriteLog(ex, SdlDB.LogType.Sul);
            }

            return wResult;
        }
        #endregion: ---------------------------- filtering methods

        
        #endregion ===================================== constructor and dispose
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // TryParse writes mFloorSize even when it fails, setting it to 0. The checks run in
            // order: floor size, number boxes, bed grid.
            if (!double.TryParse(textBoxSize.Text, out mFloorSize))
            {
                MessageBox.Show("Enter a valid value for room FloorSize", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The number boxes are checked before any value is changed as well. An empty box
            // counts as 0, and the price is read as it is below.
            int wNumber;
            decimal wPrice;
            // The price is parsed as a decimal with NumberStyles.Number in the "en" culture, so
            // "1,250.50" passes. The other boxes use int.TryParse in the current culture, so "3.5"
            // fails.
            foreach (TextBox wBox in new[] { textBoxBookLeadTime, textBoxDefaultPrice, textBoxMaxNights, textBoxMinNights, textBoxTurnoverDays })
            {
                if (!string.IsNullOrEmpty(wBox.Text) && !(wBox == textBoxDefaultPrice
                    ? decimal.TryParse(wBox.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo("en"), out wPrice)
                    : int.TryParse(wBox.Text, out wNumber)))
                {
                    // The field name comes from the box's Name, for example textBoxBookLeadTime
                    // gives "Enter a valid value for room BookLeadTime".
                    MessageBox.Show("Enter a valid value for room " + wBox.Name.Replace("textBox", string.Empty), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Get selected room type setups
            string errorMessage = string.Empty;
            // mRoomTypeSetup is replaced here even when an error follows, before the message is
            // checked.
            mRoomTypeSetup = getRoomTypeBedSetups(out errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            mProductTypeDescription = richTextBoxDescription.Text.Trim();
            mChildPolicy = richTextBoxChildrenPolicy.Text.Trim();

            mSelectedFacilities = getSelectedFacilities();


            mSmoking = checkBoxSmoking.Checked;

            // An empty box becomes 0; any other text was checked above. The same applies to the
            // night and turnover fields below.
            BookingLeadTime = string.IsNullOrEmpty(textBoxBookLeadTime.Text) ? 0 : Convert.ToInt32(textBoxBookLeadTime.Text);
            // This uses the same "en" culture as the check above, so text that passed cannot throw
            // here.
            DefaultPrice = string.IsNullOrEmpty(textBoxDefaultPrice.Text) ? 0 : Convert.ToDecimal(textBoxDefaultPrice.Text, System.Globalization.CultureInfo.GetCultureInfo("en"));
            // Index 0 is the blank item, so "> 0" excludes it. Typed text that is not a listed
            // item also gives -1. For example "90" gives 90, "0" gives 0 and "45" gives -1.
            if (!string.IsNullOrEmpty(comboBoxMaxDaysNotice.Text) && comboBoxMaxDaysNotice.Items.IndexOf(comboBoxMaxDaysNotice.Text) > 0)
                MaxDaysNotice = Convert.ToInt32(comboBoxMaxDaysNotice.Text);
            else
                MaxDaysNotice = -1;
            MaxNights = string.IsNullOrEmpty(textBoxMaxNights.Text) ? 0 : Convert.ToInt32(textBoxMaxNights.Text);
            MinNights = string.IsNullOrEmpty(textBoxMinNights.Text) ? 0 : Convert.ToInt32(textBoxMinNights.Text);
            TurnoverDays = string.IsNullOrEmpty(textBoxTurnoverDays.Text) ? 0 : Convert.ToInt32(textBoxTurnoverDays.Text);

            AllowRTBMaxNights = comboBoxAllowRTB.SelectedIndex == 1;
            AllowRTBLeadTime = comboBoxAllowLead.SelectedIndex == 1;

            // DialogResult is set before Close, so a caller using ShowDialog sees OK. The Close
            // button only closes, and a modal caller then gets Cancel.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonUnCheckAll_Click(object sender, EventArgs e)
        {
            // Clears only the ticks; the facility items stay in the list.
            for (int i = 0; i < checkedListBoxFacilities.Items.Count; i++)
            {
                checkedListBoxFacilities.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
            }
        }

        private void buttonAddBedSetup_Click(object sender, EventArgs e)
        {
            // The new row has every cell empty except Private Bathroom, which is "No". Save
            // rejects it until Sub Room Type, Quantity, Sub Room No and, unless it is a bathroom,
            // Bed and Persons are filled.
            dataGridViewSetupBeds.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "No");

        }

        private void buttonRemoveBedSetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewSetupBeds.Rows == null || dataGridViewSetupBeds.Rows.Count <= 0)
                {
                    MessageBox.Show(this, "No bed setups to remove !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // SelectedRows counts whole selected rows only. With the grid's default selection
                // mode, clicking a single cell does not count; the row header must be selected.
                if (dataGridViewSetupBeds.SelectedRows.Count <= 0)
                {
                    MessageBox.Show(this, "First Select a bed setup !", "Semper", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Rows are removed from the last selected one backwards, because each removal
                // shrinks SelectedRows and a forward index would skip rows.
                for (int i = dataGridViewSetupBeds.SelectedRows.Count - 1; i >= 0; i--)
                {
                    dataGridViewSetupBeds.Rows.Remove(dataGridViewSetupBeds.SelectedRows[i]);
                }
            }
            catch (Exception ex)
            {
                SdlDB.WriteLog(ex, SdlDB.LogType.Sul);
            }
        }
    }
}
