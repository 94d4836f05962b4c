/*
 * Maps integer handles given to Lua onto scene Transforms and Components, held in one static
 * table, so scripts never hold Unity objects directly. Every lookup goes through Part, which
 * throws on an unknown or destroyed handle. Every new handle comes from Register, which hands out
 * increasing numbers and maps null to 0. Find, FindChild, GetComponent and the other lookups
 * register a fresh handle on each call, even for an object that already has one. Entries leave the
 * table only through Delete, DestroyComponent or Clear.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityDLL.GameLogic.Common;
using Object = UnityEngine.Object;

namespace Manager
{
    /// <summary>
    /// 给 Lua 用的句柄表：Lua 拿整数句柄（从 1 起，0 表示没有）操作场景物体和组件。
    /// 物体的句柄存它的 Transform，组件的句柄存组件本身。
    /// 前两个整数参数 (id, child)：id 是句柄，child 是它下面的物体或组件的句柄（0 表示 id 自己）；
    /// 调用作用在 child 上（child 为 0 时作用在 id 上），SetParent(id, child) 把 child 放到 id 下面。
    /// 未知或对象已销毁的句柄抛出异常，wrap 把它变成 Lua 错误。
    /// </summary>
    public class ObjectManager
    {
        /// <summary>
        /// Maps each handle to its object. The same Transform can sit under several handles,
        /// because Register never checks whether the object is already present.
        /// </summary>
        static Dictionary<int, Component> objects = new Dictionary<int, Component>();
        /// <summary>
        /// The next handle to give out. It starts at 1 so that 0 can mean none, and its values are
        /// never reused after Delete or Clear.
        /// </summary>
        static int nextId = 1;

        /// <summary>
        /// 句柄对应的组件（物体则是它的 Transform）
        /// </summary>
        static Component Part(int id)
        {
            Component c;
            if (!objects.TryGetValue(id, out c))
            {
                throw new ArgumentException("ObjectManager: unknown handle " + id);
            }
            // Unity overloads == so that a destroyed component compares equal to null here, even
            // though the dictionary still holds the reference.
            if (c == null)
            {
                throw new InvalidOperationException("ObjectManager: handle " + id + " is stale (its object was destroyed)");
            }
            return c;
        }

        static Component Part(int id, int child)
        {
            Component c = Part(id);
            // When child is 0 the call targets id itself. Otherwise id is still checked first, so
            // Part(5, 7) throws if handle 5 is unknown, even though 7 is the target.
            return child == 0 ? c : Part(child);
        }

        /// <summary>
        /// 给组件（物体则给它的 Transform）一个新句柄；null 时为 0
        /// </summary>
        static int Register(Component c)
        {
            if (c == null)
            {
                return 0;
            }
            // Add can't hit an existing key, because nextId only grows. For example, the first two
            // registrations return 1 and 2 and leave nextId at 3.
            objects.Add(nextId, c);
            return nextId++;
        }

        /// <summary>
        /// 复制本地资源 folder 下的 name（经 ResourceManager）
        /// </summary>
        public static int Instantiate(string folder, string name)
        {
            // The cast throws InvalidCastException if the instantiated object is not a GameObject.
            GameObject go = (GameObject)ResourceManager.InstantiateFromResources(folder, name);
            if (go == null)
            {
                throw new ArgumentException("ObjectManager: no resource " + folder + "/" + name);
            }
            return Register(go.transform);
        }

        public static int NewGameObject(string name)
        {
            return Register(new GameObject(name).transform);
        }

        /// <summary>
        /// 按名字找激活的物体，没有时为 0
        /// </summary>
        public static int Find(string name)
        {
            GameObject go = GameObject.Find(name);
            // Each call registers a new handle, so calling Find twice with the same name gives two
            // handles to one Transform.
            return go == null ? 0 : Register(go.transform);
        }

        /// <summary>
        /// 按标签找激活的物体，没有时为 0
        /// </summary>
        public static int FindWithTag(string tag)
        {
            GameObject go = GameObject.FindWithTag(tag);
            return go == null ? 0 : Register(go.transform);
        }

        public static int Add(Transform trans)
        {
            return Register(trans);
        }

        /// <summary>
        /// id 下路径为 path（"a/b"）的子物体的句柄；没有这个子物体时抛出
        /// </summary>
        public static int AddFromChild(int id, string path)
        {
            // FindChild has already checked id and registered the child, so the handle returned
            // here is new.
            int child = FindChild(id, path);
            if (child == 0)
            {
                throw new ArgumentException("ObjectManager: handle " + id + " has no child " + path);
            }
            return child;
        }

        public static Transform Get(int id)
        {
            // For a component handle, .transform is the Transform of that component's object, so
            // Get works for both kinds of handle.
            return Part(id).transform;
        }

        public static Transform Get(int id, int child)
        {
            return Part(id, child).transform;
        }

        public static Transform GetChild(int id, int child)
        {
            return Part(id, child).transform;
        }

        /// <summary>
        /// 销毁句柄的物体（组件句柄则销毁组件），去掉句柄；对象已销毁的句柄只去掉
        /// </summary>
        public static void Delete(int id)
        {
            Component c;
            if (!objects.TryGetValue(id, out c))
            {
                throw new ArgumentException("ObjectManager: unknown handle " + id);
            }
            // The handle is removed before the null test, so the stale handle of a destroyed
            // object is still cleared without Destroy being called.
            objects.Remove(id);
            if (c != null)
            {
                // A Transform handle stands for the whole object, and Unity doesn't destroy a
                // Transform on its own, so the GameObject is destroyed instead. Other handles to
                // that object turn stale once Unity finishes the destroy at the end of the frame.
                Object.Destroy(c is Transform ? (Object)c.gameObject : c);
            }
        }

        public static void SetPosition(int id, int child, float x, float y, float z)
        {
            Get(id, child).position = new Vector3(x, y, z);
        }

        /// <summary>
        /// 在世界坐标中移动 (x, y, z)
        /// </summary>
        public static void Move(int id, int child, float x, float y, float z)
        {
            Transform t = Get(id, child);
            // The offset is added in world space, so a parent's rotation or scale doesn't change
            // it. For example, Move(h, 0, 1, 0, 0) shifts the object one unit along world X.
            t.position = t.position + new Vector3(x, y, z);
        }

        public static void GetPosition(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).position, out x, out y, out z);
        }

        public static void GetPositionX(int id, int child, out float x)
        {
            x = Get(id, child).position.x;
        }

        public static void GetPositionY(int id, int child, out float y)
        {
            y = Get(id, child).position.y;
        }

        public static void GetPositionZ(int id, int child, out float z)
        {
            z = Get(id, child).position.z;
        }

        public static void SetLocalPosition(int id, int child, float x, float y, float z)
        {
            Get(id, child).localPosition = new Vector3(x, y, z);
        }

        public static void GetLocalPosition(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).localPosition, out x, out y, out z);
        }

        public static void GetLocalPositionX(int id, int child, out float x)
        {
            x = Get(id, child).localPosition.x;
        }

        public static void GetLocalPositionY(int id, int child, out float y)
        {
            y = Get(id, child).localPosition.y;
        }

        public static void GetLocalPositionZ(int id, int child, out float z)
        {
            z = Get(id, child).localPosition.z;
        }

        public static void GetForward(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).forward, out x, out y, out z);
        }

        public static void GetRight(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).right, out x, out y, out z);
        }

        public static void GetUp(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).up, out x, out y, out z);
        }

        public static void SetLocalScale(int id, int child, float x, float y, float z)
        {
            Get(id, child).localScale = new Vector3(x, y, z);
        }

        public static void GetLocalScale(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).localScale, out x, out y, out z);
        }

        public static void GetLocalScaleX(int id, int child, out float x)
        {
            x = Get(id, child).localScale.x;
        }

        public static void GetLocalScaleY(int id, int child, out float y)
        {
            y = Get(id, child).localScale.y;
        }

        public static void GetLocalScaleZ(int id, int child, out float z)
        {
            z = Get(id, child).localScale.z;
        }

        /// <summary>
        /// 世界空间的欧拉角（度）
        /// </summary>
        public static void SetEulerAngles(int id, int child, float x, float y, float z)
        {
            // Unity reads eulerAngles back in the range 0 to 360. So after SetEulerAngles(h, 0,
            // -90, 0, 0), GetEulerAnglesX returns 270, and the values read back can differ from
            // those set for the same rotation.
            Get(id, child).eulerAngles = new Vector3(x, y, z);
        }

        public static void GetEulerAngles(int id, int child, out float x, out float y, out float z)
        {
            Split(Get(id, child).eulerAngles, out x, out y, out z);
        }

        public static void GetEulerAnglesX(int id, int child, out float x)
        {
            x = Get(id, child).eulerAngles.x;
        }

        public static void GetEulerAnglesY(int id, int child, out float y)
        {
            y = Get(id, child).eulerAngles.y;
        }

        public static void GetEulerAnglesZ(int id, int child, out float z)
        {
            z = Get(id, child).eulerAngles.z;
        }

        /// <summary>
        /// 世界空间的旋转，四元数 (x, y, z, w)
        /// </summary>
        public static void SetRotation(int id, int child, float x, float y, float z, float w)
        {
            // The four values go to the Transform unchanged. (0, 0, 0, 1) is no rotation.
            Get(id, child).rotation = new Quaternion(x, y, z, w);
        }

        public static void GetRotation(int id, int child, out float x, out float y, out float z, out float w)
        {
            Split(Get(id, child).rotation, out x, out y, out z, out w);
        }

        public static void SetLocalRotation(int id, int child, float x, float y, float z, float w)
        {
            Get(id, child).localRotation = new Quaternion(x, y, z, w);
        }

        public static void GetLocalRotation(int id, int child, out float x, out float y, out float z, out float w)
        {
            Split(Get(id, child).localRotation, out x, out y, out z, out w);
        }

        /// <summary>
        /// 绕自身的轴转欧拉角 (x, y, z)
        /// </summary>
        public static void Rotate(int id, int child, float x, float y, float z)
        {
            // Rotate with a single Vector3 uses Space.Self, turning about the object's own axes in
            // Z, X, Y order.
            Get(id, child).Rotate(new Vector3(x, y, z));
        }

        /// <summary>
        /// 绕自身的轴 (x, y, z) 转 angle 度
        /// </summary>
        public static void Rotate(int id, int child, float x, float y, float z, float angle)
        {
            Get(id, child).Rotate(new Vector3(x, y, z), angle);
        }

        /// <summary>
        /// 朝向世界坐标的一点
        /// </summary>
        public static void LookAt(int id, int child, float x, float y, float z)
        {
            Get(id, child).LookAt(new Vector3(x, y, z));
        }

        public static void SetAsFirstSibling(int id, int child)
        {
            Get(id, child).SetAsFirstSibling();
        }

        public static void SetAsLastSibling(int id, int child)
        {
            Get(id, child).SetAsLastSibling();
        }

        /// <summary>
        /// 把 child 的物体放到 id 的物体下面（世界位置不变）
        /// </summary>
        public static void SetParent(int id, int child)
        {
            // The parent comes first: SetParent(p, c) moves c under p. Both handles are resolved
            // with no child part, and Transform.SetParent keeps the world position.
            Get(child).SetParent(Get(id));
        }

        /// <summary>
        /// id 下路径为 path（"a/b"）的子物体的新句柄，没有时为 0
        /// </summary>
        public static int FindChild(int id, string path)
        {
            // Transform.Find takes a path relative to id and also finds inactive children. A
            // missing child gives null, which Register turns into 0.
            return Register(Get(id).Find(path));
        }

        public static void SetActive(int id, int child, int active)
        {
            // Any non-zero number activates the object; for example, 2 counts as true.
            Get(id, child).gameObject.SetActive(active != 0);
        }

        /// <summary>
        /// 物体自身的激活状态：1 或 0
        /// </summary>
        public static int IsActive(int id, int child)
        {
            // activeSelf ignores the parents, so a child under an inactive parent can report 1
            // while it is hidden.
            return Get(id, child).gameObject.activeSelf ? 1 : 0;
        }

        /// <summary>
        /// 给 id 的物体加一个与 component 同类型的组件，返回新组件的句柄
        /// </summary>
        public static int AddComponent(int id, Component component)
        {
            // Only the type of component is used; its field values are not copied to the new
            // component.
            return AddComponent(id, component.GetType());
        }

        public static int AddComponent(int id, Type type)
        {
            // The component is always added to id's own object, never to a child handle.
            return Register(Get(id).gameObject.AddComponent(type));
        }

        /// <summary>
        /// 销毁组件句柄 child 的组件，去掉句柄
        /// </summary>
        public static void DestroyComponent(int id, int child)
        {
            // The entry removed is the target: child when it is non-zero, else id. Part throws
            // before anything is destroyed or removed if either handle is unknown or stale.
            Object.Destroy(Part(id, child));
            objects.Remove(child == 0 ? id : child);
        }

        /// <summary>
        /// id 的物体自身上类型名为 typeName 的组件的句柄，没有时为 0
        /// </summary>
        public static int GetComponent(int id, string typeName)
        {
            // Only components on id's own object are checked, in the order GetComponents returns
            // them, and the first one that ByUtil.IsType accepts wins.
            foreach (Component c in Get(id).gameObject.GetComponents<Component>())
            {
                if (ByUtil.IsType(c, typeName))
                {
                    return Register(c);
                }
            }
            return 0;
        }

        /// <summary>
        /// id 的物体自身或其下第一个类型名为 typeName 的组件的句柄，没有时为 0
        /// </summary>
        public static int GetComponentInChildren(int id, string typeName)
        {
            // When ByUtil returns null, Register gives 0.
            return Register(ByUtil.GetComponentInChildren(Get(id), typeName));
        }

        /// <summary>
        /// 从 id 下路径为 path 的子物体起找类型名为 typeName 的组件；没有这个子物体或组件时为 0
        /// </summary>
        public static int GetComponentInChildren(int id, string typeName, string path)
        {
            Transform t = Get(id).Find(path);
            // Unlike AddFromChild, a missing path gives 0 instead of throwing.
            return t == null ? 0 : Register(ByUtil.GetComponentInChildren(t, typeName));
        }

        /// <summary>
        /// The name and layer calls act on the object even for a component handle, because Get goes
        /// through .transform.
        /// </summary>
        public static void SetName(int id, string name)
        {
            Get(id).gameObject.name = name;
        }

        public static string GetName(int id)
        {
            return Get(id).gameObject.name;
        }

        public static void SetLayer(int id, int layer)
        {
            // Unity layers run from 0 to 31, and Unity reports an error for values outside that
            // range.
            Get(id).gameObject.layer = layer;
        }

        public static int GetLayer(int id)
        {
            return Get(id).gameObject.layer;
        }

        /// <summary>
        /// 去掉全部句柄（物体不销毁）
        /// </summary>
        public static void Clear()
        {
            // Objects stay in the scene and nextId keeps counting, so old handles become unknown
            // instead of pointing at new objects.
            objects.Clear();
        }

        /// <summary>
        /// Split unpacks a vector or quaternion into separate out values for the getter methods.
        /// </summary>
        static void Split(Vector3 v, out float x, out float y, out float z)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }

        static void Split(Quaternion q, out float x, out float y, out float z, out float w)
        {
            x = q.x;
            y = q.y;
            z = q.z;
            w = q.w;
        }
    }
}
