/*
 * Filters and ranks networks by a text pattern matched against their lowercased SSID and BSSID.
 * For each network it counts non-overlapping matches, sums their start positions and records
 * highlight ranges in the network's marker lists. It then sorts all networks by rating and flags
 * the ones with no match as discarded instead of removing them. LastPattern holds the state
 * between calls, and an empty pattern resets the flags and markers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace NetSpot.Discover
{
    internal sealed class Filter
    {
        #region --- Properties ---

        /// <summary>
        /// The filter counts as active as long as the last pattern was not empty.
        /// </summary>
        public bool Enabled => LastPattern != String.Empty;
        public String LastPattern { get; private set; } = String.Empty;

        #endregion

        #region --- Comparing Methods ---

        /// <summary>
        /// Counts non-overlapping occurrences of the pattern and records one marker per match. The
        /// pattern must not be empty; TryFilterAndSort returns early for an empty pattern. Example:
        /// text "aaaa" with pattern "aa" matches at 0 and 2, so MatchRate is 2 and PosRate is 2.
        /// </summary>
        private void CompareSsid(ref Correlation item, ref List<CharacterRange> markers)
        {
            item.PosRate = item.MatchRate = 0;
            markers.Clear();

            int length = item.Pattern.Length;
            // Starting at -length makes the first search begin at index 0; each later search
            // starts just after the previous match.
            int next = -length;
            do
            {
                next = item.Text.IndexOf(item.Pattern, next + length);
                if (0 <= next)
                {
                    item.MatchRate++;
                    item.PosRate += next;
                    markers.Add(new CharacterRange(next, length));
                }
            }
            while (0 <= next);
        }

        private void CompareBssid(ref Correlation item, ref List<CharacterRange> markers)
        {
            item.PosRate = item.MatchRate = 0;
            markers.Clear();

            // A pattern without ':' is matched against the BSSID with its colons removed. The
            // stripped text stays in the correlation and is what the rating tie-break later
            // compares.
            bool hasSeparator = item.Pattern.Contains(':');
            if (!hasSeparator)
                item.Text = item.Text.Replace(":", String.Empty);

            int length = item.Pattern.Length;
            int next = -length;
            do
            {
                next = item.Text.IndexOf(item.Pattern, next + length);
                if (0 <= next)
                {
                    item.MatchRate++;
                    item.PosRate += next;
                    
                    if (hasSeparator)
                    {
                        // input_11:22:33
                        // item_a0:b1:a2:b3:c4:d5
                        markers.Add(new CharacterRange(next, length));
                    }
                    else
                    {
                        //        11:22:33
                        // a0b1a2b3c4d5
                        // 0123456789ab
                        markers.Add(new CharacterRange(next + next / 2, length + (length - 1 + next % 2) / 2));
                    }
                }
            }
            while (0 <= next);
        }

        #endregion

        #region --- Methods ---

        /// <summary>
        /// Returns false with a null list when the pattern is empty. Otherwise it returns true with
        /// every network in the list, non-matching ones included and flagged. Non-matching networks
        /// sort last because they have zero matches.
        /// </summary>
        public bool TryFilterAndSort(List<Network> initial, string pattern, out List<Network> ordered, out int discarded)
        {
            LastPattern = pattern.ToLower();

            if ( LastPattern == String.Empty )
            {
                foreach (var network in initial)
                {
                    network.IsDiscarded = false;
                    network.SsidMarkers.Clear();
                    network.BssidMarkers.Clear();
                }

                ordered = null;
                discarded = 0;

                return false;
            }

            // SortedList.Add throws on a duplicate key. Two ratings compare equal only when their
            // rates and both compared texts are identical.
            var filteredAndSorted = new SortedList<Rating, Network>();
            discarded = 0;

            foreach (Network network in initial)
            {
                Rating rating = new Rating();

                var correlation = new Correlation(network.Ssid.ToLower(), LastPattern.ToLower());
                var markers = network.SsidMarkers;
                CompareSsid(ref correlation, ref markers);
                rating.Correlations.Add(correlation);

                correlation = new Correlation(network.Bssid.ToLower(), LastPattern.ToLower());
                markers = network.BssidMarkers;
                CompareBssid(ref correlation, ref markers);
                rating.Correlations.Add(correlation);

                if (rating.NoMatches)
                {
                    network.IsDiscarded = true;
                    ++discarded;
                }   
                else
                    network.IsDiscarded = false;

                filteredAndSorted.Add(rating, network);
            }

            // Keeps the ratings order: more matches first, then the smaller position sum, then the
            // texts.
            ordered = filteredAndSorted.Select(o => o.Value)
                                       .ToList();
            return true;
        }

        #endregion

        #region --- Inner class ---

        private class Correlation
        {
            public string Text { get; set; }
            public string Pattern { get; set; }
            public int MatchRate { get; set; }
            public int PosRate { get; set; }

            public Correlation(string text, string pattern)
            {
                Text = text;
                Pattern = pattern;
            }
        }

        /// <summary>
        /// Correlations are added in a fixed order, SSID then BSSID, so the text tie-break compares
        /// SSIDs before BSSIDs.
        /// </summary>
        private class Rating: IComparable<Rating>
        {

            public int MatchRate
                => Correlations.Sum(o => o.MatchRate);

            public int PosRate
                => Correlations.Sum(o => o.PosRate);


            public bool NoMatches 
                => Correlations.All(o => o.MatchRate == 0);
            

            public List<Correlation> Correlations { get; } = new List<Correlation>();

            int IComparable<Rating>.CompareTo(Rating o)
            {
                // descending
                if (MatchRate != o.MatchRate) return o.MatchRate - MatchRate;

                // ascending
                if (PosRate != o.PosRate) return PosRate - o.PosRate;

                // ascending, lowerlatincase
                for (int i = 0; i < Math.Min(Correlations.Count, o.Correlations.Count); i++)
                    if (Correlations[i].Text != o.Correlations[i].Text)
                        return Correlations[i].Text.CompareTo(o.Correlations[i].Text);

                return 0;
            }
        }

        #endregion

    }
}
