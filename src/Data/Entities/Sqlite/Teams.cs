/*
 * Holds one Teams row with a long ID, name strings, an int RaceID, several prefixed team ids and
 * an ExcludeFromTeamResults flag.
 */
namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("Teams")]
    internal class Teams
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public int RaceID { get; set; }
        public int RunSignUp_TeamId { get; set; }
        public int RaceRoster_TeamID { get; set; }
        public bool ExcludeFromTeamResults { get; set; }
        public long RaceEntry_TeamID { get; set; }
    }
}
