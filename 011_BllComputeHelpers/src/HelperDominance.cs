using Common;
using DTOs;

namespace BllComputeHelpers
{
	public class HelperDominance
	{
		/// <summary>
		/// Given an array of core-metrics, find the dominant age.
		/// </summary>
		/// <param name="dom"></param>
		/// <param name="mets_arr"></param>
		/// <returns></returns>
		public static float? PickDominantAge(Domination dom, CoreMetrics[] mets_arr)
		{
			int num = mets_arr.Length;
			if (num <= 0) return null;
			// Starts with the first entry; only a strictly larger value replaces it, so ties keep
			// the earliest entry.
			int dex = 0; float val = PickDominantItem(dom, mets_arr[dex]);
			for (int i = 1; i < num; ++i)
			{
				float cur = PickDominantItem(dom, mets_arr[i]);
				if (cur > val) { dex = i; val = cur; }
			}
			// The cast assumes the chosen entry has an Age; a null Age would throw here.
			return (float)mets_arr[dex].Age;
		}

		/// <summary>
		/// Given a core-metrics instance, pick the most dominant item based on the item requested,
		/// using the given dominance ordinal.
		/// </summary>
		/// <param name="dom"></param>
		/// <param name="mets"></param>
		/// <returns></returns>
		public static float PickDominantItem(Domination dom, CoreMetrics mets)
		{
			// Under Age dominance every item scores 0, so the first entry always wins.
			if (dom == Domination.Unknown) return 0;
			float[] vals = new float[] { mets.StandTpa ?? 0, mets.Bapa ?? 0, mets.BdFtPa ?? 0, mets.CuFtPa ?? 0 };
			// The ordinal of dom indexes this array, so the enum's values must follow this order:
			// TPA, BA, board feet, cubic feet. Any other value throws out of range.
			return vals[(int)dom];
		}
	}
}
