/*
 * Text helpers: accent removal, with an optional change of case, and capitalising the first
 * character.
 */
using System;
using System.Collections.Generic;

namespace Utils.Misc
{
    public class TextManager
    {
        #region Remove Accent

        /// <summary>
        /// Enlève les accents d'une chaîne
        /// </summary>
        public static String RemoveAccent(String _value)
        {

            // Only the lowercase letters listed here are replaced, so uppercase accented letters
            // pass through unchanged; for example, "Été" becomes "Éte".
            _value = _value.Replace("é", "e");
            _value = _value.Replace("è", "e");
            _value = _value.Replace("ê", "e");
            _value = _value.Replace("ë", "e");
            _value = _value.Replace("û", "u");
            _value = _value.Replace("ü", "u");
            _value = _value.Replace("ô", "o");
            _value = _value.Replace("ö", "o");
            _value = _value.Replace("ÿ", "y");
            _value = _value.Replace("â", "a");
            _value = _value.Replace("ä", "a");
            _value = _value.Replace("à", "a");
            _value = _value.Replace("î", "i");
            _value = _value.Replace("ï", "i");
            _value = _value.Replace("ç", "c");
            _value = _value.Replace("ñ", "n");
            return _value;
        }

        /// <summary>
        /// The accents are removed before the case change, so only accents on lowercase letters in
        /// the input are removed.
        /// </summary>
        public static String RemoveAccent(String _value, Boolean _IsCapital)
        {
            if (_IsCapital)
                return RemoveAccent(_value).ToUpper();
            else
                return RemoveAccent(_value).ToLower();
        }

        #endregion

        #region First Upper

        /// <summary>
        /// Uppercases the first character and leaves the rest as it is; for example, "mars" gives
        /// "Mars". An empty string makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static String FirstUpper(String _value)
        {
            String s = _value.Substring(0, 1);
            return s.ToUpper() + _value.Remove(0, 1);
        }
        #endregion

    }
}
