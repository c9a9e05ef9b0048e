/*
 * Accumulates timber revenue and volume figures, then turns the accumulated amounts into unit
 * prices, per-acre values and totals. CoreFinances adds revenue contributions into Total or a
 * running PerMbf sum. A finalize step then converts Total into per-piece, per-ton, per-ccf,
 * per-mbf, per-acre and per-lineal-foot values. The CBaseVolumes subclasses store nothing
 * themselves: each reads and writes a different group of properties on a parent CoreMetrics or
 * CCoreVolumes. This lets CCoreVolumes sum net and gross per-acre volumes through NettPA and
 * GrosPA and then expand them into totals through TotalNett and TotalGros. CoreDominance sums
 * stand-level per-acre values and keeps the larger of each value against another instance.
 */
using Common;

namespace DTOs
{
	public class CoreFinances
	{
		public float PerPiece { get; set; }
		public float PerAcre { get; set; }
		public float PerTon { get; set; }
		public float PerCcf { get; set; }
		public float PerMbf { get; set; }
		public float PerLinealFoot { get; set; }
		public double Total { get; set; }
		public string Destination { get; set; }

		/// <summary>
		/// Board feet and cubic feet per acre are converted to mbf and ccf, with missing values
		/// counted as 0. ComputeRevenue then prices only the figure that matches unit, and the
		/// result is added to Total. Units without a volume case, such as Piece, add 0, and null
		/// volumes return 0 without changing Total.
		/// </summary>
		public double ContributePerAcreToMetrics(UnitType unit, CoreMetrics volumes, double price)
		{
			if (volumes == null) return 0;

			var contrib = ComputeRevenue(unit, volumes.BdFtPa.Cvt2Mbf() ?? 0, volumes.CuFtPa.Cvt2Ccf() ?? 0, volumes.TonsPa ?? 0, price) ?? 0;
			Total += contrib;

			return contrib;
		}


		/// <summary>
		/// Same flow, reading net per-acre values from CCoreVolumes. When scaling is given, its
		/// ntBd (for Mbf) or ntCu (for Ccf and Ton) is passed on to adjust the revenue.
		/// </summary>
		public double ContributePerAcreToMetrics(UnitType unit, CCoreVolumes volumes, double price, CCoreRatios scaling = null)
		{
			if (volumes == null) return 0;

			var contrib = ComputeRevenue(unit, ComputeCore.Cvt2Mbf(volumes.NettBdFtPa) ?? 0, ComputeCore.Cvt2Ccf(volumes.NettCuFtPa) ?? 0, volumes.NettTonsPa, price, scaling) ?? 0;
			Total += contrib;

			return contrib;
		}


		/// <summary>
		/// PerMbf is a running sum over trees until FinalizeTreeAveraging divides it. The tree's
		/// own PerMbf is used when positive. Otherwise the price is derived as revenue Total /
		/// TotalMbf, so Total 450 over 1.5 mbf adds 300. A null tree, or one without a positive
		/// TotalMbf, adds 0.
		/// </summary>
		public void ContributeTreeToMetrics(ComputeTreeResults TRs)
		{
			if (TRs != null && TRs.Revenues?.PerMbf > 0)
			{
				PerMbf += TRs.Revenues.PerMbf;
			}
			else
			{
				PerMbf += TRs != null && TRs.Metrics?.TotalMbf > 0F ? (float)((TRs?.Revenues?.Total) / TRs.Metrics.TotalMbf ?? 0) : 0;
			}
		}


		/// <summary>
		/// Dividing by averager is skipped for 0, which avoids division by zero, and for 1, where
		/// it would change nothing. Total is rebuilt as averaged price times mets.TotalMbf, and
		/// ExplodeFromTotal derives the other unit values from it. mets must not be null, because
		/// TotalMbf is read before the null check in ExplodeFromTotal.
		/// </summary>
		public void FinalizeTreeAveraging(float averager, CoreMetrics mets, float? Acres = null)
		{
			if (averager != 0 && averager != 1)
				PerMbf /= averager;

			Total = ComputeRevenue(UnitType.Mbf, mets.TotalMbf ?? 0, 0, 0, PerMbf) ?? 0;
			ExplodeFromTotal(mets, null, Acres);
		}

		/// <summary>
		/// compute revenue for a unit of product
		/// </summary>
		/// <param name="unit">cubic, board-foot, number of logs, ect.</param>
		/// <param name="volumes">volumes</param>
		/// <param name="counts">log counts</param>
		/// <param name="price">unit price</param>
		/// <returns>a revenue for a single unit</returns>
		public static double? ComputeRevenue(UnitType unit, IBaseVolumes volumes, CoreCounts counts, double price)
		{
			// Piece and LinealFeet are priced from log count and log length. All other units go
			// through the volume overload. A null counts or null volumes gives null.
			switch (unit)
			{
				case UnitType.Piece:
					var la_price = price;
					return la_price * counts?.nLogs;
				case UnitType.LinealFeet:
					var last = price;
					return last * counts?.Length;
				default:
					return volumes == null ? null : ComputeRevenue(unit, volumes.mbf, volumes.ccf, volumes.to, price);
			}
		}


		/// <summary>
		/// compute revenue for a unit of product
		/// </summary>
		/// <param name="unit">cubic, board-foot, number of logs, ect.</param>
		/// <param name="mbf">board-foot per acre</param>
		/// <param name="ccf">cubic foot per acre</param>
		/// <param name="price">unit price</param>
		/// <returns>a revenue for one acre of timber</returns>
		public static double? ComputeRevenue(UnitType unit, float mbf, float ccf, float tons, double price, CCoreRatios scaling = null)
		{
			// Only Mbf, Ccf and Ton have cases, so any other unit returns null, which callers in
			// this class turn into 0. Tons use the same ntCu factor as cubic volume.
			switch (unit)
			{
				case UnitType.Mbf:
					return (price * mbf).multIf(scaling?.ntBd);
				case UnitType.Ccf:
					return (price * ccf).multIf(scaling?.ntCu);
				case UnitType.Ton:
					return (price * tons).multIf(scaling?.ntCu);
			}
			return null;
		}


		/// <summary>
		/// Total must hold revenue per acre here, because multiplying by Acres turns it into a
		/// whole-area total; calling this twice would scale it twice. For example, Total 1200 per
		/// acre over 10 acres becomes 12000, PerAcre comes back as 1200, and a Length of 6000 gives
		/// PerLinealFoot 2.
		/// </summary>
		public void FinalizeMetrics(float Acres, CoreCounts cc, CCoreVolumes cv)
		{
			Total *= Acres;
			ExplodeFromTotal(cv, cc?.nLogs, Acres);

			PerLinealFoot = (cc == null || cc.Length <= 0 ? 0 : (float)(Total / cc.Length));
		}


		/// <summary>
		/// A log count passed in overrides cm.nLogs, and acres passed in override cm.ProofedAcres.
		/// PerAcre is 0 when there is no positive acreage.
		/// </summary>
		public void ExplodeFromTotal(CoreMetrics cm, float? nLogs = null, float? Acres = null)
		{
			if (cm == null) return;

			var logtot = nLogs ?? cm.nLogs;
			averageMetrics(cm, logtot);

			var Ac = Acres ?? cm.ProofedAcres;
			PerAcre = (Ac > 0 ? (float)(Total / Ac.Value) : 0);
		}

		/// <summary>
		/// Unlike ExplodeFromTotal, this leaves PerAcre unchanged and sets PerLinealFoot from the
		/// counts. cm must not be null.
		/// </summary>
		public void ExplodeFromTotal_exLineal(CoreMetrics cm, CoreCounts cts)
		{
			averageMetrics(cm, cts?.nLogs ?? cm.nLogs);

			PerLinealFoot = (cts == null || cts.Length <= 0 ? 0 : (float)(Total / cts.Length));
		}

		/// <summary>
		/// Each price is Total divided by its matching quantity, or 0 when that quantity is missing
		/// or not positive, so none of these divisions can be by zero.
		/// </summary>
		void averageMetrics(CoreMetrics cm, float nLogs)
		{
			PerPiece = (nLogs <= 0 ? 0 : (float)(Total / nLogs));
			PerTon = ((cm.TotalTons ?? 0) > 0 ? (float)(Total / cm.TotalTons ?? 0) : 0);
			PerCcf = ((cm.TotalCcf ?? 0) > 0 ? (float)(Total / cm.TotalCcf ?? 0) : 0);
			PerMbf = ((cm.TotalMbf ?? 0) > 0 ? (float)(Total / cm.TotalMbf ?? 0) : 0);
		}
	}

	/// <summary>
	/// Subclasses supply storage for bd, cu and to. By default mbf and ccf convert bd and cu
	/// through ComputeCore, while ton returns to unchanged.
	/// </summary>
	public abstract class CBaseVolumes : IBaseVolumes
	{
		public abstract float bd { get; set; }
		public abstract float cu { get; set; }
		public abstract float to { get; set; }

		public virtual float mbf => ComputeCore.Cvt2Mbf(bd) ?? 0F;
		public virtual float ccf => ComputeCore.Cvt2Ccf(cu) ?? 0F;
		public virtual float ton => to;


		public void ContributeToMetrics(float? _bd, float? _cu, float? _to)
		{
			bd = bd + (_bd ?? 0F);
			cu = cu + (_cu ?? 0F);
			to = to + (_to ?? 0F);
		}


		/// <summary>
		/// Each component is adjusted by the matching component of scaling before it is added. A
		/// null scaling passes null factors on to multIf.
		/// </summary>
		public void ContributeToMetrics(IBaseVolumes src, IBaseVolumes scaling)
		{
			bd += src.bd.multIf(scaling?.bd);
			cu += src.cu.multIf(scaling?.cu);
			to += src.to.multIf(scaling?.to);
		}

		/// <summary>
		/// Weighting each contribution by Acres lets FinalizeAcreWeightedMetrics divide the sums by
		/// total acres to get an acre-weighted mean.
		/// </summary>
		public void ContributeToMetrics(IBaseVolumes src, IBaseVolumes scaling, float Acres)
		{
			bd += (src.bd.multIf(scaling?.bd) * Acres);
			cu += (src.cu.multIf(scaling?.cu) * Acres);
			to += (src.to.multIf(scaling?.to) * Acres);
		}

		public void ContributeToMetrics(float? _bd, float? _cu, float? _to, float Acres)
		{
			bd = bd + (_bd ?? 0F) * Acres;
			cu = cu + (_cu ?? 0F) * Acres;
			to = to + (_to ?? 0F) * Acres;
		}

		/// <summary>
		/// Final compute for acre-based metrics
		/// </summary>
		/// <param name="pa"></param>
		/// <param name="Acres"></param>
		public void FinalizeMetrics(IBaseVolumes pa, float? Acres)
		{
			// This overwrites rather than adds: the per-acre values in pa are expanded to totals
			// for Acres, and a null result becomes 0.
			bd = ComputeCore.ComputeMbf(pa.bd, Acres) ?? 0F;
			cu = ComputeCore.ComputeCcf(pa.cu, Acres) ?? 0F;
			to = ComputeCore.ExpandPerAcre(pa.to, Acres) ?? 0F;
		}

		public void FinalizeAcreWeightedMetrics(float? Acres, float? averager = null)
		{
			if (Acres > 0)
			{
				// For example, contributions from 10 and 30 acres finalized with Acres 40 give
				// scaler 1/40, the acre-weighted mean. An averager of 2 makes the scaler 0.05.
				// Null or non-positive Acres leaves the values untouched.
				var scaler = (float)((averager > 0 ? averager : 1) / Acres);
				bd *= scaler;
				cu *= scaler;
				to *= scaler;
			}
		}
	}

	/// <summary>
	/// Net values read and write the parent's BdFt, CuFt and TotalTons, so the view and the parent
	/// always show the same numbers.
	/// </summary>
	public class CNettVolumes : CBaseVolumes
	{
        CoreMetrics parent;
		public CNettVolumes(CoreMetrics _parent) { parent = _parent; }

		public override float bd { get => parent.BdFt ?? 0F; set { parent.BdFt = value; } }
        public override float cu { get => parent.CuFt ?? 0F; set { parent.CuFt = value; } }
		public override float to { get => parent.TotalTons ?? 0; set { parent.SetTotalTons(value); } }
    }

	/// <summary>
	/// Net per-acre view over BdFtPa, CuFtPa and TonsPa. Adding through it updates the parent
	/// directly.
	/// </summary>
	public class CNettPerAcre : CBaseVolumes
	{
		private CCoreVolumes parent;
		public CNettPerAcre(CCoreVolumes Parent) { parent = Parent; }

		public override float bd { get => parent.BdFtPa ?? 0F; set { parent.BdFtPa = value; } }
		public override float cu { get => parent.CuFtPa ?? 0F; set { parent.CuFtPa = value; } }
		public override float to { get => parent.TonsPa ?? 0; set { parent.TonsPa = value; } }
	}

	/// <summary>
	/// Gross per-acre counterpart of CNettPerAcre, backed by the Gross*Pa properties.
	/// </summary>
	public class CGrosPerAcre : CBaseVolumes
	{
		private CCoreVolumes parent;
		public CGrosPerAcre(CCoreVolumes Parent) { parent = Parent; }

		public override float bd { get => parent.GrossBdFtPa ?? 0F; set { parent.GrossBdFtPa = value; } }
		public override float cu { get => parent.GrossCuFtPa ?? 0F; set { parent.GrossCuFtPa = value; } }
		public override float to { get => parent.GrossTonsPa ?? 0; set { parent.GrossTonsPa = value; } }
	}

	/// <summary>
	/// Writes go through the parent's SetTotal methods. The mbf and ccf overrides return the stored
	/// totals as they are, instead of passing them through Cvt2Mbf or Cvt2Ccf.
	/// </summary>
	public class CTotalNett : CBaseVolumes
	{
		CCoreVolumes parent;
		public CTotalNett(CCoreVolumes Parent) { parent = Parent; }

		public override float bd { get => parent.TotalMbf ?? 0F; set { parent.SetTotalMbf(value); } }
		public override float cu { get => parent.TotalCcf ?? 0F; set { parent.SetTotalCcf(value); } }
		public override float to { get => parent.TotalTons; set { parent.SetTotalTons(value); } }

		public override float mbf => bd;
		public override float ccf => cu;
	}

	public class CTotalGros : CBaseVolumes
	{
		CCoreVolumes parent;
		public CTotalGros(CCoreVolumes Parent) { parent = Parent; }

		public override float bd { get => parent.TotalGrosMbf; set { parent.TotalGrosMbf = value; } }
		public override float cu { get => parent.TotalGrosCcf; set { parent.TotalGrosCcf = value; } }
		public override float to { get => parent.TotalGrosTons; set { parent.TotalGrosTons = value; } }

		public override float mbf => bd;
		public override float ccf => cu;
	}

	public class CCoreVolumes : CoreMetrics
	{
		public CNettVolumes Nett;
		public CNettPerAcre NettPA;
		public CGrosPerAcre GrosPA;
		public CTotalNett TotalNett;
		public CTotalGros TotalGros;

		/// <summary>
		/// Every view is bound to this instance, so writes through any view change this object's
		/// own properties.
		/// </summary>
		public CCoreVolumes()
		{
			Nett = new CNettVolumes(this);
			NettPA = new CNettPerAcre(this);
			GrosPA = new CGrosPerAcre(this);
			TotalNett = new CTotalNett(this);
			TotalGros = new CTotalGros(this);
		}

		/// <summary>
		/// Per-tree net and gross volumes are multiplied by tpa to give per-acre values; for
		/// example, nett_bd 250 at tpa 4 gives NettBdFtPa 1000. tons_pa is taken as already per
		/// acre, gross tons are not set, and totals are then computed for acres.
		/// </summary>
		public CCoreVolumes(float tpa, float? acres, float nett_bd, float nett_cu,
				float gros_bd, float gros_cu,
				float tons_pa) :this()
        {
			BdFt = nett_bd;
			CuFt = nett_cu;
			NettBdFtPa = nett_bd * tpa;
			NettCuFtPa = nett_cu * tpa;
			GrosBdFtPa = gros_bd * tpa;
			GrosCuFtPa = gros_cu * tpa;
			TonsPa = tons_pa;
			FinalizeMetrics(acres);
		}

		/// <summary>
		/// These wrappers read a null underlying value as 0.
		/// </summary>
		public float NettBdFtPa { get => BdFtPa ?? 0F; set { BdFtPa = value; } }
		public float NettCuFtPa { get => CuFtPa ?? 0F; set { CuFtPa = value; } }
		public float NettTonsPa { get => TonsPa ?? 0F; set { TonsPa = value; } }

		public float GrosBdFtPa { get => GrossBdFtPa ?? 0F; set { GrossBdFtPa = value; } }
		public float GrosCuFtPa { get => GrossCuFtPa ?? 0F; set { GrossCuFtPa = value; } }
		public float GrosTonsPa { get => GrossTonsPa ?? 0F; set { GrossTonsPa = value; } }
		
		public float TotalNettMbf { get => TotalMbf ?? 0F; set { SetTotalMbf(value); } }
		public float TotalNettCcf { get => TotalCcf ?? 0F; set { SetTotalCcf(value); } }
		public float TotalTons { get => base.TotalTons ?? 0F; set { SetTotalTons(value); } }

		/// <summary>
		/// These are set by TotalGros.FinalizeMetrics.
		/// </summary>
		public float TotalGrosMbf { get; set; }
		public float TotalGrosCcf { get; set; }
		public float TotalGrosTons { get; set; }


		public void ContributeToMetrics(CCoreVolumes src, CCoreRatios scaling)
		{
			NettPA.ContributeToMetrics(src.NettPA, scaling?.nett);
			GrosPA.ContributeToMetrics(src.GrosPA, scaling?.gros);
		}

		public void ContributeToMetrics(CoreMetrics src)
        {
			NettPA.ContributeToMetrics(src.BdFtPa, src.CuFtPa, src.TonsPa);
			GrosPA.ContributeToMetrics(src.GrossBdFtPa, src.GrossCuFtPa, src.GrossTonsPa);
		}

		/// <summary>
		/// Lpa is accumulated the same acre-weighted way, adjusted by the tpa ratio from scaling. A
		/// non-positive Acres contributes nothing.
		/// </summary>
		public void ContributeToAcreWeightedMetrics(CCoreVolumes src, float Acres, CCoreRatios scaling = null)
		{
			if(Acres > 0)
			{
				NettPA.ContributeToMetrics(src.NettPA, scaling?.nett, Acres);
				GrosPA.ContributeToMetrics(src.GrosPA, scaling?.gros, Acres);
				Lpa = Lpa + ((src.Lpa ?? 0).multIf(scaling?.tpa) * Acres);
			}
		} 
			
		public void ContributeToAcreWeightedMetrics(CoreMetrics src, float Acres)
		{
			if (Acres > 0)
			{
				NettPA.ContributeToMetrics(src.BdFtPa, src.CuFtPa, src.TonsPa, Acres);
				GrosPA.ContributeToMetrics(src.GrossBdFtPa, src.GrossCuFtPa, src.GrossTonsPa, Acres);
				Lpa = Lpa + ((src.Lpa ?? 0) * Acres);
			}
		}

		/// <summary>
		/// Divides the net, gross and Lpa sums by total acres, times averager when that is
		/// positive. It then recomputes the totals for those acres.
		/// </summary>
		public override void FinalizeAcreWeightedMetrics(float? Acres, float? averager = null, bool DependentDbh = true)
		{
			//  Acres == 0 creates NaN as a result of division by zero
			if(Acres > 0)
			{
				NettPA.FinalizeAcreWeightedMetrics(Acres, averager);
				GrosPA.FinalizeAcreWeightedMetrics(Acres, averager);
				var scaler = (float)((averager > 0 ? averager : 1) / Acres);
				Lpa *= scaler;
				FinalizeMetrics(Acres);
			}
		}


		/// <summary>
		/// Run this only once the per-acre values are final, because the totals are overwritten
		/// from them.
		/// </summary>
		public void FinalizeMetrics(float? Acres)
		{
			TotalNett.FinalizeMetrics(NettPA, Acres);
			TotalGros.FinalizeMetrics(GrosPA, Acres);
		}

	}


	public class CoreDominance
	{
		/// <summary>
		/// Metrics.StandTpa
		/// </summary>
		public float Tpa { get; private set; }  //StandTpa

		/// <summary>
		/// Metrics.Bapa
		/// </summary>
		public float Bapa { get; private set; }

		/// <summary>
		/// Metrics.BdFtPa
		/// </summary>
		public float NettBdFtPa { get; private set; }

		/// <summary>
		/// Metrics.CuFtPa
		/// </summary>
		public float NettCuFtPa { get; private set; }

		/// <summary>
		/// Null arguments count as 0.
		/// </summary>
		public void Contribute(float? tpa, float? bapa, float? BdFtPa, float? CuFtPa)
        {
			Tpa += tpa ?? 0F;
			Bapa += bapa ?? 0F;
			NettBdFtPa += BdFtPa ?? 0F;
			NettCuFtPa += CuFtPa ?? 0F;
        }

		public void Contribute(CoreMetrics cm)
        {
			Tpa += cm.StandTpa ?? 0F;
			Bapa += cm.Bapa ?? 0F;
			NettBdFtPa += cm.BdFtPa ?? 0F;
			NettCuFtPa += cm.CuFtPa ?? 0F;
        }

		/// <summary>
		/// Each field keeps its own maximum, so after several calls the four values may come from
		/// different compared instances.
		/// </summary>
		public void UpdateMax(CoreDominance compare)
		{
			Tpa = Tpa < compare.Tpa ? compare.Tpa : Tpa;
			Bapa = Bapa < compare.Bapa ? compare.Bapa : Bapa;
			NettBdFtPa = NettBdFtPa < compare.NettBdFtPa ? compare.NettBdFtPa : NettBdFtPa;
			NettCuFtPa = NettCuFtPa < compare.NettCuFtPa ? compare.NettCuFtPa : NettCuFtPa;
        }
	}
}
