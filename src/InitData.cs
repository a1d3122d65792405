using UnityEngine;
/// <summary>
/// 场景初始配置
/// </summary>
public class InitData : MonoBehaviour
{
    public static InitData self;

    /// <summary>
    /// 是否解锁全部关卡
    /// </summary>
    public bool isUnclockEveryLeve;

    /// <summary>
    /// 是否需要新手教学
    /// </summary>
    public bool isNeedGuide;

    void Awake()
    {
        self = this;
    }
}
