using System.Collections.Generic;

namespace BriteLor.Collections
{
    /// <summary>
    /// Shorthand for a matrix with string row and column keys.
    /// </summary>
    public class MatrixFlat<T> : MatrixFlat<string, string, T>
    {
    }

    public class MatrixFlat<TRowKey, TColKey, TValue>
    {
        //instead of internally having a dictionary of dictionaries, just give 'em a flat dictionary and 'em a list of row and column keys

        public IList<TRowKey> Rows { get; set; }
        public IList<TColKey> Columns { get; set; }


        /// <summary>
        /// Each value is keyed by its (row, column) pair; nothing here ties those pairs to Rows or
        /// Columns.
        /// </summary>
        public IList<KeyValuePair<(TRowKey, TColKey), TValue>> Values { get; set; }

    }
}
