namespace GameData
{
    /// <summary>
    /// PC 客户端启动的节点（新手漏斗记录），按发生的先后
    /// </summary>
    public enum NewbieNodeConst
    {
        PC_MainRun = 1,         // 程序启动
        PC_HotUpdate = 2,       // 开始热更新
        PC_ScriptRun = 3,       // 开始运行 Lua
        PC_LoadArcadeSource = 4 // 加载捕鱼场景资源
    }
}
