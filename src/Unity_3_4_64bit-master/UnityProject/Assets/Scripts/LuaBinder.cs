using LuaInterface;

/// <summary>
/// 把 C# 类注册给 Lua（ToLua 在项目里生成的代码）：调用构建中每个 wrap 的 Register
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        HuoyueAnimationWrap.Register(L);
        AnimationFaceWrap.Register(L);
        ChatElementWrap.Register(L);
        ChatTextWrap.Register(L);
        ChatImageWrap.Register(L);
        ChatFaceWrap.Register(L);
        SingletonObject_ResourceManagerWrap.Register(L);
    }
}
