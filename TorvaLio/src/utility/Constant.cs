/*
 * Holds shared static data for the program: a character substitution table, a table mapping key
 * names to the Devanagari text they type, the selected lesson number and a database connection
 * string. Both tables are static readonly dictionaries built by collection initializers when the
 * class is first used. A duplicate key in either initializer throws ArgumentException, which
 * surfaces as a TypeInitializationException on first access to any member. The readonly modifier
 * fixes only the references, so code anywhere can still change the tables' contents.
 */
using System;
using System.Collections.Generic;

namespace TorvaLio.utility
{
    public static class Constant
    {
        /// <summary>
        /// Maps one character to another, one pair per entry; lookups use the default comparer, so
        /// case matters, and a character with no entry makes the indexer throw
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<char, char> replacer = new Dictionary<char, char>()
        {
            { 'T', 'R' }, { 'L', 'c' }, { 'a', 'k' }, { 'y', 'y' }, { 'h', 'M' }, { '5', 'C' }, { 's', 'b' }, { 'G', 'W' }, { '4', '6' }, { 'v', 'H' }, 
            { 'D', 'l' }, { 'I', 'w' }, { '1', 'a' }, { 'S', 'Q' }, { 'o', 'z' }, { 'O', 'V' }, { 'p', 'n' }, { '0', 'P' }, { 'e', 'm' }, { 'B', 'Y' }, 
            { 'V', 'v' }, { 'A', 't' }, { 'k', 'Z' }, { 'P', 's' }, { 'x', 'r' }, { 'l', 'q' }, { 'b', 'D' }, { 'K', 'B' }, { 'C', 'A' }, { '7', 'i' }, 
            { 'q', 'e' }, { 'z', 'u' }, { 'r', '5' }, { 'U', 'L' }, { 'm', '2' }, { 'N', 'X' }, { '9', '1' }, { 'Z', 'j' }, { 'g', 'G' }, { 't', 'K' }, 
            { 'R', 'd' }, { 'Q', '8' }, { 'u', 'h' }, { 'i', 'p' }, { 'c', 'T' }, { 'X', 'N' }, { 'f', '9' }, { 'w', 'x' }, { '8', 'g' }, { 'Y', 'S' }, 
            { '3', 'U' }, { 'F', 'o' }, { 'H', 'f' }, { 'j', 'F' }, { 'E', '7' }, { '2', 'I' }, { '6', 'E' }, { 'n', 'O' }, { 'd', '4' }, { 'M', '3' }, 
            { 'W', '0' }, { 'J', 'J' },
        };

        /// <summary>
        /// Keys are a key name alone or a modifier name, a pipe and a key name, so "A" and
        /// "RightShift|A" are separate entries. The shift side is part of the key: "LeftShift|A"
        /// has no entry even though "RightShift|A" does. Several entries map to an empty string, so
        /// finding a key does not always mean text is produced. Some values come from other
        /// classes' SignChar, BaseChar or ShiftChar members rather than literals.
        /// </summary>
        public static readonly Dictionary<string, string> NextCharValue = new Dictionary<string, string>()
        {
            {"A", VowelOKey.SignChar},{"B", "व"},{"C", "म"},{"D", HalantKey.SignChar},{"E", LongAaKey.SignChar},{"F", ShortIKey.SignChar},{"G", ShortUKey.SignChar},{"H", "प"},{"I", "ग"},{"J", "र"},{"K", "क"},
            {"L", "त"},{"M", "स"},{"N", "ल"},{"O", "द"},{"P", "ज"},{"Q", AuKey.SignChar},{"R", LongIiKey.SignChar},{"S", EKey.SignChar},{"T", LongUuKey.SignChar},{"U", "ह"},{"V", "न"},{"W", AiKey.SignChar},
            {"X", BinduKeys.SignChar},{"Y", "ब"},

            {"RightShift|A", "ओ"},
            {"RightShift|B", ""},
            {"RightShift|C", "ण"},
            {"RightShift|D", "अ"},
            {"RightShift|E", "आ"},
            {"RightShift|F", "इ"},
            {"RightShift|G", "उ"},
            {"LeftShift|H", "फ"},
            {"LeftShift|I", "घ"},
            {"LeftShift|J", "ऱ"},
            {"LeftShift|K", "ख"},
            {"LeftShift|L", "थ"},
            {"LeftShift|M", "श"},
            {"LeftShift|N", "ळ"},
            {"LeftShift|O", "ध"},
            {"LeftShift|P", "झ"},
            {"RightShift|Q", "औ"},
            {"RightShift|R", "ई"},
            {"RightShift|S", "ए"},
            {"RightShift|T", "ऊ"},
            {"LeftShift|U", "ङ"},
            {"RightShift|W", "ऐ"},
            {"RightShift|X", BinduKeys.BaseChar},
            {"LeftShift|Y", "भ"},

            {"OemOpenBrackets", "ड"},
            {"LeftShift|OemOpenBrackets", "ढ"},
            {"LeftShift|Oem6", "ञ"},
            {"Oem6", NyaKey.ShiftChar},
            {"OemQuestion", "य"},
            {"LeftShift|OemQuestion", "य़"},
            {"LeftShift|Oem1", "छ"},
            {"Oem1", "च"},
            {"Oem5", CandraOKey.ShiftChar},
            {"LeftShift|Oem5", "ऑ"},
            {"OemQuotes", "ट"},
            {"LeftShift|OemQuotes", "ठ"},
            {"RightShift|D4", DigitFourKey.BaseChar},
            {"RightShift|D5", "ज्ञ"},
            {"RightShift|D6", "त्र"},
            {"LeftShift|D7", "क्ष"},
            {"LeftShift|D8", "श्र"},
            {"LeftShift|OemPlus", "ऋ"},
            {"OemPlus", OemPlus.ShiftChar},
            {"LeftShift|OemMinus", OemMinus.BaseChar},
            {"OemMinus", "-"},
            {"LeftShift|OemPeriod", "।"},
            {"LeftShift|OemComma", "ष"},
            {"OemComma", ","},
            {"Space", " "},
            {"Enter", "\n"},
            {"RightAlt|P", ""},
            {"RightAlt|H", ""},
            {"OemPeriod", "."},
            {"RightShift|Oem3", ""},
            {"Oem3", ""},
            {"RightShift|D1", "ऍ"},
            {"RightShift|D2", DigitTwoKey.BaseChar},
            {"RightShift|D3", DigitThreeKey.BaseChar},
			
            {"D1", "१"}, {"D2", "२"}, {"D3", "३"}, {"D4", "४"}, {"D5", "५"}, {"D6", "६"},
            {"D7", "७"}, {"D8", "८"}, {"D9", "९"}, {"D0", "०"}
        };

        /// <summary>
        /// Static, so one value is shared by all callers; it starts at zero until something assigns
        /// it.
        /// </summary>
        public static int SelectedLesson { get; set; }
        /// <summary>
        /// Settable at run time; the default names the data source, version and pooling in
        /// key=value pairs separated by semicolons.
        /// </summary>
        public static string ConnectionString { get; set; } = "Data Source = 241H_ini; Version = 3; Pooling = true; ";
    }
}
