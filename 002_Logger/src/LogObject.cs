/*
 * Defines the data contracts that PostLogs serializes to JSON: a batch holding one token and a
 * list of log items.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using System.Runtime.Serialization;

namespace Logger
{
    /// <summary>
    /// Each DataMember property becomes a JSON key of the same name; the constructor sets only
    /// Event.
    /// </summary>
    [DataContractAttribute]
    public class LogItem
    {
        [DataMember]
        public string Event { get; set; }
        [DataMember]
        public LogType Type { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Trace { get; set; }
        [DataMember]
        public string UID { get; set; }
        [DataMember]
        public string Token { get; set; }
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string Market { get; set; }

        public LogItem(string evt)
        {
            this.Event = evt;
        }
    }

    /// <summary>
    /// DataContractJsonSerializer writes this enum as its number: Event 0, Error 1, Exception 2.
    /// </summary>
    public enum LogType
    {
        Event, Error, Exception
    }

    [DataContract]
    public class LogInputCollection
    {        
        [DataMember]
        public string Token { get; set; }
        [DataMember]
        public List<LogItem> Logs { get; set; }
    }
}
