/*
 * Serialization surrogate for II.Vertex. It writes a vertex as X, Y and Weight. On reading it
 * accepts either separate X and Y entries or a PointF "Location", and either "Data" or "Weight"
 * for the payload, then builds a new vertex from them.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace NetSpot.Survey.Serialization
{
    public class VertexSerializationSurrogate : ISerializationSurrogate
    {
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            // Any object of another type adds nothing to info.
            if (obj is II.Vertex)
            {
                var v = (II.Vertex)obj;
                info.AddValue("X", v.X);
                info.AddValue("Y", v.Y);
                info.AddValue("Weight", v.Weight, typeof(WlanScanResult));
            }
        }

        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            double x = 0;
            double y = 0;
            object wd = null;

            // Entries are matched by name and unknown names are skipped. A missing coordinate
            // stays 0 and a missing payload stays null; if both Location and X/Y appear, the later
            // entry wins.
            foreach (SerializationEntry e in info)
                switch (e.Name)
                {
                    case "Location":
                        var p = (PointF)e.Value;
                        x = p.X;
                        y = p.Y;
                        break;
                    case "X":
                        x = (double)e.Value;
                        break;
                    case "Y":
                        y = (double)e.Value;
                        break;
                    case "Data":
                    case "Weight":
                        // A non-null value of another type makes this cast throw.
                        wd = (WlanScanResult)e.Value;
                        break;
                }

            // The incoming obj is not filled in: a new vertex is built and returned.
            obj = new II.Vertex(x, y, wd);
            return obj;
        }
    }
}
