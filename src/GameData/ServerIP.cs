/*
 * The values run from 0 to 8 in declaration order, so reordering them changes which entry each
 * index means.
 */
namespace GameData
{
    /// <summary>
    /// 单机版可选的服务器，按 Launcher.InitIpInfo 的下拉列表顺序；名字就是列表里显示的文字
    /// </summary>
    public enum ServerIP
    {
        内网_27 = 0,
        内网_43,
        内网_86,
        内网_214_9250,
        内网_214_9251,
        外网_S1,
        外网_ban,
        斗鱼_测试服,
        斗鱼_正式服
    }
}
