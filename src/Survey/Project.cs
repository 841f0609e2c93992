/*
 * Models a survey project: descriptive text fields, an optional company logo and an ordered list
 * of Zone objects that callers reach through the indexer, enumeration and the Add, Remove and Sort
 * methods. Each member that changes project data sets a private dirty flag, and HasChanges
 * combines that flag with every zone's own flag, so the project counts as changed when any zone
 * does. Persistence goes through ISerializable: GetObjectData writes eight named entries, and the
 * protected constructor reads them back over the defaults set by the parameterless constructor.
 * Changes to the name, the file path and the zone list are announced through events.
 */
namespace NetSpot.Survey
{
    using NetSpot.Localization;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;

    [Serializable]
    public class Project : ISerializable, IEnumerable
    {
        #region Fields
        private string m_Name;
        private string m_Description;
        private string m_Location;
        private string m_OwnerName;
        private string m_OwnerCompanyName;
        private Image m_OwnerCompanyLogo;
        private string m_CustomerName;
        private List<Zone> m_ZoneCollection;
        /// <summary>
        /// These two flags are neither serialized nor counted as changes, so both are false again
        /// when a project is loaded.
        /// </summary>
        private bool m_IsSampleProject = false;
        private bool m_IsLegacy = false;
        /// <summary>
        /// Covers only the project's own members; edits to zones are tracked by each Zone and
        /// merged in by HasChanges.
        /// </summary>
        private bool m_HasChanges = false;
        /// <summary>
        /// Not among the serialized entries, and changing it does not mark the project as changed.
        /// </summary>
        private string m_FilePath;
        #endregion

        #region Events
        public event EventHandler NameChanged;
        public event EventHandler FilePathChanged;
        public event EventHandler ZoneCollectionChanged;
        #endregion

        #region Properties
        public string Name
        {
            get { return m_Name; }
            set
            {
                // Null and empty names are rejected. Only a real change marks the project dirty
                // and raises NameChanged, so assigning the same name again does nothing.
                if (String.IsNullOrEmpty(value)) throw new ArgumentException("Invalid value of the parameter.", "value");

                if (m_Name != value)
                {
                    m_Name = value;
                    m_HasChanges = true;
                    OnNameChanged(EventArgs.Empty);
                }
            }
        }
        public string Description
        {
            get { return m_Description; }
            set
            {
                // Like the other text setters, this one rejects null but accepts an empty string.
                // The dirty flag is set only when the value differs.
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_Description != value)
                {
                    m_Description = value;
                    m_HasChanges = true;
                }
            }
        }
        public string Location
        {
            get { return m_Location; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_Location != value)
                {
                    m_Location = value;
                    m_HasChanges = true;
                }
            }
        }
        public string OwnerName
        {
            get { return m_OwnerName; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_OwnerName != value)
                {
                    m_OwnerName = value;
                    m_HasChanges = true;
                }
            }
        }
        public string OwnerCompanyName
        {
            get { return m_OwnerCompanyName; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_OwnerCompanyName != value)
                {
                    m_OwnerCompanyName = value;
                    m_HasChanges = true;
                }
            }
        }
        public Image OwnerCompanyLogo
        {
            get { return m_OwnerCompanyLogo; }
            set
            {
                // There is no null check, so the logo can be cleared. Image does not overload the
                // equality operator, so an equal but distinct Image still counts as a change.
                if (m_OwnerCompanyLogo != value)
                {
                    m_OwnerCompanyLogo = value;
                    m_HasChanges = true;
                }
            }
        }
        public string CustomerName
        {
            get { return m_CustomerName; }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_CustomerName != value)
                {
                    m_CustomerName = value;
                    m_HasChanges = true;
                }
            }
        }
        public Int32 Count
        {
            get { return m_ZoneCollection.Count; }
        }
        /// <summary>
        /// These are plain flags with no dirty tracking and no event.
        /// </summary>
        public Boolean IsSampleProject
        {
            get { return m_IsSampleProject; }
            set { m_IsSampleProject = value; }
        }
        public Boolean IsLegacy
        {
            get { return m_IsLegacy; }
            set { m_IsLegacy = value; }
        }
        public Boolean HasChanges
        {
            get
            {
                // Starts from the project's own flag and ORs in each zone. For example, a clean
                // project with one edited zone out of three gives true.
                Boolean hasChanges = m_HasChanges;

                foreach (Zone zone in m_ZoneCollection)
                {
                    hasChanges |= zone.HasChanges;
                }

                return hasChanges;
            }
            set
            {
                // Assigning false clears the project and every zone in one call, and assigning
                // true marks them all.
                m_HasChanges = value;

                foreach (Zone zone in m_ZoneCollection)
                {
                    zone.HasChanges = value;
                }
            }
        }
        public string FilePath
        {
            get { return m_FilePath; }
            set
            {
                // Raises FilePathChanged on a real change but leaves the dirty flag alone.
                if (m_FilePath != value)
                {
                    m_FilePath = value;
                    OnFilePathChanged(EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Indexers
        public Zone this[Int32 index]
        {
            get
            {
                // Throws IndexOutOfRangeException here instead of letting List throw
                // ArgumentOutOfRangeException.
                if ((index < 0) || (m_ZoneCollection.Count <= index)) throw new IndexOutOfRangeException("The value of the index is out of range.");

                return m_ZoneCollection[index];
            }
        }
        #endregion

        #region Construction
        public Project()
        {
            m_Name = Lang.SRV_DEFAULT_PROJECT_NAME;
            m_Description = String.Empty;
            m_Location = String.Empty;
            m_OwnerName = String.Empty;
            m_OwnerCompanyName = String.Empty;
            m_OwnerCompanyLogo = null;
            m_CustomerName = String.Empty;
            // Starts empty with a capacity of 8. The deserialization constructor replaces it when
            // the data holds a ZoneCollection entry.
            m_ZoneCollection = new List<Zone>(8);
            m_IsSampleProject = false;
            m_IsLegacy = false;
            m_HasChanges = false;
            m_FilePath = null;
        }
        /// <summary>
        /// Chains to the parameterless constructor so any entry missing from the data keeps its
        /// default. For example, data without OwnerCompanyLogo leaves the logo null, and data
        /// without ZoneCollection leaves an empty list.
        /// </summary>
        protected Project(SerializationInfo info, StreamingContext context) : this()
        {
            if (info == null) throw new ArgumentNullException("info", "The value of the parameter is null.");
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            // Walks all entries by name rather than calling GetValue per key, so unknown names are
            // ignored and missing ones do not throw.
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                switch (entry.Name)
                {
                    case "Name"                 : { m_Name = (String)entry.Value; break; }
                    case "Description"          : { m_Description = (String)entry.Value; break; }
                    case "Location"             : { m_Location = (String)entry.Value; break; }
                    case "OwnerName"            : { m_OwnerName = (String)entry.Value; break; }
                    case "OwnerCompanyName"     : { m_OwnerCompanyName = (String)entry.Value; break; }
                    case "OwnerCompanyLogo"     : { m_OwnerCompanyLogo = (Image)entry.Value; break; }
                    case "CustomerName"         : { m_CustomerName = (String)entry.Value; break; }
                    // The stored list becomes the project's list, and m_HasChanges stays false
                    // after loading.
                    case "ZoneCollection"       : { m_ZoneCollection = (List<Zone>)entry.Value; break; }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes exactly the keys the protected constructor reads, so a new field needs the same
        /// key in both places. IsSampleProject, IsLegacy and FilePath are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info", "The value of the parameter is null.");

            info.AddValue("Name", m_Name);
            info.AddValue("Description", m_Description);
            info.AddValue("Location", m_Location);
            info.AddValue("OwnerName", m_OwnerName);
            info.AddValue("OwnerCompanyName", m_OwnerCompanyName);
            info.AddValue("OwnerCompanyLogo", m_OwnerCompanyLogo, typeof(Image));
            info.AddValue("CustomerName", m_CustomerName);
            info.AddValue("ZoneCollection", m_ZoneCollection, typeof(List<Zone>));
        }
        public IEnumerator GetEnumerator()
        {
            // Returns the list's own enumerator, so adding or removing zones during a foreach
            // makes the enumerator throw.
            return m_ZoneCollection.GetEnumerator();
        }
        public Boolean Contains(Zone zone)
        {
            if (zone == null) throw new ArgumentNullException("zone", "The value of the parameter is null.");

            return m_ZoneCollection.Contains(zone);
        }
        public Int32 IndexOf(Zone zone)
        {
            if (zone == null) throw new ArgumentNullException("zone", "The value of the parameter is null.");

            return m_ZoneCollection.IndexOf(zone);
        }
        public void Add(Zone zone)
        {
            if (zone == null) throw new ArgumentNullException("zone", "The value of the parameter is null.");

            // A zone already in the list is ignored and raises no event. Otherwise its name is
            // made unique first: adding "Office" when an "Office" zone exists renames it "Office
            // (1)". The zone is then appended, the project is marked dirty and
            // ZoneCollectionChanged fires.
            if (!m_ZoneCollection.Contains(zone))
            {
                String name = GetRevisedName(zone.Name);

                // Assigns only when the name differs, so a zone whose name is already unique is
                // not touched.
                if (!zone.Name.Equals(name))
                {
                    zone.Name = name;
                }

                m_ZoneCollection.Add(zone);
                m_HasChanges = true;
                OnZoneCollectionChanged(EventArgs.Empty);
            }
        }
        public void Remove(Zone zone)
        {
            if (zone == null) throw new ArgumentNullException("zone", "The value of the parameter is null.");

            // Marks the project dirty and raises ZoneCollectionChanged whether or not the zone was
            // in the list.
            m_ZoneCollection.Remove(zone);
            m_HasChanges = true;
            OnZoneCollectionChanged(EventArgs.Empty);
        }
        public void Sort(Comparison<Zone> comparison)
        {
            if (comparison == null) throw new ArgumentNullException("comparison", "The value of the parameter is null.");

            // Reorders the list in place and marks the project dirty, but raises no
            // ZoneCollectionChanged.
            m_ZoneCollection.Sort(comparison);
            m_HasChanges = true;
        }

        public String GetRevisedName(String candidate)
        {
            if (candidate == null) throw new ArgumentNullException("candidate", "The value of the parameter is null.");

            String name = candidate;

            // Tries the candidate, then "candidate (1)", "candidate (2)" and so on until no zone
            // has that name. The suffix is always added to the original candidate, so "Zone" with
            // "Zone" and "Zone (1)" present yields "Zone (2)", not "Zone (1) (1)". The comparison
            // is ordinal and case-sensitive.
            for (int index = 0; m_ZoneCollection.Exists(o => o.Name.Equals(name)); )
            {
                name = String.Format("{0} ({1})", candidate, ++index);
            }

            return name;
        }
        public override String ToString()
        {
            return String.Format("Project: {0}, {1} zone(s)", m_Name, m_ZoneCollection.Count);
        }
        #endregion

        #region Events
        /// <summary>
        /// Each raiser checks for subscribers before invoking the handler with this project as
        /// sender.
        /// </summary>
        private void OnNameChanged(EventArgs args)
        {
            if (NameChanged != null)
            {
                NameChanged(this, args);
            }
        }
        private void OnFilePathChanged(EventArgs args)
        {
            if (FilePathChanged != null)
            {
                FilePathChanged(this, args);
            }
        }
        private void OnZoneCollectionChanged(EventArgs args)
        {
            if (ZoneCollectionChanged != null)
            {
                ZoneCollectionChanged(this, args);
            }
        }
        #endregion
    }
}
