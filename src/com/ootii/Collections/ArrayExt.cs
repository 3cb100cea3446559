using System;
using UnityEngine;

namespace com.ootii.Collections
{
    /// <summary>
    /// Helper methods to extend the idea of a list
    /// </summary>
    public static class ArrayExt
    {
        /// <summary>
        /// Replaces rSource with a copy one shorter. An empty array or an out-of-range index leaves
        /// it unchanged. Example: [a,b,c] at index 1 copies a, then c into slot 1, giving [a,c].
        /// </summary>
        public static void RemoveAt<T>(ref T[] rSource, int rIndex)
        {
            if (rSource.Length == 0) { return; }
            if (rIndex < 0 || rIndex >= rSource.Length) { return; }

            T[] lDest = new T[rSource.Length - 1];
            if (rIndex > 0) { Array.Copy(rSource, 0, lDest, 0, rIndex); }
            if (rIndex < rSource.Length - 1) { Array.Copy(rSource, rIndex + 1, lDest, rIndex, rSource.Length - rIndex - 1); }

            rSource = lDest;
        }

        /// <summary>
        /// Sorts the elements in the entire System.Array using the specified System.Comparison<T> .
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rSource"></param>
        /// <param name="comparison">Delegate System.Comparison<T> to use when comparing elements..</param>
        public static void Sort<T>(this T[] rSource, Comparison<T> rComparison)
        {
            // Arrays of zero or one element are left as they are.
            if (rSource.Length <= 1) { return; }
            Array.Sort<T>(rSource, rComparison);
        }

        /// <summary>
        /// Determines whether an element is in the System.Array.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rArray"></param>
        /// <param name="rValue">The object to locate in the System.Collections.Generic.List<T>. The value can be null for reference types.</param>
        /// <returns>true if item is found in the System.Collections.Generic.List<T>; otherwise, false.</returns>
        public static bool Contains<T>(this T[] rArray, T rValue)
        {
            // Equals is called on each element, so every element must be non-null.
            return Array.Exists(rArray, (item) => item.Equals(rValue));
        }
    }
}
