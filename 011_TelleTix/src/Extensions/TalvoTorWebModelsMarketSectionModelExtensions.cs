/*
 * Builds section paths and top-level section names by searching a tree of market section models
 * for the node whose Folders or Sections list holds a given id. The search descends only through
 * Folders. Each walk calls it once per level, climbing until no parent is found or the parent's Id
 * is zero or below.
 */
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsMarketSectionModelExtensions
    {
        private static bool IsParent(TalvoTorWebModelsMarketSectionModel s, int id)
        {
            return s.Folders?.Any(x => x.Id == id) == true || s.Sections?.Any(x => x.Id == id) == true;
        }

        /// <summary>
        /// Tests the current level before recursing into each node's Folders, so the shallowest
        /// match wins and ties go to list order; a null list yields null.
        /// </summary>
        private static TalvoTorWebModelsMarketSectionModel GetParent(List<TalvoTorWebModelsMarketSectionModel> folders, int id)
        {
            if (folders == null)
                return null;

            var direct = folders.FirstOrDefault(x => IsParent(x, id));
            if (direct != null)
                return direct;

            foreach (var f in folders)
            {
                var p = GetParent(f.Folders, id);
                if (p != null)
                    return p;
            }

            return null;
        }

        public static string GetSectionPath(List<TalvoTorWebModelsMarketSectionModel> sections, string name, int id)
        {
            var path = name;
            var parent = GetParent(sections, id);
            // Example: folder 1 "Food" holds folder 5 "Fruit", which holds section 9 "Apples". For
            // id 9 the path becomes "Fruit \ Apples", then "Food \ Fruit \ Apples", and stops
            // because nothing holds folder 1.
            while (parent != null && parent.Id > 0)
            {
                path = string.IsNullOrEmpty(path) ? parent.Name : parent.Name + " \\ " + path;
                parent = GetParent(sections, parent.Id);
            }

            return path;
        }

        public static string GetSectionPath(this TalvoTorWebModelsMarketSectionModel s, List<TalvoTorWebModelsMarketSectionModel> sections)
        {
            return GetSectionPath(sections, s.Name, s.Id);
        }
        
        private static string GetTopSectionName(List<TalvoTorWebModelsMarketSectionModel> sections, int id)
        {
            string name = null;
            var parent = GetParent(sections, id);
            // Overwritten on each step, so it ends as the highest ancestor's name; a section
            // without a parent gives null, not its own name.
            while (parent != null && parent.Id > 0)
            {
                name = parent.Name;
                parent = GetParent(sections, parent.Id);
            }

            return name;
        }
        
        public static string GetTopSectionName(this TalvoTorWebModelsMarketSectionModel s, List<TalvoTorWebModelsMarketSectionModel> sections)
        {
            return GetTopSectionName(sections, s.Id);
        }
        
        public static string GetTopSectionName(this TalvoTorWebModelsMarketTopSectionModel s, List<TalvoTorWebModelsMarketSectionModel> sections)
        {
            return GetTopSectionName(sections, s.Id);
        }
    }
}
