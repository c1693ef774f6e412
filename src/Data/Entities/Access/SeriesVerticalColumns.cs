/*
 * Property bag with the same Event_ptr, Mult_ptr and Rnd_ltr members as SeriesHorizontal, plus
 * flight_no and forty numbered distance ints.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class SeriesVerticalColumns
	{
		public int Event_ptr { get; set; }

		public int Mult_ptr { get; set; }

		public int flight_no { get; set; }

		public string Rnd_ltr { get; set; }

		/// <summary>
		/// h1_dist to h40_dist are forty separate int properties rather than a collection, so code
		/// reading them by position must name each one or use reflection, and there is no slot past
		/// the fortieth. They are ints while SeriesHorizontal.Res_dist is a double, so copying
		/// between the two shapes needs an explicit conversion.
		/// </summary>
		public int h1_dist { get; set; }

		public int h2_dist { get; set; }

		public int h3_dist { get; set; }

		public int h4_dist { get; set; }

		public int h5_dist { get; set; }

		public int h6_dist { get; set; }

		public int h7_dist { get; set; }

		public int h8_dist { get; set; }

		public int h9_dist { get; set; }

		public int h10_dist { get; set; }

		public int h11_dist { get; set; }

		public int h12_dist { get; set; }

		public int h13_dist { get; set; }

		public int h14_dist { get; set; }

		public int h15_dist { get; set; }

		public int h16_dist { get; set; }

		public int h17_dist { get; set; }

		public int h18_dist { get; set; }

		public int h19_dist { get; set; }

		public int h20_dist { get; set; }

		public int h21_dist { get; set; }

		public int h22_dist { get; set; }

		public int h23_dist { get; set; }

		public int h24_dist { get; set; }

		public int h25_dist { get; set; }

		public int h26_dist { get; set; }

		public int h27_dist { get; set; }

		public int h28_dist { get; set; }

		public int h29_dist { get; set; }

		public int h30_dist { get; set; }

		public int h31_dist { get; set; }

		public int h32_dist { get; set; }

		public int h33_dist { get; set; }

		public int h34_dist { get; set; }

		public int h35_dist { get; set; }

		public int h36_dist { get; set; }

		public int h37_dist { get; set; }

		public int h38_dist { get; set; }

		public int h39_dist { get; set; }

		public int h40_dist { get; set; }
	}
}
