/*
 * Groups Devanagari strings into one static class per key name, each holding up to three outputs:
 * BaseChar, SignChar and ShiftChar. Every member is a const or a static readonly string, so
 * nothing is mutable and no call order matters. Dependent vowel signs and marks are written after
 * a placeholder "u" so the combining mark has a base character in the source. That placeholder is
 * then dropped at type initialization, either by taking the last char or by removing every "u".
 */
using System;
using System.Linq;

namespace TorvaLio.utility
{
    public static class VowelOKey
    {
        #region General
        public const string BaseChar = "ओ";
        public const string ShiftChar = "";
        /// <summary>
        /// This is static readonly rather than const because Last().ToString() runs at type
        /// initialization, and a const needs a compile-time value. Last() keeps only the final
        /// UTF-16 char, here the vowel sign ो, and drops the leading "u".
        /// </summary>
        public static readonly string SignChar = "uो".Last().ToString();
        #endregion


    }

    /// <summary>
    /// The class is not static, but const members are implicitly static, so they are read through
    /// the type name just like those of the static classes.
    /// </summary>
    public class ConsonantVaKey
    {
        #region General
        public const string BaseChar = "";
        public const string SignChar = "व";
        public const string ShiftChar = "";
        #endregion

    }

    public class ConsonantNaKey
    {
        #region General
        public const string BaseChar = "ण";
        public const string SignChar = "म";
        public const string ShiftChar = "";
        #endregion

    }

    public static class HalantKey
    {
        #region General
        public const string BaseChar = "अ";
        public const string ShiftChar = "";
        /// <summary>
        /// The same last-char pattern yields the lone virama ्.
        /// </summary>
        public static readonly string SignChar = "u्".Last().ToString();
        #endregion


    }

    public static class LongAaKey
    {
        #region General
        public const string BaseChar = "आ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uा".Last().ToString();
        #endregion


    }

    public static class ShortIKey
    {
        #region General
        public const string BaseChar = "इ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uि".Last().ToString();
        #endregion


    }

    public static class ShortUKey
    {
        #region General
        public const string BaseChar = "उ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uु".Last().ToString();
        #endregion


    }

    public static class AuKey
    {
        #region General
        public const string BaseChar = "औ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uौ".Last().ToString();
        #endregion


    }

    public static class LongIiKey
    {
        #region General
        public const string BaseChar = "ई";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uी".Last().ToString();
        #endregion


    }

    public static class EKey
    {
        #region General
        public const string BaseChar = "ए";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uे".Last().ToString();
        #endregion


    }

    public static class LongUuKey
    {
        #region General
        public const string BaseChar = "ऊ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uू".Last().ToString();
        #endregion


    }

    public static class AiKey
    {
        #region General
        public const string BaseChar = "ऐ";
        public const string ShiftChar = "";
        public static readonly string SignChar = "uै".Last().ToString();
        #endregion


    }

    public static class BinduKeys
    {
        #region General
        /// <summary>
        /// Both fields use the last-char pattern: BaseChar becomes the candrabindu ँ and SignChar
        /// becomes the anusvara ं.
        /// </summary>
        public static readonly string BaseChar = "uँ".Last().ToString();
        public const string ShiftChar = "";
        public static readonly string SignChar = "uं".Last().ToString();
        #endregion


    }

    public static class DigitTwoKey
    {
        #region General
        /// <summary>
        /// Replace removes every "u" instead of taking the last char. For this single-sign string
        /// both approaches give the same result, ॅ.
        /// </summary>
        public static readonly string BaseChar = "uॅ".Replace("u", "");
        public const string ShiftChar = "२";
        #endregion


    }

    public static class DigitThreeKey
    {
        #region General
        /// <summary>
        /// Replace matters here: after the "u" is removed, the result is two chars, virama then ra
        /// (्र), whereas Last() would have kept only र.
        /// </summary>
        public static readonly string BaseChar = "u्र".Replace("u", "");
        public const string ShiftChar = "३";
        #endregion


    }

    public static class DigitFourKey
    {
        #region General
        /// <summary>
        /// The literal contains no "u", so Replace returns the same two chars, ra then virama (र्).
        /// </summary>
        public static readonly string BaseChar = "र्".Replace("u", "");
        public const string ShiftChar = "४";
        #endregion


    }

    public static class OemMinus
    {
        #region General
        /// <summary>
        /// The result is the visarga ः alone, with the hyphen on ShiftChar.
        /// </summary>
        public static readonly string BaseChar = "uः".Replace("u", "");
        public const string ShiftChar = "-";
        #endregion


    }

    public static class OemPlus
    {
        #region General
        public const string BaseChar = "ऋ";
        /// <summary>
        /// Here ShiftChar is the computed field, so it is static readonly while BaseChar stays
        /// const. The result is the vowel sign ृ.
        /// </summary>
        public static readonly string ShiftChar = "uृ".Replace("u", "");
        #endregion


    }

    public static class NyaKey
    {
        #region General
        public const string BaseChar = "ञ";
        /// <summary>
        /// The result is the nukta sign ़ alone.
        /// </summary>
        public static readonly string ShiftChar = "u़".Replace("u", "");
        #endregion


    }

    public static class CandraOKey
    {
        #region General
        public const string BaseChar = "ऑ";
        /// <summary>
        /// The result is the candra o sign ॉ, the dependent form of the BaseChar ऑ.
        /// </summary>
        public static readonly string ShiftChar = "uॉ".Replace("u", "");
        #endregion


    }
}
