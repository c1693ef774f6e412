/*
 * Holds one athlete row as settable properties with no behaviour of its own, so every rule about
 * the values lives in the code that fills and reads instances. The Ath_no, Team_no and Div_no
 * integers share names with properties of Entry and Division, and those shared names are the only
 * link the shown classes make between them.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
    /// <summary>
    /// Being internal, the class is visible only inside its own assembly. Value-typed properties
    /// start at 0, false or default(DateTime) until they are set.
    /// </summary>
    internal class Athlete
    {
        public int Ath_no { get; set; }
        public string Last_name { get; set; }
        public string First_name { get; set; }
        public string Initial { get; set; }
        public string Ath_Sex { get; set; }
        /// <summary>
        /// Birth_date is a non-nullable DateTime, so a record with no date still holds
        /// default(DateTime) rather than null, and that value cannot be told apart from an unset
        /// date.
        /// </summary>
        public DateTime Birth_date { get; set; }
        public int Team_no { get; set; }
        public string Schl_yr { get; set; }
        public int Ath_age { get; set; }
        public string Ath_stat { get; set; }
        public int Div_no { get; set; }
        public int Comp_no { get; set; }
        public string Pref_name { get; set; }
        public string Home_addr1 { get; set; }
        public string Home_addr2 { get; set; }
        public string Home_city { get; set; }
        public string Home_prov { get; set; }
        public string Home_state { get; set; }
        public string Home_zip { get; set; }
        public string Home_cntry { get; set; }
        public string Home_daytele { get; set; }
        public string Home_evetele { get; set; }
        public string Home_faxtele { get; set; }
        public string Citizen_of { get; set; }
        public string Picture_bmp { get; set; }
        public string Shirt_size { get; set; }
        /// <summary>
        /// Ten numbered fee slots follow, Fee1 to Fee10, each a triple of an int _no and decimal
        /// _due and _pd; decimal keeps base-ten amounts exact, so 0.10 added ten times gives
        /// exactly 1.00.
        /// </summary>
        public int Fee1_no { get; set; }
        public decimal Fee1_due { get; set; }
        public decimal Fee1_pd { get; set; }
        public int Fee2_no { get; set; }
        public decimal Fee2_due { get; set; }
        public decimal Fee2_pd { get; set; }
        public int Fee3_no { get; set; }
        public decimal Fee3_due { get; set; }
        public decimal Fee3_pd { get; set; }
        public int Fee4_no { get; set; }
        public decimal Fee4_due { get; set; }
        public decimal Fee4_pd { get; set; }
        public int Fee5_no { get; set; }
        public decimal Fee5_due { get; set; }
        public decimal Fee5_pd { get; set; }
        public int Fee6_no { get; set; }
        public decimal Fee6_due { get; set; }
        public decimal Fee6_pd { get; set; }
        public int Fee7_no { get; set; }
        public decimal Fee7_due { get; set; }
        public decimal Fee7_pd { get; set; }
        public int Fee8_no { get; set; }
        public decimal Fee8_due { get; set; }
        public decimal Fee8_pd { get; set; }
        public int Fee9_no { get; set; }
        public decimal Fee9_due { get; set; }
        public decimal Fee9_pd { get; set; }
        public int Fee10_no { get; set; }
        public decimal Fee10_due { get; set; }
        public decimal Fee10_pd { get; set; }
        public bool Logical_1 { get; set; }
        public bool Logical_2 { get; set; }
        public bool Logical_3 { get; set; }
        public bool Logical_4 { get; set; }
        public string Club_name { get; set; }
        public string home_email { get; set; }
        public string reg_no { get; set; }
        public string DA_RegNo { get; set; }
        public string Home_celltele { get; set; }
        public string Home_emergcontact { get; set; }
        public string Chip_id { get; set; }
        public string DIS_CLASS { get; set; }
        public string Disab_SDMSID { get; set; }
        public string AthGUID_strg { get; set; }
    }
}
