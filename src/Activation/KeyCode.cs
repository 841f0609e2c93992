using System;
using System.Text.RegularExpressions;

namespace NetSpot.Activation
{
    /// <summary>
    ///   Represents a NetSpot activation key code.
    /// </summary>
    //
    public sealed class KeyCode
    {
        /// <summary>
        /// Anchored patterns for five groups of five ASCII letters or digits, joined by nothing, by
        /// "-" or by " "; built once in the static constructor.
        /// </summary>
        private static Regex[] s_ValidFormats;

        private string[] m_Groups;

        public string this[int index]
        {
            get
            {
                // Valid indices are 0 to 4, since every format captures five groups.
                if (index < 0 || m_Groups.Length <= index)
                {
                    throw new IndexOutOfRangeException("The value of index is out of range.");
                }

                return m_Groups[index];
            }
        }

        /// <summary>
        ///   Creates a new instance of NetSpot activation key code.
        /// </summary>
        /// <param name="key">
        ///   A <see cref="String"/> that specifies the value of activation key code.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///   The value of the parameter is <see langword="null"/>.
        /// </exception>
        //
        /// <exception cref="FormatException">
        ///   The value of the parameter doesn't match valid key code format.
        /// </exception>
        //
        public KeyCode(string key)
        {
            if(key == null)
            {
                throw new ArgumentNullException("key", "The value of the parameter is null.");
            }

            Match match;
            bool invalid = true;

            foreach(Regex rx in s_ValidFormats)
            {
                match = rx.Match(key);

                if(match.Success)
                {

                    // Group 0 is the whole match and is skipped, leaving the five captured groups.
                    m_Groups = new string[match.Groups.Count - 1];

                    for(int i = 0; i < match.Groups.Count - 1; i++)
                    {
                        m_Groups[i] = match.Groups[i + 1].Value;
                    }
                    
                    invalid = false;
                    break;
                }
            }

            if(invalid)
            {
                throw new FormatException("Invalid activation keycode format.");
            }
        }

        static KeyCode()
        {
            string[] delims = { "", "-", " " };
            string src = "([A-Za-z0-9]{5})";

            s_ValidFormats = new Regex[delims.Length];

            for (int i = 0; i < delims.Length; i++)
            {
                string delim = delims[i];
                // \A and \z require the whole string to match, so surrounding spaces or mixed
                // delimiters are rejected.
                string pattern = @"\A" + src + delim + src + delim + src + delim + src + delim + src + @"\z";

                s_ValidFormats[i] = new Regex(pattern);
            }
        }

        #region Methods
        /// <summary>
        ///   Returns a string representation of the value of current instance.
        /// </summary>
        /// <returns>
        ///   A <see cref="String"/> that holds the value of NetSpot Edition activation key code.
        /// </returns>
        //
        public string GetKeyCode(bool masked = false, char delim = '-')
        {
			string result;

			if (masked)
			{
				// Keeps the middle three groups (indices 1 to 3), e.g. with '-' the result is
				// XXXXX-22222-33333-44444-XXXXX.
				string[] temp = { "XXXXX", string.Join(delim.ToString(), m_Groups, 1, 3), "XXXXX" };

				result = string.Join(delim.ToString(), temp);
			}
			else
			{
				// Output uses the chosen delimiter whatever the key was entered with; letter case
				// is kept.
				result = string.Join(delim.ToString(), m_Groups);
			}

            return result;
        }

        /// <summary>
        ///   Returns a string representation of the value of current instance.
        /// </summary>
        /// <returns>
        ///   A <see cref="String"/> that holds the value of NetSpot Edition activation key code.
        /// </returns>
        //
        public override string ToString()
        {
            return GetKeyCode();
        }
        #endregion
    }
}
