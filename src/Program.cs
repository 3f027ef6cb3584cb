using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SdlBase;
using SdlBase.SemperWCF;

namespace SulUtils
{
    /// <summary>
    /// Opens the dialog that the first argument names, connected to the server that App.config
    /// names.
    /// </summary>
    public static class Program
    {
        private const string Usage = "Usage: SulUtils.exe Reminders | RefundsFix | RoomSetup <ProductTypeID>";

        [STAThread]
        public static int Main(string[] args)
        {
            int wProductTypeID = 0;
            string wDialog = args.Length > 0 ? args[0] : string.Empty;
            if (!(args.Length == 1 && (wDialog == "Reminders" || wDialog == "RefundsFix")
                || args.Length == 2 && wDialog == "RoomSetup" && int.TryParse(args[1], out wProductTypeID)))
            {
                Console.WriteLine(Usage);
                return 1;
            }

            // The server is the stand-in in stubs/, and signing in is a stand-in too: the active
            // user is the one that App.config names.
            SdlDB.Connect(new Stubs.XmlSemperServer(settingPath("DataFile"), settingPath("SmsOutbox")),
                int.Parse(ConfigurationManager.AppSettings["UserID"]));
            Application.EnableVisualStyles();

            if (wDialog == "Reminders")
                Application.Run(new SuhReminders());
            else if (wDialog == "RefundsFix")
                Application.Run(new SuhRefundsFix());
            else
                return roomSetup(wProductTypeID);
            return 0;
        }

        // A file named in App.config, beside the .exe unless the setting is a full path.
        private static string settingPath(string pKey)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings[pKey]);
        }

        /// <summary>
        /// Opens the room type in the Room Setup dialog and, after Save, prints what the dialog
        /// returns.
        /// </summary>
        private static int roomSetup(int pProductTypeID)
        {
            WebRoomType wRoomType = SdlDB.DBServer.GetWebRoomType(pProductTypeID);
            if (wRoomType == null)
            {
                Console.WriteLine("There is no room type " + pProductTypeID);
                return 1;
            }

            InternetRoomSetupForm wForm = new InternetRoomSetupForm(wRoomType);
            if (wForm.ShowDialog() != DialogResult.OK)
                return 0;

            Console.WriteLine("ProductTypeDescription: " + wForm.ProductTypeDescription);
            Console.WriteLine("ChildPolicy: " + wForm.ChildPolicy);
            Console.WriteLine("SelectedFacilities: " + string.Join(", ", wForm.SelectedFacilities.Select(f => f.Description)));
            Console.WriteLine("RoomTypeSetup: " + string.Join("; ", wForm.RoomTypeSetup.Select(s =>
                string.Join(" ", s.Description, s.Pax, s.Quantity, s.SubRoomNo, s.SubRoomType, s.PrivateBathroom ? "Yes" : "No"))));
            Console.WriteLine("Smoking: " + wForm.Smoking);
            Console.WriteLine("FloorSize: " + wForm.FloorSize);
            Console.WriteLine("MinNights: " + wForm.MinNights);
            Console.WriteLine("MaxNights: " + wForm.MaxNights);
            Console.WriteLine("BookingLeadTime: " + wForm.BookingLeadTime);
            Console.WriteLine("MaxDaysNotice: " + wForm.MaxDaysNotice);
            Console.WriteLine("TurnoverDays: " + wForm.TurnoverDays);
            Console.WriteLine("DefaultPrice: " + wForm.DefaultPrice);
            Console.WriteLine("AllowRTBMaxNights: " + wForm.AllowRTBMaxNights);
            Console.WriteLine("AllowRTBLeadTime: " + wForm.AllowRTBLeadTime);
            return 0;
        }
    }
}
