/*
 * Holds one row of the Athlete table as settable properties with no behaviour. The Table attribute
 * gives that name rather than the class name. ID, RaceID and TeamID are long.
 */
using System;

namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("Athlete")]
    public class Athlete2
    {
        public long ID { get; set; }
        public long RaceID { get; set; }
        public int BibNumber { get; set; }
        public int AthleteType { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public DateTime DOB { get; set; }
        /// <summary>
        /// Sex and TShirtSize are bytes holding 0 to 255. A string value, such as Ath_Sex of the
        /// other Athlete class, must be converted before it can be stored here.
        /// </summary>
        public byte Sex { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public bool PreRegistered { get; set; }
        public byte TShirtSize { get; set; }
        public bool WonPrize { get; set; }
        public long TeamID { get; set; }
        public short Class { get; set; }
        public bool Disqualified { get; set; }
        public bool DNF { get; set; }
        public bool DNS { get; set; }
        public int WebID { get; set; }
        public string Notes { get; set; }
        public string AnnouncerNotes { get; set; }
        public DateTime ChipStartDateTime { get; set; }
        public long RunSignUp_ID { get; set; }
        public string AthleteIDNo { get; set; }
        public long RaceRoster_ID { get; set; }
        public long RaceEntry_ID { get; set; }
    }
}
