// Engine stand-in: Object.Instantiate. Clones a GameObject with its children and components; the
// fields Unity serializes (public or [SerializeField], and all state of the engine's own
// components) are copied, and references to objects inside the cloned hierarchy point at their
// clones. The clone is named "X(Clone)" and wakes at once, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation, bool worldPositionStays)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>(), typeof(Object));
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    CopyFields(c, pair.Value, map, typeof(Component));
            clone.name = source.name + "(Clone)";

            Transform t = clone.transform;
            if (parent != null)
            {
                t.SetParent(parent, false);
                if (placed)
                {
                    t.position = position;
                    t.rotation = rotation;
                }
                else if (worldPositionStays)
                {
                    t.position = source.transform.position;
                    t.rotation = source.transform.rotation;
                }
            }
            else
            {
                t.position = placed ? position : source.transform.position;
                t.rotation = placed ? rotation : source.transform.rotation;
            }
            WakeTree(clone);
            return map.TryGetValue(original, out Object result) ? result : clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name);
            clone.tag = source.tag;
            clone.layer = source.layer;
            clone.m_ActiveSelf = source.activeSelf;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                    continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(copy);
                copy.hideFlags = c.hideFlags;
                map[c] = copy;
            }
            foreach (Transform child in source.transform.m_Children)
            {
                GameObject childClone = CloneTree(child.gameObject, map);
                childClone.transform.SetParent(clone.transform, false);
            }
            return clone;
        }

        static void WakeTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                PlayerLoop.Refresh(c, true);
            foreach (Transform child in go.transform.m_Children.ToArray())
                WakeTree(child.gameObject);
        }

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, Type stopAt)
        {
            for (Type t = from.GetType(); t != null && t != stopAt && t != typeof(object); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
                        continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
                        continue;
                    if (TryCopy(f.GetValue(from), f.FieldType, map, 0, out object value))
                        f.SetValue(to, value);
                }
            }
        }

        static bool TryCopy(object value, Type type, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = value;
            if (value == null)
                return true;
            if (value is Object o)
            {
                if (map.TryGetValue(o, out Object mapped))
                    copy = mapped;
                return true;
            }
            Type vt = value.GetType();
            if (vt.IsPrimitive || vt.IsEnum || value is string)
                return true;
            if (depth > 8)
                return false;
            if (value is Array array)
            {
                Array result = Array.CreateInstance(vt.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    if (TryCopy(array.GetValue(i), vt.GetElementType(), map, depth + 1, out object item))
                        result.SetValue(item, i);
                copy = result;
                return true;
            }
            // This stub copies any List<T>, including ones Unity does not serialize, such as a
            // list of lists or a list of a class without [Serializable]; Unity leaves such a field
            // at its initial value in the clone, while here an element that TryCopy cannot copy is
            // added as the original's own reference.
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                foreach (object element in (IList)value)
                {
                    TryCopy(element, vt.GetGenericArguments()[0], map, depth + 1, out object item);
                    list.Add(item);
                }
                copy = list;
                return true;
            }
            if (vt.IsValueType)
                return true;
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt))
            {
                object result = Activator.CreateInstance(vt, true);
                CopySerializable(value, result, map, depth + 1);
                copy = result;
                return true;
            }
            return false;
        }

        static void CopySerializable(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false))
                        continue;
                    if (TryCopy(f.GetValue(from), f.FieldType, map, depth, out object value))
                        f.SetValue(to, value);
                }
        }
    }
}
