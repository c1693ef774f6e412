/*
 * Holds one entry row that, unlike Entry, carries a Mult_ptr beside Event_ptr and Ath_no and only
 * the Fin_ property group, with no Pre_, Qtr_ or Sem_ properties. Like Entry, it has no behaviour.
 */
namespace MeetRegister.Data.Entities.Access
{
    internal class EntryMulti
    {
        public int Event_ptr { get; set; }
        public int Mult_ptr { get; set; }
        public int Ath_no { get; set; }
        public string ActSeed_course { get; set; }
        public double ActualSeed_time { get; set; }
        public string ConvSeed_course { get; set; }
        public double ConvSeed_time { get; set; }
        public bool Hand_time { get; set; }
        public int Seed_place { get; set; }
        public string dq_type { get; set; }
        public int Fin_heat { get; set; }
        public int Fin_lane { get; set; }
        public int unFin_heat { get; set; }
        public int unFin_lane { get; set; }
        public bool Fin_hand { get; set; }
        public int Fin_group { get; set; }
        public string Fin_stat { get; set; }
        public double Fin_time { get; set; }
        public string Fin_course { get; set; }
        public int Fin_heatplace { get; set; }
        public int Fin_jdheatplace { get; set; }
        public int Fin_place { get; set; }
        public int Fin_jdplace { get; set; }
        public int Fin_ptsplace { get; set; }
        public int Fin_award { get; set; }
        public string Fin_exh { get; set; }
        public string Fin_wind { get; set; }
        public int Fin_points { get; set; }
        /// <summary>
        /// Fin_agegrade and Fin_percent are int here but double in Entry, so copying a value from
        /// Entry needs an explicit cast, which drops the fraction: 87.6 becomes 87.
        /// </summary>
        public int Fin_agegrade { get; set; }
        public int Fin_percent { get; set; }
        public string Fin_note { get; set; }
        public bool Video_time { get; set; }
        public bool Fin_video { get; set; }
        public int fin_dqofficial { get; set; }
        public int Div_no { get; set; }        
    }
}
