using System;
using System.ComponentModel;
using NetSpot.Core.Activation;

namespace NetSpot.Activation
{
    /// <summary>
    ///   Provides data for the <see cref="FeatureBlockedEventHandler"/> event.
    /// </summary>
    //
    public class FeatureBlockedEventArgs : EventArgs
    {
        #region Properties
        /// <summary>
        ///   Gets an enumerated value that specifies the blocked feature.
        /// </summary>
        //
        public AppFeature Feature
        {
            get;
        }

        /// <summary>
        ///   Gets an enumerated value that specifies the current license type.
        /// </summary>
        //
        public LicenseType License
        {
            get;
        }

        /// <summary>
        ///   Gets an array of properties that specifies information about described the feature.
        /// </summary>
        //
        public object[] FeatureParameters
        {
            get;
        }
        #endregion

        #region Construstors

        /// <summary>
        ///   Creates a new event args object.
        /// </summary>
        //
        public FeatureBlockedEventArgs(LicenseType license, AppFeature feature, params object[] parameters)
        {
            // Undefined values throw InvalidEnumArgumentException, which derives from
            // ArgumentException, matching the checks in License.
            if (!Enum.IsDefined(typeof(LicenseType), license))
            {
                throw new InvalidEnumArgumentException("license", (int)license, typeof(LicenseType));
            }

            if (!Enum.IsDefined(typeof(AppFeature), feature))
            {
                throw new InvalidEnumArgumentException("feature", (int)feature, typeof(AppFeature));
            }

            License = license;
            Feature = feature;

            // The array is stored as given, not copied, and is null if the caller passed null
            // explicitly.
            FeatureParameters = parameters;
        }
        #endregion
    }
}
