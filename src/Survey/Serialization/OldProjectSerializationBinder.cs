using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace NetSpot.Survey.Serialization
{
    /// <summary>
    /// Binds types from older project files: type names from older assembly names are moved onto
    /// the executing assembly, and legacy type names are then renamed.
    /// </summary>
    public class OldProjectSerializationBinder : SerializationBinder
    {
        private static List<string> Tokens = new List<string> { "NetSpot,", "NetSpot(Beta),", "HiveRadarWSS,", "HiveRadarWSS_Beta," };

        private static Dictionary<string, string> BindingDictionary = new Dictionary<string, string>
                                                                          {
                                                                              {"NetSpot.PointNS", "NetSpot.Survey.II.Dot"},
                                                                              {"NetSpot.DataPoint", "NetSpot.Survey.II.Vertex"},
                                                                              {"NetSpot.Survey.DataPoint", "NetSpot.Survey.II.Vertex"},
                                                                          };

        public override Type BindToType(string assemblyName, string typeName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            // Keeps the simple name with its trailing comma, e.g. "NetSpot, Version=…" gives
            // "NetSpot,", so it compares directly with Tokens.
            var curverRadarName = executingAssembly.FullName.Substring(0, 1 + executingAssembly.FullName.IndexOf(','));

            foreach (string name in Tokens)
            {
                // The current assembly's own token is left as it is.
                if (name == curverRadarName)
                    continue;

                if (assemblyName.StartsWith(name))
                    assemblyName = executingAssembly.FullName;

                // Type names can embed assembly names, as generic arguments do, so these are
                // rewritten too.
                if (typeName.Contains(name))
                    typeName = typeName.Replace(name, curverRadarName);
            }

            foreach (var item in BindingDictionary)
            {
                if (typeName.Contains(item.Key))
                {
                    // Substring replace, so legacy names inside generic arguments are renamed as
                    // well.
                    typeName = typeName.Replace(item.Key, item.Value);
                }
            }

            // Type.GetType returns null when the name does not resolve.
            return Type.GetType(typeName + ", " + assemblyName);
        }
    }
}
