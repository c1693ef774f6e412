/*
 * Holds one relay entry's values as public auto-properties with no logic. The same block of
 * members repeats for the Pre, Fin, Sem and Qtr groups: heat and lane, their un-prefixed copies,
 * hand flag, status, time, course, places, exh, wind and points. Code that handles a group by name
 * therefore has to be written once for each of the four.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
	internal class Relay
	{
		public int Event_ptr { get; set; }

		public int Team_no { get; set; }

		public string? Team_ltr { get; set; }

		public int Relay_no { get; set; }

		public int Rel_age { get; set; }

		public string? Rel_sex { get; set; }

		public string? ActSeed_course { get; set; }

		/// <summary>
		/// ActualSeed_time is a double while ConvSeed_time is an int, so moving a value between
		/// them needs an explicit conversion that drops or rounds any fraction, depending on the
		/// conversion used.
		/// </summary>
		public double ActualSeed_time { get; set; }

		public string? ConvSeed_course { get; set; }

		public int ConvSeed_time { get; set; }

		public bool Hand_time { get; set; }

		public string? Conv_ltr { get; set; }

		public int Seed_place { get; set; }

		public bool Scr_stat { get; set; }

		public string? Spec_stat { get; set; }

		public string? Dec_stat { get; set; }

		public bool Alt_stat { get; set; }

		public bool Bonus_event { get; set; }

		public int Div_no { get; set; }

		public int Ev_score { get; set; }

		public int JDEv_score { get; set; }

		public string? dq_type { get; set; }

		public string? entry_note { get; set; }

		public int Pre_heat { get; set; }

		public int Pre_lane { get; set; }

		public int unPre_heat { get; set; }

		public int unPre_lane { get; set; }

		public bool Pre_hand { get; set; }

		public string? Pre_stat { get; set; }

		/// <summary>
		/// Round times are doubles, so exact equality tests on them can fail for values that look
		/// the same when printed.
		/// </summary>
		public double Pre_Time { get; set; }

		public string? Pre_course { get; set; }

		public int Pre_heatplace { get; set; }

		public int Pre_jdheatplace { get; set; }

		public int Pre_place { get; set; }

		public int Pre_jdplace { get; set; }

		public string? Pre_exh { get; set; }

		public string? Pre_wind { get; set; }

		public int Pre_points { get; set; }

		public int Fin_heat { get; set; }

		public int Fin_lane { get; set; }

		public int unFin_heat { get; set; }

		public int unFin_lane { get; set; }

		public bool Fin_hand { get; set; }

		/// <summary>
		/// Fin_group, Fin_ptsplace and Fin_award exist only in the Fin group; the other three
		/// groups have no counterpart.
		/// </summary>
		public int Fin_group { get; set; }

		public string? Fin_stat { get; set; }

		public double Fin_Time { get; set; }

		public string? Fin_course { get; set; }

		public int Fin_heatplace { get; set; }

		public int Fin_jdheatplace { get; set; }

		public int Fin_place { get; set; }

		public int Fin_jdplace { get; set; }

		public int Fin_ptsplace { get; set; }

		public int Fin_award { get; set; }

		public string? Fin_exh { get; set; }

		public string? Fin_wind { get; set; }

		public int Fin_points { get; set; }

		public int Sem_heat { get; set; }

		public int Sem_lane { get; set; }

		public int unSem_heat { get; set; }

		public int unSem_lane { get; set; }

		public bool Sem_hand { get; set; }

		public string? Sem_stat { get; set; }

		public double Sem_Time { get; set; }

		public string? Sem_course { get; set; }

		public int Sem_heatplace { get; set; }

		public int Sem_jdheatplace { get; set; }

		public int Sem_place { get; set; }

		public int Sem_jdplace { get; set; }

		public string? Sem_exh { get; set; }

		public string? Sem_wind { get; set; }

		public int Sem_points { get; set; }

		public int Qtr_heat { get; set; }

		public int Qtr_lane { get; set; }

		public int unQtr_heat { get; set; }

		public int unQtr_lane { get; set; }

		public bool Qtr_hand { get; set; }

		public string? Qtr_stat { get; set; }

		public double Qtr_Time { get; set; }

		public string? Qtr_course { get; set; }

		public int Qtr_heatplace { get; set; }

		public int Qtr_jdheatplace { get; set; }

		public int Qtr_place { get; set; }

		public int Qtr_jdplace { get; set; }

		public string? Qtr_exh { get; set; }

		public string? Qtr_wind { get; set; }

		public int Qtr_points { get; set; }

		/// <summary>
		/// Relay_Compno is an int and reads 0 when unset, the same as a stored 0.
		/// </summary>
		public int Relay_Compno { get; set; }

		public string? Pre_note { get; set; }

		public string? Qtr_note { get; set; }

		public string? Sem_note { get; set; }

		public string? Fin_note { get; set; }

		public bool Video_time { get; set; }

		public bool Pre_video { get; set; }

		public bool Fin_video { get; set; }

		public bool Sem_video { get; set; }

		public bool Qtr_video { get; set; }

		/// <summary>
		/// ent_op_datetime and scr_op_datetime are non-nullable DateTimes, so an unset one reads
		/// DateTime.MinValue rather than null.
		/// </summary>
		public DateTime ent_op_datetime { get; set; }

		public DateTime scr_op_datetime { get; set; }

		/// <summary>
		/// The four dqofficial ints run in fin, pre, sem, qtr order, unlike the Pre, Fin, Sem, Qtr
		/// order of the round blocks above.
		/// </summary>
		public int fin_dqofficial { get; set; }

		public int pre_dqofficial { get; set; }

		public int sem_dqofficial { get; set; }

		public int qtr_dqofficial { get; set; }
	}
}
