using System;
using System.Collections.Generic;
using System.Data;

namespace MeetRegister.Monitoring
{
    /// <summary>
    /// Holds the watched table names, each mapped to its last snapshot, or null until the first
    /// poll stores one.
    /// </summary>
    internal abstract class TableMonitoringBase
    {
        protected readonly Dictionary<string, DataTable> _monitoredTables;
        protected bool _isMonitoring;

        internal abstract void StartMonitoring(int pollInterval);

        internal abstract void StopMonitoring();

        /// <summary>
        /// Raised on the polling task's thread, not the caller's, with the name of the changed
        /// table.
        /// </summary>
        public event Action<string> TableModified;

        protected void RaiseTableModified(string tableName)
        {
            TableModified?.Invoke(tableName);
        }

        public TableMonitoringBase()
        {
            _monitoredTables = new Dictionary<string, DataTable>();
        }

        /// <summary>
        /// After monitoring has started, calling this will not work.
        /// Then you must call StopMonitoring(), WatchTable(tableName), StartMonitoring()
        /// </summary>
        /// <param name="tableName"></param>
        public void WatchTable(string tableName)
        {
            if (_isMonitoring)
                return;

            // Dictionary.Add throws if the same table is watched twice.
            _monitoredTables.Add(tableName, null);
        }

        /// <summary>
        /// After monitoring has started, calling this will not work.
        /// Then you must call StopMonitoring(), UnwatchTable(tableName), StartMonitoring()
        /// </summary>
        /// <param name="tableName"></param>
        public void UnwatchTable(string tableName)
        {
            if (_isMonitoring)
                return;

            // Removing a name that is not watched does nothing.
            _monitoredTables.Remove(tableName);
        }

        protected DataTable GetTable(string tableName)
        {
            // Throws KeyNotFoundException for a name that was never watched.
            return _monitoredTables[tableName];
        }

        protected void SetDataTable(string tableName, DataTable dataTable)
        {
            _monitoredTables[tableName] = dataTable;
        }
    }
}
