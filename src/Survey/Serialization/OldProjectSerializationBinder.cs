/*
 * Maps type names from older project files onto types of the running assembly, and lets the
 * formatter load only allowlisted types. BindToType rewrites old assembly prefixes and renamed
 * types, resolves the resulting name, and checks it with IsProjectType. It throws
 * SerializationException when the name does not resolve or the check rejects the type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace NetSpot.Survey.Serialization
{
    public class OldProjectSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Assembly-name prefixes, each ending in a comma; any that differ from the running
        /// assembly's own prefix are redirected to it.
        /// </summary>
        private static List<string> Tokens = new List<string> { "NetSpot,", "NetSpot(Beta),", "HiveRadarWSS,", "HiveRadarWSS_Beta," };

        /// <summary>
        /// Replacement is by substring, so a key is also rewritten inside generic argument lists.
        /// </summary>
        private static Dictionary<string, string> BindingDictionary = new Dictionary<string, string>
                                                                          {
                                                                              {"NetSpot.PointNS", "NetSpot.Survey.II.Dot"},
                                                                              {"NetSpot.DataPoint", "NetSpot.Survey.II.Vertex"},
                                                                              {"NetSpot.Survey.DataPoint", "NetSpot.Survey.II.Vertex"},
                                                                          };

        // The types a project file is made of; the binder refuses every other type, so that a
        // file cannot make the formatter build objects that are no part of a project.
        private static List<Type> ProjectTypes = new List<Type> { typeof(string), typeof(Bitmap), typeof(PointF),
                                                                  typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>),
                                                                  EqualityComparer<string>.Default.GetType().GetGenericTypeDefinition() };

        public override Type BindToType(string assemblyName, string typeName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            // Keeps the simple name plus its comma, so "NetSpot, Version=..." gives "NetSpot,",
            // comparable with the tokens.
            var curverRadarName = executingAssembly.FullName.Substring(0, 1 + executingAssembly.FullName.IndexOf(','));

            foreach (string name in Tokens)
            {
                if (name == curverRadarName)
                    continue;

                if (assemblyName.StartsWith(name))
                    assemblyName = executingAssembly.FullName;

                // Generic type names embed assembly-qualified argument names, so the prefix is
                // swapped there too.
                if (typeName.Contains(name))
                    typeName = typeName.Replace(name, curverRadarName);
            }

            foreach (var item in BindingDictionary)
            {
                if (typeName.Contains(item.Key))
                {
                    typeName = typeName.Replace(item.Key, item.Value);
                }
            }

            // This overload returns null when the type cannot be found.
            var type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsProjectType(type))
                throw new SerializationException("The type " + typeName + " is not part of a project.");
            return type;
        }

        private static bool IsProjectType(Type type)
        {
            // Arrays are judged by element type, so PointF[] passes.
            if (type.IsArray)
                return IsProjectType(type.GetElementType());
            // List<Bitmap> passes; List<object> fails, because object is not primitive, not
            // listed, and not from this assembly.
            if (type.IsGenericType)
                return ProjectTypes.Contains(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsProjectType);
            return type.IsPrimitive || ProjectTypes.Contains(type)
                || (type.Assembly == typeof(OldProjectSerializationBinder).Assembly && !typeof(Delegate).IsAssignableFrom(type));
        }
    }
}
