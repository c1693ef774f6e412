/*
 * Team record as public auto-properties with no logic; every string is nullable and unchecked, and
 * the two bools read false when unset.
 */
namespace MeetRegister.Data.Entities.Access
{
	internal class Team
	{
		public int Team_no { get; set; }

		public string? Team_name { get; set; }

		public string? Team_abbr { get; set; }

		public string? Team_stat { get; set; }

		/// <summary>
		/// Team_div and Team_region are ints that read 0 when unset.
		/// </summary>
		public int Team_div { get; set; }

		public int Team_region { get; set; }

		public string? Team_head { get; set; }

		public string? Team_asst { get; set; }

		public string? Team_addr1 { get; set; }

		public string? Team_addr2 { get; set; }

		public string? Team_city { get; set; }

		public string? Team_prov { get; set; }

		public string? Team_state { get; set; }

		public string? Team_zip { get; set; }

		public string? Team_cntry { get; set; }

		public string? Team_daytele { get; set; }

		public string? Team_evetele { get; set; }

		public string? Team_faxtele { get; set; }

		/// <summary>
		/// Team_c3 to Team_c10 are eight separate strings, numbered from 3 up to 10.
		/// </summary>
		public string? Team_c3 { get; set; }

		public string? Team_c4 { get; set; }

		public string? Team_c5 { get; set; }

		public string? Team_c6 { get; set; }

		public string? Team_c7 { get; set; }

		public string? Team_c8 { get; set; }

		public string? Team_c9 { get; set; }

		public string? Team_c10 { get; set; }

		public string? team_email { get; set; }

		public string? Team_altabbr { get; set; }

		public string? team_short { get; set; }

		public bool Team_NoPoints { get; set; }

		public bool Team_Selected { get; set; }

		public string? Team_Code { get; set; }

		public string? Team_Gender { get; set; }

		/// <summary>
		/// TeamGUID_strg is a string rather than a Guid, so no GUID format is checked when it is
		/// set.
		/// </summary>
		public string? TeamGUID_strg { get; set; }
		
		public string? team_lsc { get; set;}
	}
}
