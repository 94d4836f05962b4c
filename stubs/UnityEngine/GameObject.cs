// 替身：UnityEngine.GameObject（场景中的物体），按本项目的调用写成
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>场景物体：组件列表、激活状态、按名字查找</summary>
    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> m_components = new List<Component>();
        [NonSerialized] internal bool m_activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_components.Add(new Transform { m_gameObject = this });
            Player.s_gameObjects.Add(this);
        }

        /// <summary>
        /// Any string is accepted as a tag in this stub; Unity throws when the tag is not defined
        /// in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public int layer { get; set; }

        public Transform transform
        {
            get { return (Transform)m_components[0]; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.m_parent;
                return m_activeSelf && !m_destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf != value)
            {
                m_activeSelf = value;
                RefreshState();
            }
        }

        /// <summary>按名字找一个激活的物体</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Player.s_gameObjects)
            {
                // A name containing '/' is compared whole here; Unity treats it as a path through
                // the hierarchy.
                if (!go.m_destroyed && go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>按标签找一个激活的物体</summary>
        public static GameObject FindWithTag(string tag)
        {
            // An undefined tag simply finds nothing and gives null in this stub, unlike Unity,
            // which throws for a tag that is not defined.
            foreach (GameObject go in Player.s_gameObjects)
            {
                if (!go.m_destroyed && go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.m_type) == null)
                {
                    AddComponent(require.m_type);
                }
            }
            Component c = AddComponentRaw(type);
            (c as MonoBehaviour)?.RefreshState();
            return c;
        }

        /// <summary>只创建组件，不调用生命周期；RectTransform 替换原来的 Transform</summary>
        internal Component AddComponentRaw(Type type)
        {
            Transform old = transform;
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (old.GetType() == type)
                {
                    return old;
                }
                Transform t = (Transform)Activator.CreateInstance(type, true);
                t.m_gameObject = this;
                t.TakePlaceOf(old);
                m_components[0] = t;
                old.m_destroyed = true;
                return t;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            Object.Serializer.InitDefaults(c);
            m_components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Player.s_behaviours.Add(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            object c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>类名为 type 的组件，没有时为 null</summary>
        public Component GetComponent(string type)
        {
            return Array.Find(GetComponents<Component>(), c => c.GetType().Name == type);
        }

        /// <summary>本物体上的全部 T（不论是否激活）</summary>
        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in m_components)
            {
                if (c is T t && !c.m_destroyed)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        /// <summary>自己和激活的子物体上第一个 T</summary>
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        /// <summary>自己和激活的子物体上的全部 T（深度优先）</summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_components)
            {
                if (c is T t && !c.m_destroyed)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.m_children)
            {
                child.gameObject.Collect(found);
            }
        }

        /// <summary>本物体及全部子物体（先父后子）</summary>
        internal List<GameObject> Subtree()
        {
            List<GameObject> list = new List<GameObject> { this };
            for (int i = 0; i < list.Count; i++)
            {
                foreach (Transform child in list[i].transform.m_children)
                {
                    list.Add(child.gameObject);
                }
            }
            return list;
        }

        /// <summary>激活状态变化后，按新状态调用 Awake/OnEnable/OnDisable</summary>
        internal void RefreshState()
        {
            foreach (GameObject go in Subtree())
            {
                foreach (Component c in go.m_components.ToArray())
                {
                    (c as MonoBehaviour)?.RefreshState();
                }
            }
        }
    }
}
