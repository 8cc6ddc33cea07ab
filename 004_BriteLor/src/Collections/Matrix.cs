using System.Collections.Generic;
using System.Linq;

namespace BriteLor.Collections
{
    /// <summary>
    /// Shorthand for a matrix with string row and column keys.
    /// </summary>
    public class Matrix<T> : Matrix<string, string, T>
    {
    }

    /// <summary>
    /// A matrix held as a dictionary of dictionaries (row key, then column key). Its JSON form is MatrixFlat.
    /// </summary>
    public class Matrix<TRowKey, TColKey, TValue>
    {
        private readonly Dictionary<TRowKey, Dictionary<TColKey, TValue>> cells = new();

        /// <summary>
        /// Row keys in the order they were first used
        /// </summary>
        public IList<TRowKey> Rows { get; } = new List<TRowKey>();

        /// <summary>
        /// Column keys in the order they were first used
        /// </summary>
        public IList<TColKey> Columns { get; } = new List<TColKey>();

        /// <summary>
        /// Every set cell, keyed by its (row, column) pair
        /// </summary>
        public IEnumerable<KeyValuePair<(TRowKey, TColKey), TValue>> Values =>
            cells.SelectMany(r => r.Value.Select(c => new KeyValuePair<(TRowKey, TColKey), TValue>((r.Key, c.Key), c.Value)));

        /// <summary>
        /// A cell that was never set reads as default(TValue). Setting a cell adds its row and column keys.
        /// </summary>
        public TValue this[TRowKey row, TColKey column]
        {
            get => cells.TryGetValue(row, out var r) && r.TryGetValue(column, out var v) ? v : default;
            set
            {
                if (!cells.TryGetValue(row, out var r))
                    cells[row] = r = new Dictionary<TColKey, TValue>();
                r[column] = value;
                if (!Rows.Contains(row))
                    Rows.Add(row);
                if (!Columns.Contains(column))
                    Columns.Add(column);
            }
        }
    }
}
