// 替身：UnityEngine 的场景组件与工具 Camera、Renderer、碰撞体、Physics2D、Animator、AnimationCurve、Random、Gizmos、GUILayout（不渲染，不做真物理）
using System;

namespace UnityEngine
{
    /// <summary>正交相机（默认 orthographicSize 5）</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>第一个激活并开启的相机</summary>
        public static Camera main
        {
            get
            {
                // Returns the first enabled camera without checking any tag, whereas Unity's
                // Camera.main looks for an enabled camera tagged MainCamera.
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c.enabled)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        /// <summary>屏幕像素 → 世界坐标；屏幕中心对着相机位置，z 是离相机的距离</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / Screen.height;
            Vector3 local = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Collider2D : Behaviour
    {
        public virtual bool OverlapPoint(Vector2 point)
        {
            // A collider type without its own override never reports a point as inside in this
            // stub.
            return false;
        }
    }

    /// <summary>以物体位置为中心、size 乘缩放大小的矩形（不算旋转）</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        public override bool OverlapPoint(Vector2 point)
        {
            Vector3 c = transform.position;
            Vector3 s = transform.lossyScale;
            // Rotation is ignored here, unlike Unity, which tests the point against the rotated
            // box.
            return Mathf.Abs(point.x - c.x) <= Mathf.Abs(size.x * s.x) / 2f && Mathf.Abs(point.y - c.y) <= Mathf.Abs(size.y * s.y) / 2f;
        }
    }

    public struct RaycastHit2D
    {
        private Collider2D m_collider;

        internal RaycastHit2D(Collider2D collider)
        {
            m_collider = collider;
        }

        public Collider2D collider
        {
            get { return m_collider; }
        }

        public Transform transform
        {
            get { return m_collider == null ? null : m_collider.transform; }
        }
    }

    public static class Physics2D
    {
        /// <summary>本项目只用零方向的射线，即点查询：第一个包含 origin 的激活碰撞体</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // direction is ignored and only origin is tested, unlike Unity, which casts a ray
            // along direction.
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
            {
                if (c.enabled && c.OverlapPoint(origin))
                {
                    return new RaycastHit2D(c);
                }
            }
            return new RaycastHit2D(null);
        }
    }

    /// <summary>动画不重建：Play 什么也不播</summary>
    public class Animator : Behaviour
    {
        /// <summary>
        /// Empty body: no state is entered or played, unlike Unity.
        /// </summary>
        public void Play(string stateName)
        {
        }
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>关键帧之间线性插值的曲线</summary>
    [Serializable]
    public class AnimationCurve
    {
        private Keyframe[] m_keys;

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])m_keys.Clone(); }
            set
            {
                m_keys = (Keyframe[])value.Clone();
                Array.Sort(m_keys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public float Evaluate(float time)
        {
            if (m_keys.Length == 0)
            {
                return 0f;
            }
            if (time <= m_keys[0].time)
            {
                return m_keys[0].value;
            }
            for (int i = 1; i < m_keys.Length; i++)
            {
                if (time <= m_keys[i].time)
                {
                    Keyframe a = m_keys[i - 1], b = m_keys[i];
                    // Plain straight-line blend between neighbouring keys, whereas Unity's curves
                    // interpolate using each key's tangents, which this stub's Keyframe does not
                    // have.
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return m_keys[m_keys.Length - 1].value;
        }
    }

    public static class Random
    {
        private static System.Random s_random = new System.Random();

        /// <summary>[min, max) 的整数</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : s_random.Next(min, max);
        }
    }

    /// <summary>场景辅助线：只记下颜色，什么也不画</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawSphere(Vector3 center, float radius)
        {
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    /// <summary>即时 GUI：什么也不画，只记下这一帧给出的文字（Player.GuiBoxes）</summary>
    public static class GUILayout
    {
        public static void Box(string text, params GUILayoutOption[] options)
        {
            // Draws nothing and only records the text, where Unity would lay out and draw a box.
            Player.GuiBoxes.Add(text);
        }
    }

    public sealed class GUILayoutOption
    {
    }
}
