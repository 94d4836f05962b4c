/// <summary>
/// 单例：与 SingletonObject 同一个实例（第一次取 Instance 时创建）
/// </summary>
public class Singleton<T> : SingletonObject<T> where T : new()
{
}
