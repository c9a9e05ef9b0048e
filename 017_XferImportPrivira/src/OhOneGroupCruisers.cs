/*
 * Creates cruiser group records from the trimmed, non-null Cruiser values of the client T_Master
 * table, skipping names the folder already has in CruiserGroups. get resolves the folder id,
 * returning null without one, and build does the filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using DbAccess;
using Xfer;

namespace XferImportPrivira {
	public class OhOneGroupCruisers : XferImporter< GroupCruiser > {
		/// required overrides ///
		protected override int getcount( DbHandler ohOne, int id_ImporterStatus )
			=> base.Get( ohOne, id_ImporterStatus ).Count();

		protected override Func<GroupCruiser, string> getTrackingPredicate()
			=> ( x ) => x.CompanyFolderId + ":" + x.Name;

		protected override List<GroupCruiser> get( DbHandler ohOne, int id_ImporterStatus ) {
			var folderId = ohOne._ImportHandler.ImportStatus.FolderId( id_ImporterStatus );
			if( folderId == null ) return null;

			var source = ohOne._ClientHandler.T_Master.ReadAll().ToList()
				.Where( c => c.Cruiser != null )
				.Select( c => c.Cruiser.Trim() );

			var result = build( ohOne, folderId.Value, source );
			return result?.ToList();
		}

		public static IEnumerable< GroupCruiser > build( 
			DbHandler ohOne, int folderId, IEnumerable< string > source /*stringified groups*/
		) {
			var existing = ohOne._One8Handler.CruiserGroups
				.GetNames( folderId ).Select( x => x.Name );

			// Except uses the default case-sensitive comparer and yields each name once, so
			// repeated cruisers give one group. Existing names are compared as stored, without
			// trimming.
			return source.Except( existing )
				.Select( src => new GroupCruiser() {
					CompanyFolderId = folderId,
					Name = src
				} );
		}
	}
}
