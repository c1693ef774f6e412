/*
 * Maps one Divisions table row. AgeFrom, AgeTo and Gender are bytes holding 0 to 255, and nothing
 * ensures AgeFrom does not exceed AgeTo.
 */
namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("Divisions")]
    internal class SQLiteDivisions
    {
        public long ID { get; set; }
        public long RaceID { get; set; }
        public string Description { get; set; }
        public byte AgeFrom { get; set; }
        public byte AgeTo { get; set; }
        public int OverallWinnerDepth { get; set; }
        public int SortOrder { get; set; }
        public byte Gender { get; set; }
    }
}
