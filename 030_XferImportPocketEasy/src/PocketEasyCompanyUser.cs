#region Usings

using System.Collections.Generic;
using System.Linq;

using Common;

using DbAccess;

using Db_Two2;

using Xfer;

#endregion

namespace XferImportPocketEasy
{
	internal class PocketEasyCompanyUser : XferImporter<CompanyUser>
	{
		protected override int getcount(DbHandler ohOne, int id_ImporterStatus)
		{
			var users=base.Get(ohOne, id_ImporterStatus);
			return users.Count();
		}

		protected override System.Func<CompanyUser, string>
				getTrackingPredicate()
		{
			return x => x.Code + ":" + x.FirstName + ":" + x.LastName;
		}

		protected override List<CompanyUser> get(DbHandler ohOne,
				int id_ImporterStatus)
		{
			// Cruiser names come from the cruiser groups and from the plot locations.
			// A name made of a first name <space> last name that matches an existing user is taken as that person.
			int CompanyId = ohOne._ImportHandler.ImportStatus
					.CompanyId(id_ImporterStatus).Value;
			int? ProjectId = ohOne._ImportHandler.ImportStatus.FolderId(
					id_ImporterStatus);
			if(ProjectId == null)
				return null;
			var users = ohOne._One8Handler.Users.GetUsers(CompanyId);//all the users that exist
			var cruiserGroups = ohOne._One8Handler.CruiserGroups.GetNames(ProjectId.Value);
			IEnumerable<string> cruisers=null;
			foreach(var cruiserGroup in cruiserGroups)
			{
				var words=cruiserGroup.Name.Split(' ');
				var groupCodes=parseNewUsers(users, words);
				// Union drops duplicate codes, so a cruiser named in several groups or plots is
				// added once.
				if(groupCodes != null)
					cruisers=cruisers == null ? groupCodes : cruisers.Union(groupCodes);

			}
			
			var plotCruisers=ohOne._PocketEasyHandler.P_PlotLoc.Cache.Select(pm => pm.Cruiser);
			// Each plot location cruiser name is split into words and checked on its own.
			if(plotCruisers != null)
				foreach(var c in plotCruisers)
				{
					var plotCodes=c == null ? null : parseNewUsers(users, c.Split(' '));
					if(plotCodes != null)
						cruisers=cruisers == null ? plotCodes : cruisers.Union(plotCodes);
				}
			
			// When no cruiser group or plot location yields a name, an empty list is returned
			// rather than null.
			var newUsers=cruisers == null ? new List<CompanyUser>() : cruisers.Select(
					x => new CompanyUser { Code=x, CompanyMainId=CompanyId });
			return newUsers.ToList();
		}

		/// <summary>
		/// Returns null when the words are a known first and last name, otherwise each word not
		/// already used as a user code.
		/// </summary>
		private List<string> parseNewUsers(IEnumerable<CompanyUser> users, string[] words)
		{
			if(words == null)
				return null;
			// A two-word name matching an existing first and last name means the person exists, so
			// nothing new is added.
			if(words.Length == 2)
			{
				var matches = users.Where(x => x.FirstName == words[0]
					&& x.LastName == words[1]);
				if(matches.Any())
					return null;
			}

			var newCodes = new List<string>();
			foreach(var word in words)
			{
				var matches = users.Where(x => x.Code == word);
				if(!matches.Any())
					newCodes.Add(word);
			}
			return newCodes;
		}
	}

}
