// 替身：UnityEngine.UI、UnityEngine.EventSystems、UnityEngine.Events（UGUI 与事件系统），只是普通状态，不渲染
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEvent<T0>
    {
        private List<UnityAction<T0>> m_calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_calls.Add(call);
        }

        /// <summary>
        /// Only listeners added with AddListener are called; Unity's UnityEvent also calls
        /// persistent listeners set in the Inspector, which this stub does not keep.
        /// </summary>
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    /// <summary>事件系统本身不重建：指针事件由调用方直接交给处理接口</summary>
    public class EventSystem : UIBehaviour
    {
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        /// <summary>-1 左键、-2 右键、-3 中键，触摸是手指编号</summary>
        public int pointerId { get; set; }
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    /// <summary>顶点表：只数顶点</summary>
    public class VertexHelper
    {
        private List<Vector3> m_positions = new List<Vector3>();

        public int currentVertCount
        {
            get { return m_positions.Count; }
        }

        public void AddVert(Vector3 position, Color color, Vector2 uv0)
        {
            // Only the position is kept; Unity's VertexHelper also stores the colour and uv0,
            // which are dropped here.
            m_positions.Add(position);
        }

        public void Clear()
        {
            m_positions.Clear();
        }
    }

    /// <summary>UI 图形：变脏后在本帧 LateUpdate 之后重建网格（OnPopulateMesh），不画出来</summary>
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color m_color = Color.white;
        private bool m_raycastTarget = true;
        [NonSerialized] private bool m_dirty = true;

        public virtual Color color
        {
            get { return m_color; }
            set
            {
                // Every set marks the vertices dirty, even when the colour is unchanged; Unity's
                // Graphic only does so when the value actually changes.
                m_color = value;
                SetVerticesDirty();
            }
        }

        public bool raycastTarget
        {
            get { return m_raycastTarget; }
            set { m_raycastTarget = value; }
        }

        protected bool useLegacyMeshGeneration { get; set; } = true;

        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }

        public virtual void SetVerticesDirty()
        {
            m_dirty = true;
        }

        public virtual void SetAllDirty()
        {
            m_dirty = true;
        }

        /// <summary>默认网格：rect 的四个角</summary>
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            vh.Clear();
            vh.AddVert(new Vector3(r.x, r.y, 0f), color, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.x, r.y + r.height, 0f), color, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.x + r.width, r.y + r.height, 0f), color, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.x + r.width, r.y, 0f), color, new Vector2(1f, 0f));
        }

        internal void RebuildIfDirty()
        {
            if (m_dirty && isActiveAndEnabled)
            {
                m_dirty = false;
                OnPopulateMesh(new VertexHelper());
            }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        private Sprite m_sprite;
        private float m_fillAmount = 1f;

        /// <summary>只有 Filled 时 fillAmount 才决定画出多少</summary>
        public Type type { get; set; }

        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;

        public Sprite sprite
        {
            get { return m_sprite; }
            set
            {
                m_sprite = value;
                SetAllDirty();
            }
        }

        public float fillAmount
        {
            get { return m_fillAmount; }
            set
            {
                m_fillAmount = Mathf.Clamp(value, 0f, 1f);
                SetVerticesDirty();
            }
        }

        /// <summary>图片整块都接受点击</summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            return true;
        }
    }

    public class Text : MaskableGraphic
    {
        private string m_text = "";
        private Font m_font;

        public string text
        {
            get { return m_text; }
            set
            {
                m_text = value;
                SetVerticesDirty();
            }
        }

        public Font font
        {
            get { return m_font; }
            set
            {
                m_font = value;
                SetAllDirty();
            }
        }

        public bool alignByGeometry { get; set; }

        public int fontSize { get; set; } = 14;

        /// <summary>替身不排字形：每个字宽一个字号</summary>
        public float preferredWidth
        {
            get { return m_text.Length * fontSize; }
        }

        /// <summary>一行高一个字号</summary>
        public float preferredHeight
        {
            get { return fontSize; }
        }

        /// <summary>字体贴图变了：重建网格</summary>
        public void FontTextureChanged()
        {
            if (isActiveAndEnabled)
            {
                SetAllDirty();
            }
        }
    }

    public class Selectable : UIBehaviour
    {
        private bool m_interactable = true;

        public bool interactable
        {
            get { return m_interactable; }
            set { m_interactable = value; }
        }
    }

    public class Button : Selectable
    {
    }

    public class Scrollbar : Selectable
    {
    }

    /// <summary>下拉框：选项、当前值，值变化时发 onValueChanged</summary>
    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        [Serializable]
        public class DropdownEvent : Events.UnityEvent<int>
        {
        }

        private List<OptionData> m_options = new List<OptionData>();
        private int m_value;
        private DropdownEvent m_onValueChanged = new DropdownEvent();

        public List<OptionData> options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        public DropdownEvent onValueChanged
        {
            get { return m_onValueChanged; }
            set { m_onValueChanged = value; }
        }

        /// <summary>限制在选项范围内；变了才发 onValueChanged</summary>
        public int value
        {
            get { return m_value; }
            set
            {
                int v = Mathf.Clamp(value, 0, m_options.Count - 1);
                if (v != m_value)
                {
                    m_value = v;
                    m_onValueChanged.Invoke(v);
                }
            }
        }

        public void AddOptions(List<OptionData> options)
        {
            m_options.AddRange(options);
        }
    }

    public class ScrollRect : UIBehaviour
    {
        private RectTransform m_content;

        public RectTransform content
        {
            get { return m_content; }
            set { m_content = value; }
        }

        /// <summary>滚动惯性与边界不重建</summary>
        protected virtual void LateUpdate()
        {
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
    }

    /// <summary>
    /// Empty: in Unity, Shadow and Outline add offset copies of the graphic's vertices, while
    /// meshes here are only counted and never changed.
    /// </summary>
    public class Shadow : BaseMeshEffect
    {
    }

    public class Outline : Shadow
    {
    }

    /// <summary>用代码创建默认的 UI 控件</summary>
    public static class DefaultControls
    {
        public struct Resources
        {
        }

        public static GameObject CreateText(Resources resources)
        {
            GameObject go = new GameObject("Text");
            Text text = go.AddComponent<Text>();
            text.text = "New Text";
            text.rectTransform.sizeDelta = new Vector2(160f, 30f);
            return go;
        }

        /// <summary>
        /// Unity also sizes a new image to 100 by 100, and CreateText there sets a dark text
        /// colour; here the image keeps the starting size of its RectTransform and the text stays
        /// white.
        /// </summary>
        public static GameObject CreateImage(Resources resources)
        {
            GameObject go = new GameObject("Image");
            go.AddComponent<Image>();
            return go;
        }
    }
}
