/// <summary>
/// 商城奖励类型 钻石 金币 武器
/// </summary>
public enum AwardType
{
    Diamond,
    Gold,
    Weapon,
}
