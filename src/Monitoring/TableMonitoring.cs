using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MeetRegister.Data.Repositories;

namespace MeetRegister.Monitoring
{
    /// <summary>
    /// Polls each watched table through the repository and raises TableModified when its rows
    /// differ from the last stored snapshot.
    /// </summary>
    internal class TableMonitoring : TableMonitoringBase
    {
        private readonly IRepository _repository;

        private CancellationTokenSource _cancelTokenSource;

        public TableMonitoring(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// pollInterval is in seconds; the loop sleeps that long before every pass, so the first
        /// check happens one interval after starting.
        /// </summary>
        internal override void StartMonitoring(int pollInterval = 1)
        {
            if (_isMonitoring) 
                return;
            
            // The loop keeps its own token source, so a later Start cannot hand it a new one.
            var cancelTokenSource = _cancelTokenSource = new CancellationTokenSource();
            _isMonitoring = true;
            Task.Factory.StartNew(() =>
            {
                // The table list is copied once here, so tables watched or unwatched later are not
                // picked up until monitoring is restarted.
                var tablesToCheck = _monitoredTables.Keys.ToList();

                while (!cancelTokenSource.IsCancellationRequested)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(pollInterval));
                
                    // Get the tables to check
                    foreach (var tableName in tablesToCheck)
                    {
                        // The first pass for a table only stores a snapshot and raises nothing.
                        var existingTable = GetTable(tableName);
                        DataTable dbTable;
                        try
                        {
                            dbTable = _repository.Get(tableName);
                        }
                        catch (Exception ex)
                        {
                            // A failed poll, such as a database error, skips the table until the
                            // next pass instead of ending monitoring.
                            Trace.TraceError("Table monitoring error: {0}", ex.Message);
                            continue;
                        }
                        
                        // If there is no snapshot of this table yet,
                        // store one for future comparisons
                        if (existingTable == null) 
                        { 
                            SetDataTable(tableName, dbTable);
                            continue;
                        }

                        // first check it's same row count, if different raise new event to modify table as client
                        if (existingTable.Rows.Count != dbTable.Rows.Count) 
                        { 
                            // A differing row count is treated as a change without comparing the
                            // rows themselves.
                            RaiseTableModified(tableName); 
                        }
                        else
                        {
                            // if rows are the same, check it's the same entries (return difference of two sets, if anything raise event.)
                            if (dbTable.AsEnumerable().Except(existingTable.AsEnumerable(), System.Data.DataRowComparer.Default).Count() > 0)
                                RaiseTableModified(tableName);
                        }

                        // take a snapshot of the data table, use it to check the next time the if statement passes.
                        SetDataTable(tableName, dbTable);
                    }                    
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Only requests cancellation; a pass already under way finishes before the loop sees the
        /// flag.
        /// </summary>
        internal override void StopMonitoring()
        {
            if (!_isMonitoring)
                return;
            _cancelTokenSource.Cancel();
            _isMonitoring = false;
        }
    }
}
