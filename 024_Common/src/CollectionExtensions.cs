using System.Collections.Generic;
using System.Linq;

namespace Common
{
	public static class CollectionExtensions
	{
		/// <summary>
		/// Similar to Python's sequence slice feature.
		/// Creates a new sequence by copying the elements from index <paramref name="start"/> up to, but not including, index <paramref name="end"/>.
		/// 
		/// If the <paramref name="start"/> or <paramref name="end"/> is out of bounds, or <paramref name="end"/> is not after <paramref name="start"/>, then null is returned.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="source"></param>
		/// <param name="start"></param>
		/// <param name="end">exclusive right terminator</param>
		/// <returns></returns>
		public static T[] slice<T>(this T[] source, int start, int end)
		{
			// An empty range (end equal to start) returns null, not an empty array, so callers
			// must check for null.
			if (end <= start || start < 0 || end > source.Length)
				return null;
			var length = end - start;
			T[] result = new T[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = source[i + start];
			}
			return result;
		}

		/// <summary>
		/// Given a <paramref name="key"/> and value, increment the dictionary value by that amount. Equivalent to: d[key] += val.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="d"></param>
		/// <param name="key"></param>
		/// <param name="val"></param>
		public static void increment<T>(this Dictionary<T, float> d, T key, float val)
		{
			// TryGetValue leaves tmp at 0 for a missing key, so the first call stores val itself.
			d.TryGetValue(key, out var tmp);
			d[key] = tmp + val;
		}
		/// <inheritdoc cref="increment{T}(Dictionary{T,float},T,float)"/>
		public static void increment(this Dictionary<int, double> d, int key, double val)
		{
			d.TryGetValue(key, out var tmp);
			d[key] = tmp + val;
		}

		/// <summary>
		/// Given an <paramref name="index"/> and the <paramref name="val"/> to increment by, mutate the float array in place. Equivalent to: arr[index] += val.
		/// </summary>
		/// <param name="d"></param>
		/// <param name="index"></param>
		/// <param name="val"></param>
		public static void increment(this float[] d, int index, float val)
		{
			// An index past the end is ignored quietly; a negative index still throws.
			if (index >= d.Length)
				return;
			d[index] += val;
		}

		/// <summary>
		/// Access a particular dictionary <paramref name="key"/> value, adding a new instance if the key doesn't exist.
		/// Equilvalent to: d[key] ?? (d[key] = new T());
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="d"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static T getOrAddEntry<T>(this Dictionary<int, T> d, int key)
			where T : class, new()
		{
			if (d.ContainsKey(key))
				return d[key];
			// value wasn't found. add and return
			var tmp = new T();
			d.Add(key, tmp);
			return tmp;
		}
		/// <inheritdoc cref="getOrAddEntry{T}(Dictionary{int, T}, int)"/>
		public static double getOrAddEntry(this Dictionary<int, double> d, int key)
		{
			// A missing key is stored as 0, so afterwards ContainsKey is true even though nothing
			// was ever added.
			if (d.ContainsKey(key))
				return d[key];
			// value wasn't found. add and return
			var tmp = 0;
			d.Add(key, tmp);
			return tmp;
		}

		/// <summary>
		/// Mutate a particular dictionary key with a new/different value.
		/// Equivalent to: d[key] = value;
		/// </summary>
		/// <typeparam name="TK"></typeparam>
		/// <typeparam name="TV"></typeparam>
		/// <param name="d"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public static void setOrAddEntry<TK, TV>(this Dictionary<TK, TV> d, TK key, TV value)
		{
			if (d.ContainsKey(key))
			{
				d[key] = value;
				return;
			}
			d.Add(key, value);
		}

		/// <summary>
		/// Safely add item if not null. Returns item after add to use as a chainable statement.
		/// Returns default type if not added.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list"></param>
		/// <param name="item"></param>
		public static T safeAddEntry<T>(this List<T> list, T item)
		{
			// Null items are not added and default is returned, so the return value cannot tell
			// "added null" from "skipped".
			if (item == null)
				return default;
			list.Add(item);
			return item;
		}
	}
}
