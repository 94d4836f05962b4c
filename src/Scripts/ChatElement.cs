/*
 * Base for chat items that build a UI Text, Image or AnimationFace under the chat manager's grid
 * and record it as their visual transform. Each creation helper parents the new object to the
 * grid, sets unit scale and a top-left pivot and anchors, and zeroes its position. Subclasses then
 * place it through SetPos. SetOffset shifts the current rectangle by a spacing offset while
 * remembering the one applied before.
 */
using UnityEngine;
using UnityEngine.UI;


public abstract class ChatElement {

    protected ChatManager _chatManager;

    /// <summary>
    /// 可视化界面实体
    /// </summary>
    public Transform m_transform;
    //单位在数组中位置
    public int cuRow;
    public int cuIndex;
    public RectTransform myRect;

    protected Vector3 scaleVector3 = new Vector3(1, 1, 1);
    protected Vector2 pivotVector2 = new Vector2(0, 1);
    protected Vector2 anchorVector2 = new Vector2(0, 1);
    private Vector2 offsetVector2 = Vector2.zero;

    /// <summary>
    /// 父类
    /// </summary>
    protected RectTransform gridRect;
    public ChatElement(ChatManager chatManager)
    {
        _chatManager = chatManager;
        // The cast throws an InvalidCastException if the grid transform is not a RectTransform.
        gridRect = (RectTransform)chatManager.ChatGrid;
    }

    /// <summary>
    /// 设置间隔位置偏移
    /// </summary>
    /// <param name="offsetVector2"></param>
    public void SetOffset(Vector2 offsetVector2)
    {
        // Removing the earlier offset before adding the new one keeps repeated calls from
        // stacking: offset (0,-5) then (0,-8) leaves a net shift of (0,-8), not (0,-13). myRect
        // must already be assigned, as nothing in this class sets it.
        myRect.anchoredPosition -= this.offsetVector2;
        this.offsetVector2 = offsetVector2;
        myRect.anchoredPosition += offsetVector2;
    }

    /// <summary>
    /// 创建文本
    /// </summary>
    /// <returns>Text</returns>
    public Text CreateText()
    {
        GameObject text = DefaultControls.CreateText(new DefaultControls.Resources());
        RectTransform Tr_text = text.GetComponent<RectTransform>();
        Tr_text.SetParent(_chatManager.ChatGrid);
        Tr_text.localScale = scaleVector3;
        Text txt = text.GetComponent<Text>();
        txt.alignByGeometry = true;
        txt.font = (Font)ResourceManager.LoadResourceFromLocal("font", "msyh");
        Tr_text.pivot = pivotVector2;
        // Top-left anchors and pivot make anchoredPosition count from the grid's top-left corner,
        // so moving down uses negative y.
        Tr_text.anchorMin = anchorVector2;
        Tr_text.anchorMax = anchorVector2;
        Tr_text.anchoredPosition3D = Vector3.zero;

        text.AddComponent<Outline>();
        // Each Create call overwrites m_transform, so the element tracks only the object it
        // created most recently.
        m_transform = Tr_text;
        return txt;
    }

    /// <summary>
    /// 创建Image组件
    /// </summary>
    /// <returns>返回组件</returns>
    public Image CreateImage()
    {
        GameObject go_image = DefaultControls.CreateImage(new DefaultControls.Resources());
        RectTransform Tr_image = go_image.GetComponent<RectTransform>();
        Tr_image.SetParent(_chatManager.ChatGrid);
        Tr_image.localScale = scaleVector3;
        Image img = go_image.GetComponent<Image>();
        Tr_image.pivot = pivotVector2;
        Tr_image.anchorMin = anchorVector2;
        Tr_image.anchorMax = anchorVector2;
        Tr_image.anchoredPosition3D = Vector3.zero;

        m_transform = Tr_image;
        return img;
    }

    public AnimationFace CreateFaceImage()
    {
        GameObject go_data = new GameObject();
        go_data.AddComponent<RectTransform>();
        RectTransform rct = go_data.GetComponent<RectTransform>();
        rct.SetParent(_chatManager.ChatGrid);
        rct.localScale = scaleVector3;
        AnimationFace af = go_data.AddComponent<AnimationFace>();

        rct.pivot = pivotVector2;
        rct.anchorMin = anchorVector2;
        rct.anchorMax = anchorVector2;
        rct.anchoredPosition3D = Vector3.zero;

        m_transform = rct;
        return af;
    }

    public abstract void SetPos();

    public abstract void Create();

    public abstract void DealMoreElement();
}
