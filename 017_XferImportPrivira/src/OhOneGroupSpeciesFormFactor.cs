/*
 * Adds form-factor species groups for each distinct trimmed Form_Factor value in T_SPECy that
 * contains a letter from A to Z and that the folder does not already hold. get returns null
 * without a folder id, and copying uses copyFoldered with a copy count of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
	class OhOneGroupSpeciesFormFactor : XferImporter< GroupSpeciesFormFactor > {
		/// required overrides ///
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> base.Get( ohOne, id_ImporterStatus ).Count();

		protected override Func<GroupSpeciesFormFactor, string> getTrackingPredicate()
			=> ( x ) => x.CompanyFolderId + ":" + x.Abbrev;

		protected override int copycount( DbHandler ohOne, int id_ImporterStatus )
			=> 1;

		protected override List<GroupSpeciesFormFactor> copy( DbHandler ohOne, int id_ImporterStatus )
			=> base.copyFoldered<GroupSpeciesFormFactor>( ohOne, id_ImporterStatus );

		protected override List<GroupSpeciesFormFactor> get( DbHandler ohOne, int id_ImporterStatus ) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus );
			if(FolderId == null) return null;

			// The unanchored pattern accepts any value holding an uppercase letter anywhere.
			// Purely numeric factors such as "0.45" are left out, while "F2" is kept.
			var source = ohOne._FlipHandler.T_SPECy.ReadAll().ToList()
				.Where( w => w.Form_Factor != null && System.Text.RegularExpressions.Regex.IsMatch( w.Form_Factor, @"[A-Z].*" ) )
				.Select( l => l.Form_Factor.Trim() )
				.GroupBy( src => src )
				.Select( src => src.Key );

			// FolderId is nullable but already checked, so only groups of this folder are read for
			// comparison.
			var x2 = ohOne._One8Handler.FormFactorSpeciesGroups.ReadMany( x => x.CompanyFolderId == FolderId )
				.Select( x => x.Abbrev ).ToList();

			// Except also removes duplicates, and it compares case-sensitively against the stored
			// abbreviations.
			return source.Except( x2 )
				.Select( x => new GroupSpeciesFormFactor() {
					CompanyFolderId = FolderId.Value,
					Abbrev = x
				} ).ToList();
		}
	}
}
