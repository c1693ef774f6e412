/*
 * Holds meet-wide settings as public auto-properties with no logic: mostly bool switches, plus
 * ints, decimals, dates and nullable strings. Nothing here enforces a setting, so a flag only
 * records a value that other code must check. Unset bools read false, ints and decimals 0 and
 * dates DateTime.MinValue, while the nullable strings start null.
 */
using System;

namespace MeetRegister.Data.Entities.Access
{
	internal class Meet
	{
		public bool win_tfmm { get; set; }

		public string? Meet_location { get; set; }

		/// <summary>
		/// Meet_start and Meet_end are not checked against each other, so an end before the start
		/// is accepted.
		/// </summary>
		public DateTime Meet_start { get; set; }

		public DateTime Meet_end { get; set; }

		public int Meet_kind { get; set; }

		public int Meet_class { get; set; }

		public int Meet_meettype { get; set; }

		public int meet_meetstyle { get; set; }

		public bool usedivision_birthdateranges { get; set; }

		public bool fieldevent_relays { get; set; }

		public bool runningevent_relays { get; set; }

		public bool random_select { get; set; }

		public bool Enter_ages { get; set; }

		public bool Enter_birthdate { get; set; }

		/// <summary>
		/// Calc_date is its own DateTime, separate from Meet_start, and nothing here derives one
		/// from the other.
		/// </summary>
		public DateTime Calc_date { get; set; }

		public bool Enter_schoolyr { get; set; }

		public bool enter_middleinitial { get; set; }

		public bool show_initial { get; set; }

		public bool enter_athstat { get; set; }

		public bool showathlete_status { get; set; }

		public bool enter_regno { get; set; }

		public bool enter_citizenof { get; set; }

		public bool Use_hometown { get; set; }

		public bool Show_countrycode { get; set; }

		public bool Lastname_first { get; set; }

		public bool firstname_asinitial { get; set; }

		public bool showbirthyear_insteadofage { get; set; }

		public bool Punct_names { get; set; }

		public bool Punct_teams { get; set; }

		public bool ucase_names { get; set; }

		public bool ucase_teams { get; set; }

		/// <summary>
		/// open_senior_none is a nullable string rather than a bool or enum, so any text can be
		/// stored in it.
		/// </summary>
		public string? open_senior_none { get; set; }

		public bool Punct_recholders { get; set; }

		public bool ucase_recholders { get; set; }

		public string? language_choice { get; set; }

		public bool military_time { get; set; }

		public bool enterkey_astab { get; set; }

		public bool A_Relaysonly { get; set; }

		public bool allowsameevent_duprelaynames { get; set; }

		public bool anyone_onrelay { get; set; }

		public bool suppress_Arelay { get; set; }

		public bool score_Arelayonly { get; set; }

		public bool foreign_infinal { get; set; }

		public bool foreign_getteampoints { get; set; }

		public bool exh_infinal { get; set; }

		public bool seed_exhlast { get; set; }

		public bool exhibition_getfinalsrank { get; set; }

		public bool foreign_treatasexhibition { get; set; }

		public bool dual_evenodd { get; set; }

		public bool strict_evenodd { get; set; }

		/// <summary>
		/// team_evenlanes and team_oddlanes are plain ints with no range check against
		/// meet_numlanes or any other lane count.
		/// </summary>
		public int team_evenlanes { get; set; }

		public int team_oddlanes { get; set; }

		public bool Scores_afterevt { get; set; }

		public bool useeventsex_teamscore { get; set; }

		public bool thrucurrentevt_teamscore { get; set; }

		public bool diffpts_malefemale { get; set; }

		public bool diffpts_eachdivision { get; set; }

		public bool scoreonly_ifexceedqualtime { get; set; }

		public bool score_fastestheatonly { get; set; }

		public bool addqtrrelaypts_toindscore { get; set; }

		/// <summary>
		/// compno_uniqueness is an int rather than a bool, so it can carry more than two settings;
		/// the values it may take are not set here.
		/// </summary>
		public int compno_uniqueness { get; set; }

		public bool use_compnumbers { get; set; }

		public bool autoinc_compno { get; set; }

		public bool entryqual_faster { get; set; }

		/// <summary>
		/// This surcharge and the later team_surcharge and Facility_Surcharge are decimals, so
		/// adding them to entry fees stays exact to the cent.
		/// </summary>
		public decimal indentryfee_surcharge { get; set; }

		public decimal swimmer_surcharge { get; set; }

		public int indmaxscorers_perteam { get; set; }

		public int relmaxscorers_perteam { get; set; }

		public int indtopmany_awards { get; set; }

		public int reltopmany_awards { get; set; }

		public int entrymax_total { get; set; }

		public int trkmax_perath { get; set; }

		public int fldmax_perath { get; set; }

		public bool entrylimits_warn { get; set; }

		public bool check_times { get; set; }

		public bool report_excludemeetname { get; set; }

		public bool report_excludemeetname2 { get; set; }

		public bool report_excludelocation { get; set; }

		public bool under120_asseconds { get; set; }

		public bool showAlternate_EventNumbers { get; set; }

		public bool under_eventname { get; set; }

		public bool suppress_smallx { get; set; }

		public bool showFieldEvent_Conversions { get; set; }

		public bool record_windreadings { get; set; }

		public bool converthand_toFAT { get; set; }

		public bool use_declarationmethod { get; set; }

		public bool noteswith_eachentry { get; set; }

		public bool showfinishplace_withentry { get; set; }

		public bool roundresults_uptotenths { get; set; }

		public bool rounddown_toevencentimeter { get; set; }

		public bool rank_agegraded { get; set; }

		public bool stdevt_oneyragegrade { get; set; }

		public bool multievt_fiveyragegrade { get; set; }

		public bool show_AgeGrade { get; set; }

		public bool ccnonteam_displace { get; set; }

		public bool ccdynamic_scoring { get; set; }

		/// <summary>
		/// The xcc, xrr and relay scorer counts are independent ints; nothing ensures, for example,
		/// that xccminimum_onteam is at most xccmaxscorers_perteam.
		/// </summary>
		public int xccminimum_onteam { get; set; }

		public int xccmaxscorers_perteam { get; set; }

		public int xccnumberdisplacers_perteam { get; set; }

		public int xccpenalty_points { get; set; }

		public int xrrnumber_teamscorers { get; set; }

		public int fldrelnumber_teamscorers { get; set; }

		public int runrelnumber_teamscorers { get; set; }

		public int Meet_idformat { get; set; }

		public int Meet_course { get; set; }

		public int meet_numlanes { get; set; }

		public int prelimheats_circle { get; set; }

		public bool timedfinal_circleseed { get; set; }

		/// <summary>
		/// The three randrule members are nullable strings, so any text is accepted and no rule
		/// format is checked here.
		/// </summary>
		public string? timedfinal_randrule { get; set; }

		public string? round1_randrule { get; set; }

		public string? round234_randrule { get; set; }

		public bool round1_closegaps { get; set; }

		public bool ncaa_rule105a { get; set; }

		public string? apnews_team { get; set; }

		public bool suppress_age { get; set; }

		public bool suppress_jd { get; set; }

		public bool linkteams_todivisions { get; set; }

		public decimal team_surcharge { get; set; }

		public string? meet_arena { get; set; }

		public bool show_hometownandteam { get; set; }

		/// <summary>
		/// incl_meetdate is an int, unlike the bool switches around it.
		/// </summary>
		public int incl_meetdate { get; set; }

		public bool Use_AltTeamAbbr { get; set; }

		public bool FieldRelayUnderSize_CanScore { get; set; }

		public bool suppress_UNATeamName { get; set; }

		/// <summary>
		/// DA_unpubmeethandle and DA_meethandle are separate ints that read 0 when unset.
		/// </summary>
		public int DA_unpubmeethandle { get; set; }

		public int DA_meethandle { get; set; }

		public string? DA_meetsport { get; set; }

		/// <summary>
		/// Setting Read_Only changes only this value; no setter in the class blocks later writes to
		/// the other properties.
		/// </summary>
		public bool Read_Only { get; set; }

		/// <summary>
		/// dualteam_lane1 to dualteam_lane10 are ten separate ints rather than a collection, so
		/// code handling lanes by position must name each one, and there is no slot for an eleventh
		/// lane.
		/// </summary>
		public int dualteam_lane1 { get; set; }

		public int dualteam_lane2 { get; set; }

		public int dualteam_lane3 { get; set; }

		public int dualteam_lane4 { get; set; }

		public int dualteam_lane5 { get; set; }

		public int dualteam_lane6 { get; set; }

		public int dualteam_lane7 { get; set; }

		public int dualteam_lane8 { get; set; }

		public int dualteam_lane9 { get; set; }

		public int dualteam_lane10 { get; set; }

		public bool strict_evenoddfastestheatonly { get; set; }

		public bool dualseeding_altunusedlane { get; set; }

		public bool Display_ActualEntryTime { get; set; }

		/// <summary>
		/// These per-team advance limits are plain ints, and 0 is both the unset value and a
		/// storable limit, so this class cannot tell the two apart.
		/// </summary>
		public int indmaxadvance_perteam { get; set; }

		public int relmaxadvance_perteam { get; set; }

		public decimal Facility_Surcharge { get; set; }

		public bool Suppress_X { get; set; }

		public bool Suppress_TimeStdAbbr { get; set; }

		public bool Dual_InLaneRacesOnly { get; set; }

		public bool xccPenaltyPts_LastPlusOne { get; set; }

		public int xrrTopMany_ExcludeFromAgeResults { get; set; }

		public bool useX_forFoul { get; set; }

		public bool Show_ChipID { get; set; }

		public bool Enter_birthcentury { get; set; }

		public bool DisplayNTfor_TimesUnder5Sec { get; set; }

		public bool SortTeamCombos_ByTeamName { get; set; }

		public bool RelaysShow_TotalDistance { get; set; }

		/// <summary>
		/// The address members are independent nullable strings with no format checks, and any of
		/// them may be null.
		/// </summary>
		public string? Meet_addr1 { get; set; }

		public string? Meet_addr2 { get; set; }

		public string? Meet_city { get; set; }

		public string? Meet_state { get; set; }

		public string? Meet_zip { get; set; }

		public string? Meet_country { get; set; }

		public bool CCRRroundUpTo_NearestSecond { get; set; }

		public string? Meet_Host { get; set; }

		public string? Meet_Director { get; set; }

		public string? Meet_Referee { get; set; }

		public string? Meet_Timer { get; set; }

		public string? Meet_Starter { get; set; }

		/// <summary>
		/// special_parapoints is an int, so it can hold more than an on/off choice.
		/// </summary>
		public int special_parapoints { get; set; }

		public string? Competition_Code { get; set; }

		public bool RankDisabled_ByPoints { get; set; }

		/// <summary>
		/// Meet_name1 and Meet_name2 are two separate nullable strings; nothing here joins them
		/// into one name.
		/// </summary>
		public string? Meet_name1 { get; set; }
		public string? Meet_name2 { get; set; }
	}
}
