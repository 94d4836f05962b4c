namespace GameCommon
{
    /// <summary>
    /// 构建时定下的配置
    /// </summary>
    public static class GameConst
    {
        /// <summary>
        /// 登录方式（ProgramType）：默认单机版；用 -p:LoginProgram=Client 构建的是客户端版
        /// </summary>
#if LOGIN_CLIENT
        public static int LoginProgram = (int)ProgramType.Client;
#else
        public static int LoginProgram = (int)ProgramType.Standalone;
#endif
    }
}
