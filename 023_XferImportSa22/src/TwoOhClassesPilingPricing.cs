/*
 * Turns piling pricing rows from the CSV source into records whose shadow, grade shadow, length
 * shadow and species combo all point at local ids, and links CSV rows to stored pricing records.
 * Every join is an inner join, so a row lacking any one mapping is dropped without notice rather
 * than kept with a source id.
 */
namespace XferImportSa22 {
	using System.Collections.Generic;
	using System.Linq;
	using DbAccess;
	using Db_Two2;
	using Common;

	public class TwoOhClassesPilingPricing : BaseDataShadowed<ClassesPilingPricing> {

		protected override List<ClassesPilingPricing> get( DbHandler ohOne, int id_ImporterStatus ) {

			if ( !prep( ohOne, id_ImporterStatus ) ) {
				return null;
			}

			var diffs = getDifferences( ohOne, id_ImporterStatus );
			if ( !( diffs?.Count > 0 ) ) {
				return new List<ClassesPilingPricing>();
			}

			var shadows = ohOne._One8Handler.ReadFoldered<Shadow>( _folderId );
			// Each entry's Parent holds a source id and its Id the matching local id, and both the
			// grade and length shadow ids are looked up in this single list.
			var shadowmaps = getMappedShadows( ohOne );
			var speciescombomaps = getMappedSpeciesCombos( ohOne );

			// Each Join wraps the previous pair in a new anonymous object, so in the last selector
			// a.a.a.s is the local shadow and a.a.a.a.c is the CSV row.
			return ohOne._One8CsvHandler.Get<ClassesPilingPricing>()
				.Join( diffs, c => c.ShadowId, d => d.Id, ( c, d ) => new {
					c,
					d
				} )
				.Join( shadows, a => a.d.Name, s => s.Name, ( a, s ) => new {
					a,
					s
				} )
				.Join( shadowmaps, a => a.a.c.UnlinkedPilingGradeShadowId, m_gr => m_gr.Parent, ( a, m_gr ) => new {
					a,
					m_gr
				} )
				.Join( shadowmaps, a => a.a.a.c.UnlinkedPilingLengthShadowId, m_ln => m_ln.Parent, ( a, m_ln ) => new {
					a,
					m_ln
				} )
				.Join( speciescombomaps, a => a.a.a.a.c.SpecSpeciesComboId, m_sp => m_sp.Parent, ( a, m_sp ) => new ClassesPilingPricing() {
					ShadowId = a.a.a.s.Id,
					SpecSpeciesComboId = m_sp.Id,
					UnlinkedPilingLengthShadowId = a.m_ln.Id,
					UnlinkedPilingGradeShadowId = a.a.m_gr.Id,
					InternalCopyId = a.a.a.a.c.Id
				} )
				.ToList();
		}

		public static List<IdLink> getMatches( DbHandler ohOne,
			List<IdLink> shadowmaps,
			List<IdLink> speciescombomaps
		) {


			// A stored record matches only when its shadow, grade, length and species combo ids
			// all equal the mapped ones; the link holds the stored Id, the CSV row Id as Parent
			// and the CSV shadow id as Number.
			return ohOne._One8CsvHandler.Get<ClassesPilingPricing>()
				.Join( shadowmaps, csv => csv.ShadowId, sh => sh.Parent, ( csv, sh ) => new {
					csv,
					sh
				} )
				.Join( shadowmaps, a => a.csv.UnlinkedPilingGradeShadowId, ng => ng.Parent, ( a, ng ) => new {
					a,
					ng
				} )
				.Join( shadowmaps, a => a.a.csv.UnlinkedPilingLengthShadowId, nl => nl.Parent, ( a, nl ) => new {
					a,
					nl
				} )
				.Join( speciescombomaps, a => a.a.a.csv.SpecSpeciesComboId, ns => ns.Parent, ( a, ns ) => new {
					a,
					ns
				} )
				.Join( ohOne._One8Handler.ReadAll<ClassesPilingPricing>(),
					a => new {
						sh = a.a.a.a.sh.Id,
						ng = a.a.a.ng.Id,
						nl = a.a.nl.Id,
						ns = a.ns.Id
					},
					bef => new {
						sh = bef.ShadowId,
						ng = bef.UnlinkedPilingGradeShadowId,
						nl = bef.UnlinkedPilingLengthShadowId,
						ns = bef.SpecSpeciesComboId
					}, ( a, bef ) => new IdLink() {
						Id = bef.Id,
						Parent = a.a.a.a.csv.Id,
						Number = a.a.a.a.csv.ShadowId
					} ).ToList();
		}
	}
}
