/*
 * Small extension methods: filling each slot of an array with one value, taking the low or high
 * byte of a ushort through CaConverter, and emptying a concurrent queue.
 */
using System.Collections.Concurrent;

namespace DrateTo.Util
{
    public static class CaExtensions
    {
        public static void Fill<T>(this T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = value;
            }
        }

        public static byte Lsb(this ushort data)
        {
            return CaConverter.Lsb(data);
        }

        public static byte Msb(this ushort data)
        {
            return CaConverter.Msb(data);
        }

        /// <summary>
        /// Empties the queue (ConcurrentQueue has no Clear before .NET Core 2.0).
        /// </summary>
        public static void Clear<T>(this ConcurrentQueue<T> queue)
        {
            T item;
            // Dequeued items are discarded; the loop ends at the first TryDequeue that finds the
            // queue empty.
            while (queue.TryDequeue(out item))
            {
            }
        }
    }
}
