/*
 * Declares an attribute that stores the one table name passed to its constructor, unchanged and
 * unchecked.
 */
using System;
using Dapper;

namespace MeetRegister.Data
{
    internal class TableAttribute : Attribute
    {
        public string Name { get; set; }

        public TableAttribute(string name)
        {
            Name = name;
        }
    }
}
