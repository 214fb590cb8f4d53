/*
 * Sorts a list in place in ascending order with a bubble sort.
 */
using System;
using System.Collections.Generic;

namespace Utils.Misc
{
    public static class Sort
    {
        public static void BubbleSort<T>(IList<T> array) where T : IComparable<T>
        {
            // Each pass moves the largest remaining element up to index n, so for example [3,1,2]
            // becomes [1,2,3] after the first pass. Equal elements are never swapped.
            for (int n = array.Count - 1; n > 0; n--)
            {
                for (int i = 0; i < n; i++)
                {
                    if (array[i].CompareTo(array[i + 1]) > 0)
                    {
                        T temp = array[i];
                        array[i] = array[i + 1];
                        array[i + 1] = temp;
                    }
                }
            }
        }
    }
}
