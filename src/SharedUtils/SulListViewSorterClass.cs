/*
 * Sorts a ListView when a column header is clicked: SortListView builds a new comparer for each
 * click, holding the column, the kind of data and the direction, sets it as the list's
 * ListViewItemSorter and sorts. Compare then reads the shown text of that column in both items and
 * parses it by kind before comparing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SharedUtils
{
    /// <summary>
    /// Sorts a ListView by one column, compared as the list shows it. A second click on the same
    /// column reverses the order. A blank or unreadable number or date sorts first.
    /// </summary>
    public class SulListViewSorterClass : IComparer
    {
        public enum dataType { strCol, intCol, dateCol }

        private readonly int mColumn;
        private readonly dataType mType;
        private readonly int mOrder;

        private SulListViewSorterClass(int pColumn, dataType pType, int pOrder)
        {
            mColumn = pColumn;
            mType = pType;
            mOrder = pOrder;
        }

        public static void SortListView(object sender, int column, dataType type)
        {
            ListView wListView = (ListView)sender;
            SulListViewSorterClass wCurrent = wListView.ListViewItemSorter as SulListViewSorterClass;
            // A click on the column the list is already sorted by flips the order from 1 to -1 or
            // back. Any other column, or a list with no sorter of this class yet, starts ascending
            // at 1.
            int wOrder = wCurrent != null && wCurrent.mColumn == column ? -wCurrent.mOrder : 1;
            wListView.ListViewItemSorter = new SulListViewSorterClass(column, type, wOrder);
            wListView.Sort();
        }

        public int Compare(object x, object y)
        {
            string wX = ((ListViewItem)x).SubItems[mColumn].Text;
            string wY = ((ListViewItem)y).SubItems[mColumn].Text;
            switch (mType)
            {
                case dataType.intCol:
                    // Multiplying by mOrder, 1 or -1, turns the result round for a descending
                    // sort; 9 against 26 gives -1, so descending gives 1.
                    return mOrder * toNumber(wX).CompareTo(toNumber(wY));
                case dataType.dateCol:
                    return mOrder * toDate(wX).CompareTo(toDate(wY));
                default:
                    // Text compares by the current culture's rules, not by character codes.
                    return mOrder * string.Compare(wX, wY, StringComparison.CurrentCulture);
            }
        }

        private static decimal toNumber(string pText)
        {
            decimal wValue;
            // Parses with the current culture. decimal.MinValue is below every readable number, so
            // a blank cell sorts first ascending and last when reversed.
            return decimal.TryParse(pText, out wValue) ? wValue : decimal.MinValue;
        }

        private static DateTime toDate(string pText)
        {
            DateTime wValue;
            // As with numbers: the current culture reads the short dates the list shows, and a
            // blank date becomes DateTime.MinValue, so it sorts first ascending.
            return DateTime.TryParse(pText, out wValue) ? wValue : DateTime.MinValue;
        }
    }
}
