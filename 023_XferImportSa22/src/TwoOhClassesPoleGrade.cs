/*
 * Turns pole grade class rows from the CSV source into records on local shadows, and links CSV
 * rows to stored records. get keeps rows whose shadow is among the differences and moves them to
 * the local shadow of the same name; getMatches pairs rows with stored records by mapped shadow id
 * and class name.
 */
namespace XferImportSa22 {
	using System.Collections.Generic;
	using System.Linq;
	using DbAccess;
	using Db_Two2;
	using Common;

	public class TwoOhClassesPoleGrade : BaseDataShadowed<ClassesPoleGrade> {

		protected override List<ClassesPoleGrade> get( DbHandler ohOne, int id_ImporterStatus ) {

			if ( !prep( ohOne, id_ImporterStatus ) ) {
				return null;
			}

			var diffs = getDifferences( ohOne, id_ImporterStatus );
			if ( !( diffs?.Count > 0 ) ) {
				return new List<ClassesPoleGrade>();
			}

			// If several shadows in this folder share a difference's name, the join yields one
			// record for each of them.
			var shadows = ohOne._One8Handler.ReadFoldered<Shadow>( _folderId );


			return ohOne._One8CsvHandler.Get<ClassesPoleGrade>()
				.Join( diffs, c => c.ShadowId, d => d.Id, ( c, d ) => new {
					c,
					d
				} )
				.Join( shadows, a => a.d.Name, s => s.Name, ( a, s ) => new ClassesPoleGrade() {
					ShadowId = s.Id,
					ClassName = a.c.ClassName,
					SortOrder = a.c.SortOrder,
					InternalCopyId = a.c.Id
				} ).ToList();
		}


		public static List<IdLink> getMatches( DbHandler ohOne,
			List<IdLink> shadowmaps
		) {


			// The link holds the stored record's Id, with the CSV row Id as Parent.
			return ohOne._One8CsvHandler.Get<ClassesPoleGrade>()
				.Join( shadowmaps, csv => csv.ShadowId, sh => sh.Parent, ( csv, sh ) => new {
					csv,
					sh
				} )
				.Join( ohOne._One8Handler.ReadAll<ClassesPoleGrade>(), a => new {
					sh = a.sh.Id,
					ng = a.csv.ClassName
				}, bef => new {
					sh = bef.ShadowId,
					ng = bef.ClassName
				}, ( a, bef ) => new IdLink() {
					Id = bef.Id,
					Parent = a.csv.Id,
					Number = a.csv.ShadowId
				} ).ToList();
		}

	}
}
