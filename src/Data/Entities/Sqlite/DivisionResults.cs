/*
 * Holds one DivisionResults row with plain properties. FinishTime, Pace and Speed are strings, so
 * ordering them compares text, and "10:00" sorts before "9:59".
 */
namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("DivisionResults")]
    internal class DivisionResults
    {
        public long RaceID { get; set; }
        public long DivisionID { get; set; }
        public int Place { get; set; }
        public int OverallPlace { get; set; }
        public long AthleteID { get; set; }
        public string FinishTime { get; set; }
        public string Pace { get; set; }
        public string Speed { get; set; }
        public int LapsCompleted { get; set; }
        public int MaximumPlace { get; set; }
        public bool IsHighestDivision { get; set; }
    }
}
