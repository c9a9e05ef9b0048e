/*
 * Adds folder-level sort and grade groups, one for each trimmed species abbreviation in the legacy
 * species table. The folder is read from the import status, and copy goes through copyFoldered.
 * Rows are keyed by folder id and abbreviation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
	/// <summary>
	/// Adds sort and grade species groups keyed by species abbreviation (TSPECIES) not yet in the
	/// folder.
	/// </summary>
	class OhOneGroupSpeciesSortGrade : XferImporter< GroupSpeciesSortGrade > {
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> ohOne._FlipHandler.T_SPECy.Count();

		protected override Func<GroupSpeciesSortGrade, string> getTrackingPredicate()
			=> ( x ) => x.CompanyFolderId + ":" + x.Abbrev;

		protected override List<GroupSpeciesSortGrade> copy( DbHandler ohOne, int id_ImporterStatus )
			=> base.copyFoldered<GroupSpeciesSortGrade>( ohOne, id_ImporterStatus );

		protected override List<GroupSpeciesSortGrade> get( DbHandler ohOne, int id_ImporterStatus ) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus );
			if(FolderId == null) return null;

			// Rows with a null abbreviation are skipped. Trimming comes before Distinct, so "DF "
			// and "DF" give one value.
			var source = ohOne._FlipHandler.T_SPECy.ReadAll()
				.Where( l => l.Abrv != null )
				.Select( l => l.Abrv.Trim() )
				.Distinct();

			var x2 = ohOne._One8Handler.SortGradeSpeciesGroups.ReadMany( x => x.CompanyFolderId == FolderId )
				.Select( x => x.Abbrev ).ToList();

			// Except also removes repeated values. It compares exact strings, so a stored "DF"
			// blocks a new "DF", but a stored "DF " with a trailing space would not.
			return source.Except( x2 )
				.Select( x => new GroupSpeciesSortGrade() {
					CompanyFolderId = FolderId.Value,
					Abbrev = x
				} ).ToList();
		}
	}
}
