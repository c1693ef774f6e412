/*
 * Holds one TeamResults row with no behaviour. Its IDs are int, its rank, qualified and displacer
 * fields are short (holding -32768 to 32767), and AverageFinishTime is a string.
 */
namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("TeamResults")]
    internal class TeamResults
    {
        public int TeamID { get; set; }
        public int AthleteID { get; set; }
        public int TeamTotalScore { get; set; }
        public short TeamRank { get; set; }
        public short TeamQualified { get; set; }
        public int Finishers { get; set; }
        public int AthletesOverallRank { get; set; }
        public short AthletesTeamPlacing { get; set; }
        public short AthleteQualified { get; set; }
        public short AthletesDisplacer { get; set; }
        public int RaceID { get; set; }
        public int AthleteScore { get; set; }
        public string AverageFinishTime { get; set; }

    }
}
