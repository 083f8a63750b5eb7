// Stand-in for the outside IMDb lookup, which looked titles up on the IMDb web site. This one
// looks the name up in a local title catalogue laid out as IMDb's title.basics.tsv (tab-separated,
// one header row, primaryTitle in the third column), whose path is in the environment variable
// IMDB_TITLES.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace fileScanToPayload
{
    public class IMDb
    {
        /// <summary>
        /// The longest catalogue title whose words begin the name's words (the first row on a
        /// tie), or "" when no title begins it.
        /// </summary>
        public string Title { get; private set; }

        // The bool changes nothing here.
        public IMDb(string name, bool unused)
        {
            Title = "";
            string[] nameWords = Words(name);
            int longest = 0;

            foreach (string line in File.ReadLines(Environment.GetEnvironmentVariable("IMDB_TITLES")).Skip(1))
            {
                string primaryTitle = line.Split('\t')[2];
                string[] titleWords = Words(primaryTitle);

                if (titleWords.Length > longest && titleWords.SequenceEqual(nameWords.Take(titleWords.Length)))
                {
                    longest = titleWords.Length;
                    Title = primaryTitle;
                }
            }
        }

        // Lower-cased words, split on spaces and punctuation.
        private static string[] Words(string text)
        {
            return Regex.Split(text.ToLowerInvariant(), @"[\W_]+").Where(word => word.Length > 0).ToArray();
        }
    }
}
