/*
 * Holds one Wi-Fi survey: a map image with its scale, the scan points placed on it, and per-BSSID
 * settings such as selections, aliases, custom groups and fixed access-point locations. Scan
 * points live in one or more Part objects. A survey built from a single map is editable, and its
 * m_ScanPoints is the same list object as the first part's list; one merged from several surveys
 * is read-only, and its m_ScanPoints is a separate concatenation. Each point edit that changes
 * something queues UpdateTriangulations on the thread pool, which rebuilds every part's
 * triangulation and convex envelope under m_SyncRoot and sets IsCalculable, which
 * GetValueForLocation checks before interpolating. Serialization writes the parts as a list of
 * lists, and OnDeserialization rebuilds the parts from it before starting the same background
 * update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using NetSpot.Survey.II;

namespace NetSpot
{
    /// <summary>
    /// Serialized through ISerializable with custom keys. IDeserializationCallback is needed
    /// because the Part objects and MapSize can only be rebuilt once the deserialized lists and
    /// image are complete.
    /// </summary>
    [Serializable]
    public class SurveyData : BackgroundWorker, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// Guards m_Parts, each part's lists and triangulation, and m_ScanPoints. It is taken by
        /// the readers that copy collections and by UpdateTriangulations, so callers get snapshots
        /// rather than lists that a background update may be changing.
        /// </summary>
        private object m_SyncRoot;
        /// <summary>
        /// Name, Description, PixelsPerMeter and GuessAreaDiameter set this only when the value
        /// differs, while the two list setters always set it. Nothing in this class clears it;
        /// callers reset it through HasChanges.
        /// </summary>
        private bool m_HasChanges;

        private string m_Name;
        private string m_Description;
        /// <summary>
        /// The public constructors store a clone of the image they are given, so later changes to
        /// the caller's image do not reach this one.
        /// </summary>
        private Image m_MapImage;
        /// <summary>
        /// Cached size of m_MapImage. It is set only by the constructors, OnDeserialization and
        /// UpdateMapSize.
        /// </summary>
        private Size m_MapSize;
        /// <summary>
        /// Starts at 100 for a new survey and must stay positive, because the setter divides by the
        /// old value.
        /// </summary>
        private float m_PixelsPerMeter;
        /// <summary>
        /// Half of this value is passed to Engine.BuildTriangulation. It is serialized under the
        /// key GuessAreaRadius.
        /// </summary>
        private float m_GuessAreaDiameter;
        /// <summary>
        /// In an editable survey this is the very same list object as m_Parts[0].m_ScanPoints, so
        /// points added to the first part show up here. In a read-only survey it is a separate list
        /// holding every part's points in part order.
        /// </summary>
        private List<Vertex> m_ScanPoints;
        /// <summary>
        /// Holds one part per source survey. Edits always go to m_Parts[0], and the editable paths
        /// create exactly one part.
        /// </summary>
        private List<Part> m_Parts;
        /// <summary>
        /// Written by UpdateTriangulations after each rebuild. It is true only when every part has
        /// at least three points and every convex-envelope vertex of every triangulation received a
        /// weight.
        /// </summary>
        private bool m_IsCalculable;
        /// <summary>
        /// True for surveys merged from a collection or deserialized with more than one part.
        /// AddPoint, RelocatePoint and RemovePoint throw when it is set.
        /// </summary>
        private bool m_IsReadOnly;
        private List<string> m_SelectedBssids;

        /// <summary>
        /// Unlike m_SelectedBssids, the deserializing constructor replaces this list and the three
        /// dictionaries below with the deserialized instances instead of filling the existing ones.
        /// </summary>
        private List<string> m_ActiveScanProfiles;
        private Dictionary<string, string> m_Aliases;
        private Dictionary<string, List<string>> m_CustomGroups;
        /// <summary>
        /// Maps a BSSID to a fixed position. GetAccessPointsLocationsFor prefers an entry here over
        /// the positions of the strongest scan points.
        /// </summary>
        private Dictionary<string, PointF> m_AccessPointLocations;

        /// <summary>
        /// Holds the scan point lists read during deserialization, one list per part. Only
        /// OnDeserialization uses it, to rebuild m_Parts.
        /// </summary>
        private List<List<Vertex>> m_Registry;

        public bool HasChanges
        {
            get
            {
                return m_HasChanges;
            }
            set
            {
                m_HasChanges = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                // Null is rejected. Assigning the same text again does not mark the survey as
                // changed.
                if (value == null)
                    throw new ArgumentNullException("value", "The parameter value is null.");

                if (m_Name != value)
                {
                    m_Name = value;

                    m_HasChanges = true;
                }
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "The parameter value is null.");

                if (m_Description != value)
                {
                    m_Description = value;

                    m_HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Returns the earliest Time among the points whose Weight is a WlanScanResult; points with
        /// any other or a null weight are ignored. For scans at 10:05 and 09:40 the result is
        /// 09:40. With no such point it returns DateTime.MaxValue.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                DateTime time;

                lock (m_SyncRoot)
                {
                    time = DateTime.MaxValue;

                    foreach (Vertex vertex in m_ScanPoints)
                    {
                        WlanScanResult value;

                        if ((value = vertex.Weight as WlanScanResult) != null)
                        {
                            if (value.Time < time)
                                time = value.Time;
                        }
                    }
                }

                return time;
            }
        }

        /// <summary>
        /// Mirrors StartTime by returning the latest scan time. When no point carries a
        /// WlanScanResult it returns DateTime.MinValue, so on an empty survey EndTime is earlier
        /// than StartTime.
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                DateTime time;

                lock (m_SyncRoot)
                {
                    time = DateTime.MinValue;

                    foreach (Vertex vertex in m_ScanPoints)
                    {
                        WlanScanResult value;

                        if ((value = vertex.Weight as WlanScanResult) != null)
                        {
                            if (time < value.Time)
                                time = value.Time;
                        }
                    }
                }

                return time;
            }
        }

        public Image MapImage
        {
            get
            {
                return m_MapImage;
            }
        }

        public Size MapSize
        {
            get
            {
                return m_MapSize;
            }
        }

        public float PixelsPerMeter
        {
            get
            {
                return m_PixelsPerMeter;
            }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException("value", value, "The parameter value is out of range.");

                if (m_PixelsPerMeter != value)
                {
                    // Scales the diameter in proportion to the change of scale: going from 100 to
                    // 50 with a diameter of 3 gives (50 / 100) * 3 = 1.5. This must run before the
                    // assignment below, because it divides by the old scale.
                    m_GuessAreaDiameter = (value / m_PixelsPerMeter) * m_GuessAreaDiameter;
                    m_PixelsPerMeter = value;

                    m_HasChanges = true;
                }
            }
        }

        public float GuessAreaDiameter
        {
            get
            {
                return m_GuessAreaDiameter;
            }
            set
            {
                if (value <= 0)
                    throw new ArgumentOutOfRangeException("value", value, "The parameter value is out of range.");

                // Changing the diameter does not rebuild the triangulations. The new value is used
                // the next time UpdateTriangulations runs, after a point edit or deserialization.
                if (m_GuessAreaDiameter != value)
                {
                    m_GuessAreaDiameter = value;

                    m_HasChanges = true;
                }
            }
        }

        public Int32 ScanPointCount
        {
            get
            {
                return m_ScanPoints.Count;
            }
        }

        public Boolean IsCalculable
        {
            get
            {
                return m_IsCalculable;
            }
        }

        public Boolean IsReadOnly
        {
            get
            {
                return m_IsReadOnly;
            }
        }

        /// <summary>
        /// The getter returns the live list, so edits made through it do not set m_HasChanges. The
        /// setter copies the given items into the existing list and always marks a change, even
        /// when the contents are equal.
        /// </summary>
        public List<string> SelectedBssids
        {
            get
            {
                return m_SelectedBssids;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "The value of the parameter is null.");

                m_SelectedBssids.Clear();

                m_SelectedBssids.AddRange(value);

                m_HasChanges = true;
            }
        }

        public List<string> ActiveScanProfiles
        {
            get
            {
                return m_ActiveScanProfiles;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "The value of the parameter is null.");

                m_ActiveScanProfiles.Clear();

                m_ActiveScanProfiles.AddRange(value);

                m_HasChanges = true;
            }
        }

        /// <summary>
        /// Exposes the live dictionary; edits made through it do not set m_HasChanges.
        /// </summary>
        public IDictionary<string, string> AliasList
        {
            get
            {
                return m_Aliases;
            }
        }

        public Dictionary<string, List<string>> CustomGroups
        {
            get
            {
                return m_CustomGroups;
            }
        }

        public Dictionary<string, PointF> AccessPointLocations
        {
            get
            {
                return m_AccessPointLocations;
            }
        }

        /// <summary>
        /// The copy is taken under the lock, so enumerating it cannot clash with edits or
        /// background rebuilds. Only the list is copied: the Vertex objects are the stored ones.
        /// </summary>
        public IEnumerable<Vertex> AllScanPoints
        {
            get
            {
                List<Vertex> vertexCollection;

                lock (m_SyncRoot)
                {
                    vertexCollection = new List<Vertex>(m_ScanPoints);
                }

                return vertexCollection;
            }
        }

        /// <summary>
        /// Returns one copied list per part, in part order. For a merged survey, each group holds
        /// one source survey's points.
        /// </summary>
        public IEnumerable<IEnumerable<Vertex>> ScanPointGroups
        {
            get
            {
                List<IEnumerable<Vertex>> vertexCollection;

                lock (m_SyncRoot)
                {
                    vertexCollection = m_Parts.Select(o => (IEnumerable<Vertex>)new List<Vertex>(o.m_ScanPoints)).ToList();
                }

                return vertexCollection;
            }
        }

        /// <summary>
        /// Unlike the other snapshots, these are the stored triangulation objects themselves. An
        /// entry is null for a part with fewer than three points, or before the first background
        /// update has run.
        /// </summary>
        public IEnumerable<DelaunayTriangulation> Triangulations
        {
            get
            {
                List<DelaunayTriangulation> triangulationCollection;

                lock (m_SyncRoot)
                {
                    triangulationCollection = m_Parts.Select(o => o.m_Triangulation).ToList();
                }

                return triangulationCollection;
            }
        }

        /// <summary>
        /// For a part with fewer than three points, UpdateTriangulations sets the envelope to
        /// simply all of that part's points.
        /// </summary>
        public IEnumerable<IEnumerable<Vertex>> ConvexEnvelopeVertices
        {
            get
            {
                List<IEnumerable<Vertex>> vertexCollection;

                lock (m_SyncRoot)
                {
                    vertexCollection = m_Parts.Select(o => (IEnumerable<Vertex>)new List<Vertex>(o.m_ConvexEnvelopeScanPoints)).ToList();
                }

                return vertexCollection;
            }
        }

        /// <summary>
        /// Shared setup for every constructor. It creates the lock and the empty containers but
        /// leaves m_ScanPoints, the map and the scale unset, and each caller fills those in.
        /// </summary>
        private SurveyData()
        {
            m_SyncRoot = new object();
            m_HasChanges = false;

            m_Name = String.Empty;
            m_Description = String.Empty;

            m_Parts = new List<Part>();
            m_IsCalculable = false;

            m_SelectedBssids = new List<string>();

            m_ActiveScanProfiles = new List<string>();
            m_Aliases = new Dictionary<string, string>();
            m_CustomGroups = new Dictionary<string, List<string>>();
            m_AccessPointLocations = new Dictionary<string, PointF>();
        }

        /// <summary>
        /// Creates an editable survey with one empty part, whose list also serves as m_ScanPoints.
        /// Scale and guess diameter get defaults of 100 and 3. No triangulation is started here, so
        /// IsCalculable stays false until the first point edit.
        /// </summary>
        public SurveyData(Image map) : this()
        {
            if (map == null)
                throw new ArgumentNullException("map", "The parameter value is null.");

            Part part;

            m_Parts.Add(part = new Part());

            m_IsReadOnly = false;

            m_ScanPoints = part.m_ScanPoints;

            m_MapImage = map.Clone() as Image;
            m_MapSize = m_MapImage.Size;
            m_PixelsPerMeter = 100f;
            m_GuessAreaDiameter = 3f;
        }

        /// <summary>
        /// Merges surveys into a read-only one. Each source part becomes a new Part with its own
        /// list, but the Vertex objects are shared with the sources. The map, scale and guess
        /// diameter come from the first survey only. Aliases from all surveys are combined, and a
        /// later survey overwrites an earlier one for the same key.
        /// </summary>
        public SurveyData(IEnumerable<SurveyData> collection) : this()
        {
            if (collection == null)
                throw new ArgumentNullException("collection", "The parameter value is null.");

            // Stays true until the first survey is seen. It picks that survey for the map settings
            // and, if it is still true after the loop, signals an empty collection.
            bool init = true;

            m_IsReadOnly = true;
            m_ScanPoints = new List<Vertex>();

            foreach (SurveyData snap in collection)
            {
                if (snap == null)
                    throw new ArgumentException("At least one of the values in the collection is null.", "collection");

                foreach (Part part in snap.m_Parts)
                {
                    m_Parts.Add(new Part(part.m_ScanPoints));
                    m_ScanPoints.AddRange(part.m_ScanPoints);
                }

                if (init == true)
                {
                    init = false;
                    m_MapImage = snap.m_MapImage.Clone() as Image;
                    m_MapSize = m_MapImage.Size;
                    m_PixelsPerMeter = snap.m_PixelsPerMeter;
                    m_GuessAreaDiameter = snap.m_GuessAreaDiameter;
                }

                foreach (KeyValuePair<string, string> item in snap.m_Aliases)
                {
                    m_Aliases[item.Key] = item.Value;
                }
            }

            if (init == true)
            {
                throw new ArgumentException("The collection is empty.", "collection");
            }

            // The triangulation is built on the thread pool, so IsCalculable and Triangulations
            // may still hold their initial values when the constructor returns.
            Task.Factory.StartNew(UpdateTriangulations);
        }

        /// <summary>
        /// Reads entries by name and ignores unknown ones, so fields absent from the stream keep
        /// the values from the private constructor. Both DataPoints, a single list, and
        /// VertexRegistry, a list per part, fill m_Registry. The parts themselves are built later,
        /// in OnDeserialization.
        /// </summary>
        protected SurveyData(SerializationInfo info, StreamingContext context) : this()
        {
            foreach (SerializationEntry entry in info)
            {
                switch (entry.Name)
                {
                    case "Name":
                        m_Name = (String)entry.Value;

                        break;

                    case "Description":
                        m_Description = (String)entry.Value;

                        break;

                    case "MapImage":
                        m_MapImage = (Image)entry.Value;

                        break;

                    case "Scale":
                        m_PixelsPerMeter = (Single)entry.Value;

                        break;

                    case "GuessAreaRadius":
                        m_GuessAreaDiameter = (Single)entry.Value;

                        break;

                    case "SelectedBSSIDs":
                        m_SelectedBssids.Clear();
                        m_SelectedBssids.AddRange((List<String>)entry.Value);

                        break;

                    case "ActiveScanProfiles":
                        m_ActiveScanProfiles = (List<String>)entry.Value;

                        break;

                    case "Aliases":
                        m_Aliases = (Dictionary<String, String>)entry.Value;

                        break;

                    case "CustomGroups":
                        m_CustomGroups = (Dictionary<String, List<String>>)entry.Value;

                        break;

                    case "AccessPointLocations":
                        m_AccessPointLocations = (Dictionary<String, PointF>)entry.Value;

                        break;

                    case "DataPoints":
                        // Wrapped as a one-element registry so that OnDeserialization treats it
                        // like a single editable part.
                        m_Registry = new List<List<Vertex>>(1);
                        m_Registry.Add((List<Vertex>)entry.Value);

                        break;

                    case "VertexRegistry":
                        m_Registry = (List<List<Vertex>>)entry.Value;

                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds m_Parts from m_Registry. A single list gives an editable survey whose
        /// m_ScanPoints is the part's own list, as in the map constructor; several lists give a
        /// read-only survey with a concatenated m_ScanPoints. It then caches the map size and
        /// starts the background triangulation.
        /// </summary>
        public void OnDeserialization(Object sender)
        {
            if (m_Registry != null)
            {
                Part part;

                if (m_Registry.Count == 1)
                {
                    // Part copies the list it is given, so m_ScanPoints is taken from the part
                    // rather than from the registry to keep the two aliased.
                    m_Parts.Add(part = new Part(m_Registry[0]));

                    m_IsReadOnly = false;

                    m_ScanPoints = part.m_ScanPoints;
                }
                else
                {
                    m_IsReadOnly = true;
                    m_ScanPoints = new List<Vertex>();

                    foreach (List<Vertex> list in m_Registry)
                    {
                        m_Parts.Add(part = new Part(list));
                        m_ScanPoints.AddRange(list);
                    }
                }
            }

            m_MapSize = m_MapImage.Size;

            Task.Factory.StartNew(UpdateTriangulations);
        }

        /// <summary>
        /// Writes each part's point list under VertexRegistry, so a single-part survey reloads as
        /// editable and a merged one as read-only. The key names must match the cases in the
        /// deserializing constructor.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            List<List<Vertex>> vertexRegistry;

            lock (m_SyncRoot)
            {
                vertexRegistry = m_Parts.Select(o => o.m_ScanPoints).ToList();
            }

            info.AddValue("Name", m_Name);
            info.AddValue("Description", m_Description);
            info.AddValue("MapImage", m_MapImage);
            info.AddValue("Scale", m_PixelsPerMeter);
            info.AddValue("GuessAreaRadius", m_GuessAreaDiameter);
            info.AddValue("SelectedBSSIDs", m_SelectedBssids);
            info.AddValue("ActiveScanProfiles", m_ActiveScanProfiles);
            info.AddValue("Aliases", m_Aliases);
            info.AddValue("CustomGroups", m_CustomGroups);
            info.AddValue("AccessPointLocations", m_AccessPointLocations);
            // The declared type is passed explicitly, so the value is recorded as
            // List<List<Vertex>>, the type the constructor casts back to.
            info.AddValue("VertexRegistry", vertexRegistry, vertexRegistry.GetType());
        }

        /// <summary>
        /// Appends to the first part, which in an editable survey is also m_ScanPoints, and then
        /// schedules a rebuild. A null vertex throws before the read-only check does.
        /// </summary>
        public void AddPoint(Vertex vertex)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex", "The parameter value is null.");

            if (m_IsReadOnly == true)
                throw new InvalidOperationException("Couldn't add the specified vertex to the snapshot, because it is read-only.");

            lock (m_SyncRoot)
            {
                m_Parts[0].m_ScanPoints.Add(vertex);
            }

            Task.Factory.StartNew(UpdateTriangulations);

            m_HasChanges = true;
        }

        /// <summary>
        /// Replaces the vertex instead of changing it: a new Vertex with the same Weight takes the
        /// old one's index, so a reference to the old vertex no longer matches a stored point. An
        /// unknown vertex is ignored, with no rebuild and no change mark.
        /// </summary>
        public void RelocatePoint(Vertex vertex, Vector location)
        {
            if (vertex == null)
                throw new ArgumentNullException("vertex", "The parameter value is null.");

            if (m_IsReadOnly == true)
                throw new InvalidOperationException("Couldn't relocate the specified vertex in the snapshot, because it is read-only.");

            int index;

            lock (m_SyncRoot)
            {
                if ((index = m_Parts[0].m_ScanPoints.IndexOf(vertex)) != -1)
                {
                    vertex = new Vertex(location, vertex.Weight);

                    m_Parts[0].m_ScanPoints[index] = vertex;
                }
            }

            if (index != -1)
            {
                Task.Factory.StartNew(UpdateTriangulations);

                m_HasChanges = true;
            }
        }

        /// <summary>
        /// A null vertex removes the last point of the first part, if there is one; otherwise only
        /// the given vertex is removed. A rebuild and the change mark follow only when a point was
        /// actually removed. Unlike the other edits, the read-only check comes first and null is
        /// not an error.
        /// </summary>
        public void RemovePoint(Vertex vertex)
        {
            if (m_IsReadOnly == true)
                throw new InvalidOperationException("Couldn't remove the specified vertex from the snapshot, because it is read-only.");

            bool changed = false;

            lock (m_SyncRoot)
            {
                if (vertex == null)
                {
                    if (m_Parts[0].m_ScanPoints.Count > 0)
                    {
                        m_Parts[0].m_ScanPoints.RemoveAt(m_Parts[0].m_ScanPoints.Count - 1);

                        changed = true;
                    }
                }
                else
                {
                    changed = m_Parts[0].m_ScanPoints.Remove(vertex);
                }
            }

            if (changed == true)
            {
                Task.Factory.StartNew(UpdateTriangulations);

                m_HasChanges = true;
            }
        }

        /// <summary>
        /// Runs on the thread pool after edits and deserialization, holding m_SyncRoot for the
        /// whole rebuild, so readers wait until all parts are done. For each part with three or
        /// more points, it computes the plain convex envelope of the scan points. It then replaces
        /// the triangulation with the one from Engine.BuildTriangulation, using half the guess
        /// diameter, and passes each of its envelope vertices to
        /// WlanScanResult.ValueForPointForTriangulation.
        /// </summary>
        private void UpdateTriangulations()
        {
            bool isCalculable = true;

            lock (m_SyncRoot)
            {
                foreach (Part part in m_Parts)
                {
                    if (3 <= part.m_ScanPoints.Count)
                    {
                        DelaunayTriangulation triangulation = new DelaunayTriangulation(part.m_ScanPoints);
                        triangulation.ConstructConvexEnvelopeOnly();
                        // The envelope is taken from this first triangulation, built from the scan
                        // points alone, before it is replaced. ConvexEnvelopeVertices therefore
                        // reports this outline, not the envelope of the later triangulation.
                        List<Vertex> convexEnvelope = new List<Vertex>(triangulation.ConvexEnvelopeVertices);

                        triangulation = Engine.BuildTriangulation(part.m_ScanPoints, m_GuessAreaDiameter / 2);

                        foreach (Vertex vertex in triangulation.ConvexEnvelopeVertices)
                        {
                            WlanScanResult.ValueForPointForTriangulation(vertex, triangulation);

                            // Any envelope vertex left without a weight makes the whole survey not
                            // calculable, and GetValueForLocation then returns null.
                            if (vertex.Weight == null)
                                isCalculable = false;
                        }

                        part.m_ConvexEnvelopeScanPoints = convexEnvelope;
                        part.m_Triangulation = triangulation;
                    }
                    else
                    {
                        // With zero to two points no triangulation is built: the points themselves
                        // serve as the envelope, and any earlier triangulation is dropped, so
                        // removing points until fewer than three remain clears the part's
                        // triangulation.
                        part.m_ConvexEnvelopeScanPoints = new List<Vertex>(part.m_ScanPoints);
                        part.m_Triangulation = null;

                        isCalculable = false;
                    }
                }
            }

            // Written after the lock is released, once all parts have been checked. A single part
            // with fewer than three points makes the result false even if the other parts are
            // complete.
            m_IsCalculable = isCalculable;
        }

        /// <summary>
        /// Merges every scan's networks into one entry per BSSID. Rssi and the download, upload and
        /// transmit rates keep the maximum seen, MaxInteferenceRssi keeps the minimum, and SSID
        /// keeps the last one seen; FoundCount counts the scans that contain the BSSID. For
        /// example, scans with Rssi -70 and -55 for one BSSID give Rssi -55 and FoundCount 2. Each
        /// entry is a copy, so the stored scans are not modified.
        /// </summary>
        public Dictionary<string, WlanNetwork> GetNetworksKeyedByBssid()
        {
            Dictionary<string, WlanNetwork> networks = new Dictionary<string, WlanNetwork>();

            lock (m_SyncRoot)
            {
                foreach (Vertex point in m_ScanPoints)
                {
                    WlanScanResult scanResult;

                    if ((scanResult = point.Weight as WlanScanResult) != null)
                    {
                        foreach (WlanNetwork net in scanResult.NetworkList)
                        {
                            WlanNetwork network;

                            if (networks.TryGetValue(net.BSSID, out network) == true)
                            {
                                network.SSID = net.SSID;
                                network.Rssi = Math.Max(network.Rssi, net.Rssi);
                                network.MaxInteferenceRssi = Math.Min(network.MaxInteferenceRssi, net.MaxInteferenceRssi);
                                network.HttpDownloadBitsPerSec = Math.Max(network.HttpDownloadBitsPerSec, net.HttpDownloadBitsPerSec);
                                network.HttpUploadBitsPerSec = Math.Max(network.HttpUploadBitsPerSec, net.HttpUploadBitsPerSec);
                                network.TransmitRateBitsPerSec = Math.Max(network.TransmitRateBitsPerSec, net.TransmitRateBitsPerSec);

                                ++network.FoundCount;
                            }
                            else
                            {
                                network = net.Copy();
                                network.FoundCount = 1;

                                networks.Add(network.BSSID, network);
                            }
                        }
                    }
                }
            }

            return networks;
        }

        /// <summary>
        /// Holds the same aggregates as GetNetworksKeyedByBssid, as a list in the dictionary's
        /// enumeration order.
        /// </summary>
        public List<WlanNetwork> GetFullNetworkList()
        {
            return new List<WlanNetwork>(GetNetworksKeyedByBssid().Values);
        }

        /// <summary>
        /// Returns null until the survey is calculable. Otherwise it interpolates a result from
        /// every triangle, in every part, that contains the location and has weights at all three
        /// corners. It then merges those results per BSSID with the same max and min rules as
        /// GetNetworksKeyedByBssid, but without FoundCount. A location inside no triangle yields an
        /// empty result stamped with the current time, not null.
        /// </summary>
        public WlanScanResult GetValueForLocation(Vector location)
        {
            if (m_IsCalculable == true)
            {
                List<WlanScanResult> results;

                lock (m_SyncRoot)
                {
                    results = new List<WlanScanResult>(m_Parts.Count);

                    // The location is wrapped in a Vertex with no weight so that Triangle.Contains
                    // and the interpolation can take it.
                    Vertex point = new Vertex(location, null);

                    foreach (Part part in m_Parts)
                    {
                        if (part.m_Triangulation == null)
                            continue;

                        foreach (Triangle triangle in part.m_Triangulation.Triangles)
                        {
                            if (triangle.Contains(point) == true && triangle.First.Weight != null && triangle.Second.Weight != null && triangle.Third.Weight != null)
                            {
                                results.Add(WlanScanResult.ValuesInPointForTriangle(triangle, point));
                            }
                        }
                    }
                }

                // The merge runs after the lock is released, working on the results collected
                // under it.
                WlanScanResult result = new WlanScanResult(DateTime.Now);

                foreach (WlanScanResult value in results)
                {
                    foreach (WlanNetwork net in value.NetworkList)
                    {
                        // When several triangles or parts cover the location, each can contribute
                        // an entry for the same BSSID, and those entries are merged here.
                        WlanNetwork network = result.NetworkList.Find(o => o.BSSID.Equals(net.BSSID));

                        if (network != null)
                        {
                            network.Rssi = Math.Max(network.Rssi, net.Rssi);
                            network.MaxInteferenceRssi = Math.Min(network.MaxInteferenceRssi, net.MaxInteferenceRssi);
                            network.HttpDownloadBitsPerSec = Math.Max(network.HttpDownloadBitsPerSec, net.HttpDownloadBitsPerSec);
                            network.HttpUploadBitsPerSec = Math.Max(network.HttpUploadBitsPerSec, net.HttpUploadBitsPerSec);
                            network.TransmitRateBitsPerSec = Math.Max(network.TransmitRateBitsPerSec, net.TransmitRateBitsPerSec);
                        }
                        else
                        {
                            network = net.Copy();

                            result.NetworkList.Add(network);
                        }
                    }
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// A negative radius throws, and a radius of zero matches only a point exactly at the
        /// location. For example, with points at distances 4 and then 2 and a radius of 5, the
        /// first match shrinks the radius to 4 and the second to 2, so the closer point is
        /// returned. Among equally near points the last one wins, because the test uses &lt;=. Null
        /// means no point is within the radius.
        /// </summary>
        public Vertex GetVertexIn(Vector location, Double radius)
        {
            if (radius < 0)
                throw new ArgumentOutOfRangeException("radius", radius, "The parameter value is out of range.");

            Vertex vertex;

            lock (m_SyncRoot)
            {
                vertex = null;

                // The nearest point within the radius is returned: each match narrows the radius.
                foreach (Vertex item in m_ScanPoints)
                {
                    Double length = (item.Location - location).Length;

                    if (length <= radius)
                    {
                        radius = length;
                        vertex = item;
                    }
                }
            }

            return vertex;
        }

        /// <summary>
        /// MapSize is otherwise set only at construction and deserialization, so this must be
        /// called after the image returned by MapImage has been changed.
        /// </summary>
        public void UpdateMapSize()
        {
            m_MapSize = m_MapImage.Size;
        }

        /// <summary>
        /// For each requested BSSID, collects the scan points where its Rssi is highest, keeping
        /// every point tied at the peak. For example, -60 at A, -50 at B and -50 at C gives [B, C]:
        /// B clears [A], then C ties and is appended. BSSIDs never heard are absent from the
        /// result. The bssids sequence is enumerated once for each scan point that carries a
        /// WlanScanResult.
        /// </summary>
        private Dictionary<string, List<Vertex>> GetMaxRssiDataPointsFor(IEnumerable<string> bssids)
        {
            Dictionary<string, List<Vertex>> rssiValues = new Dictionary<string,List<Vertex>>();

            lock (m_SyncRoot)
            {
                foreach (Vertex point in m_ScanPoints)
                {
                    WlanScanResult value;

                    if ((value = point.Weight as WlanScanResult) != null)
                    {
                        foreach (string bssid in bssids)
                        {
                            WlanNetwork network;

                            if ((network = value.GetNetworkByBssid(bssid)) != null)
                            {
                                List<Vertex> points;

                                if (rssiValues.TryGetValue(bssid, out points) == true)
                                {
                                    // Every point in the list shares the same peak Rssi for this
                                    // BSSID, so the first one is enough for the comparison.
                                    WlanNetwork net = (points[0].Weight as WlanScanResult).GetNetworkByBssid(bssid);

                                    if (net.Rssi < network.Rssi)
                                    {
                                        points.Clear();
                                        points.Add(point);
                                    }
                                    else if (net.Rssi == network.Rssi)
                                    {
                                        points.Add(point);
                                    }
                                }
                                else
                                {
                                    points = new List<Vertex>(1);
                                    points.Add(point);

                                    rssiValues.Add(bssid, points);
                                }
                            }
                        }
                    }
                }
            }

            return rssiValues;
        }

        /// <summary>
        /// Gives one position per BSSID that appears in some scan. A fixed location from
        /// AccessPointLocations wins, with -10 as the third value. Otherwise it uses the single
        /// strongest point, or the centroid of the equally strongest points, with the peak Rssi as
        /// the third value. For example, two points tied at -50 at (10,0) and (20,4) give
        /// (15,2,-50). BSSIDs with a fixed location but no scans are not included.
        /// </summary>
        public Dictionary<string, Vertex> GetAccessPointsLocationsFor(IEnumerable<string> bssids)
        {
            Dictionary<string, Vertex> locations = new Dictionary<string, Vertex>();

            foreach (KeyValuePair<string, List<Vertex>> item in GetMaxRssiDataPointsFor(bssids))
            {
                // Looked up before the branch is chosen; the fixed-location branch does not use
                // it.
                WlanNetwork network = (item.Value[0].Weight as WlanScanResult).GetNetworkByBssid(item.Key);

                PointF loc;

                Vertex vertex;

                if (m_AccessPointLocations.TryGetValue(item.Key, out loc) == true)
                {
                    vertex = new Vertex(loc.X, loc.Y, -10.0);
                }
                else if (item.Value.Count == 1)
                {
                    vertex = new Vertex(item.Value[0].Location, network.Rssi);
                }
                else
                {
                    Double x = item.Value.Average(o => o.X);
                    Double y = item.Value.Average(o => o.Y);

                    vertex = new Vertex(x, y, network.Rssi);
                }

                locations.Add(item.Key, vertex);
            }

            return locations;
        }

        /// <summary>
        /// One group of scan points with its cached derived data. The two derived fields are
        /// written only by UpdateTriangulations under m_SyncRoot and stay null until it first runs.
        /// </summary>
        private class Part
        {
            public List<Vertex> m_ScanPoints;
            public List<Vertex> m_ConvexEnvelopeScanPoints;
            public DelaunayTriangulation m_Triangulation;

            public Part()
            {
                m_ScanPoints = new List<Vertex>();
            }

            /// <summary>
            /// Copies the given sequence, so a Part never shares its list with a source survey or
            /// with the registry.
            /// </summary>
            public Part(IEnumerable<Vertex> list)
            {
                m_ScanPoints = new List<Vertex>(list);
            }
        }
    }
}
