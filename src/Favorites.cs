/*
 * Keeps an in-memory list of favourite channels, capped at 100 and sorted by name on each add, and
 * saves it as XML in the main form's app-data directory. Initialize must run first, because
 * GetFileName and LoadFavorites read mainForm. LoadFavorites rebuilds the list from the file and
 * asks the main form for each entry's link and EPG name. AddFavorite and DeleteFavorite find an
 * entry by CUID when one is given, and otherwise by provider, group and name together.
 * favoritesCount is updated alongside the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace wInPTV
{
    public static class Favorites
    {
        /// <summary>
        /// Checked only by AddFavorite; LoadFavorites adds every complete record in the file
        /// without this limit.
        /// </summary>
        private static int maxFavorites = 100;
        private static int favoritesCount = 0;

        public static List<m3uTreeElements> favoritesList = new List<m3uTreeElements>();

        private static wInPTV mainForm = null;

        private static readonly string favoritesFileName = @"\wInPTVFavorites.xml";

        public static void Initialize(Form callingForm)
        {
            // The as cast leaves mainForm null when the form is not a wInPTV, and GetFileName then
            // fails on first use.
            mainForm = callingForm as wInPTV;
        }

        public static string GetFileName()
        {
            // The stored name begins with a backslash, so joining it to appDataDir supplies the
            // path separator.
            return System.IO.Path.Combine(mainForm.appDataDir + favoritesFileName);
        }

        public static void LoadFavorites()
        { 
            // Cleared before the existence check, so a missing file leaves an empty list.
            favoritesList.Clear();
            favoritesCount = 0;

            if (!System.IO.File.Exists(GetFileName()))
                return;
            using (XmlReader reader = XmlReader.Create(GetFileName()))
            {
                string name = string.Empty;
                string group = string.Empty;
                string provider = string.Empty;
                string cuid = string.Empty;
                bool inserted = false;
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch(reader.Name.ToString())
                        {
                            case "Name":
                                name = reader.ReadString();
                                break;
                            case "Group":
                                group = reader.ReadString();
                                break;
                            case "Provider":
                                provider = reader.ReadString();
                                break;
                            // SaveFavorites writes CUID last in each record, so reading it marks
                            // the record complete.
                            case "CUID":
                                cuid = reader.ReadString();
                                inserted = true;
                                break;
                        }
                        // The group may be empty, as for a channel without one. An entry missing
                        // name or provider is skipped but inserted stays true, so the next
                        // complete set is added on any later start element.
                        if (inserted && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(provider))
                        {
                            m3uTreeElements element = new m3uTreeElements();
                            element.name = name;
                            element.groupName = group;
                            element.providerName = provider;
                            element.cuid = cuid;
                            string epgName = string.Empty;
                            // The main form returns the link and fills epgName through the ref
                            // argument.
                            string link = mainForm.GetLink(name, group, provider,cuid, ref epgName);
                            element.link = link;
                            element.epgName = epgName;
                            favoritesList.Add(element);
                            // Reset so fields from this record cannot carry into the next one.
                            name = string.Empty;
                            group = string.Empty;
                            provider = string.Empty;
                            cuid = string.Empty;
                            inserted = false;
                            favoritesCount++;
                        }
                    }    
                }
            }
        }
        public static void SaveFavorites()
        {           
            // Writes a Favorites root with one Favorite per entry, each holding Name, Group,
            // Provider and CUID in the order LoadFavorites expects.
            using (XmlWriter writer = XmlWriter.Create(GetFileName()))
            {
                writer.WriteStartElement("Favorites");
                foreach (m3uTreeElements item in favoritesList)
                {
                    writer.WriteStartElement("Favorite");
                    writer.WriteElementString("Name", item.name);
                    writer.WriteElementString("Group", item.groupName);
                    writer.WriteElementString("Provider", item.providerName);
                    writer.WriteElementString("CUID", item.cuid);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.Flush();
            }
        }

        public static void AddFavorite(m3uTreeElements element)
        {
            m3uTreeElements existElement = null;
            if (!string.IsNullOrEmpty(element.cuid))
            {
                // SingleOrDefault throws if two entries share this CUID.
                existElement = favoritesList.SingleOrDefault(r => r.cuid.Equals(element.cuid));
            }
            if (existElement == null)
            {
                // Fallback match when there is no CUID or no entry has it; all three fields must
                // be equal.
                existElement = favoritesList.FirstOrDefault(r => r.providerName.Equals(element.providerName) &&
                    r.groupName.Equals(element.groupName) &&
                    r.name.Equals(element.name));
            }
            
            if (existElement != null)
                return;
            
            // When the list is full the element is dropped without notice.
            if (favoritesCount < maxFavorites)
            {
                favoritesList.Add(element);
                // Assigns a new sorted List, so a caller still holding the old list reference does
                // not see this change.
                favoritesList= favoritesList.OrderBy(x => x.name).ToList();
                favoritesCount++;
            }
        }

        public static void DeleteFavorite(m3uTreeElements element)
        {
            m3uTreeElements existElement = null;
            if (!string.IsNullOrEmpty(element.cuid))
            {
                // Uses the same CUID-then-fields lookup as AddFavorite, so an element is removed
                // only if AddFavorite would have treated it as present.
                existElement = favoritesList.SingleOrDefault(r => r.cuid.Equals(element.cuid));
            }
            if(existElement == null)
            {
                existElement = favoritesList.FirstOrDefault(r => r.providerName.Equals(element.providerName) &&
                    r.groupName.Equals(element.groupName) &&
                    r.name.Equals(element.name));
            }
            if (existElement != null)
            {
                favoritesList.Remove(existElement);
                // Decremented only when an entry was found and removed.
                favoritesCount--;
            }
        }
    }
}
