/*
 * Holds one division row: an int age range in low_age and high_age, year-date bounds kept as
 * strings, a DateTime pair and an entry cap, with nothing checking that low does not exceed high.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
    internal class Division
    {
        public int Div_no { get; set; }
        public string Div_name { get; set; }
        public int low_age { get; set; }
        public int high_age { get; set; }
        public string low_yeardate { get; set; }
        public string high_yeardate { get; set; }
        public DateTime beg_date { get; set; }
        public DateTime end_date { get; set; }
        public int max_entries { get; set; }
        public string Div_abbr { get; set; }
    }
}
