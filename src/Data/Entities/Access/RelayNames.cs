/*
 * Property bag sharing Event_ptr, Team_no, Team_ltr and Relay_no with Relay, and adding Ath_no,
 * Pos_no and Event_round.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class RelayNames
	{
		public int Event_ptr { get; set; }

		public int Team_no { get; set; }

		public string? Team_ltr { get; set; }

		public int Ath_no { get; set; }

		public int Pos_no { get; set; }

		public string? Event_round { get; set; }

		public int Relay_no { get; set; }
	}
}
