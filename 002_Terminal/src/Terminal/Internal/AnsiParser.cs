using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Briderix.Emulation;

namespace Terminal.Internal {
    /// <summary>
    /// Maps a byte of the incoming stream to its national replacement character, keyed by (charset,
    /// original char). The table must stay sorted with the same comparer that lookups use, or
    /// BinarySearch returns wrong or negative indices.
    /// </summary>
    class NationalCharsetMapper {
        /// <summary>
        /// Holds at most one entry per (charset, original char) pair; a duplicate would make
        /// BinarySearch return either match.
        /// </summary>
        List<CharReplacement> m_NationalCharacterTable = new List<CharReplacement>();
        CharacterComparer Comparer = new CharacterComparer();
        public NationalCharsetMapper() {
            // Entries are (charset, original code, replacement code). Original codes are the 7-bit
            // positions 0x23, 0x40, 0x5B to 0x5F, 0x60 and 0x7B to 0x7E; any other byte passes
            // through unchanged.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.British, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x40, 0xBE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5B, 0xFD));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5C, 0xBD));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x5D, 0x7C));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7B, 0x22));
            // Replacement codes are UTF-16 values, so a replacement may lie above 0xFF, as 0x192
            // does here.
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7C, 0x192));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7D, 0xBC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Dutch, 0x7E, 0x27));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x5E, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x60, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7C, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Finnish, 0x7E, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5B, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x5D, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7C, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.French, 0x7E, 0x22));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5B, 0xE2));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5D, 0xEA));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x5E, 0xEE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x60, 0xF4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7C, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.FrenchCanadian, 0x7E, 0xFB));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x5D, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7D, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.German, 0x7E, 0xDF));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5B, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x5D, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x60, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7B, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7C, 0xF2));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7D, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Italian, 0x7E, 0xEC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5B, 0xC6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5C, 0xD8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7B, 0xE6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7C, 0xF8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.NorwegianDanish, 0x7D, 0xE5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5B, 0xC3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5C, 0xC7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x5D, 0xD5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7B, 0xE3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Portuguese, 0x7D, 0xF5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x23, 0xA3));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x40, 0xA7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5B, 0xA1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5C, 0xD1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x5D, 0xBF));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7B, 0x60));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7C, 0xB0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7D, 0xF1));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Spanish, 0x7E, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x40, 0xC9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5B, 0xC4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5C, 0xD6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5D, 0xC5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x5E, 0xDC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x60, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7D, 0xE5));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swedish, 0x7E, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x23, 0xF9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x40, 0xE0));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5B, 0xE9));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5C, 0xE7));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5D, 0xEA));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5E, 0xEE));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x5F, 0xE8));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x60, 0xF4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7B, 0xE4));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7C, 0xF6));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7D, 0xFC));
            m_NationalCharacterTable.Add(new CharReplacement(NationalCharSet.Swiss, 0x7E, 0xFB));
            // Sorting once here is what allows the binary search in Character. Any entry added
            // after this line must be followed by another sort.
            m_NationalCharacterTable.Sort(Comparer);
        }

        /// <summary>
        /// Converts a char to its national substitute.
        /// </summary>
        public char Character(NationalCharSet ncs, char c) {
            // US has no entries in the table, so it returns before the search.
            if (ncs == NationalCharSet.US)
                return c;

            // The probe entry gets a replacement of 0 because the comparer ignores that field and
            // matches only on charset and original char.
            int index = m_NationalCharacterTable.BinarySearch(new CharReplacement(ncs, c, 0), Comparer);
            // A negative index means there is no entry for this pair, so the character is shown as
            // received.
            if (index < 0)
                return c;

            CharReplacement substitution = m_NationalCharacterTable[index];
            return substitution.ReplacementChar;
        }

        /// <summary>
        /// Orders entries by charset first, then by original char. The replacement char is
        /// deliberately left out so that a probe entry can match a real one.
        /// </summary>
        class CharacterComparer : IComparer<CharReplacement> {
            #region IComparer<CharReplacement> Members

            public int Compare(CharReplacement x, CharReplacement y) {
                if (x.NationalCharSet > y.NationalCharSet)
                    return 1;
                if (x.NationalCharSet < y.NationalCharSet)
                    return -1;
                if (x.OriginalChar > y.OriginalChar)
                    return 1;
                if (x.OriginalChar < y.OriginalChar)
                    return -1;
                return 0;
            }
            #endregion
        }
    }

    /// <summary>
    /// Immutable table row. The int arguments go through Convert.ToChar, which throws
    /// OverflowException for values below 0 or above 0xFFFF.
    /// </summary>
    class CharReplacement {
        NationalCharSet m_NationalCharSet;
        char m_OriginalChar;
        char m_ReplacementChar;
        public CharReplacement(NationalCharSet ncs, int orig, int newchar) {
            m_NationalCharSet = ncs;
            m_OriginalChar = Convert.ToChar(orig);
            m_ReplacementChar = Convert.ToChar(newchar);
        }
        public NationalCharSet NationalCharSet { get { return m_NationalCharSet; } }
        public char OriginalChar { get { return m_OriginalChar; } }
        public char ReplacementChar { get { return m_ReplacementChar; } }
    }
}
