/*
 * Plain mutable record with no behavior: every member is a public auto-property, so whoever
 * creates or reads an instance supplies and interprets all values, and nothing here checks ranges
 * or links between fields.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
	internal class Event
	{
		public int Event_no { get; set; }

		public string Event_ltr { get; set; }

		public int Event_ptr { get; set; }

		public string Ind_rel { get; set; }

		/// <summary>
		/// Event_sex and Event_gender are two separate strings, and nothing keeps them consistent
		/// with each other.
		/// </summary>
		public string Event_sex { get; set; }

		public string Event_gender { get; set; }

		public int Event_dist { get; set; }

		public string Event_stroke { get; set; }

		/// <summary>
		/// Low_age and High_Age are independent ints, so a low bound above the high one is
		/// accepted; both read 0 when never set.
		/// </summary>
		public int Low_age { get; set; }

		public int High_Age { get; set; }

		public bool Multi_age { get; set; }

		public string Event_stat { get; set; }

		public string Unseeded_stat { get; set; }

		public string Adv_How { get; set; }

		public string Serp_Type { get; set; }

		public string Trk_Field { get; set; }

		public string Seed_Meas { get; set; }

		public string Res_Meas { get; set; }

		public int Event_rounds { get; set; }

		public int Num_prelanes { get; set; }

		public int Num_finlanes { get; set; }

		public string Finals_setup { get; set; }

		public int Heats_infinal { get; set; }

		public int Heats_insemi { get; set; }

		public int Heats_inqtr { get; set; }

		public string Std_lanes { get; set; }

		public bool Auto_seed { get; set; }

		public bool Twoperlane_req { get; set; }

		public string Preheat_order { get; set; }

		public string Finheat_order { get; set; }

		public bool Score_event { get; set; }

		public int Div_no { get; set; }

		public int Relay_size { get; set; }

		public string Comm_1 { get; set; }

		public string Comm_2 { get; set; }

		public string Comm_3 { get; set; }

		public string Comm_4 { get; set; }

		/// <summary>
		/// Entry_fee is a decimal, so sums of fees keep exact cents with no binary floating-point
		/// error.
		/// </summary>
		public decimal Entry_fee { get; set; }

		public bool Is_locked { get; set; }

		public string Locked_by { get; set; }

		public string Event_Type { get; set; }

		public string Locked_list { get; set; }

		public int Rnd1_alleys { get; set; }

		public int Rnd2_alleys { get; set; }

		public int Rnd3_alleys { get; set; }

		public int Rnd4_alleys { get; set; }

		public string Pre_time { get; set; }

		public string Qtr_time { get; set; }

		public string Sem_time { get; set; }

		public string Fin_time { get; set; }

		public string event_note { get; set; }

		/// <summary>
		/// Top_no, Next_Best and Heatsin_Rnd repeat with suffixes 1 to 3 as separate properties, so
		/// code working round by round must pick each one by name.
		/// </summary>
		public int Top_no1 { get; set; }

		public int Next_Best1 { get; set; }

		public int Heatsin_Rnd1 { get; set; }

		public int Top_no2 { get; set; }

		public int Next_Best2 { get; set; }

		public int Heatsin_Rnd2 { get; set; }

		public int Top_no3 { get; set; }

		public int Next_Best3 { get; set; }

		public int Heatsin_Rnd3 { get; set; }

		public bool add_sponsor { get; set; }

		public bool Fin_AwardsPrinted { get; set; }

		public bool Pre_AwardsPrinted { get; set; }

		public bool Sem_AwardsPrinted { get; set; }

		public bool Qtr_AwardsPrinted { get; set; }

		/// <summary>
		/// The date and the time are separate members of different types, a DateTime and an int; an
		/// unset date reads DateTime.MinValue.
		/// </summary>
		public DateTime CCracestart_date { get; set; }

		public int CCracestart_time { get; set; }

		public int Num_semlanes { get; set; }

		public int Num_qtrlanes { get; set; }

		/// <summary>
		/// Event_Type2 is an int while Event_Type above is a string; they are two separate values.
		/// </summary>
		public int Event_Type2 { get; set; }
	}
}
