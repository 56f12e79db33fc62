/*
 * Each path is rebuilt on every read by joining a subfolder name onto RootFolder, so all of them
 * follow any change to RootFolder. Nothing here creates the folders.
 */
using System;
using System.IO;

namespace SherlogLite.Common
{
    /// <summary>
    /// The program's folders, all under the user's application data folder.
    /// </summary>
    public static class Settings
    {
        public static string RootFolder
        {
            // The ApplicationData special folder belongs to the current user, so each user account
            // gets its own tree.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sherlog Report Creator"); }
        }

        public static string UpdateFolder
        {
            get { return Path.Combine(RootFolder, "Update"); }
        }

        public static string DataFolder
        {
            get { return Path.Combine(RootFolder, "Data"); }
        }

        public static string TemplateFolder
        {
            get { return Path.Combine(RootFolder, "Templates"); }
        }
    }
}
