// Stand-in for the hotel's server, which the real program reaches over WCF, and for its SMS
// gateway. It answers ISemperServer in-process from an XML data file (stubs/ServerData.xml,
// copied beside the .exe), saves that file when refunds are fixed, and appends each SMS to an
// outbox file instead of sending it.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SdlBase.SemperWCF;

namespace Stubs
{
    public class XmlSemperServer : ISemperServer
    {
        private readonly string mDataFile;
        private readonly string mOutboxFile;
        private readonly XElement mData;

        public XmlSemperServer(string pDataFile, string pOutboxFile)
        {
            mDataFile = pDataFile;
            mOutboxFile = pOutboxFile;
            mData = XElement.Load(pDataFile);
        }

        public SdlVenueInfo GetActiveVenue()
        {
            XElement wVenue = mData.Element("Venue");
            return new SdlVenueInfo
            {
                BirthdayMessage = text(wVenue, "BirthdayMessage"),
                BirthdayEmailSubject = text(wVenue, "BirthdayEmailSubject"),
                AnniversaryMessage = text(wVenue, "AnniversaryMessage"),
                AnniversaryEmailSubject = text(wVenue, "AnniversaryEmailSubject")
            };
        }

        public List<int> GetUserFunctionRights(int pUserID)
        {
            return mData.Elements("User").Where(u => (int)u.Attribute("UserID") == pUserID)
                .SelectMany(u => u.Elements("Right")).Select(r => (int)r).ToList();
        }

        public List<Structs.BirthdaysStruct> GetBirthdays(DateTime pFrom, DateTime pTo)
        {
            return yearlyDays("BirthDate", pFrom, pTo.AddDays(1)).Select(o => new Structs.BirthdaysStruct
            {
                ContactID = (int)o.Contact.Attribute("ContactID"), GuestName = text(o.Contact, "Name"), BirthDate = o.Date, Age = o.Age,
                EmailAddress = text(o.Contact, "Email"), BlackListed = blackListed(o.Contact), LastVisitDate = lastVisit(o.Contact), Visits = (int?)o.Contact.Attribute("Visits") ?? 0
            }).ToList();
        }

        public List<Structs.AnniversariesStruct> GetAnniversaries(DateTime pFrom, DateTime pTo)
        {
            return yearlyDays("Anniversary", pFrom, pTo).Select(o => new Structs.AnniversariesStruct
            {
                ContactID = (int)o.Contact.Attribute("ContactID"), GuestName = text(o.Contact, "Name"), AnniversaryDate = o.Date, Age = o.Age,
                EmailAddress = text(o.Contact, "Email"), BlackListed = blackListed(o.Contact), LastVisitDate = lastVisit(o.Contact), Visits = (int?)o.Contact.Attribute("Visits") ?? 0
            }).ToList();
        }

        public string GetContactEmail(int pContactID)
        {
            return text(contact(pContactID), "Email");
        }

        public Structs.ContactStruct GetContact(int pContactID)
        {
            XElement wContact = contact(pContactID);
            return new Structs.ContactStruct
            {
                GuestName = text(wContact, "Name"),
                EmailAddress = text(wContact, "Email"),
                MobileNumber = text(wContact, "Mobile"),
                BirthDate = (DateTime?)wContact.Attribute("BirthDate") ?? SqlDateTime.MinValue.Value,
                AnniversaryDate = (DateTime?)wContact.Attribute("Anniversary") ?? SqlDateTime.MinValue.Value
            };
        }

        public void SendSMS(string pMobileNumber, string pMessage)
        {
            File.AppendAllText(mOutboxFile, DateTime.Now.ToString("s") + "\t" + pMobileNumber + "\t" + pMessage + Environment.NewLine);
        }

        /// <summary>
        /// Null when there is no room type with that ID.
        /// </summary>
        public WebRoomType GetWebRoomType(int pProductTypeID)
        {
            XElement wRoom = mData.Elements("RoomType").FirstOrDefault(r => (int)r.Attribute("ProductTypeID") == pProductTypeID);
            if (wRoom == null)
                return null;

            List<int> wFacilityIDs = wRoom.Elements("Facility").Select(f => (int)f.Attribute("ID")).ToList();
            return new WebRoomType
            {
                ProductTypeID = pProductTypeID,
                ProductTypeName = text(wRoom, "Name"),
                ProductTypeDescription = (string)wRoom.Element("Description") ?? string.Empty,
                ChildPolicy = (string)wRoom.Element("ChildPolicy") ?? string.Empty,
                BookingComRoomTypeID = (int)wRoom.Attribute("BookingComRoomTypeID"),
                FloorSize = (double)wRoom.Attribute("FloorSize"),
                Smoking = (bool)wRoom.Attribute("Smoking"),
                MinNights = (int)wRoom.Attribute("MinNights"),
                MaxNights = (int)wRoom.Attribute("MaxNights"),
                BookingLeadTime = (int)wRoom.Attribute("BookingLeadTime"),
                MaxDaysNotice = (int)wRoom.Attribute("MaxDaysNotice"),
                TurnoverDays = (int)wRoom.Attribute("TurnoverDays"),
                DefaultPrice = (decimal)wRoom.Attribute("DefaultPrice"),
                AllowRTBMaxNights = (bool)wRoom.Attribute("AllowRTBMaxNights"),
                AllowRTBLeadTime = (bool)wRoom.Attribute("AllowRTBLeadTime"),
                Facilities = GetAllRoomTypeFacilities().Where(f => wFacilityIDs.Contains(f.RoomTypeFacilityID)).ToList(),
                BedSetups = wRoom.Elements("BedSetup").Select(b => new WebRoomType.RoomTypeBedSetup
                {
                    ProductTypeID = pProductTypeID,
                    Description = text(b, "Bed"),
                    Pax = (int?)b.Attribute("Pax") ?? 0,
                    Quantity = (int)b.Attribute("Quantity"),
                    SubRoomNo = text(b, "SubRoomNo"),
                    SubRoomType = text(b, "SubRoomType"),
                    PrivateBathroom = (bool?)b.Attribute("PrivateBathroom") ?? false
                }).ToList()
            };
        }

        public List<WebRoomType.RoomTypeFacility> GetAllRoomTypeFacilities()
        {
            return mData.Elements("Facility").Select(f => new WebRoomType.RoomTypeFacility
            {
                RoomTypeFacilityID = (int)f.Attribute("ID"),
                Description = text(f, "Description")
            }).ToList();
        }

        public List<Structs.PaymentStruct> GetRefundsToFix()
        {
            return refundsToFix().Select(p => new Structs.PaymentStruct
            {
                PaymentID = (int)p.Attribute("PaymentID"),
                PaymentDate = (DateTime)p.Attribute("Date"),
                GuestName = text(p, "Guest"),
                Amount = (decimal)p.Attribute("Amount")
            }).ToList();
        }

        public int FixRefunds()
        {
            List<XElement> wRefunds = refundsToFix().ToList();
            foreach (XElement wRefund in wRefunds)
                wRefund.SetAttributeValue("Amount", -(decimal)wRefund.Attribute("Amount"));
            mData.Save(mDataFile);
            return wRefunds.Count;
        }

        // A refund is stored with a negative amount; one stored as positive needs the fix.
        private IEnumerable<XElement> refundsToFix()
        {
            return mData.Elements("Payment").Where(p => text(p, "Type") == "Refund" && (decimal)p.Attribute("Amount") > 0);
        }

        // Each contact whose date, taken as yearly, falls on a day from pFrom up to, not
        // including, pTo, ordered by that day, with the years completed on that day.
        private IEnumerable<(XElement Contact, DateTime Date, int Age)> yearlyDays(string pAttribute, DateTime pFrom, DateTime pTo)
        {
            for (DateTime wDay = pFrom.Date; wDay < pTo.Date; wDay = wDay.AddDays(1))
                foreach (XElement wContact in mData.Elements("Contact"))
                {
                    DateTime? wDate = (DateTime?)wContact.Attribute(pAttribute);
                    if (wDate.HasValue && wDate.Value.Month == wDay.Month && wDate.Value.Day == wDay.Day)
                        yield return (wContact, wDate.Value, wDay.Year - wDate.Value.Year);
                }
        }

        private XElement contact(int pContactID)
        {
            return mData.Elements("Contact").First(c => (int)c.Attribute("ContactID") == pContactID);
        }

        private static string text(XElement pElement, string pAttribute)
        {
            return (string)pElement.Attribute(pAttribute) ?? string.Empty;
        }

        private static string blackListed(XElement pContact)
        {
            return ((bool?)pContact.Attribute("BlackListed") ?? false) ? "Yes" : "No";
        }

        // A contact who never visited has SqlDateTime.MinValue, 1 January 1753.
        private static DateTime lastVisit(XElement pContact)
        {
            return (DateTime?)pContact.Attribute("LastVisit") ?? SqlDateTime.MinValue.Value;
        }
    }
}
