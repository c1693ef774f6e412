/*
 * Holds one row keyed by Event_ptr, Mult_ptr and Ath_no, plus two string and two int values, with
 * no behaviour.
 */
namespace MeetRegister.Data.Entities.Access
{
    internal class SeriesVertical
    {
        public int Event_ptr { get; set; }
        public int Mult_ptr { get; set; }
        public int Ath_no { get; set; }
        public string Rnd_ltr { get; set; }
        public string Res_xx { get; set; }
        public int res_col { get; set; }
        public int res_dist { get; set; }
    }
}
