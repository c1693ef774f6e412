/*
 * Property bag with no logic; Start_time and am_pm are separate strings, so any combined time has
 * to be assembled by the code that reads them.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class Sessitem
	{
		public int Sess_order { get; set; }

		public int Sess_ptr { get; set; }

		public int Event_ptr { get; set; }

		public int Multi_ptr { get; set; }

		public string Sess_rnd { get; set; }

		public string Rept_type { get; set; }

		public string Start_time { get; set; }

		public string am_pm { get; set; }

		/// <summary>
		/// Timed_finalheats and Delay_seconds are decimals, so both can hold fractional values.
		/// </summary>
		public decimal Timed_finalheats { get; set; }

		public decimal Delay_seconds { get; set; }

		public bool Alt_With { get; set; }

		public int AltEvent_no { get; set; }

		public string AltEvent_ltr { get; set; }

		public string Note_desc { get; set; }
	}
}
