/*
 * Holds one Splits row and defines value equality over all eight properties, so two instances are
 * Equal only when every column matches. It hashes those same properties for use in sets and
 * dictionaries.
 */
using System;

namespace MeetRegister.Data.Entities.Sqlite
{
    [Table("Splits")]
    internal class Splits : IEquatable<Splits>
    {
        public long ID { get; set; }
        public long AthleteID { get; set; }
        public DateTime SplitDateTime { get; set; }
        public string SplitDescription { get; set; }
        public int Distance { get; set; }
        public int BibNumber { get; set; }
        public long RaceID { get; set; }
        public DateTime PreviousSplitDateTime { get; set; }

        public bool Equals(Splits other)
        {
            // string.Equals is the static form, so two null descriptions compare equal.
            // DateTime.Equals compares ticks only, so two times at the same instant but with a
            // different Kind still match.
            return string.Equals(SplitDescription, other.SplitDescription)
                && ID.Equals(other.ID)
                && AthleteID.Equals(other.AthleteID)
                && SplitDateTime.Equals(other.SplitDateTime)
                && Distance.Equals(other.Distance)
                && BibNumber.Equals(other.BibNumber)
                && RaceID.Equals(other.RaceID)
                && PreviousSplitDateTime.Equals(other.PreviousSplitDateTime);
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return Equals((Splits)obj);
        }
        public override int GetHashCode()
        {
            // Combines every column that Equals compares, so two Splits that are Equal hash alike.
            return HashCode.Combine(ID, AthleteID, SplitDateTime, SplitDescription, Distance, BibNumber, RaceID, PreviousSplitDateTime);
        }
    }
}
