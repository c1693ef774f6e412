/*
 * Reads whole database tables into typed lists for a caller that has supplied a provider factory
 * and connection string. The constructor stores those two values, and every query method calls
 * GetConnection to get a freshly opened connection. Each method then runs a single SELECT *
 * through Dapper, copies the rows into a List and disposes the connection when its using block
 * ends. No connection or transaction is kept between calls, so the methods can be called in any
 * order after construction, and each call reflects the table contents at that moment. Dapper fills
 * each entity by matching result column names to property names.
 */
using System.Data.Common;
using System.Collections.Generic;
using MeetRegister.Data;
using MeetRegister.Data.Entities.Access;
using MeetRegister.Data.Entities.Sqlite;
using Dapper;
using System.Data;
using System.Linq;

namespace MeetRegister.Repository
{
    /// <summary>
    /// Holds no cached data; the two protected fields are its only state, and derived classes can
    /// read them.
    /// </summary>
    internal class BaseParser
    {
        /// <summary>
        /// Connection string applied to every connection this class opens; it is passed through
        /// unchanged and must suit the provider behind _factory.
        /// </summary>
        protected string _connectionString;
        /// <summary>
        /// Provider factory that decides which ADO.NET connection type GetConnection creates, so
        /// the same queries run against whichever provider was supplied.
        /// </summary>
        protected DbProviderFactory _factory;
        /// <summary>
        /// Only stores its arguments; nothing is validated or opened here, so a bad connection
        /// string surfaces at the first query.
        /// </summary>
        public BaseParser(DbProviderFactory factory, string connectionString)
        {
            _factory = factory;
            _connectionString = connectionString;
        }
        /// <summary>
        /// Creates a connection from the factory, assigns the stored connection string and opens it
        /// before returning. The caller owns the open connection and must dispose it, as the query
        /// methods do with using. Open throws if the connection string or database is unusable.
        /// </summary>
        internal DbConnection GetConnection()
        {
            DbConnection cnn = _factory.CreateConnection();
            cnn.ConnectionString = _connectionString;
            cnn.Open();
            return cnn;
        }

        /// <summary>
        /// Every query method follows this pattern: the using block closes the connection even if
        /// Query throws, and ToList runs inside the block so all rows are read while the connection
        /// is still open.
        /// </summary>
        public List<Division> GetDivisions()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Divisions;";
                var  data = cnn.Query<Division>(sql).ToList();
                return data;
            }
        }
        /// <summary>
        /// Reads the same Divisions table as GetDivisions but maps its rows onto SQLiteDivisions
        /// instead of Division; which columns fill which properties depends on each type's property
        /// names.
        /// </summary>
        public List<SQLiteDivisions> GetSQLiteDivisions()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Divisions;";
                var data = cnn.Query<SQLiteDivisions>(sql).ToList();
                return data;
            }
        }
        /// <summary>
        /// An empty table yields an empty list, not null.
        /// </summary>
        public List<Athlete> GetAthletes()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Athlete;";
                var data = cnn.Query<Athlete>(sql).ToList();
                return data;
            }
        }
        public List<WindReading> GetWindReadings()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Windreading;";
                var data = cnn.Query<WindReading>(sql).ToList();
                return data;
            }
        }
        public List<SeriesHorizontal> GetSeriesHorizontal()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM SeriesHoriz;";
                var data = cnn.Query<SeriesHorizontal>(sql).ToList();
                return data;
            }
        }
        public List<SeriesVertical> GetSeriesVertical()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM SeriesVertical;";
                var data = cnn.Query<SeriesVertical>(sql).ToList();
                return data;
            }
        }
        public List<SeriesVerticalColumns> GetSeriesVerticalColumns()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM SeriesVertColumns;";
                var data = cnn.Query<SeriesVerticalColumns>(sql).ToList();
                return data;
            }
        }
        public List<Entry> GetEntries()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Entry;";
                var data = cnn.Query<Entry>(sql).ToList();
                return data;
            }
        }
        public List<Team> GetTeams()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Team;";
                var data = cnn.Query<Team>(sql).ToList();
                return data;
            }
        }
        public List<Meet> GetMeets()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Meet;";
                var data = cnn.Query<Meet>(sql).ToList();
                return data;
            }
        }
        public List<Event> GetEvents()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Event;";
                var data = cnn.Query<Event>(sql).ToList();
                return data;
            }
        }
        public List<EventMulti> GetEventsMulti()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Eventmulti;";
                var data = cnn.Query<EventMulti>(sql).ToList();
                return data;
            }
        }
        public List<EntryMulti> GetEntryMulti()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Entrymulti;";
                var data = cnn.Query<EntryMulti>(sql).ToList();
                return data;
            }
        }
        public List<RelayNames> GetRelayNames()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM RelayNames;";
                var data = cnn.Query<RelayNames>(sql).ToList();
                return data;
            }
        }
        public List<Relay> GetRelays()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM Relay;";
                var data = cnn.Query<Relay>(sql).ToList();
                return data;
            }
        }
        public List<Session> GetSessions()
        {
            using (IDbConnection cnn = GetConnection())
            {
                // The square brackets quote the table name as an identifier, which both Access SQL
                // and SQLite accept; the remaining queries use the same form.
                string sql = "SELECT * FROM [Session];";
                var data = cnn.Query<Session>(sql).ToList();
                return data;
            }
        }

        public List<Sessitem> GetSessitems()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [Sessitem];";
                var data = cnn.Query<Sessitem>(sql).ToList();
                return data;
            }
        }

        /// <summary>
        /// Reads the same Athlete table as GetAthletes, mapped onto Athlete2 rather than Athlete.
        /// </summary>
        public List<Athlete2> GetAthletes2()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [Athlete];";
                var data = cnn.Query<Athlete2>(sql).ToList();
                return data;
            }
        }

        public List<DivisionResults> GetDivisionResults()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [DivisionResults];";
                var data = cnn.Query<DivisionResults>(sql).ToList();
                return data;
            }
        }
        /// <summary>
        /// Reads the Teams table, which is a different table from the Team table queried by
        /// GetTeams, into Teams objects.
        /// </summary>
        public List<Teams> GetTeams2()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [Teams];";
                var data = cnn.Query<Teams>(sql).ToList();
                return data;
            }
        }
        public List<Race> GetRaces()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [Race];";
                var data = cnn.Query<Race>(sql).ToList();
                return data;
            }
        }
        public List<Splits> GetSplits()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [Splits];";
                var data = cnn.Query<Splits>(sql).ToList();
                return data;
            }
        }
        public List<TeamResults> GetTeamResults()
        {
            using (IDbConnection cnn = GetConnection())
            {
                string sql = "SELECT * FROM [TeamResults];";
                var data = cnn.Query<TeamResults>(sql).ToList();
                return data;
            }
        }
    }
}
