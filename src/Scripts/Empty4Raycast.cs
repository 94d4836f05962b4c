/*
 * Invisible UI graphic that draws no vertices yet still receives raycasts, making an area
 * clickable.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 这个类用作点击用，设置透明度为0的组件，在可点击范围内被点击就会被OnPoint监听到
/// </summary>
public class Empty4Raycast : MaskableGraphic
{
    protected Empty4Raycast() {
        useLegacyMeshGeneration = false;
    }
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        toFill.Clear();
    }
}
