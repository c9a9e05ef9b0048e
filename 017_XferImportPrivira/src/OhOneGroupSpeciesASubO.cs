/*
 * Adds ASubO species groups for each distinct trimmed ASubo value in T_SPECy that the folder does
 * not already hold. get returns null when the import has no folder id. Copying goes through
 * copyFoldered, with a fixed copy count of 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
	class OhOneGroupSpeciesASubO : XferImporter< GroupSpeciesASubO > {
		/// required overrides ///
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> base.Get( ohOne, id_ImporterStatus ).Count();

		protected override Func<GroupSpeciesASubO, string> getTrackingPredicate()
			=> ( x ) => x.CompanyFolderId + ":" + x.Abbrev;

		protected override int copycount( DbHandler ohOne, int id_ImporterStatus )
			=> 1;

		protected override List<GroupSpeciesASubO> copy( DbHandler ohOne, int id_ImporterStatus )
			=> base.copyFoldered<GroupSpeciesASubO>( ohOne, id_ImporterStatus );

		protected override List<GroupSpeciesASubO> get( DbHandler ohOne, int id_ImporterStatus ) {
			var FolderId = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus );
			if(FolderId == null) return null;

			// Regex.IsMatch is unanchored, so a value passes if any character from A to Z appears
			// anywhere. For example, "12" is skipped and "1b" is skipped, but "1B" is kept. The
			// test runs before Trim.
			var source = ohOne._FlipHandler.T_SPECy.ReadAll().ToList()
				.Where( w => w.ASubo != null && System.Text.RegularExpressions.Regex.IsMatch( w.ASubo, @"[A-Z].*" ) )
				.Select( l => l.ASubo.Trim() )
				.GroupBy( src => src )
				.Select( src => src.Key );

			var x2 = ohOne._One8Handler.ASubOSpeciesGroups.ReadMany( x => x.CompanyFolderId == FolderId )
				.Select( x => x.Abbrev ).ToList();

			// Except is case sensitive, so "ab" and "AB" count as different groups.
			return source.Except( x2 )
				.Select( x => new GroupSpeciesASubO() {
					CompanyFolderId = FolderId.Value,
					Abbrev = x
				} ).ToList();
		}
	}
}
