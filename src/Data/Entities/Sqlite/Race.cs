/*
 * Holds one row of the Race table as settable properties with no behaviour of its own. Besides
 * core details such as name, date, distance and location, most properties form groups that share a
 * name prefix before an underscore. Each group holds ids, URL strings and account strings, and
 * nothing in the class checks or links these values.
 */
using System;

namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("Race")]
    internal class Race
    {
        public long ID { get; set; }
        public string RaceName { get; set; }
        /// <summary>
        /// RaceDate and StartDateTime are separate non-nullable DateTime values. Nothing here keeps
        /// their dates in step, and an unset one holds default(DateTime).
        /// </summary>
        public DateTime RaceDate { get; set; }
        public int Distance { get; set; }
        public string RaceDirector { get; set; }
        public string RaceDirectorPhone { get; set; }
        public string RaceDirectorEmail { get; set; }
        public string StreetAddress { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// Laps, IsLapRace and TrackRace are independent values, so a race can carry a nonzero Laps
        /// while IsLapRace is false unless the filling code prevents it.
        /// </summary>
        public int Laps { get; set; }
        public bool TrackRace { get; set; }
        public DateTime StartDateTime { get; set; }
        public string Notes { get; set; }
        public int WebID { get; set; }
        /// <summary>
        /// RegistrationFee is decimal, so an amount like 25.50 is kept exactly rather than as a
        /// binary fraction.
        /// </summary>
        public decimal RegistrationFee { get; set; }
        public bool ShowOnEventCalendar { get; set; }
        public string RegistrationNotes { get; set; }
        public string WebsiteNotes { get; set; }
        public bool TeamScoring { get; set; }
        /// <summary>
        /// Members and Displacers are plain ints beside the TeamScoring flag, and the class sets no
        /// range for them.
        /// </summary>
        public int Members { get; set; }
        public int Displacers { get; set; }
        public bool IsLapRace { get; set; }
        /// <summary>
        /// TieBreaker is a byte, holding 0 to 255.
        /// </summary>
        public byte TieBreaker { get; set; }
        public int HyTekRaceNo { get; set; }
        public int HyTekRoundNo { get; set; }
        public int HyTekSectionNo { get; set; }
        public long RunSignUp_RaceID { get; set; }
        public string RunSignUp_URL { get; set; }
        public long RunSignUp_EventID { get; set; }
        public string RunSignUp_EmailAccount { get; set; }
        public string RunSignUp_Password { get; set; }
        public string RunSignUp_TimeZone { get; set; }
        public string Country { get; set; }
        public bool ResultsByChipTime { get; set; }
        public string TFRRS_MeetUsername { get; set; }
        public string TFRRS_MeetPassword { get; set; }
        public string TFRRS_MeetID { get; set; }
        public string TFRRS_MeetName { get; set; }
        /// <summary>
        /// The dates in this prefix group are strings rather than DateTime, so no parsing or format
        /// check happens here.
        /// </summary>
        public string TFRRS_MeetDateBegin { get; set; }
        public string TFRRS_MeetDateEnd { get; set; }
        public string TFRRS_MeetSport { get; set; }
        public string TFRRS_MeetVenue { get; set; }
        public string TFRRS_MeetHost { get; set; }
        public string TFRRS_MeetReferee { get; set; }
        public string TFRRS_MeetTimer { get; set; }
        public string TFRRS_MeetStarter { get; set; }
        public string TFRRS_MeetURL { get; set; }
        public string TFRRS_MeetURLNonCollegiate { get; set; }
        public string TFRRS_RaceCourseConditions { get; set; }
        public string TFRRS_RaceWeather { get; set; }
        public string TFRRS_RaceTemperature { get; set; }
        public string TFRRS_RaceWindSpeed { get; set; }
        public string RaceRoster_RaceID { get; set; }
        public string RaceRoster_URL { get; set; }
        public long RaceRoster_SubEventID { get; set; }
        public string RaceRoster_EmailAccount { get; set; }
        public string RaceRoster_Password { get; set; }
        public string ArrowURL { get; set; }
        public long ArrowId { get; set; }
        public DateTime DivisionsDate { get; set; }
        public bool IAAFRoundTimesUp { get; set; }
        public long RaceEntry_EventID { get; set; }
        public string RaceEntry_URL { get; set; }
        public long RaceEntry_CategoryID { get; set; }
        public string RaceEntry_EmailAddress { get; set; }
        public string RaceEntry_Password { get; set; }
        public string TFRRS_MeetNameField { get; set; }
    }
}
