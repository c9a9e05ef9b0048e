using DbAccess;
using DbRepo_Oh8;
using Db_Oh8;
using System.Collections.Generic;
using System.Linq;
using Db_Two2;
using ObneBex;
using Common;
using Xfer;
using System;

namespace XferImportPrivira
{
    /// <summary>
    /// Links crew groups in one folder to company users named in the group's name, producing only
    /// links not already stored.
    /// </summary>
    public class OhOneMapCruiserGroup : XferImporter<MapCruiserGroup>
    {
        protected override int getcount(DbHandler ohOne, int id_ImporterStatus) =>
            base.Get(ohOne, id_ImporterStatus).Count();
        /// <summary>
        /// Tracks each produced link by its user and group ids joined with a colon, for example
        /// "12:7".
        /// </summary>
        protected override Func<MapCruiserGroup, string> getTrackingPredicate() =>
            (x) => $"{x.CompanyUserId}:{x.GroupCruisersId}";
        protected override List<MapCruiserGroup> get(DbHandler ohOne, int id_ImporterStatus)
        {
            int CompanyId = ohOne._ImportHandler.ImportStatus.CompanyId(id_ImporterStatus).Value;
            int? FolderIdNullable = ohOne._ImportHandler.ImportStatus.FolderId(id_ImporterStatus);
            if (!FolderIdNullable.HasValue)
            {
                // No folder means nothing to link, so null is returned rather than an empty list.
                return null;
            }

            return build(ohOne, CompanyId, FolderIdNullable.Value);
        }

        public static List<MapCruiserGroup> build(DbHandler ohOne, int CompanyId, int FolderId)
        {
            IEnumerable<CompanyUser> users = ohOne._One8Handler.Users.GetUsers(CompanyId);
            IEnumerable<IdName> names = ohOne._One8Handler.CruiserGroups.GetNames(FolderId);
            // Every stored link is read, not just this folder's, and checked by linear scan per
            // candidate.
            List<MapCruiserGroup> maps = ohOne._One8Handler.CruiserGroupMaps.ReadAll().ToList();
            List<MapCruiserGroup> next = new List<MapCruiserGroup>();

            foreach (IdName name in names)
            {
                // Splitting on single spaces means doubled spaces give empty words, which are then
                // looked up as codes.
                string[] words = name.Name.Split(' ');
                List<int> user_ids = parseUsers(users, words);
                foreach(int user_id in user_ids)
                {
                    if(!contains(maps, name.Id, user_id))
                    {
                        MapCruiserGroup next_map = new MapCruiserGroup();
                        next_map.GroupCruisersId = name.Id;
                        next_map.CompanyUserId = user_id;
                        next.Add(next_map);
                    }
                }
            }

            return next.ToList();
        }
        
        private static List<int> parseUsers(IEnumerable<CompanyUser> users, string[] words)
        {
            // A two-word name such as "Ann Lee" is first tried as one user's first and last name;
            // only an exact match ends the search here.
            if(words.Length == 2)
            {
                CompanyUser first = users.Where(x => x.FirstName == words[0] && x.LastName == words[1]).FirstOrDefault();
                if(first != null)
                {
                    return new List<int> { first.Id };
                }
            }

            List<int> _users = new List<int>();

            // Otherwise every word is treated as a user code, so "AB CD" yields two user ids, one
            // per word, duplicates included.
            foreach(string word in words)
            {
                _users.Add(users.Where(x => x.Code == word).FirstOrDefault().Id);
            }
            return _users;
        }

        /// <summary>
        /// True when a link with both this group id and this user id already exists.
        /// </summary>
        private static bool contains(List<MapCruiserGroup> main, int grp_id, int usr_id)
        {
            foreach(MapCruiserGroup map in main)
            {
                if(map.GroupCruisersId == grp_id)
                {
                    if(map.CompanyUserId == usr_id)
                    {
                        return true;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            return false;
        }
    }
}
