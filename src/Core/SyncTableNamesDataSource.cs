/*
 * Holds two fixed lists of table names as static fields, filled by the static constructor before
 * first use: seven names in SqliteTables and sixteen in AccessTables.
 */
using System.Collections.Generic;
using System.IO.Compression;

namespace MeetRegister.Core
{
    internal class SyncTableNamesDataSource
    {
        /// <summary>
        /// Typed as IEnumerable but filled with List instances. Athlete and Divisions appear in
        /// both lists, and enumeration follows the order of the initializers.
        /// </summary>
        public static IEnumerable<string> AccessTables;
        public static IEnumerable<string> SqliteTables;

        static SyncTableNamesDataSource()
        {
            SqliteTables = new List<string>()
            {
                "Athlete",
                "DivisionResults",
                "Race",
                "Splits",
                "Divisions",
                "TeamResults",
                "Teams"
            };

            AccessTables = new List<string>()
            {
                "Athlete",
                "Divisions",
                "Entry",
                "Entrymulti",
                "Event",
                "Eventmulti",
                "Meet",
                "Relay",
                "RelayNames",
                "SeriesHoriz",
                "SeriesVertical",
                "SeriesVertColumns",
                "Session",
                "Sessitem",
                "Team",
                "Windreading"
            };
        }
    }
}
