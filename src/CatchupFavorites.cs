/*
 * Keeps up to 100 catchup favourites in one shared static list and stores them as XML in the main
 * form's app data folder. Initialize must run first, since GetFileName, and with it LoadFavorites
 * and SaveFavorites, read the stored form. LoadFavorites rebuilds the list from the file and asks
 * the form for each entry's current link. AddFavorite and DeleteFavorite change only memory, so
 * changes last only once SaveFavorites writes the list back. Both find an existing favourite by
 * CUID first and fall back to provider, group and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace wInPTV
{
    public static class CatchupFavorites
    {
        /// <summary>
        /// Only AddFavorite checks this cap; LoadFavorites adds every complete entry in the file.
        /// </summary>
        private static int maxFavorites = 100;
        /// <summary>
        /// Follows the list size: reset by LoadFavorites, raised by each add and lowered by each
        /// delete.
        /// </summary>
        private static int favoritesCount = 0;
        public static List<TreeNodeEntry> favoritesList = new List<TreeNodeEntry>();
        private static wInPTV mainForm = null;

        private static readonly string favoritesFileName = "\\wInPTVCatchupFavorites.xml";

        public static void Initialize(Form callingForm)
        {
            // The cast gives null for any other form type, and GetFileName would then throw on
            // mainForm.
            mainForm = callingForm as wInPTV;
        }

        public static string GetFileName()
        {
            // Path.Combine with one argument returns it as is, so the path is appDataDir followed
            // directly by the file name and its leading backslash.
            return Path.Combine(mainForm.appDataDir + favoritesFileName);
        }

        public static void LoadFavorites()
        {
            // Clearing first means a reload replaces the list instead of appending duplicates; a
            // missing file leaves it empty.
            favoritesList.Clear();
            favoritesCount = 0;

            if (!File.Exists(GetFileName()))
            {
                return;
            }

            using (XmlReader reader = XmlReader.Create(GetFileName()))
            {
                // These fields collect one entry's values across several element reads until the
                // entry is complete.
                string name = string.Empty;
                string group = string.Empty;
                string prov = string.Empty;
                string cuid = string.Empty;
                string cucnt = string.Empty;
                bool cuidFlag = false;

                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        // The Favorites and Favorite wrapper elements match no case and only reach
                        // the completeness check.
                        switch (reader.Name.ToString())
                        {
                            case "Name":
                                name = reader.ReadString();
                                break;
                            case "Group":
                                group = reader.ReadString();
                                break;
                            case "Provider":
                                prov = reader.ReadString();
                                break;
                            case "CatchupDays":
                                cucnt = reader.ReadString();
                                break;
                            case "CUID": // old entries don't have cuid
                                cuid = reader.ReadString();
                                cuidFlag = true;
                                break;
                        }

                        // A favourite is only built once CUID has been read, so files whose
                        // entries lack CUID load nothing. It is built at whichever of CUID and
                        // CatchupDays comes last in its entry.
                        if (cuidFlag && !String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(group)
                            && !String.IsNullOrEmpty(prov) && (!String.IsNullOrEmpty(cucnt)))
                        {
                            TreeNodeEntry favoriteChannel = new TreeNodeEntry();
                            favoriteChannel.M3uTE = new m3uTreeElements();
                            favoriteChannel.M3uTE.name = name;
                            favoriteChannel.M3uTE.groupName = group;
                            favoriteChannel.M3uTE.providerName = prov;
                            favoriteChannel.M3uTE.cuid = cuid;
                            // Text in CatchupDays that is not a number throws FormatException,
                            // which leaves the load with only the entries built so far.
                            favoriteChannel.CatchupDays = Convert.ToInt32(cucnt);
                            string epgName = String.Empty;
                            // The form resolves the stream link from name, group, provider and
                            // CUID, and fills epgName through the ref argument.
                            string link = mainForm.GetLink(name, group, prov, cuid, ref epgName);
                            favoriteChannel.M3uTE.link = link;
                            favoriteChannel.M3uTE.epgName = epgName;

                            favoritesList.Add(favoriteChannel);

                            // Resetting every field stops a value left over from this entry from
                            // completing the next one early.
                            name = string.Empty;
                            group = string.Empty;
                            prov = string.Empty;
                            cuid = string.Empty;
                            cucnt = string.Empty;
                            cuidFlag = false;
                            favoritesCount++;
                        }
                    }
                }
            }

            // OrderBy is stable, so favourites with equal names keep their file order.
            favoritesList = favoritesList.OrderBy(x => x.M3uTE.name).ToList();
        }

        public static void SaveFavorites()
        {
            // XmlWriter.Create replaces any existing file, and the list is written in its current
            // name-sorted order.
            using (XmlWriter writer = XmlWriter.Create(GetFileName()))
            {
                writer.WriteStartElement("Favorites");

                foreach (TreeNodeEntry favChannelEntry in favoritesList)
                {
                    writer.WriteStartElement("Favorite");
                    writer.WriteElementString("Name", favChannelEntry.M3uTE.name);
                    writer.WriteElementString("Group", favChannelEntry.M3uTE.groupName);
                    writer.WriteElementString("Provider", favChannelEntry.M3uTE.providerName);
                    // CatchupDays is written before CUID, so on reload each entry is built when
                    // its CUID is read.
                    writer.WriteElementString("CatchupDays", favChannelEntry.CatchupDays.ToString());
                    writer.WriteElementString("CUID", favChannelEntry.M3uTE.cuid);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.Flush();
            }
        }

        public static void AddFavorite(TreeNodeEntry element)
        {
            TreeNodeEntry withSameCUID = null;

            // first try to find the favorite with the cuid delivered which indicates it is already a favorite one
            if (!String.IsNullOrEmpty(element.M3uTE.cuid))
            {
                // SingleOrDefault throws InvalidOperationException if two stored favourites share
                // this CUID.
                withSameCUID = favoritesList.SingleOrDefault(r => r.M3uTE.cuid.Equals(element.M3uTE.cuid));
            }

            // second try to find by provider, group and name - as it may be an old config item
            if (withSameCUID == null)
            {
                // An element with an empty CUID, or one whose CUID matches no favourite, is looked
                // up by provider, group and name instead.
                withSameCUID =
                    favoritesList.FirstOrDefault(
                        r =>
                            r.M3uTE.providerName.Equals(element.M3uTE.providerName) && r.M3uTE.groupName.Equals(element.M3uTE.groupName) &&
                            r.M3uTE.name.Equals(element.M3uTE.name));
            }

            // exists
            if (withSameCUID != null)
            {
                return;
            }

            // At 100 favourites a new one is ignored without any error.
            if (favoritesCount < maxFavorites)
            {
                favoritesList.Add(element);
                // Sorting builds a new list and assigns it to the field, so callers holding the
                // old list reference do not see the addition.
                favoritesList = favoritesList.OrderBy(x => x.M3uTE.name).ToList();
                favoritesCount++;
            }
        }

        /// <summary>
        /// Uses the same two-step lookup as AddFavorite and removes only the first match. When
        /// nothing matches, the list and count stay unchanged.
        /// </summary>
        public static void DeleteFavorite(TreeNodeEntry element)
        {
            TreeNodeEntry withSameCUID = null;

            if (!String.IsNullOrEmpty(element.M3uTE.cuid))
            {
                withSameCUID = favoritesList.SingleOrDefault(r => r.M3uTE.cuid.Equals(element.M3uTE.cuid));
            }

            if (withSameCUID == null)
            {
                withSameCUID =
                    favoritesList.FirstOrDefault(
                        r =>
                            r.M3uTE.providerName.Equals(element.M3uTE.providerName) && r.M3uTE.groupName.Equals(element.M3uTE.groupName) &&
                            r.M3uTE.name.Equals(element.M3uTE.name));
            }

            // exists
            if (withSameCUID != null)
            {
                favoritesList.Remove(withSameCUID);
                favoritesCount--;
            }
        }
    }
}
