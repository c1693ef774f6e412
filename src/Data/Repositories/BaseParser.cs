/*
 * Reads whole database tables into lists of entity objects through Dapper, which fills each
 * object's properties from the columns with matching names. Every reader method opens its own
 * connection with GetConnection, runs a fixed SELECT * query, copies all rows into a List and
 * disposes the connection when its using block ends, so the returned list stays usable after the
 * connection is gone. The provider factory and connection string set in the constructor are the
 * only state the methods share; no connection is kept between calls.
 */
using Dapper;
using MeetRegister.Data.Entities.Access;
using MeetRegister.Data.Entities.Sqlite;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace MeetRegister.Data.Repositories
{
    /// <summary>
    /// Its fields are protected, so a derived class can open connections of the same kind with the
    /// same connection string.
    /// </summary>
    internal class BaseParser
    {
        protected string _connectionString;
        /// <summary>
        /// Creates connections for whichever provider the caller picked, such as a factory from
        /// ProviderFactory.
        /// </summary>
        protected DbProviderFactory _factory;
        

        /// <summary>
        /// Both arguments are stored without checks; a null factory or a bad connection string only
        /// fails later, when GetConnection first runs.
        /// </summary>
        public BaseParser(DbProviderFactory factory, string connectionString)
        {
           
            _factory = factory;
            _connectionString = connectionString;
        }

        /// <summary>
        /// Hands back an opened connection that the caller owns and must dispose, as every reader
        /// method here does with a using block; Open throws if the connection string is malformed
        /// or the database can't be reached.
        /// </summary>
        internal DbConnection GetConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }

        public List<Division> GetDivisions()
        {
            using (DbConnection connection = GetConnection())
            {
                // Dapper returns an empty list, not null, when the table has no rows; columns
                // without a matching property are ignored, and properties without a column keep
                // their default values.
                string query = "SELECT * FROM Divisions;";
                var divisions = connection.Query<Division>(query).ToList();
                return divisions;
            }
        }

        /// <summary>
        /// Runs the same query as GetDivisions but maps the rows onto SQLiteDivisions instead of
        /// Division.
        /// </summary>
        public List<SQLiteDivisions> GetSQLiteDivisions()
        {
            using(DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Divisions;";
                var divisions = connection.Query<SQLiteDivisions>(query).ToList();
                return divisions;
            }
        }

        public List<Athlete> GetAthletes()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Athlete;";
                var athletes = connection.Query<Athlete>(query).ToList();
                return athletes;
            }
        }

        public List<WindReading> GetWindReadings()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Windreading;";
                var windReadings = connection.Query<WindReading>(query).ToList();
                return windReadings;
            }
        }

        public List<SeriesHorizontal> GetSeriesHorizontal()
        {
            using (DbConnection connection = GetConnection())
            {
                // The table is named SeriesHoriz, not SeriesHorizontal like the method and type.
                string query = "SELECT * FROM SeriesHoriz;";
                var seriesHorizontal = connection.Query<SeriesHorizontal>(query).ToList();
                return seriesHorizontal;
            }
        }

        public List<SeriesVertical> GetSeriesVertical()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM SeriesVertical;";
                var seriesVertical = connection.Query<SeriesVertical>(query).ToList();
                return seriesVertical;
            }
        }

        public List<SeriesVerticalColumns> GetSeriesVerticalColumns()
        {
            using (DbConnection connection = GetConnection())
            {
                // The table is SeriesVertColumns, a shorter name than the type
                // SeriesVerticalColumns.
                string query = "SELECT * FROM SeriesVertColumns;";
                var seriesVerticalColumns = connection.Query<SeriesVerticalColumns>(query).ToList();
                return seriesVerticalColumns;
            }
        }

        public List<Entry> GetEntries()
        {
            using (DbConnection connection = GetConnection())
            {
                // All columns of Entry are fetched with no filter or ordering, so row order is
                // whatever the database returns.
                string query = "SELECT * FROM Entry;";
                var entries = connection.Query<Entry>(query).ToList();
                return entries;
            }
        }

        public List<Team> GetTeams()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Team;";
                var teams = connection.Query<Team>(query).ToList();
                return teams;
            }
        }

        public List<Meet>GetMeets()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Meet;";
                var meets = connection.Query<Meet>(query).ToList();
                return meets;
            }
        }

        public List<Event> GetEvents()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Event;";
                var events = connection.Query<Event>(query).ToList();
                return events;
            }
        }

        public List<EventMulti> GetEventsMulti()
        {
            using (DbConnection connection = GetConnection())
            {
                // The table is spelled Eventmulti here and Entrymulti below, each mapped onto its
                // Multi entity type.
                string query = "SELECT * FROM Eventmulti;";
                var events = connection.Query<EventMulti>(query).ToList();
                return events;
            }
        }

        public List<EntryMulti> GetEntryMulti()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Entrymulti;";
                var entries = connection.Query<EntryMulti>(query).ToList();
                return entries;
            }
        }

        public List<RelayNames> GetRelayNames()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM RelayNames;";
                var relayNames = connection.Query<RelayNames>(query).ToList();
                return relayNames;
            }
        }

        /// <summary>
        /// Relay and RelayNames are read by separate calls; no join links them here.
        /// </summary>
        public List<Relay>GetRelays()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM Relay;";
                var relays = connection.Query<Relay>(query).ToList();
                return relays;
            }
        }

        public List<Session> GetSessions()
        {
            using (DbConnection connection = GetConnection())
            {
                // The square brackets quote Session as an identifier; Access SQL and SQLite both
                // accept this quoting, as in the other bracketed queries below.
                string query = "SELECT * FROM [Session];";
                var sessions = connection.Query<Session>(query).ToList();
                return sessions;
            }
        }

        public List<Sessitem> GetSessitems()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM [Sessitem];";
                var sessItems = connection.Query<Sessitem>(query).ToList();
                return sessItems;
            }
        }

        public List<Athlete2> GetAthletes2()
        {
            using (DbConnection connection = GetConnection())
            {
                // Reads the same Athlete table as GetAthletes, mapped onto Athlete2 instead of
                // Athlete.
                string query = "SELECT * FROM [Athlete];";
                var athletes = connection.Query<Athlete2>(query).ToList();
                return athletes;
            }
        }

        public List<DivisionResults>GetDivisionResults()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM [DivisionResults];";
                var divResults = connection.Query<DivisionResults>(query).ToList();
                return divResults;
            }
        }

        public List<Teams> GetTeams2()
        {
            using (DbConnection connection = GetConnection())
            {
                // Reads the Teams table, which is separate from the Team table that GetTeams
                // reads.
                string query = "SELECT * FROM [Teams];";
                var teams  = connection.Query<Teams>(query).ToList();
                return teams;
            }
        }

        public List<Race> GetRaces()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM [Race];";
                var races = connection.Query<Race>(query).ToList();
                return races;
            }
        }

        public List<Splits>GetSplits()
        {
            using (DbConnection connection = GetConnection())
            {
                string query = "SELECT * FROM [Splits];";
                var splits = connection.Query<Splits>(query).ToList();
                return splits;
            }
        }

        public List<TeamResults>GetTeamResults()
        {
            using (DbConnection connection = GetConnection())
            {
                // Like every method here, this loads the whole table into memory in one call.
                string query = "SELECT * FROM [TeamResults];";
                var teamRes = connection.Query<TeamResults>(query).ToList();
                return teamRes;
            }
        }
    }
}
