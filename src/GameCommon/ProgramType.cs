/*
 * Two login modes with fixed underlying values 0 and 1.
 */
namespace GameCommon
{
    /// <summary>
    /// 登录方式：单机版（选服下拉列表）或由平台登录器启动的客户端（命令行登录）
    /// </summary>
    public enum ProgramType
    {
        Standalone = 0,
        Client = 1
    }
}
