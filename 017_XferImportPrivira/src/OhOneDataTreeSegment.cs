/*
 * Builds tree segment records for one import from the client cruise table T_Cruise. Rows are
 * sorted by a stand key (township, range, section, type, tract), then by plot and tree, and passed
 * to OhOneDataTreeMain.renumber. Each row's three sort, grade and length slots are then parsed
 * into strips holders that carry a running segment number. The holders are inner-joined onto the
 * project's tree ids through its stand, plot and tree links, so a holder whose stand key, plot
 * name or tree number has no link is dropped.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Db_Two2;
using Db_Oh8;
using DbAccess;
using Xfer;
using Common;

namespace XferImportPrivira {
	public class OhOneDataTreeSegment : XferImporter< DataTreeSegment > {
		/// <summary>
		/// Holds one parsed segment along with the stand key, plot name and tree number that get
		/// later uses as its join key against the linked trees.
		/// </summary>
		private class strips {
			public strips() { }
			public strips(
				string _stand,
				string _plot,
				int _treenumber,
				byte _segment
			) {
				StandKey = _stand;
				PlotNumber = _plot;
				TreeNumber = _treenumber;
				SegmentNumber = _segment;
			}

			/// <summary>
			/// A length starting with '-' sets IsDashDash and leaves Length null; the method
			/// returns true on every path, so its result carries no meaning. An empty
			/// length string is not treated as a dash.
			/// </summary>
			public bool updateBasics( string _sort, string _grade, string _len ) {
				Sort = _sort?.Trim();
				Grade = _grade?.Trim();
				if( !string.IsNullOrEmpty( _len ) && _len[0] == '-' ) {
					return IsDashDash = true;
				}

				Length = _len?.parse_s();
				return true;
			}

			/// <summary>
			/// The four volume strings are parsed into shorts with parse_s. The fifth value stays a
			/// raw string; the parseSegment helpers fill it from the PctDed columns, and get copies
			/// it into BdFtPD.
			/// </summary>
			public void updateNumerics( string _bld, string _bdd, string _cld, string _cdd, string _pd ) {
				bld = _bld?.parse_s();
				bdd = _bdd?.parse_s();
				cld = _cld?.parse_s();
				cdd = _cdd?.parse_s();
				pd = _pd;
			}

			public string StandKey { get; set; }
			public string PlotNumber { get; set; }
			public int? TreeNumber { get; set; }
			public byte SegmentNumber { get; set; }

			public string Sort { get; set; }
			public string Grade { get; set; }
			public bool IsDashDash { get; set; }
			public short? Length { get; set; }
			public short? bld { get; set; }
			public short? bdd { get; set; }
			public short? cld { get; set; }
			public short? cdd { get; set; }
			public string pd { get; set; }
		}

		/// required overrides ///
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> base.Get( ohOne, id_ImporterStatus ).Count();

		/// <summary>
		/// Keys each record by tree id and segment number; for example, tree 42, segment 3 gives
		/// "42:3".
		/// </summary>
		protected override Func<DataTreeSegment, string> getTrackingPredicate()
			=> ( x ) => x.DataTreeMainId + ":" + x.SegmentNumber;

		protected override List<DataTreeSegment> get( DbHandler ohOne, int id_ImporterStatus ) {
			// Here the folder comes from the import status's project id, not its folder id.
			// Without one there is nothing to import, and null is returned.
			var folderId = ohOne._ImportHandler.ImportStatus.ProjectId( id_ImporterStatus );
			if( folderId == null ) return null;

			var standlink = ohOne._One8Handler.Stands.GetMatchKeys( folderId.Value );
			var plotlink = ohOne._One8Handler.Plots.GetLinks( folderId.Value );
			var treelink = ohOne._One8Handler.Trees.GetLinks( folderId.Value );

			// The sort must come before numbering, because segment numbers run on across
			// consecutive rows until a row with Continuation "9".
			var splitLogs = ohOne._ClientHandler.T_Cruise.ReadAll().ToList()
				.OrderBy( s => $"{s.Township}:{s.Range}:{s.Section}:{s.Type}:{s.Tract}" )
				.ThenBy( s => s.PlotNo )
				.ThenBy( s => s.TreeNo )
				.ToList();

			OhOneDataTreeMain.renumber( splitLogs );
			var stripped = new List<strips>();

			// j counts segments across the rows of one tree. Each row uses three numbers even when
			// a slot is empty, so a first row gives 1, 2, 3 and the next gives 4, 5, 6. An empty
			// Sort2 leaves a gap, giving segments 1 and 3.
			byte j = 1;
			foreach( var x in splitLogs ) {
				var stand = $"{x.Township}:{x.Range}:{x.Section}:{x.Type}:{x.Tract}";

				// A parse call returns null for a slot with no sort code, but its j++ still runs.
				stripped.AddIfNotNull( parseSegmentOne( stand, x, x.TreeNo.parse_zi(), j++ ) );
				stripped.AddIfNotNull( parseSegmentTwo( stand, x, x.TreeNo.parse_zi(), j++ ) );
				stripped.AddIfNotNull( parseSegmentThree( stand, x, x.TreeNo.parse_zi(), j++ ) );

				// A null Continuation does not reset j.
				if( "9".Equals( x.Continuation ) ) {
					// After a row marked "9", the next row starts again at segment 1.
					j = 1;
				}
			}

			// Stands join plots and plots join trees by parent id. Trees then join holders on tree
			// number, stand name and plot name together. The LD/DD volumes map by name: bdd to
			// BdFtDD, bld to BdFtLD, cdd to CuFtDD and cld to CuFtLD.
			return standlink
				.Join(
					plotlink,
					stn => stn.Id,
					p => p.Parent,
					( stn, p ) => new { stn, p }
				)
				.Join(
					treelink,
					b => b.p.Id,
					t => t.Parent,
					( b, t ) => new { b, t }
				)
				.Join(
					stripped,
					b => new { TreeNumber = b.t.Number, StandKey = b.b.stn.Name, PlotNumber = b.b.p.Name },
					r => new { r.TreeNumber, StandKey = r.StandKey, PlotNumber = r.PlotNumber },
					( b, r ) => new DataTreeSegment() {
						DataTreeMainId = b.t.Id,
						SegmentNumber = r.SegmentNumber,
						SortCode = r.Sort,
						GradeCode = r.Grade,
						IsLengthDashDash = r.IsDashDash,
						Length = r.Length,
						BdFtDD = r.bdd,
						BdFtLD = r.bld,
						CuFtDD = r.cdd,
						CuFtLD = r.cld,
						BdFtPD = r.pd
					}
				).ToList();
		}

		/// <summary>
		/// Returns null when Sort1 is null or empty, so that slot yields no segment. A sort made
		/// only of spaces still passes and is stored trimmed as an empty string.
		/// </summary>
		private strips parseSegmentOne( string standkey, TCRUISE row, int TreeNumber, byte SegmentNumber ) {
			if( row.Sort1 == null || row.Sort1 == "" ) return null;
			var x = new strips( standkey, row.PlotNo, TreeNumber, SegmentNumber );
			x.updateBasics( row.Sort1, row.Grade1, row.Length1 );
			x.updateNumerics( row.BdFtLD1, row.BdFtDD1, row.CuFtLD1, row.CuFtDD1, row.PctDed1 );

			return x;
		}

		/// <summary>
		/// Works like parseSegmentOne, reading the second slot's columns.
		/// </summary>
		private strips parseSegmentTwo( string standkey, TCRUISE row, int TreeNumber, byte SegmentNumber ) {
			if( row.Sort2 == null || row.Sort2 == "" ) return null;
			var x = new strips( standkey, row.PlotNo, TreeNumber, SegmentNumber );
			x.updateBasics( row.Sort2, row.Grade2, row.Length2 );
			x.updateNumerics( row.BdFtLD2, row.BdFtDD2, row.CuFtLD2, row.CuFtDD2, row.PctDed2 );

			return x;
		}

		/// <summary>
		/// Works like parseSegmentOne, reading the third slot's columns.
		/// </summary>
		private strips parseSegmentThree( string standkey, TCRUISE row, int TreeNumber, byte SegmentNumber ) {
			if( row.Sort3 == null || row.Sort3 == "" ) return null;
			var x = new strips( standkey, row.PlotNo, TreeNumber, SegmentNumber );
			x.updateBasics( row.Sort3, row.Grade3, row.Length3 );
			x.updateNumerics( row.BdFtLD3, row.BdFtDD3, row.CuFtLD3, row.CuFtDD3, row.PctDed3 );

			return x;
		}
	}
}
