/*
 * Adds bark-factor species groups for each distinct trimmed, non-null Abrv in T_SPECy that the
 * folder lacks, returning null when the import has no folder id. getcount reports the T_SPECy row
 * count rather than the number of groups get returns. Copying uses copyFoldered, with a copy count
 * of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
	class OhOneGroupSpeciesBarkFactor : XferImporter< GroupSpeciesBarkFactor > {
		/// required overrides ///
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> ohOne._FlipHandler.T_SPECy.Count();

		protected override Func<GroupSpeciesBarkFactor, string> getTrackingPredicate()
			=> ( x ) => x.CompanyFolderId + ":" + x.Abbrev;

		protected override int copycount( DbHandler ohOne, int id_ImporterStatus )
			=> 1;

		protected override List<GroupSpeciesBarkFactor> copy( DbHandler ohOne, int id_ImporterStatus )
			=> base.copyFoldered<GroupSpeciesBarkFactor>( ohOne, id_ImporterStatus );

		protected override List<GroupSpeciesBarkFactor> get( DbHandler ohOne, int id_ImporterStatus ) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus );
			if(FolderId == null) return null;

			// No letter test is applied here, so any non-null abbreviation, even one that is blank
			// after trimming, becomes a candidate.
			var source = ohOne._FlipHandler.T_SPECy.ReadAll().ToList()
				.Where( l => l.Abrv != null )
				.Select( l => l.Abrv.Trim() )
				.GroupBy( src => src )
				.Select( src => src.Key );

			var x2 = ohOne._One8Handler.BarkFactorSpeciesGroups.ReadMany( x => x.CompanyFolderId == FolderId )
				.Select( x => x.Abbrev ).ToList();

			// Existing abbreviations are compared case-sensitively and as stored, without
			// trimming.
			return source.Except( x2 )
				.Select( x => new GroupSpeciesBarkFactor() {
					CompanyFolderId = FolderId.Value,
					Abbrev = x
				} ).ToList();
		}
	}
}
