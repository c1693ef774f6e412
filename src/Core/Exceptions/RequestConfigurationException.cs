/*
 * A plain Exception subclass that adds only an empty constructor and a message constructor.
 */
using System;

namespace MeetRegister.Core.Exceptions
{
    internal class RequestConfigurationException : Exception
    {
        public RequestConfigurationException() : base() { }

        public RequestConfigurationException(string message) : base(message) { }
    }
}
