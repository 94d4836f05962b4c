/// <summary>
/// 单例：第一次取 Instance 时创建
/// </summary>
public class Singleton<T> where T : new()
{
    private static T m_instance;

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new T();
            }
            return m_instance;
        }
    }
}
