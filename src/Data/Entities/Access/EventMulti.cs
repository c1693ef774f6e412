/*
 * Plain property bag whose members repeat a subset of Event's names, such as Event_ptr, Event_dist
 * and Event_stroke, plus MultiEvent_no, Mult_ptr and Multi_table; nothing here ties an instance to
 * an Event.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class EventMulti
	{
		public int MultiEvent_no { get; set; }

		public int Event_ptr { get; set; }

		/// <summary>
		/// Mult_ptr is an int beside the string Multi_table, and both are stored exactly as set.
		/// </summary>
		public int Mult_ptr { get; set; }

		public string Multi_table { get; set; }

		public int Event_dist { get; set; }

		public string Event_stroke { get; set; }

		public string Event_stat { get; set; }

		public string Serp_Type { get; set; }

		public string Trk_Field { get; set; }

		public string Res_Meas { get; set; }

		public int Num_finlanes { get; set; }

		public string Std_lanes { get; set; }

		public string Finheat_order { get; set; }

		public string Comm_1 { get; set; }

		public string Comm_2 { get; set; }

		public bool Is_locked { get; set; }

		public string Locked_by { get; set; }

		public string Locked_list { get; set; }

		public string event_note { get; set; }

		public bool Auto_seed { get; set; }

		public bool add_sponsor { get; set; }

		public string Seed_Meas { get; set; }

		public bool Fin_AwardsPrinted { get; set; }
	}
}
