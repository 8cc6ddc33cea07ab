/*
 * Turns objects and data rows into integer hash vectors, and scales numbers so they sum to 1.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriteLor.Learning.Classification
{
    public static class ClassificationUtils
    {
        public static int[] Hashify(object obj)
        {
            // One hash per readable property, in GetProperties order; a null property value throws
            // when its hash is taken.
            return obj.GetType().GetProperties().Where(p => p.CanRead).Select(p => p.GetValue(obj).GetHashCode()).ToArray();


        }

        public static int[] Hashify(DataRow row)
        {
            return row.ItemArray.Select(f => f.GetHashCode()).ToArray();
        }

        public static double[] Normalize(double[] input)
        {
            // A zero sum yields NaN or infinity for every element.
            var sum = input.Sum();

            return input.Select(i => i / sum).ToArray();
        }

        public static Dictionary<T, double> Normalize<T>(Dictionary<T, double> input)
        {
            var sum = input.Sum(f => f.Value);
            return input.Select(f => new KeyValuePair<T, double>(f.Key, f.Value / sum)).ToDictionary(f => f.Key, f => f.Value);
        }
    }
}
