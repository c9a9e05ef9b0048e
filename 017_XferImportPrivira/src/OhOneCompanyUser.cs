/*
 * Works out which company user accounts an import should create, as CompanyUser rows that carry
 * only a code and the company id. Candidate codes come from the space-separated words of each
 * cruiser group name in the import's folder and from the Cruiser value of every plot master row.
 * Words that already match an existing user's Code are dropped. getTrackingPredicate keys rows as
 * code, first name and last name joined by colons.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using DbAccess;
using Db_Two2;
using Xfer;
using Db_Oh8;
namespace XferImportPrivira {
  internal class OhOneCompanyUser : XferImporter <CompanyUser> {
      protected override int getcount (DbHandler ohOne, int id_ImporterStatus) {
          return base.Get(ohOne, id_ImporterStatus).Count();
      }
      protected override System.Func<CompanyUser, string> getTrackingPredicate () {
          return x => x.Code + ":" + x.FirstName + ":" + x.LastName;
      }

      protected override List<CompanyUser> get (DbHandler ohOne, int id_ImporterStatus) {
          // .Value throws InvalidOperationException if the status has no company id, whereas a
          // missing folder id makes get return null.
          var CompanyId = ohOne._ImportHandler.ImportStatus.CompanyId (id_ImporterStatus).Value;
          var CruiserGroupId = ohOne._ImportHandler.ImportStatus.FolderId (id_ImporterStatus);
          if (CruiserGroupId == null) {
              return null;
          }
          var users = ohOne._One8Handler.Users.GetUsers (CompanyId);
          var groups = ohOne._One8Handler.CruiserGroups.GetNames (CruiserGroupId.Value);
          IEnumerable<string> usernames = null;
          foreach (var group in groups) {
              var words = group.Name.Split (' ');
              var newUsers = parseNewUsers (users, words);
              if (newUsers == null) {
                  continue;
              }
              // Union removes duplicates, so a code named in several groups appears only once.
              usernames = usernames == null ? newUsers : usernames.Union (newUsers);
          }
          var cruisers   = ohOne._ClientHandler.T_PlotMaster.ReadAll ()
              .Select (pm => pm.Cruiser);
          // All plot master cruisers are checked together as one word array, and Distinct removes
          // repeats when no group supplied any codes.
          var extraUsers = parseNewUsers (users, cruisers.ToArray());
          if (extraUsers != null) {
              usernames = usernames == null ? extraUsers.Distinct () : usernames.Union (extraUsers);
          }
          return (usernames == null ? new List<CompanyUser>() : usernames.Select (x => {
                          return new CompanyUser {
                                     Code = x,
                                     CompanyMainId = CompanyId
                                 };
                      }))
                 .ToList();
      }
      private List<string> parseNewUsers (IEnumerable<CompanyUser> users, string[] words) {
          if (words == null) {
              return null;
          }
          // A name of exactly two words that matches an existing user's first and last name, such
          // as "Ann Lee" for that user, yields null, so the whole group is skipped.
          if (words.Length == 2 && users.Where (x => x.FirstName == words[0] && x.LastName == words[1]).Any()) {
              return null;          // abort that group name,           it is an existing user account by first/last name
          }
          // Otherwise each word is a candidate: for "AB CD EF" where CD is an existing Code, the
          // result is [AB, EF].
          var newIds = new List<string>();
          foreach (var word in words) {
              if (users.Where (x => x.Code == word).Any()) {
                  continue; // skip updating that user. they already exist!
              }
              newIds.Add (word);
          }
          return newIds;
      }

  }
}
