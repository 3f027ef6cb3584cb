/*
 * Checks the refunds dialog against the stub's test data: opening it lists only refunds stored
 * with a positive amount, and Save makes them negative, writes the data file and leaves nothing to
 * fix.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SulUtils.Tests.TestHelpers;

namespace SulUtils.Tests
{
    public class RefundsFixTests
    {
        /// <summary>
        /// Drops blank lines and the second word of each line, the date, so the expected rows read
        /// the same under any culture's date format.
        /// </summary>
        private static string[] shown(Form pForm)
        {
            return Get<TextBox>(pForm, "DisplayTextBox").Lines.Where(l => l.Length > 0)
                .Select(l => string.Join(" ", l.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Where((w, i) => i != 1))).ToArray();
        }

        [Fact]
        public void Opening_ListsTheRefundsStoredAsPositive_AndNoOthers()
        {
            Connect();
            SuhRefundsFix wForm = new SuhRefundsFix();

            Assert.Equal(new[] { "2 Bob 20.00", "4 Dee 40.50" }, shown(wForm));
        }

        [Fact]
        public void Save_FixesThem_SavesTheData_AndShowsThatNoneAreLeft()
        {
            Connect();
            SuhRefundsFix wForm = new SuhRefundsFix();
            wForm.Show();

            Assert.Contains("2 refund(s) fixed.", Modal(() => Click(wForm, "SaveButton")).Single());

            Assert.Equal(new[] { "There are no refunds to fix." }, Get<TextBox>(wForm, "DisplayTextBox").Lines.Where(l => l.Length > 0));
            // A new server reads the data file from disk again, so this checks what Save wrote
            // there, not the dialog's copy in memory.
            SdlBase.SemperWCF.ISemperServer wReloaded = new Stubs.XmlSemperServer(DataFile, OutboxFile);
            Assert.Empty(wReloaded.GetRefundsToFix());
            Assert.Contains("Amount=\"-40.50\"", System.IO.File.ReadAllText(DataFile));
            wForm.Close();
        }
    }
}
