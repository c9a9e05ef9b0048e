namespace Common
{
	public static class NullableExtensions
	{
		/// <summary>
		/// The value, or 0 for null.
		/// </summary>
		public static int safe(this int? v) => v ?? 0;
	}
}
