/// <summary>
/// 全局唯一实例
/// </summary>
public class Singleton<T> where T : new()
{
    public static readonly T mInstance = new T();
}
