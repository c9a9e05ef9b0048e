using System;

namespace Common
{
	public static class LinqExtensions
	{
		/// <summary>
		/// Can be used like LINQ's Select method, but instead of a transform, instead you perform arbitrary logic and return the sequence it was initialized with.
		/// Similar to a Tap => Pure => Map
		/// </summary>
		/// <typeparam name="TSource"></typeparam>
		/// <param name="input"></param>
		/// <param name="updater"></param>
		/// <returns></returns>
		public static TSource Update<TSource>(this TSource input, Action<TSource> updater)
		{
			// The same instance is returned after the action runs, so calls can be chained without
			// copying.
			updater(input);
			return input;
		}
	}
}
