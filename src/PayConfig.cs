using System;
/// <summary>
/// 商城物品
/// </summary>
public enum ItemIdEnum
{
    Gold,
    Diamond,
}

/// <summary>
/// 支付配置：购买一个物品获得的数量
/// </summary>
[Serializable]
public class PayConfig
{
    public ItemIdEnum itemType;
    public int numGet;
}
