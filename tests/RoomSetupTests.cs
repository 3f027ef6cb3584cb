/*
 * Drives the room type setup dialog the way a user would, and checks what it shows and what it
 * hands back. Every test first calls Connect, which points SdlDB at a fresh copy of the test data.
 * It then opens the dialog modelessly for room type 10 or 20 through open. Controls are reached by
 * their private field names through Get and are changed by setting their text or by clicking
 * buttons. Modal captures any message box that a click raises, as the window title followed by the
 * message, and saved values are read back from the form's public properties.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SdlBase;
using Xunit;
using static SulUtils.Tests.TestHelpers;

namespace SulUtils.Tests
{
    public class RoomSetupTests
    {
        // As the start opens it: the room type fetched from the server.
        private static InternetRoomSetupForm open(int pProductTypeID)
        {
            InternetRoomSetupForm wForm = new InternetRoomSetupForm(SdlDB.DBServer.GetWebRoomType(pProductTypeID));
            // Show rather than ShowDialog keeps the dialog modeless, so the test thread carries on
            // and can set controls and click buttons on it.
            wForm.Show();
            return wForm;
        }

        private static DataGridView grid(Form pForm)
        {
            // The grid's columns are, by index: 0 bed type, 1 persons, 2 quantity, 3 sub room
            // number, 4 sub room type and 5 private bathroom, in the same order as the saved setup
            // fields.
            return Get<DataGridView>(pForm, "dataGridViewSetupBeds");
        }

        private static string text(Form pForm, string pControl)
        {
            return Get<Control>(pForm, pControl).Text;
        }

        private static void setText(Form pForm, string pControl, string pText)
        {
            Get<Control>(pForm, pControl).Text = pText;
        }

        [Fact]
        public void Opening_ShowsTheRoomType_ItsFacilities_AndItsBedSetups()
        {
            Connect();
            InternetRoomSetupForm wForm = open(10);

            // Each expected text pairs with the control name at the same position, so the three
            // combo boxes show 90, Yes and No.
            Assert.Equal(new[] { "Suite", "Two rooms", "Children free", "42.5", "2", "14", "1", "1", "185.00", "90", "Yes", "No" },
                new[] { "textBoxRoomType", "richTextBoxDescription", "richTextBoxChildrenPolicy", "textBoxSize", "textBoxMinNights", "textBoxMaxNights",
                    "textBoxBookLeadTime", "textBoxTurnoverDays", "textBoxDefaultPrice", "comboBoxMaxDaysNotice", "comboBoxAllowRTB", "comboBoxAllowLead" }
                .Select(c => text(wForm, c)));
            Assert.False(Get<CheckBox>(wForm, "checkBoxSmoking").Checked);
            CheckedListBox wFacilities = Get<CheckedListBox>(wForm, "checkedListBoxFacilities");
            Assert.Equal(new[] { "Balcony", "Bath", "Wi-Fi" }, wFacilities.Items.Cast<string>());
            Assert.Equal(new[] { "Bath", "Wi-Fi" }, wFacilities.CheckedItems.Cast<string>());
            // Each row's cell values are joined by spaces, so "Double 2 1 1 Bedroom Yes" is a
            // double bed for 2 persons, quantity 1, in sub room 1, which is a bedroom with a
            // private bathroom.
            Assert.Equal(new[] { "Double 2 1 1 Bedroom Yes", "Twin 2 1 2 Bedroom No" },
                grid(wForm).Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
            Assert.True(Get<Button>(wForm, "buttonAddBedSetup").Enabled);
            wForm.Close();
        }

        [Fact]
        public void Opening_ARoomTypeWithoutBedSetups_LeavesTheGridEmptyAndLocked()
        {
            Connect();
            InternetRoomSetupForm wForm = open(20);

            // Room type 20 has no bed setups, so the grid is empty and both add and remove are
            // disabled; its blank max days notice later saves as -1.
            Assert.Equal(0, grid(wForm).Rows.Count);
            Assert.False(Get<Button>(wForm, "buttonAddBedSetup").Enabled);
            Assert.False(Get<Button>(wForm, "buttonRemoveBedSetup").Enabled);
            Assert.Equal("", text(wForm, "comboBoxMaxDaysNotice"));
            wForm.Close();
        }

        [Fact]
        public void AddAndRemove_ChangeTheBedSetups_AndRemoveTellsWhatIsMissing()
        {
            Connect();
            InternetRoomSetupForm wForm = open(10);
            DataGridView wGrid = grid(wForm);

            Click(wForm, "buttonAddBedSetup");
            Assert.Equal(3, wGrid.Rows.Count);
            // The new row is appended last, with private bathroom preset to No and its other cells
            // empty, which is why an empty bed type remains after the removal below.
            Assert.Equal("No", wGrid.Rows[2].Cells[5].Value);

            wGrid.ClearSelection();
            // Single also asserts that exactly one modal window opened; with nothing selected,
            // remove warns instead of deleting.
            Assert.Contains("First Select a bed setup !", Modal(() => Click(wForm, "buttonRemoveBedSetup")).Single());
            wGrid.Rows[0].Selected = true;
            Click(wForm, "buttonRemoveBedSetup");
            // Removing the selected first row, Double, leaves Twin and the new blank row.
            Assert.Equal(new[] { "Twin", "" }, wGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            wGrid.Rows.Clear();
            // With no rows at all, this message appears in place of the selection warning.
            Assert.Contains("No bed setups to remove !", Modal(() => Click(wForm, "buttonRemoveBedSetup")).Single());
            wForm.Close();
        }

        [Fact]
        public void UnCheckAll_ClearsEveryFacility_AndClose_ReturnsNoResult()
        {
            Connect();
            InternetRoomSetupForm wForm = open(10);

            Click(wForm, "buttonUnCheckAll");
            Assert.Empty(Get<CheckedListBox>(wForm, "checkedListBoxFacilities").CheckedItems);

            Click(wForm, "buttonClose");
            // A form opened with Show is disposed when it closes, so the close button ends the
            // dialog without an OK result.
            Assert.True(wForm.IsDisposed);
            Assert.NotEqual(DialogResult.OK, wForm.DialogResult);
        }

        [Fact]
        public void Save_ReturnsWhatWasEdited()
        {
            Connect();
            InternetRoomSetupForm wForm = open(10);
            CheckedListBox wFacilities = Get<CheckedListBox>(wForm, "checkedListBoxFacilities");
            wFacilities.SetItemChecked(wFacilities.Items.IndexOf("Bath"), false);
            wFacilities.SetItemChecked(wFacilities.Items.IndexOf("Balcony"), true);
            // The surrounding spaces check that the saved description is trimmed.
            setText(wForm, "richTextBoxDescription", " New description ");
            setText(wForm, "richTextBoxChildrenPolicy", "No children");
            setText(wForm, "textBoxSize", "50.5");
            Get<CheckBox>(wForm, "checkBoxSmoking").Checked = true;
            setText(wForm, "textBoxMinNights", "3");
            // An empty max nights box saves as 0.
            setText(wForm, "textBoxMaxNights", "");
            setText(wForm, "textBoxBookLeadTime", "4");
            setText(wForm, "textBoxTurnoverDays", "2");
            setText(wForm, "textBoxDefaultPrice", "85.50");
            setText(wForm, "comboBoxMaxDaysNotice", "120");
            // Index 0 and index 1 save as false and true respectively.
            Get<ComboBox>(wForm, "comboBoxAllowRTB").SelectedIndex = 0;
            Get<ComboBox>(wForm, "comboBoxAllowLead").SelectedIndex = 1;
            // A bathroom needs no bed or persons.
            Click(wForm, "buttonAddBedSetup");
            DataGridViewRow wBathroom = grid(wForm).Rows[2];
            wBathroom.Cells[2].Value = "1";
            wBathroom.Cells[3].Value = "3";
            wBathroom.Cells[4].Value = "Bathroom";

            // An empty list means the save raised no message box, so every field passed
            // validation.
            Assert.Empty(Modal(() => Click(wForm, "buttonSave")));

            Assert.Equal(DialogResult.OK, wForm.DialogResult);
            Assert.Equal("New description", wForm.ProductTypeDescription);
            Assert.Equal("No children", wForm.ChildPolicy);
            Assert.Equal(new[] { "Balcony", "Wi-Fi" }, wForm.SelectedFacilities.Select(f => f.Description).OrderBy(d => d));
            // The new bathroom row saves with an empty bed type, 0 persons and No turned into
            // False; every setup carries the room type ID 10.
            Assert.Equal(new[] { "Double 2 1 1 Bedroom True 10", "Twin 2 1 2 Bedroom False 10", " 0 1 3 Bathroom False 10" },
                wForm.RoomTypeSetup.Select(s => string.Join(" ", s.Description, s.Pax, s.Quantity, s.SubRoomNo, s.SubRoomType, s.PrivateBathroom, s.ProductTypeID)));
            Assert.Equal(new object[] { true, 50.5, 3, 0, 4, 2, 85.50m, 120, false, true },
                new object[] { wForm.Smoking, wForm.FloorSize, wForm.MinNights, wForm.MaxNights, wForm.BookingLeadTime, wForm.TurnoverDays,
                    wForm.DefaultPrice, wForm.MaxDaysNotice, wForm.AllowRTBMaxNights, wForm.AllowRTBLeadTime });
        }

        [Fact]
        public void Save_OnBadInput_ShowsWhatIsWrong_AndStaysOpen()
        {
            Connect();
            InternetRoomSetupForm wForm = open(10);
            setText(wForm, "textBoxSize", "large");
            // Element 0 of a captured window is its title and element 1 is the message box's
            // message.
            Assert.Equal("Enter a valid value for room FloorSize", Modal(() => Click(wForm, "buttonSave")).Single().Split('\n')[1]);
            setText(wForm, "textBoxSize", "42.5");
            foreach (string wBox in new[] { "textBoxBookLeadTime", "textBoxDefaultPrice" })
            {
                string wShown = text(wForm, wBox);
                setText(wForm, wBox, "two");
                // Substring(7) drops the "textBox" prefix, so textBoxBookLeadTime gives
                // BookLeadTime; the shown text is restored after each case.
                Assert.Equal("Enter a valid value for room " + wBox.Substring(7), Modal(() => Click(wForm, "buttonSave")).Single().Split('\n')[1]);
                setText(wForm, wBox, wShown);
            }

            Click(wForm, "buttonAddBedSetup");
            DataGridViewRow wRow = grid(wForm).Rows[2];
            // The cases act on the same new row in turn: each value fixes the previous error and
            // exposes the next, ending with sub room 2 being both Twin's Bedroom and this Living
            // room.
            foreach (var wCase in new[]
            {
                new { Cell = 0, Value = "", Message = "Specify sub room type for all room setups" },
                new { Cell = 4, Value = "Living room", Message = "bed type not specified for Living room" },
                new { Cell = 0, Value = "Sofa Bed", Message = "occupancy  not specified for Living room" },
                new { Cell = 1, Value = "1", Message = "quantity not specified for Living room" },
                new { Cell = 2, Value = "1", Message = "Sub room numbers  not specified for Living room" },
                new { Cell = 3, Value = "2", Message = "sub room types does not match for sub room 2" },
            })
            {
                wRow.Cells[wCase.Cell].Value = wCase.Value;
                Assert.Equal(wCase.Message, Modal(() => Click(wForm, "buttonSave")).Single().Split('\n')[1]);
                Assert.False(wForm.IsDisposed);
                Assert.NotEqual(DialogResult.OK, wForm.DialogResult);
            }
            wForm.Close();
        }

        [Fact]
        public void Save_WhereTheDecimalSeparatorIsAComma_KeepsTheShownPrice()
        {
            Connect();
            CultureInfo wCulture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a comma as the decimal separator, and restoring the culture
            // in finally keeps it from leaking into later tests, which run one at a time.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                InternetRoomSetupForm wForm = open(10);
                Click(wForm, "buttonSave");
                // The shown "185.00" must come back as 185, not 18500, which is what reading the
                // point as a thousands separator would give.
                Assert.Equal(185m, wForm.DefaultPrice);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = wCulture;
            }
        }

        [Fact]
        public void TwoDialogs_EachReturnTheirOwnValues()
        {
            Connect();
            // Both dialogs are open at once, so each must keep its own values in its own instance.
            InternetRoomSetupForm wFirst = open(10);
            Click(wFirst, "buttonSave");
            InternetRoomSetupForm wSecond = open(20);
            Click(wSecond, "buttonSave");

            Assert.Equal(new object[] { 42.5, false, 2, 2 }, new object[] { wFirst.FloorSize, wFirst.Smoking, wFirst.SelectedFacilities.Count, wFirst.RoomTypeSetup.Count });
            // Room type 20's blank max days notice saves as -1, whereas a blank max nights box
            // saves as 0.
            Assert.Equal(new object[] { 18.0, true, 1, 0, -1 }, new object[] { wSecond.FloorSize, wSecond.Smoking, wSecond.SelectedFacilities.Count, wSecond.RoomTypeSetup.Count, wSecond.MaxDaysNotice });
        }
    }
}
