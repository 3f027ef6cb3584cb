using System;
using System.Collections.Generic;

namespace SdlBase.SemperWCF
{
    /// <summary>
    /// The hotel server's contract, as the dialogs call it.
    /// </summary>
    public interface ISemperServer
    {
        SdlVenueInfo GetActiveVenue();
        List<int> GetUserFunctionRights(int pUserID);

        /// <summary>
        /// Contacts whose birthday falls on a day from pFrom to pTo, both included, ordered by that day.
        /// </summary>
        List<Structs.BirthdaysStruct> GetBirthdays(DateTime pFrom, DateTime pTo);

        /// <summary>
        /// Contacts whose anniversary falls on a day from pFrom up to, not including, pTo, ordered by that day.
        /// </summary>
        List<Structs.AnniversariesStruct> GetAnniversaries(DateTime pFrom, DateTime pTo);

        string GetContactEmail(int pContactID);
        Structs.ContactStruct GetContact(int pContactID);
        void SendSMS(string pMobileNumber, string pMessage);

        WebRoomType GetWebRoomType(int pProductTypeID);
        List<WebRoomType.RoomTypeFacility> GetAllRoomTypeFacilities();

        /// <summary>
        /// Refunds stored with a positive amount.
        /// </summary>
        List<Structs.PaymentStruct> GetRefundsToFix();

        /// <summary>
        /// Stores each refund to fix with a negative amount; returns how many were fixed.
        /// </summary>
        int FixRefunds();
    }

    public class SdlVenueInfo
    {
        public string BirthdayMessage { get; set; }
        public string BirthdayEmailSubject { get; set; }
        public string AnniversaryMessage { get; set; }
        public string AnniversaryEmailSubject { get; set; }
    }

    public class WebRoomType
    {
        public class RoomTypeFacility
        {
            public int RoomTypeFacilityID { get; set; }
            public string Description { get; set; }
        }

        public class RoomTypeBedSetup
        {
            public int ProductTypeID { get; set; }
            public string Description { get; set; }
            public int Pax { get; set; }
            public int Quantity { get; set; }
            public string SubRoomNo { get; set; }
            public string SubRoomType { get; set; }
            public bool PrivateBathroom { get; set; }
        }

        public int ProductTypeID { get; set; }
        public string ProductTypeName { get; set; }
        public string ProductTypeDescription { get; set; }
        public string ChildPolicy { get; set; }
        public int BookingComRoomTypeID { get; set; }
        public double FloorSize { get; set; }
        public bool Smoking { get; set; }
        public int MinNights { get; set; }
        public int MaxNights { get; set; }
        public int BookingLeadTime { get; set; }
        public int MaxDaysNotice { get; set; }
        public int TurnoverDays { get; set; }
        public decimal DefaultPrice { get; set; }
        public bool AllowRTBMaxNights { get; set; }
        public bool AllowRTBLeadTime { get; set; }
        public List<RoomTypeFacility> Facilities { get; set; }
        public List<RoomTypeBedSetup> BedSetups { get; set; }
    }

    public static class Structs
    {
        /// <summary>
        /// Age is the years completed on the birthday in the asked range. A contact who never
        /// visited has LastVisitDate SqlDateTime.MinValue (1 January 1753).
        /// </summary>
        public struct BirthdaysStruct
        {
            public int ContactID { get; set; }
            public string GuestName { get; set; }
            public DateTime BirthDate { get; set; }
            public int Age { get; set; }
            public string EmailAddress { get; set; }
            public string BlackListed { get; set; }
            public DateTime LastVisitDate { get; set; }
            public int Visits { get; set; }
        }

        /// <summary>
        /// As BirthdaysStruct, for the wedding anniversary.
        /// </summary>
        public struct AnniversariesStruct
        {
            public int ContactID { get; set; }
            public string GuestName { get; set; }
            public DateTime AnniversaryDate { get; set; }
            public int Age { get; set; }
            public string EmailAddress { get; set; }
            public string BlackListed { get; set; }
            public DateTime LastVisitDate { get; set; }
            public int Visits { get; set; }
        }

        /// <summary>
        /// A date the contact has not given is SqlDateTime.MinValue (1 January 1753).
        /// </summary>
        public struct ContactStruct
        {
            public string GuestName { get; set; }
            public string EmailAddress { get; set; }
            public string MobileNumber { get; set; }
            public DateTime BirthDate { get; set; }
            public DateTime AnniversaryDate { get; set; }
        }

        public struct PaymentStruct
        {
            public int PaymentID { get; set; }
            public DateTime PaymentDate { get; set; }
            public string GuestName { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
