/*
 * Holds one entry row keyed by the Event_ptr and Ath_no integers, with seed values followed by
 * four parallel property groups prefixed Pre_, Qtr_, Sem_ and Fin_. The class has no behaviour and
 * only carries values between the code that reads and writes these rows. Value-typed properties
 * start at 0, false or default(DateTime) until set.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
    internal class Entry
    {
        public int Event_ptr { get; set; }
        public int Ath_no { get; set; }
        /// <summary>
        /// Seeds come in two pairs, an actual course and time and a converted course and time, each
        /// a course string with a double time; nothing here ties one pair to the other.
        /// </summary>
        public string ActSeed_course { get; set; }
        public double ActualSeed_time { get; set; }
        public string ConvSeed_course { get; set; }
        public double ConvSeed_time { get; set; }
        public bool Hand_time { get; set; }
        public int Team_age { get; set; }
        public string Conv_ltr { get; set; }
        public int Seed_place { get; set; }
        public bool Scr_stat { get; set; }
        public string Spec_stat { get; set; }
        public string Dec_stat { get; set; }
        public bool Alt_stat { get; set; }
        public bool Bonus_event { get; set; }
        public int Div_no { get; set; }
        public int Ev_score { get; set; }
        public int JDEv_score { get; set; }
        public string dq_type { get; set; }
        /// <summary>
        /// Each prefix group repeats the same shape: heat and lane, an un- variant of heat and
        /// lane, a hand flag, a status string, a double time with its course string, two heat place
        /// and two place ints, exh and wind strings, int points, and double agegrade and percent.
        /// </summary>
        public int Pre_heat { get; set; }
        public int Pre_lane { get; set; }
        public int unPre_heat { get; set; }
        public int unPre_lane { get; set; }
        public bool Pre_hand { get; set; }
        public string Pre_stat { get; set; }
        public double Pre_Time { get; set; }
        public string Pre_course { get; set; }
        public int Pre_heatplace { get; set; }
        public int Pre_jdheatplace { get; set; }
        public int Pre_place { get; set; }
        public int Pre_jdplace { get; set; }
        public string Pre_exh { get; set; }
        public string Pre_wind { get; set; }
        public int Pre_points { get; set; }
        public double Pre_agegrade { get; set; }
        public double Pre_percent { get; set; }
        public int Fin_heat { get; set; }
        public int Fin_lane { get; set; }
        public int unFin_heat { get; set; }
        public int unFin_lane { get; set; }
        public bool Fin_hand { get; set; }
        /// <summary>
        /// Only the Fin_ group adds Fin_group, Fin_pstplace and Fin_award, so code written against
        /// one prefix group cannot assume these exist in the others.
        /// </summary>
        public int Fin_group { get; set; }
        public string Fin_stat { get; set; }
        public double Fin_Time { get; set; }
        public string Fin_course { get; set; }
        public int Fin_heatplace { get; set; }
        public int Fin_jdheatplace { get; set; }
        public int Fin_place { get; set; }
        public int Fin_jdplace { get; set; }
        public int Fin_pstplace { get; set; }
        public int Fin_award { get; set; }
        public string Fin_exh { get; set; }
        public string Fin_wind { get; set; }
        public int Fin_points { get; set; }
        public double Fin_agegrade { get; set; }
        public double Fin_percent { get; set; }
        public int Sem_heat { get; set; }
        public int Sem_lane { get; set; }
        public int unSem_heat { get; set; }
        public int unSem_lane { get; set; }
        public bool Sem_hand { get; set; }
        public string Sem_stat { get; set; }
        public double Sem_Time { get; set; }
        public string Sem_course { get; set; }
        public int Sem_heatplace { get; set; }
        /// <summary>
        /// This property starts with a lowercase sem_ while its neighbours use Sem_, so code that
        /// matches names case-sensitively must use it exactly as written.
        /// </summary>
        public int sem_jdheatplace { get; set; }
        public int Sem_place { get; set; }
        public int Sem_jdplace { get; set; }
        public string Sem_exh { get; set; }
        public string Sem_wind { get; set; }
        public int Sem_points { get; set; }
        public double Sem_agegrade { get; set; }
        public double Sem_percent { get; set; }
        public int Qtr_heat { get; set; }
        public int Qtr_lane { get; set; }
        public int unQtr_heat { get; set; }
        public int unQtr_lane { get; set; }
        public bool Qtr_hand { get; set; }
        public string Qtr_stat { get; set; }
        public double Qtr_Time { get; set; }
        public string Qtr_course { get; set; }
        public int Qtr_heatplace { get; set; }
        public int Qtr_jdheatplace { get; set; }
        public int Qtr_place { get; set; }
        public int Qtr_jdplace { get; set; }
        public string Qtr_exh { get; set; }
        public string Qtr_wind { get; set; }
        public int Qtr_points { get; set; }
        public double Qtr_agegrade { get; set; }
        public double Qtr_percent { get; set; }
        /// <summary>
        /// Notes, video flags and dqofficial ints also repeat once per prefix, beside a single
        /// unprefixed entry_note and Video_time.
        /// </summary>
        public string entry_note { get; set; }
        public string Team_ltr { get; set; }
        public string Pre_note { get; set; }
        public string Qtr_note { get; set; }
        public string Sem_note { get; set; }
        public string Fin_note { get; set; }
        public bool Video_time { get; set; }
        public bool Pre_video { get; set; }
        public bool Fin_video { get; set; }
        public bool Sem_video { get; set; }
        public bool Qtr_video { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable DateTime, so an entry without one holds
        /// default(DateTime).
        /// </summary>
        public DateTime ent_op_datetime { get; set; }
        public DateTime scr_op_datetime { get; set; }
        public int fin_dqofficial { get; set; }
        public int pre_dqofficial { get; set; }
        public int sem_dqofficial { get; set; }
        public int qtr_dqofficial { get; set; }
    }
}
