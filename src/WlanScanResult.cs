/*
 * Holds one Wi-Fi scan as a time-stamped list of networks and interpolates such scans across a
 * triangulated survey area. Building from raw scan data keeps readings with plausible RSSI, merges
 * duplicate BSSIDs by averaging, and fills in each network's strongest overlapping neighbour
 * through CalculateInterfarenceValues, which runs again after deserialization. The +, * and /
 * operators combine scans network by network and support the interpolation:
 * ValuesInPointForTriangle blends three corner scans at a point, and ValueForPointForTriangulation
 * averages such blends from nearby triangles, weighted by inverse squared distance to their
 * circumcentres.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using NetSpot.Core.Diagnostics;
using NetSpot.Survey.II;
using NetSpotWiFi;

namespace NetSpot
{
	[Serializable]
	public class WlanScanResult : ISerializable, IDeserializationCallback
	{
		private List<WlanNetwork> m_List;
		private DateTime m_Time;

        public List<WlanNetwork> NetworkList
        {
			get { return m_List; }
        }

		public DateTime Time
		{
			get { return m_Time; }
		}

		/// <summary>
		/// Used by the operators; stamps the current time and recomputes interference for the new
		/// list.
		/// </summary>
		private WlanScanResult(List<WlanNetwork> list)
		{
			m_List = list;
			m_Time = DateTime.Now;
			CalculateInterfarenceValues();
		}

		/// <summary>
		/// Creates an empty scan with a given time; no interference is computed because the list is
		/// empty.
		/// </summary>
		public WlanScanResult(DateTime time)
		{
			m_Time = time;
			m_List = new List<WlanNetwork>();
		}

        public WlanScanResult(List<WlanNetworkData> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list", "The value of the parameter is null.");
            }
			m_List = GetNetworkListFromDataList(list);
			m_Time = DateTime.Now;
            CalculateInterfarenceValues();
        }

		public WlanScanResult(List<WlanNetworkData> list, DateTime time)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list", "The value of the parameter is null.");
			}
            m_List = GetNetworkListFromDataList(list);
			m_Time = time;
            CalculateInterfarenceValues();
		}

		/// <summary>
		/// Accepts two names for each field, _date or Time and _dataList or NetworkCollection,
		/// while GetObjectData writes only Time and NetworkCollection. Unknown entries are ignored.
		/// </summary>
		protected WlanScanResult(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info", "The value of the parameter is null.");
			}
			var sie = info.GetEnumerator();
			while (sie.MoveNext())
			{
				var se = sie.Current;
				switch (se.Name)
				{
					case "_date":
					case "Time":
						m_Time = (DateTime)se.Value;
						break;
					case "_dataList":
					case "NetworkCollection":
						m_List = (List<WlanNetwork>)se.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Called after the whole object graph is deserialized, so the list's networks are
		/// populated before the interference values are rebuilt.
		/// </summary>
		public void OnDeserialization(object sender)
		{
			CalculateInterfarenceValues();
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info", "The value of the parameter is null.");
			}
			info.AddValue("Time", m_Time);
			info.AddValue("NetworkCollection", m_List, m_List.GetType());
		}

        /// <summary>
        /// Keeps readings with RSSI from -96 to -10 inclusive, so -97 or -5 are dropped. It then
        /// collapses entries that share a BSSID into the first one with the average RSSI: readings
        /// of -60 and -70 become one network at -65.
        /// </summary>
        private List<WlanNetwork> GetNetworkListFromDataList(List<WlanNetworkData> list)
        {
            var tempNetworkList = new List<WlanNetwork>(list.Count);
            foreach (var data in list)
            {
                if (data.Entry.BaseEntry.rssi >= -96 &&
                    data.Entry.BaseEntry.rssi <= -10)
                {
                    var network = new WlanNetwork(data.Entry, data.Network);
                    tempNetworkList.Add(network);
                }
            }

            var networkList = new List<WlanNetwork>(tempNetworkList.Count);
            foreach (var group in tempNetworkList.GroupBy(item => item.BSSID))
            {
                var net = group.First();
                net.Rssi = group.Average(o => o.Rssi);
                networkList.Add(net);
            }
            networkList.TrimExcess();
            return networkList;
        }

		/// <summary>
		/// For each network, records the strongest RSSI among the other networks whose frequency
		/// range overlaps its own. It skips the same BSSID and any BSSIDs that isSameDevice treats
		/// as one device. The test f01 &lt;= fh and fh1 &gt;= f0 counts shared edges, so ranges
		/// [2400, 2420] and [2420, 2440] overlap. With no overlapping neighbour the value stays at
		/// the -96 floor.
		/// </summary>
		public void CalculateInterfarenceValues()
		{
			if (m_List == null)
			{
				return;
			}
			foreach (var network in m_List)
			{
                uint f0, fh;
                network.GetFrequencyRange(out f0, out fh);
                int count = m_List.Count;
                double maxRssi = -96;
                for (int j = 0; j < count; ++j)
                {
                    var network1 = m_List[j];
                    if (!network1.BSSID.Equals(network.BSSID) && !WlanNetwork.isSameDevice(network.BSSID, network1.BSSID, 5))
                    {
                        uint f01, fh1;
                        network1.GetFrequencyRange(out f01, out fh1);

                        if (f01 <= fh && fh1 >= f0)
                        {
                            if (network1.Rssi > maxRssi)
                            {
                                maxRssi = network1.Rssi;
                            }
                        }
                    }
                }
                network.MaxInteferenceRssi = maxRssi;
            }
		}

		/// <summary>
		/// Returns the first network with exactly this BSSID, using an ordinal case-sensitive
		/// comparison, or null for a null, empty or unknown BSSID.
		/// </summary>
		public WlanNetwork GetNetworkByBssid(string bssid)
        {
            WlanNetwork network = null;
            if (!string.IsNullOrEmpty(bssid))
			{
				foreach (var net in m_List)
				{
					if (string.Equals(net.BSSID, bssid))
					{
					    network = net;
						break;
					}
				}
			}
		    return network;
        }

		/// <summary>
		/// Collects every network with exactly this SSID; a null or empty SSID gives an empty list,
		/// never null.
		/// </summary>
		public List<WlanNetwork> GetNetworksBySsid(string ssid)
		{
			var result = new List<WlanNetwork>(3);
			if (!string.IsNullOrEmpty(ssid))
			{
				foreach (var net in m_List)
				{
					if (string.Equals(net.SSID, ssid))
					{
						result.Add(net);
					}
				}
			}
            return result;
		}

		/// <summary>
		/// Scales each network through WlanNetwork's * operator into a new scan stamped with the
		/// current time.
		/// </summary>
		public static WlanScanResult operator *(WlanScanResult scanResult, double multiplyer)
		{
			var templist = new List<WlanNetwork>();
			foreach (var network in scanResult.NetworkList)
			{
				var newNet = (network * multiplyer);
				templist.Add(newNet);
			}
			var result = new WlanScanResult(templist);
			return result;
		}

		public static WlanScanResult operator /(WlanScanResult scanResult, double divider)
		{
			var templist = new List<WlanNetwork>();
			foreach (var network in scanResult.NetworkList)
			{
				var newNet = (network / divider);
				templist.Add(newNet);
			}
			var result = new WlanScanResult(templist);
			return result;
		}

		/// <summary>
		/// Merges two scans by BSSID. A network present in both is combined with +, and one present
		/// in only one scan is combined with null for the other side. secondList starts as a copy
		/// of the second scan and loses each matched network, so what remains after the first loop
		/// is the set found only in the second scan.
		/// </summary>
		public static WlanScanResult operator +(WlanScanResult first, WlanScanResult second)
		{
            var newNetworkList = new List<WlanNetwork>();

            var secondList = new List<WlanNetwork>(second.NetworkList);
            foreach (var f in first.NetworkList)
            {
                bool isContains = false;
                foreach(var s in second.NetworkList)
                {
                    if (f.BSSID.Equals(s.BSSID))
                    {
                        var add = f + s;
                        newNetworkList.Add(add);
                        secondList.Remove(s);
                        isContains = true;
                    } 
                }
                
                if(!isContains)
                {
                    WlanNetwork s = null;
                    var add = f + s;
                    newNetworkList.Add(add);
                }
            }

            foreach(var s in secondList)
            {
                WlanNetwork f = null;
                var add = f + s;
                newNetworkList.Add(add);
            }
		    return new WlanScanResult(newNetworkList);
		}

        /// <summary>
        /// Interpolates between the scans at begin and end for every BSSID seen in either, in
        /// first-seen order. Each value is first + (second - first) * t, with t =
        /// (vector*vertexVector) / Length²; a network missing from one side enters as null.
        /// </summary>
        private static WlanScanResult ValueInPointBetweenPoints(Vertex vertex, Vertex begin, Vertex end)
        {
			var firstResult = (begin.Weight as WlanScanResult);
            var secondResult = (end.Weight as WlanScanResult);

            var bssidsList = new List<string>();

			foreach (var net in firstResult.NetworkList)
		    {
                if (!bssidsList.Contains(net.BSSID)) bssidsList.Add(net.BSSID);
		    }

            foreach (var net in secondResult.NetworkList)
            {
                if (!bssidsList.Contains(net.BSSID)) bssidsList.Add(net.BSSID);
            }

            var netList = new List<WlanNetwork>();

            var vector = (end.Location - begin.Location);
            var vertexVector = (vertex.Location - begin.Location);

            foreach (var bssid in bssidsList)
            {
                var first = firstResult.GetNetworkByBssid(bssid);
                var second = secondResult.GetNetworkByBssid(bssid);
				var avg = first + (second - first) * ((vector*vertexVector)/Math.Pow(vector.Length, 2));
                netList.Add(avg);
            }
            
            return new WlanScanResult(netList);
        }

        /// <summary>
        /// Applies WlanNetwork.Normalize to each network in place.
        /// </summary>
        public void NormalizeValues()
        {
		    foreach (var network in m_List)
		    {
		        network.Normalize();
		    }
        }

        /// <summary>
        /// Returns a corner's own scan when the point is that corner, and interpolates along an
        /// edge when the point lies on it within 1e-10. Otherwise it projects from one corner
        /// through the point onto the opposite edge and interpolates twice.
        /// </summary>
        public static WlanScanResult ValuesInPointForTriangle(Triangle triangle, Vertex vertex)
        {
            if (triangle.First.Equals(vertex))
                return (triangle.First.Weight as WlanScanResult);

            if (triangle.Second.Equals(vertex))
                return (triangle.Second.Weight as WlanScanResult);

            if (triangle.Third.Equals(vertex))
                return (triangle.Third.Weight as WlanScanResult);

            var edge = new Edge(triangle.First, triangle.Second, null);
            if (edge.Contains(vertex, 0.0000000001))
            {
                return ValueInPointBetweenPoints(vertex, triangle.First, triangle.Second);
            }

            edge = new Edge(triangle.Second, triangle.Third, null);
            if (edge.Contains(vertex, 0.0000000001))
            {
                return ValueInPointBetweenPoints(vertex, triangle.Second, triangle.Third);
            }

            edge = new Edge(triangle.Third, triangle.First, null);
            if (edge.Contains(vertex, 0.0000000001))
            {
                return ValueInPointBetweenPoints(vertex, triangle.Third, triangle.First);
            }

            // The signs of the % products of each edge with the vector from that edge's start to
            // the point decide which corner becomes p1, the apex of the two-step interpolation.
            var cross1 = Math.Sign(((triangle.Second.Location - triangle.First.Location) % (vertex.Location - triangle.First.Location)));
            var cross2 = Math.Sign((triangle.Third.Location - triangle.Second.Location) % (vertex.Location - triangle.Second.Location));
            var cross3 = Math.Sign((triangle.First.Location - triangle.Third.Location) % (vertex.Location - triangle.Third.Location));

            Vertex p1, p2, p3;

            if ((cross1 == 0) || (cross1 == cross3))
            {
                p1 = triangle.First;
                p2 = triangle.Second;
                p3 = triangle.Third;
            }
            else if ((cross2 == 0) || (cross2 == cross1))
            {
                p1 = triangle.Second;
                p2 = triangle.Third;
                p3 = triangle.First;
            }
            else if ((cross3 == 0) || (cross3 == cross2))
            {
                p1 = triangle.Third;
                p2 = triangle.First;
                p3 = triangle.Second;
            }
            else
            {
                p1 = triangle.First;
                p2 = triangle.Second;
                p3 = triangle.Third;
            }

            var line1 = new Edge(p1, vertex, null);
            var line2 = new Edge(p2, p3, null);

            // The line from p1 through the point meets the opposite edge p2–p3. The value there is
            // interpolated first and stored as the new vertex's weight, then interpolated again
            // between p1 and that vertex.
            var intercect = line1.Intersect(line2);
            
            var newVertex = new Vertex(intercect.Value, null);

            var result = ValueInPointBetweenPoints(newVertex, p2, p3);

            newVertex.Weight = result;

            result = ValueInPointBetweenPoints(vertex, p1, newVertex);

            return result;
        }

        /// <summary>
        /// Sets vertex.Weight from the triangles that share a vertex with those touching the point.
        /// Triangles for which IsVertex(triangulation.ConvexEnvelopeVertices) holds are skipped, as
        /// are those lacking a corner weight or a circumcentre. With none left, or no triangle at
        /// the point, the weight is left unchanged.
        /// </summary>
        public static void ValueForPointForTriangulation(Vertex vertex, DelaunayTriangulation triangulation)
        {
            var adjacentTriangles = GetAdjacentTrianglesFor(triangulation.Triangles, vertex);

            if (adjacentTriangles.Count == 0) return;
            var trianglesForInterpolation = GetAdjacentTrianglesFor(triangulation.Triangles, adjacentTriangles);

            if (trianglesForInterpolation.Count == 0)
            {
                return;
            }

            var weightValues = new List<WlanScanResult>();
            var distancesData = new List<double>();
            foreach (var closest in trianglesForInterpolation)
            {
                if (closest.IsVertex(triangulation.ConvexEnvelopeVertices)) continue;
                WlanScanResult weightData;
                if ((closest.First.Weight == null) || (closest.Second.Weight == null) || (closest.Third.Weight == null))
                {
                    weightData = null;
                }
                else
                {
                    weightData = WlanScanResult.ValuesInPointForTriangle(closest, vertex);
                }
                var circumcenter = closest.GetCircumCenter();
                if ((weightData != null) && circumcenter.HasValue)
                {
                    weightValues.Add(weightData);
                    var distance = (circumcenter.Value - vertex.Location).Length;
                    distancesData.Add(distance);
                }
            }

            if (weightValues.Count != 0)
            {
                WlanScanResult result;
                var sumDistances = 0.0;
                // A value from a triangle whose circumcentre lies exactly at the point is used
                // alone, which also avoids dividing by zero below.
                var zeroDistanceIndex = distancesData.FindIndex(o => 0.0 == o);
                if (zeroDistanceIndex != -1)
                {
                    // circumcentre
                    result = weightValues[zeroDistanceIndex];
                }
                else
                {
                    // aren't circumcentre
					result = weightValues[0];

					// Weights are inverse squared distances: distances 1 and 2 give 1 and 0.25,
					// summing to 1.25, so after the division the values contribute 0.8 and 0.2.
					var d = 1/distancesData[0]/distancesData[0];
					result *= d;
					sumDistances += d;

					for (var i = 1; i < weightValues.Count; i++)
					{
					    d = 1/distancesData[i]/distancesData[i];
						weightValues[i] *= d;
						sumDistances += d;

						result += weightValues[i];
					}

					result /= sumDistances;
				}

				vertex.Weight = result;
			    // Normalizes the object just stored in vertex.Weight, so the stored weight is
			    // normalized too.
			    result.NormalizeValues();
            }
            
        }

        private static List<Triangle> GetAdjacentTrianglesFor(IEnumerable<Triangle> triangles, Vertex vertex)
        {
            var adjacentTriangles = new List<Triangle>();
            foreach (var triangle in triangles)
            {
                if (triangle.IsVertex(vertex)) adjacentTriangles.Add(triangle);
            }
            return adjacentTriangles;
        }

        /// <summary>
        /// Each triangle is added at most once, on the first target for which IsVertex holds.
        /// </summary>
        private static List<Triangle> GetAdjacentTrianglesFor(IEnumerable<Triangle> triangles, IEnumerable<Triangle> targets)
        {
            var adjacentTriangles = new List<Triangle>();
            foreach (var triangle in triangles)
            {
                foreach (var target in targets)
                {
                    var result = triangle.IsVertex(target);
                    if (result)
                    {
                        adjacentTriangles.Add(triangle);
                        break;
                    }
                }
            }
            
            return adjacentTriangles;
        }
	}
}
