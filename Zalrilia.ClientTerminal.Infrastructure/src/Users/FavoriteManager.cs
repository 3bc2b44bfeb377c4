/*
 * Keeps the user's favorite lists in a static cache that is loaded lazily from MyFavorite.data in
 * the user data folder. The file is rewritten in full on every add, update or delete. Reads go
 * through GetMyFavorites, which orders by ShowIndex; writes replace the cache and save it via
 * BsonHelper.
 */
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Bson;
using System.IO;

namespace Zalrilia.ClientTerminal.Infrastructure.Users
{
    public class FavoriteManager
    {
        private static List<MyFavorite> _myFavorites;

        public static void InitializeFavorite(string defaultFavoriteName)
        {
            var orgFavorites = GetMyFavorites();
            // An empty store is seeded with one list; its Id of 0 makes AddOrUpdateMyFavorites
            // assign Id 1.
            if (orgFavorites == null || !orgFavorites.Any())
            {
                var defaultfavorite = new MyFavorite
                {
                    Id = 0,
                    Name = defaultFavoriteName,
                    ShowIndex = 0,
                    FavoriteGoodses = null
                };

                AddOrUpdateMyFavorites(defaultfavorite);
            }
        }

        public static IEnumerable<MyFavorite> GetMyFavorites()
        {
            if (_myFavorites == null)
            {
                var filePath = GetFilePath(true);
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    // With no cache and no file, the result is null rather than an empty sequence.
                    return null;
                }
                _myFavorites = BsonHelper.LoadData<MyFavorite>(filePath);
            }
            if (_myFavorites != null)
            {
                return _myFavorites.OrderBy(z => z.ShowIndex);
            }

            return null;
        }

        public static void AddOrUpdateMyFavorites(MyFavorite myFavorite)
        {
            if (myFavorite == null)
            {
                return;
            }
            var orgFavorites = GetMyFavorites();
            var orgfavoriteList = orgFavorites == null ? new List<MyFavorite>() : orgFavorites.ToList();

            // Id 0 means new: ids 1, 2 and 5 give the new list Id 6, and an empty store gives 1. A
            // nonzero Id that is not found is ignored, though the file is still rewritten.
            if (myFavorite.Id == 0)
            {
                myFavorite.Id = orgfavoriteList.Count > 0 ? orgfavoriteList.Max(z => z.Id) + 1 : 1;
                orgfavoriteList.Add(myFavorite);
            }
            else
            {
                var orgMyfavorite = orgfavoriteList.FirstOrDefault(z => z.Id == myFavorite.Id);
                if (orgMyfavorite != null)
                {
                    orgfavoriteList.Remove(orgMyfavorite);
                    orgfavoriteList.Add(myFavorite);
                }
            }

            var filePath = GetFilePath(false);
            _myFavorites = orgfavoriteList;
            BsonHelper.SaveData<MyFavorite>(filePath, orgfavoriteList, null, true);
        }

        public static void DeleteMyFavorites(int myFavoriteId)
        {
            // Only the cache is searched, so nothing is deleted until GetMyFavorites or an add has
            // loaded it.
            if (_myFavorites == null || !_myFavorites.Any())
            {
                return;
            }

            if (myFavoriteId == 0)
            {
                return;
            }

            var orgFavorite = _myFavorites.FirstOrDefault(z=>z.Id== myFavoriteId);
            if (orgFavorite == null)
            {
                return;
            }

             _myFavorites.Remove(orgFavorite);

            var filePath = GetFilePath(false);
            BsonHelper.SaveData<MyFavorite>(filePath, _myFavorites, null, true);
        }

        private static string GetFilePath(bool needValidate)
        {
            var fileName = Path.Combine(UserManager.UserDataFolder, "MyFavorite.data");
            // Reads pass true, so a missing file yields an empty path; writes pass false to get
            // the path for creating the file.
            if (needValidate && !File.Exists(fileName))
            {
                return string.Empty;
            }
            return fileName;
        }
    }
}
