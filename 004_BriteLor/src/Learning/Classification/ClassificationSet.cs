/*
 * A list-backed collection of classification points that the classifiers enumerate and count over.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BriteLor.Learning.Classification
{
    public class ClassificationSet<T> : IEnumerable<ClassificationPoint<T>>
    {
        List<ClassificationPoint<T>> _list = new List<ClassificationPoint<T>>();

        public List<T> ClassificationKeys
        {
            get
            {
                // GroupBy keeps first-appearance order, so the keys come out in the order their
                // first point was added, without duplicates.
                return _list.GroupBy(f => f.Class).Select(k => k.Key).ToList();
            }
        }

        public ClassificationPoint<T> this[int idx]
        {
            get
            {
                return _list[idx];
            }
            // The setter inserts rather than replaces: the value shifts later points along and the
            // count grows by one.
            set
            {
                _list.Insert(idx, value);
            }
        }

        public IEnumerator<ClassificationPoint<T>> GetEnumerator() => _list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Add(ClassificationPoint<T> point)
        {
            _list.Add(point);
        }

        public void AddRange(params ClassificationPoint<T>[] points)
        {
            _list.AddRange(points);
        }

        /// <summary>
        /// Only the first point equal to the argument is removed; a point that is not found is
        /// ignored.
        /// </summary>
        public void Remove(ClassificationPoint<T> point)
        {
            _list.Remove(point);
        }
    }
}
