/// <summary>
/// 拖动面板上的三个位置，DragPanel 用它作数组下标
/// </summary>
public enum EDirection
{
    Left = 0,
    Center = 1,
    Right = 2
}
