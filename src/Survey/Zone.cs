namespace NetSpot.Survey
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A zone of a project (a floor or an area): a name, a description and an ordered list of
    /// snapshots (SurveyData). Enumeration yields the snapshots in list order.
    /// </summary>
    [Serializable]
    public class Zone : ISerializable, IEnumerable
    {
        #region Fields
        private string m_Name;
        private string m_Description;
        private List<SurveyData> m_SnapshotCollection;
        private bool m_HasChanges = false;
        #endregion

        #region Events
        public event EventHandler NameChanged;
        #endregion

        #region Properties
        public string Name
        {
            get { return m_Name; }
            set
            {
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
                if (value == null) throw new ArgumentNullException("value", "The value of the parameter is null.");

                if (m_Description != value)
                {
                    m_Description = value;
                    m_HasChanges = true;
                }
            }
        }
        public Int32 Count
        {
            get { return m_SnapshotCollection.Count; }
        }
        /// <summary>
        /// Unsaved state is the zone flag or any snapshot's flag, so scan edits reach
        /// Project.HasChanges. Setting it overwrites every snapshot's flag as well.
        /// </summary>
        public Boolean HasChanges
        {
            get
            {
                Boolean hasChanges = m_HasChanges;

                foreach (SurveyData snapshot in m_SnapshotCollection)
                {
                    hasChanges |= snapshot.HasChanges;
                }

                return hasChanges;
            }
            set
            {
                m_HasChanges = value;

                foreach (SurveyData snapshot in m_SnapshotCollection)
                {
                    snapshot.HasChanges = value;
                }
            }
        }
        #endregion

        #region Indexers
        public SurveyData this[Int32 index]
        {
            get
            {
                if ((index < 0) || (m_SnapshotCollection.Count <= index)) throw new IndexOutOfRangeException("The value of the index is out of range.");

                return m_SnapshotCollection[index];
            }
        }
        #endregion

        #region Construction
        public Zone()
        {
            m_Name = Localization.Lang.SRV_DEFAULT_ZONE_NAME;
            m_Description = String.Empty;
            m_SnapshotCollection = new List<SurveyData>(4);
            m_HasChanges = false;
        }
        /// <summary>
        /// Entries absent from the stream keep their defaults; unknown entry names are skipped.
        /// </summary>
        protected Zone(SerializationInfo info, StreamingContext context) : this()
        {
            if (info == null) throw new ArgumentNullException("info", "The value of the parameter is null.");
            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;

                switch (entry.Name)
                {
                    case "Name"                 : { m_Name = (String)entry.Value; break; }
                    case "Description"          : { m_Description = (String)entry.Value; break; }
                    case "SnapshotCollection"   : { m_SnapshotCollection = (List<SurveyData>)entry.Value; break; }
                }
            }
        }
        #endregion

        #region Methods
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentNullException("info", "The value of the parameter is null.");

            info.AddValue("Name", m_Name);
            info.AddValue("Description", m_Description);
            info.AddValue("SnapshotCollection", m_SnapshotCollection, typeof(List<SurveyData>));
        }
        public IEnumerator GetEnumerator()
        {
            return m_SnapshotCollection.GetEnumerator();
        }
        public Boolean Contains(SurveyData snapshot)
        {
            if (snapshot == null) throw new ArgumentNullException("snapshot", "The value of the parameter is null.");

            return m_SnapshotCollection.Contains(snapshot);
        }
        /// <summary>
        /// A null snapshot (no current snapshot) is in no zone and gives -1.
        /// </summary>
        public Int32 IndexOf(SurveyData snapshot)
        {
            return m_SnapshotCollection.IndexOf(snapshot);
        }
        public void Add(SurveyData snapshot)
        {
            if (snapshot == null) throw new ArgumentNullException("snapshot", "The value of the parameter is null.");

            // As in Project.Add: a snapshot already in the list is ignored, and an incoming name
            // that clashes is revised.
            if (!m_SnapshotCollection.Contains(snapshot))
            {
                String name = GetRevisedName(snapshot.Name);

                if (!snapshot.Name.Equals(name))
                {
                    snapshot.Name = name;
                }

                m_SnapshotCollection.Add(snapshot);
                m_HasChanges = true;
            }
        }
        public void Remove(SurveyData snapshot)
        {
            if (snapshot == null) throw new ArgumentNullException("snapshot", "The value of the parameter is null.");

            m_SnapshotCollection.Remove(snapshot);
            m_HasChanges = true;
        }
        /// <summary>
        /// Returns the candidate unchanged if no snapshot has that exact name, otherwise the
        /// candidate plus the lowest free suffix " (n)", as Project.GetRevisedName does for zones.
        /// </summary>
        public String GetRevisedName(String candidate)
        {
            if (candidate == null) throw new ArgumentNullException("candidate", "The value of the parameter is null.");

            String name = candidate;

            for (int index = 0; m_SnapshotCollection.Exists(o => o.Name.Equals(name)); )
            {
                name = String.Format("{0} ({1})", candidate, ++index);
            }

            return name;
        }
        #endregion

        #region Events
        private void OnNameChanged(EventArgs args)
        {
            if (NameChanged != null)
            {
                NameChanged(this, args);
            }
        }
        #endregion
    }
}
