/*
 * Plain data holder for one division of a race, with an age range, a gender code and ordering
 * values.
 */
namespace MeetRegister.Data
{
    internal class Divisions
    {
        public long ID { get; set; }
        public long RaceID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Byte type limits each age bound to 0 through 255.
        /// </summary>
        public byte AgeFrom { get; set; }
        public byte AgeTo { get; set; }
        public int OverallWinnerDepth { get; set; }
        public int SortOrder { get; set; }
        public byte Gender { get; set; }
    }
}
