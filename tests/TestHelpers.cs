using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SdlBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SulUtils.Tests
{
    /// <summary>
    /// Connects SdlDB to the server stand-in over a copy of TestData.xml, as the start does, and
    /// reaches into the dialogs the way a user would.
    /// </summary>
    internal static class TestHelpers
    {
        public static string DataFile;
        public static string OutboxFile;

        public static void Connect(int pUserID = 1)
        {
            string wFolder = Path.Combine(Path.GetTempPath(), "SulUtilsTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(wFolder);
            DataFile = Path.Combine(wFolder, "ServerData.xml");
            OutboxFile = Path.Combine(wFolder, "SmsOutbox.txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData.xml"), DataFile);
            SdlDB.Connect(new Stubs.XmlSemperServer(DataFile, OutboxFile), pUserID);
        }

        public static T Get<T>(object pForm, string pField)
        {
            return (T)pForm.GetType().GetField(pField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pForm);
        }

        public static void Click(object pForm, string pButton)
        {
            Get<Button>(pForm, pButton).PerformClick();
        }

        /// <summary>
        /// Raises a control's event as a user's action does, through its protected On method.
        /// </summary>
        public static void Raise(Control pControl, string pOnMethod, EventArgs pArgs)
        {
            pControl.GetType().GetMethod(pOnMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pControl, new object[] { pArgs });
        }

        /// <summary>
        /// Runs pAction. Each modal window that it opens (a dialog or a message box) is read into
        /// the answer and then handed to pHandle, which by default closes it.
        /// </summary>
        public static List<string> Modal(Action pAction, Action<Form> pHandle = null)
        {
            List<string> wSeen = new List<string>();
            HashSet<Form> wHandled = new HashSet<Form>();
            Timer wTimer = new Timer { Interval = 50 };
            wTimer.Tick += (s, e) =>
            {
                foreach (Form wForm in Application.OpenForms.Cast<Form>().ToList())
                    if (wForm.Modal && wForm.Visible && wHandled.Add(wForm))
                    {
                        wSeen.Add(describe(wForm));
                        // Posted, so that a window that it opens in turn is handled too.
                        wForm.BeginInvoke(pHandle ?? (f => f.Close()), wForm);
                    }
            };
            wTimer.Start();
            try
            {
                pAction();
            }
            finally
            {
                wTimer.Dispose();
            }
            return wSeen;
        }

        // The window's title and the texts that it shows, a message box's message among them.
        private static string describe(Control pControl)
        {
            FieldInfo wMessage = pControl.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string wText = pControl.Text + (wMessage != null ? "\n" + wMessage.GetValue(pControl) : "");
            return pControl.Controls.Cast<Control>().Aggregate(wText, (t, c) => t + "\n" + describe(c));
        }
    }
}
