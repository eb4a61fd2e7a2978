using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Storage.Serialization
{
    /// <summary>
    /// Holds data about a spawned Prefab
    /// </summary>
    [Serializable]
    public class EbsSerializePrefab
    {
        /// <summary>
        /// Only this number identifies which prefab to respawn; the object itself is not stored,
        /// only its id and pose.
        /// </summary>
        public int                  Id;
        public SerializeVector3     Position;
        public SerializeQuaternion  Rotation;
    }

    /// <summary>
    /// This class holds the serialized data
    /// </summary>
    [Serializable]
    public class EbsSerialize
    {
        public List<EbsSerializePrefab> Prefabs = new List<EbsSerializePrefab>();
    }

    /// <summary>
    /// Contains the Vector3 components as floats
    /// </summary>
    [Serializable]
    public class SerializeVector3
    {
        /// <summary>
        /// UnityEngine.Vector3 is not marked [Serializable] for .NET formatters, so positions are
        /// stored through these plain float fields.
        /// </summary>
        public float X;
        public float Y;
        public float Z;
    }

    /// <summary>
    /// Contains the Quaternion components as floats
    /// </summary>
    [Serializable]
    public class SerializeQuaternion
    {
        /// <summary>
        /// Stored raw and restored without normalizing, so all four fields must come from the same
        /// rotation.
        /// </summary>
        public float X;
        public float Y;
        public float Z;
        public float W;
    }

    /// <summary>
    /// Converters between Unity value types and their serializable copies. The methods taking a
    /// serialized class throw NullReferenceException when given null.
    /// </summary>
    public static class EbsSerializer
    {
        /// <summary>
        /// Translates a SerializedVector to a Vector
        /// </summary>
        public static Vector3 ParseToVector3(SerializeVector3 vector)
        {
            return new Vector3(vector.X, vector.Y, vector.Z);
        }

        /// <summary>
        /// Parses a Vector3 to a SerializedVector3
        /// </summary>
        public static SerializeVector3 ParseToSerializedVector3(Vector3 vector)
        {
            return new SerializeVector3
            {
                X = vector.x,
                Y = vector.y,
                Z = vector.z
            };
        }

        public static SerializeQuaternion ParseToSerializeQuaternion(Quaternion quaternion)
        {
            return new SerializeQuaternion
            {
                X = quaternion.x,
                Y = quaternion.y,
                Z = quaternion.z,
                W = quaternion.w
            };
        }

        /// <summary>
        /// Returns a SerializedQuaternion to a Quaternion
        /// </summary>
        public static Quaternion ParseToQuaternion(SerializeQuaternion quaternion)
        {
            return new Quaternion(quaternion.X, quaternion.Y, quaternion.Z, quaternion.W);
        }
    }

    /// <summary>
    /// Resolves every saved type name against the executing assembly and ignores the assembly
    /// recorded in the stream, so data still loads when that assembly's name or version differs.
    /// </summary>
    public sealed class EbsBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Returns a type from the TypeName within the executing assembly
        /// </summary>
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            // A missing name on either side yields null, and Type.GetType also yields null for an
            // unknown type name.
            if (!string.IsNullOrEmpty(assemblyName) && !string.IsNullOrEmpty(typeName))
            {
                assemblyName = Assembly.GetExecutingAssembly().FullName;
                return System.Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
            }

            return null;
        }
    }
}
