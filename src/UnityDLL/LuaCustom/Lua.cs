using System;
using System.IO;
using LuaInterface;

namespace UnityDLL.LuaCustom
{
    /// <summary>
    /// 唯一的 Lua 虚拟机：创建（搜索路径指向构建输出的 Lua/）、启动、运行脚本、取全局函数
    /// </summary>
    public static class Lua
    {
        /// <summary>
        /// Lua 脚本目录（src/Lua/ 复制到构建输出的 Lua/）
        /// </summary>
        public static readonly string LuaPath = Path.Combine(AppContext.BaseDirectory, "Lua");

        public static LuaState lua { get; private set; }

        public static void Prepare()
        {
            lua = new LuaState();
            lua.DoString("package.path = [==[" + Path.Combine(LuaPath, "?.lua") + ";]==] .. package.path", "Lua.Prepare");
        }

        public static void Initialize()
        {
            lua.Start();
        }

        /// <summary>
        /// 运行 Lua/ 下的脚本，出错抛 LuaException
        /// </summary>
        public static void Load(string file)
        {
            lua.DoString(File.ReadAllText(Path.Combine(LuaPath, file)), file);
        }

        /// <summary>
        /// 全局函数，没有则为 null
        /// </summary>
        public static LuaFunction GetFunction(string name)
        {
            return lua.GetFunction(name, false);
        }
    }
}
