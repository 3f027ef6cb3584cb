using System.Windows.Forms;

namespace SdlBase
{
    public static class SdlCache
    {
        /// <summary>
        /// True when the active user holds the function right, as the server has it. Otherwise a
        /// message owned by pOwner tells the user so, and the answer is false.
        /// </summary>
        public static bool ActiveUserMayExecute(int pFunctionID, Form pOwner)
        {
            if (SdlDB.DBServer.GetUserFunctionRights(SdlDB.ActiveUserID).Contains(pFunctionID))
                return true;

            MessageBox.Show(pOwner, string.Format(SdlResources.getValue("strNoRight"), pFunctionID), SdlResources.getValue("strPermission"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return false;
        }
    }
}
