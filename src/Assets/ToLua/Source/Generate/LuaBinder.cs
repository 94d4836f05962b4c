/*
 * Registers the wrapped C# types with a Lua state in one call, so that scripts can reach them
 * through the ToLua bindings.
 */
using LuaInterface;

/// <summary>
/// 把 C# 类注册给 Lua（ToLua 在项目里生成的代码）：调用构建中每个 wrap 的 Register
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Each Register call, as UnityEngine_GameObjectWrap shows, opens a class with BeginClass, adds
    /// its members and closes it with EndClass. A type left out of this list can't be reached from
    /// Lua.
    /// </summary>
    public static void Bind(LuaState L)
    {
        AnimationFaceWrap.Register(L);
        AssetsDataWrap.Register(L);
        AssetsManagerWrap.Register(L);
        ChatElementWrap.Register(L);
        ChatFaceWrap.Register(L);
        ChatImageWrap.Register(L);
        ChatTextWrap.Register(L);
        DragPanelWrap.Register(L);
        EventBehaviorWrap.Register(L);
        HuoyueAnimationWrap.Register(L);
        Manager_ObjectManagerWrap.Register(L);
        Network_Net_LYBSerializerInWrap.Register(L);
        Network_Net_LYBSerializerOutWrap.Register(L);
        Network_Net_LYBStreamInWrap.Register(L);
        Network_Net_LYBStreamOutWrap.Register(L);
        Network_Net_LYBStreamWrap.Register(L);
        Network_Net_TBinaryDataWrap.Register(L);
        Network_Net_TMemoryBufferExWrap.Register(L);
        ScrollGWrap.Register(L);
        ShaderPropertyWrap.Register(L);
        SingletonObject_ResourceManagerWrap.Register(L);
        Thrift_Transport_TTransportWrap.Register(L);
        UnityDLL_GameLogic_BYComponent_UILoadingWrap.Register(L);
        UnityDLL_GameLogic_Common_BezierWrap.Register(L);
        UnityDLL_GameLogic_Common_ByUtilWrap.Register(L);
        UnityDLL_GameLogic_Common_TPWrap.Register(L);
        UnityEngine_ComponentWrap.Register(L);
        UnityEngine_GameObjectWrap.Register(L);
    }
}
