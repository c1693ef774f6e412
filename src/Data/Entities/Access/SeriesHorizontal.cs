/*
 * Eight-member property bag in which Res_dist is a double, the other numbers are ints, and the
 * strings start null.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class SeriesHorizontal
	{
		public int Event_ptr { get; set; }

		public int Mult_ptr { get; set; }

		public int Ath_no { get; set; }

		public string Rnd_ltr { get; set; }

		public double Res_dist { get; set; }

		public string Res_stat { get; set; }

		public string Res_wind { get; set; }

		public int Attempt_no { get; set; }
	}
}
