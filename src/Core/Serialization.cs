/*
 * Turns a list into CSV text by reflection. The first line holds the public property names, and
 * each element adds one line of its property values joined by commas in that same order. The
 * SQLite variant differs only in how it writes DateTime values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace MeetRegister.Core
{
    internal class Serialization
    {
        internal static string SerializeToCSV<T>(List<T> collection)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            string[] propsNames = props.Select(e => e.Name).ToArray();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", propsNames));
            for (int i = 0; i < collection.Count; i++)
            {
                T element = collection[i];
                // string.Join turns a null value into an empty field. An empty list yields only
                // the header line.
                sb.AppendLine(string.Join(",", props.Select(e => e.GetValue(element))));
            }
            return sb.ToString();
        }

        internal static string SerializeToCSVSQLite<T>(List<T> collection)
        {
            PropertyInfo[] props = typeof(T).GetProperties();
            string[] propsNames = props.Select(e => e.Name).ToArray();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", propsNames));
            for (int i = 0; i < collection.Count; i++)
            {
                T element = collection[i];
                sb.AppendLine(string.Join(",", props.Select(e =>
                {
                    if(e.PropertyType==typeof(System.DateTime))
                    {
                        // Keeps only the time of day and its milliseconds, joined by colons, so
                        // 14:05:09.123 on any date becomes 14:05:09:123. A DateTime? property
                        // fails this type test and keeps its default text.
                        return ((System.DateTime)e.GetValue(element)).ToString("HH:mm:ss:fff");
                    }
                    return e.GetValue(element);
                })));
            }
            return sb.ToString();
        }
    }
}
