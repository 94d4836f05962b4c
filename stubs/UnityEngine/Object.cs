// 替身：UnityEngine.Object / Component / Behaviour（Unity 引擎的对象基类），按本项目的调用写成
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// 引擎对象：名字、实例 ID、延迟到帧末的销毁，以及“已销毁的对象等于 null”的规则
    /// </summary>
    public class Object
    {
        private static int s_nextId;
        [NonSerialized] internal int m_id = ++s_nextId;
        [NonSerialized] internal bool m_destroyed;
        [NonSerialized] private string m_name = "";

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int GetInstanceID()
        {
            return m_id;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.m_destroyed;
            bool yNull = (object)y == null || y.m_destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && this == null;
        }

        public override int GetHashCode()
        {
            return m_id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>在本帧末销毁</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>t 秒后（所在帧的帧末）销毁</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            Player.DestroyLater(obj, Time.time + t);
        }

        /// <summary>替身没有场景切换，对象本来就一直留着</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>复制对象；GameObject 连同子物体和组件一起复制，组件则复制它所在的 GameObject</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
            {
                return (T)(Object)Serializer.Clone(go);
            }
            if (original is Component c)
            {
                GameObject copy = Serializer.Clone(c.gameObject);
                return (T)(Object)copy.m_components[c.gameObject.m_components.IndexOf(c)];
            }
            // Objects that are neither GameObjects nor components get a shallow copy of every
            // field, so reference fields stay shared; Unity copies only serialized data into the
            // new object.
            Object o = (Object)original.MemberwiseClone();
            o.m_id = ++s_nextId;
            o.name = original.name + "(Clone)";
            return (T)o;
        }

        /// <summary>激活的 GameObject 及其上的组件中类型为 T 的全部对象</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Player.s_gameObjects)
            {
                if (go.m_destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T t)
                {
                    found.Add(t);
                }
                foreach (Component c in go.m_components)
                {
                    if (c is T tc)
                    {
                        found.Add(tc);
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>像 Unity 的序列化那样：新组件的公有字段不留 null；Instantiate 只复制序列化字段（公有字段和替身自身的状态），引用到被复制层级内的对象改指到副本</summary>
        internal static class Serializer
        {
            /// <summary>null 的公有字符串、数组、List、可序列化类字段给出空值</summary>
            public static void InitDefaults(Component c)
            {
                for (Type t = c.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        Type ft = f.FieldType;
                        if (f.GetValue(c) != null || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Object).IsAssignableFrom(ft) || !Serialized(ft) || ft.IsValueType)
                        {
                            continue;
                        }
                        f.SetValue(c, ft == typeof(string) ? "" : ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft, true));
                    }
                }
            }

            public static GameObject Clone(GameObject original)
            {
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
                GameObject root = Build(original, null, map, pairs);
                root.name = original.name + "(Clone)";
                foreach (KeyValuePair<Component, Component> p in pairs)
                {
                    CopyFields(p.Key, p.Value, p.Key.GetType(), map);
                }
                root.RefreshState();
                return root;
            }

            private static GameObject Build(GameObject src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
            {
                // Only the name and the active flag carry over; tag and layer keep their defaults,
                // whereas Unity's copy keeps the original's tag and layer.
                GameObject go = new GameObject(src.name);
                go.m_activeSelf = src.m_activeSelf;
                map[src] = go;
                foreach (Component c in src.m_components)
                {
                    Component copy = go.AddComponentRaw(c.GetType());
                    map[c] = copy;
                    pairs.Add(new KeyValuePair<Component, Component>(c, copy));
                }
                if (parent != null)
                {
                    go.transform.m_parent = parent;
                    parent.m_children.Add(go.transform);
                }
                foreach (Transform child in src.transform.m_children)
                {
                    Build(child.gameObject, go.transform, map, pairs);
                }
                return go;
            }

            private static void CopyFields(object src, object dst, Type type, Dictionary<Object, Object> map)
            {
                for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
                {
                    bool engine = t.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Non-public fields of project types are never copied, so a private field
                        // marked SerializeField is lost in the copy, while Unity would serialize
                        // it.
                        if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && (engine || f.IsPublic) && Serialized(f.FieldType))
                        {
                            f.SetValue(dst, CloneValue(f.GetValue(src), map));
                        }
                    }
                }
            }

            /// <summary>Unity 会序列化的字段类型</summary>
            private static bool Serialized(Type t)
            {
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
                {
                    return true;
                }
                // Nested and multidimensional arrays, and lists of arrays or lists, pass this
                // check here, though Unity does not serialize them.
                if (t.IsArray)
                {
                    return Serialized(t.GetElementType());
                }
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    return Serialized(t.GetGenericArguments()[0]);
                }
                return t.Assembly != typeof(object).Assembly && (t.IsDefined(typeof(SerializableAttribute), false) || (t.IsValueType && t.Assembly == typeof(Object).Assembly));
            }

            /// <summary>
            /// A null string, array, list or serializable-class value is copied as null here;
            /// Unity's serialization turns such nulls into empty values in the copy.
            /// </summary>
            private static object CloneValue(object v, Dictionary<Object, Object> map)
            {
                if (v is Object o)
                {
                    return map.TryGetValue(o, out Object c) ? c : o;
                }
                if (v is Array a)
                {
                    Array b = (Array)a.Clone();
                    for (int i = 0; i < b.Length; i++)
                    {
                        b.SetValue(CloneValue(a.GetValue(i), map), i);
                    }
                    return b;
                }
                if (v is IList list)
                {
                    IList copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object x in list)
                    {
                        copy.Add(CloneValue(x, map));
                    }
                    return copy;
                }
                if (v != null && !v.GetType().IsValueType && !(v is string))
                {
                    object copy = Activator.CreateInstance(v.GetType(), true);
                    CopyFields(v, copy, v.GetType(), map);
                    return copy;
                }
                return v;
            }
        }
    }

    /// <summary>挂在 GameObject 上的组件</summary>
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_gameObject;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject.name; }
            set { m_gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return m_gameObject.GetComponent(type);
        }

        public T GetComponentInChildren<T>()
        {
            return m_gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_gameObject.GetComponentsInChildren<T>();
        }
    }

    /// <summary>可开关的组件</summary>
    public class Behaviour : Component
    {
        private bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled != value)
                {
                    m_enabled = value;
                    (this as MonoBehaviour)?.RefreshState();
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_enabled && m_gameObject.activeInHierarchy; }
        }
    }
}
