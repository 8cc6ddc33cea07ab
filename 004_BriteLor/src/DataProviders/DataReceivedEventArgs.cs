using System;

namespace BriteLor.DataProviders
{
    /// <summary>
    /// Used in events where we need to pass some data. Typically to any bound events or subscribing things.
    /// </summary>
    public class DataReceivedEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The object that fired the event
        /// </summary>
        public string DataSource { get; set; }
        /// <summary>
        /// The data to pass along
        /// </summary>
        public T Data { get; private set; }

        /// <summary>
        /// Constructor for instances of this class
        /// </summary>
        public DataReceivedEventArgs(T data, string dataSource = "")
        {
            // Data is fixed at construction, while handlers can still change DataSource. The
            // source defaults to an empty string.
            Data = data;
            DataSource = dataSource;
        }
    }
}
