using System;
using System.ComponentModel;
using NetSpot.Core.Activation;

namespace NetSpot.Activation
{
    /// <summary>
    ///   Represents a NetSpot license and its current state.
    /// </summary>
    //
    public class License
    {
        #region Private Fields

        /// <summary>
        /// Instances are immutable: fields are set only in the constructors, so KeyActivator swaps
        /// the whole object rather than changing one field.
        /// </summary>
        private KeyCode m_Key;
        private string m_UserName;
        private LicenseType m_Type;
        private LicenseState m_State;
        private int m_DaysLimit;
        private bool m_IsExpired;

        #endregion

        #region Construstors
        /// <summary>
        ///   Creates a new instance of NetSpot license with the default free state.
        /// </summary>
        //
        public License()
        {
            // Default state before any activation: no key, empty user name, Free, Ok, not expired,
            // and a days limit of -1.
            m_Key = null;
            m_UserName = string.Empty;
            m_Type = LicenseType.Free;
            m_State = LicenseState.Ok;
            m_DaysLimit = -1;
            m_IsExpired = false;
        }

        /// <summary>
        ///   Creates a new instance of NetSpot license with specified state.
        /// </summary>
        /// <exception cref="ArgumentException">
        ///   An exception is throws if the <paramref name="type"/> parameter value does not
        ///   specify a valid license type.
        /// </exception>
        //
        /// <exception cref="ArgumentException">
        ///   An exception is throws if the <paramref name="state"/> parameter value does not
        ///   specify a valid license state.
        /// </exception>
        //
        public License(KeyCode key, string username, LicenseType type, LicenseState state, int days, bool expired)
        {
            // Only the enums are checked; key may be null, as ParseResult passes for a malformed
            // key, and username and days are stored as given.
            if (!Enum.IsDefined(typeof(LicenseType), type))
            {
                throw new InvalidEnumArgumentException("type", (int)type, typeof(LicenseType));
            }

            if (!Enum.IsDefined(typeof(LicenseState), state))
            {
                throw new InvalidEnumArgumentException("state", (int)state, typeof(LicenseState));
            }

            m_Key = key;
            m_UserName = username;
            m_Type = type;
            m_State = state;
            m_DaysLimit = days;
            m_IsExpired = expired;
        }
        #endregion

        #region Properties
        /// <summary>
        ///   Gets a reference to <see cref="KeyCode"/> object which holds the value of the key
        ///   code.
        /// </summary>
        public KeyCode Key
        {
            get
            {
                return m_Key;
            }
        }

        /// <summary>
        ///   Gets a string that holds the value of the user name.
        /// </summary>
        //
        public string UserName
        {
            get
            {
                return m_UserName;
            }
        }

        /// <summary>
        ///   Gets an enumerated value that specifies the license type.
        /// </summary>
        //
        public LicenseType Type
        {
            get
            {
                return m_Type;
            }
        }

        /// <summary>
        ///   Gets an enumerated value that specifies the license state.
        /// </summary>
        //
        public LicenseState State
        {
            get
            {
                return m_State;
            }
        }

        /// <summary>
        ///   Gets the days limit of the license.
        /// </summary>
        //
        public int DaysLimit
        {
            get
            {
                return m_DaysLimit;
            }
        }

        /// <summary>
        ///   Gets a boolean value that specifies whether the license is expired or not.
        /// </summary>
        //
        public bool IsExpired
        {
            get
            {
                return m_IsExpired;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        ///   Returns a string representation of the value of current instance.
        /// </summary>
        /// <returns>
        ///   A <see cref="String"/> that holds the value of current instance.
        /// </returns>
        //
        public override string ToString()
        {
            // Gives e.g. "Pro :: Ok"; the key and user name are left out, so logging a license
            // exposes neither. GetName cannot return null here because both enums are always
            // defined members.
            string t = Enum.GetName(typeof(LicenseType), m_Type);
            string s = Enum.GetName(typeof(LicenseState), m_State);

            return (t + " :: " + s);
        }
        #endregion
    }
}
