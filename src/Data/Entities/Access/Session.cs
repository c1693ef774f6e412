/*
 * Holds one session row with plain properties and no behaviour. Start time, day and interval are
 * ints whose units the class does not fix, and there are three entry maximum ints: one plain and
 * two suffixed ind and rel.
 */
namespace MeetRegister.Data.Entities.Access
{
    internal class Session
    {
        public int Sess_no { get; set; }
        public string Sess_ltr { get; set; }
        public int Sess_ptr { get; set; }
        public int Sess_day { get; set; }
        public int Sess_starttime { get; set; }
        public int Sess_entrymax { get; set; }
        public string Sess_name { get; set; }
        public int Sess_interval { get; set; }
        public string Sess_course { get; set; }
        public int sess_entrymaxind { get; set; }
        public int sess_entrymaxrel { get; set; }      
    }
}
