using UnityEngine;
/// <summary>
/// 教学步骤
/// </summary>
public enum TeachStep
{
    StartTeach = 0,//开始教学
    Fire = 1,//开枪
    LuckyWeapon = 2,//教幸运抽武器
    SwitchWeapon = 3,//武器切换
    AimPoint = 4,//瞄准点教学
}

/// <summary>
/// 新手教学界面
/// </summary>
public class PanelTutorial : MonoBehaviour
{
    /// <summary>
    /// 当前教学步骤
    /// </summary>
    public TeachStep teachStep;

    public void SetStartTeach(TeachStep step)
    {
        // Set before activating, so anything reading teachStep on enable sees the new step.
        teachStep = step;
        gameObject.SetActive(true);
    }

    public void SetEndTeach()
    {
        // Closing only hides the panel; teachStep keeps the last step.
        gameObject.SetActive(false);
    }
}
