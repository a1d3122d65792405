/*
 * Runs one xUnit test per DataManager job on a scene built by the example's Scene class, with
 * frames driven through EngineLoop and ad results taken from the GMGSDK stub. The constructor
 * clears PlayerPrefs, so every boot sees a first run. Nothing else is reset: GameObject.all, the
 * UIManager singleton and GMGSDK.answer keep whatever earlier tests left. So each frame also runs
 * the scripts of older scenes, and a test that relies on an ad result sets it first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, on the scene that the example builds. Each test starts as a new install.
/// </summary>
public class JobTests
{
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// The defaults match the example's start: levels locked and the tutorial needed.
    /// </summary>
    private static DataManager Boot(bool isUnclockEveryLeve = false, bool isNeedGuide = true)
    {
        return new Scene(isUnclockEveryLeve, isNeedGuide).data;
    }

    [Fact]
    public void BootWritesTheFirstRunDefaults()
    {
        // This is set to 0 first, so the assertion shows that booting itself sets NeverSleep (-1).
        Screen.sleepTimeout = 0;
        DataManager data = Boot();
        Assert.Same(data, DataManager.Instance);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(26, data.chapterStars.Length);
        Assert.Equal(1, PlayerPrefs.GetInt("PlayerLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("SaveGunI0IsHave"));
        Assert.Equal(1, PlayerPrefs.GetInt("SaveGunI0isUse"));
        // Keys expected to hold 0 are read with a default of 9, so a key that was never written
        // cannot pass as a stored zero.
        Assert.Equal(0, PlayerPrefs.GetInt("SaveGunI1IsHave", 9));
        Assert.Equal(0, PlayerPrefs.GetInt("SaveSelectGunIs0", 9));
        Assert.Equal(-1, PlayerPrefs.GetInt("SaveSelectGunIs1"));
        Assert.Equal(0, PlayerPrefs.GetInt("task1", 9));
        Assert.Equal(0, PlayerPrefs.GetInt("isShowSevenSign", 9));
        Assert.Equal(1, PlayerPrefs.GetInt("teacherStep"));
    }

    /// <summary>
    /// Each row pairs a stored step with the step a boot is expected to map it to: 4 becomes 1, 7
    /// becomes 6, and 9 becomes 100. The stored value stays as it was until deactivating the
    /// DataManager object runs its OnDisable, which is expected to write back the mapped step.
    /// </summary>
    [Theory]
    [InlineData(4, 1)]
    [InlineData(7, 6)]
    [InlineData(9, 100)]
    public void BootMapsTheStoredTutorialStepAndQuittingSavesIt(int stored, int mapped)
    {
        PlayerPrefs.SetInt("teacherStep", stored);
        DataManager data = Boot();
        Assert.Equal(mapped, data.teacherStep);
        Assert.Equal(stored, PlayerPrefs.GetInt("teacherStep"));
        data.gameObject.SetActive(false);
        Assert.Equal(mapped, PlayerPrefs.GetInt("teacherStep"));
    }

    [Fact]
    public void EveryFrameShowsTheTutorialStep()
    {
        DataManager data = Boot();
        // The first frame runs Start and then Update. The second frame checks that Update reads
        // the step again after it has been changed.
        EngineLoop.RunFrame(0.25f);
        Assert.Equal("1", data.tetx.text);
        data.teacherStep = 6;
        EngineLoop.RunFrame(0.25f);
        Assert.Equal("6", data.tetx.text);
    }

    [Fact]
    public void TaskProgressIsSavedAndLoaded()
    {
        DataManager data = Boot();
        // Only the first of the two tasks that Scene adds is marked. Loading must therefore
        // restore true for task 1 and leave task 2 false.
        data.task[0].isFinish = true;
        data.SaveTaskDate();
        data.task[0].isFinish = false;
        data.GetTaskDate();
        Assert.True(data.task[0].isFinish);
        Assert.False(data.task[1].isFinish);
    }

    [Fact]
    public void PlayerAndGunsAreSavedLoadedAndCleared()
    {
        DataManager data = Boot();
        data._savePlayers.level = 5;
        data._savePlayers.haveGuns[3].isHave = true;
        data.SetSaveData();
        // The values are changed after saving, so that the load can be seen restoring the saved
        // ones.
        data._savePlayers.level = 2;
        data._savePlayers.haveGuns[3].isHave = false;
        data.SetLoadData();
        Assert.Equal(5, data._savePlayers.level);
        Assert.True(data._savePlayers.haveGuns[3].isHave);

        // After clearing, a load is expected to give the first-run state: level 1, gun 0 in use
        // and gun 3 not owned.
        data.SetClearSave();
        data.SetLoadData();
        Assert.Equal(1, data._savePlayers.level);
        Assert.False(data._savePlayers.haveGuns[3].isHave);
        Assert.True(data._savePlayers.haveGuns[0].isUse);
    }

    /// <summary>
    /// With the unlock flag set, unlocked and passed chapters are expected to start at 25. Without
    /// it they start at 0 and -1. Either way, a value that is set reads back.
    /// </summary>
    [Theory]
    [InlineData(false, 0, -1)]
    [InlineData(true, 25, 25)]
    public void ChapterProgressStartsAsTheFlagSaysAndKeepsWhatIsSet(bool isUnclockEveryLeve, int unlocked, int passed)
    {
        DataManager data = Boot(isUnclockEveryLeve);
        Assert.Equal(unlocked, data.saveUnclockChapterI);
        Assert.Equal(passed, data.savePassChapterI);
        data.SetUnclockLevelNum(3);
        data.SetPassLevelNum(2);
        Assert.Equal(3, data.GetUnclockLevelNum());
        Assert.Equal(2, data.GetPassLevelNum());
    }

    [Fact]
    public void RoleLevelIsStored()
    {
        DataManager data = Boot();
        data.SetRoleLV(7);
        Assert.Equal(7, data.GetRoleLv());
        Assert.Equal(7, data._savePlayers.level);
    }

    [Fact]
    public void GoldAndDiamondsAreTheStoredBalances()
    {
        DataManager data = Boot();
        data.SetGoleNum(120);
        data.SetDiamondNum(8);
        Assert.Equal(120, data.GetGoldNum());
        Assert.Equal(8, data.GetDiamondNum());

        // This second boot runs on the same prefs, so goldNum and diamondNum are expected to be
        // read from the balances the first boot stored.
        DataManager next = Boot();
        Assert.Equal(120, next.goldNum);
        Assert.Equal(8, next.diamondNum);
    }

    [Fact]
    public void VideoCountsAndLastWatchTimesAreStored()
    {
        DataManager data = Boot();
        // On a first run the last watch time in the win screen is expected to be the string "0".
        Assert.Equal("0", data.lastWatchTimeInWin);
        data.SetWatchNum(1);
        data.SetWatchVideoNumInTurntable(2);
        data.SetReliveWatchVideoNum(3);
        data.SetWinWatchVideoNum(4);
        data.SetLastWatchTime("10");
        data.SetLastWatchTimeInTurntable("11");
        data.SetLastWatchTimeInRelive("12");
        data.SetLastWatchTimeInWin("13");
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { data.GetWatchNum(), data.GetWatchVideoNumInTurntable(), data.GetReliveWatchVideoNum(), data.GetWinWatchVideoNum() });
        Assert.Equal(new[] { "10", "11", "12", "13" }, new[] { data.GetLastWatchTime(), data.GetLastWatchTimeInTurntable(), data.GetLastWatchTimeInRelive(), data.GetLastWatchTimeInWin() });
    }

    [Fact]
    public void DailyResetClearsOnlyACountWatchedOverADayAgo()
    {
        DataManager data = Boot();
        // Both counts start at 3. Only the count whose timestamp is two days old is expected to
        // reset to 0, while the one from an hour ago keeps 3.
        int twoDaysAgo = 3;
        int anHourAgo = 3;
        data.JudgeTimeSurpassOneDayInWatchVideo(DateTime.Now.AddDays(-2).Ticks, ref twoDaysAgo);
        data.JudgeTimeSurpassOneDayInWatchVideo(DateTime.Now.AddHours(-1).Ticks, ref anHourAgo);
        Assert.Equal(0, twoDaysAgo);
        Assert.Equal(3, anHourAgo);
    }

    [Fact]
    public void TutorialOpensOnAStepAndClosingAdvancesAndSavesIt()
    {
        DataManager data = Boot();
        // Closing before any guide has been opened is expected to leave step 1 as it is.
        data.ClossGuide();
        Assert.Equal(1, data.teacherStep);

        data.OpenGuide(TeachStep.Fire);
        // The panel is looked up through the static UIManager singleton, so it may be the same
        // object an earlier test opened.
        GameObject panel = Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelTutorial);
        Assert.True(panel.activeSelf);
        Assert.Equal(TeachStep.Fire, panel.GetComponent<PanelTutorial>().teachStep);

        // Closing after the Fire step hides the panel and is expected to advance the step from 1
        // to 2, saving it to prefs as well.
        data.ClossGuide();
        Assert.False(panel.activeSelf);
        Assert.Equal(2, data.teacherStep);
        Assert.Equal(2, PlayerPrefs.GetInt("teacherStep"));
    }

    [Fact]
    public void WithoutTheGuideAFirstRunIsPastTheTutorial()
    {
        // On a first run with isNeedGuide false, the step is expected to start at 100, past every
        // TeachStep value.
        Assert.Equal(100, Boot(isNeedGuide: false).teacherStep);
    }

    [Fact]
    public void SevenDaySignIsStored()
    {
        DataManager data = Boot();
        data.isShowSevenSign = 3;
        data.SetSevenSign();
        data.isShowSevenSign = 0;
        Assert.Equal(3, data.GetSevenSign());
    }

    [Fact]
    public void AWatchedVideoRunsTheRewardAndShowsNoTip()
    {
        Transform parent = new GameObject("Shop").transform;
        bool rewarded = false;
        bool failed = false;
        // GMGSDK.answer is static, so this success stays in place for any later test that does not
        // set its own.
        GMGSDK.answer = (true, PushType.VIDEO, AdPlayResultCode.SUCCESS, 0);
        Assert.True(Boot().OnVideoGiftPackgeClick(5, parent, () => rewarded = true, () => failed = true));
        Assert.True(rewarded);
        Assert.False(failed);
        // A watched video is expected to add no tip object under the parent.
        Assert.Equal(0, parent.childCount);
    }

    [Fact]
    public void AVideoInCoolDownShowsItsTipWithTheSecondsAndRunsTheFailure()
    {
        Transform parent = new GameObject("Shop").transform;
        bool rewarded = false;
        bool failed = false;
        // This is a 30-second cool-down. The tip is expected as the parent's first child, holding
        // a Text whose message carries those seconds.
        GMGSDK.answer = (false, PushType.VIDEO, AdPlayResultCode.COOL_DOWN_TIME, 30);
        Assert.False(Boot().OnVideoGiftPackgeClick(5, parent, () => rewarded = true, () => failed = true));
        Assert.False(rewarded);
        Assert.True(failed);
        Assert.Equal("视频冷却中，请30秒后再来", parent.GetChild(0).gameObject.GetComponent<Text>().text);
    }

    [Fact]
    public void SplashScreenAdAsksTheSdk()
    {
        Boot().OpenScreenAdvertisement(12);
        Assert.Equal(12, GMGSDK.lastPos);
    }

    [Fact]
    public void PlaceholderTextTakesEachArgumentAtAnX()
    {
        // Each x takes the next argument in order, so the first x becomes 30 and the second
        // becomes 2.
        Assert.Equal("Wait 30 s, 2 left", Boot().ReplaceStr("Wait x s, x left", 30, 2));
    }

    [Fact]
    public void ShopAmountIsTheFirstEntryOfTheItemElseZero()
    {
        DataManager data = Boot();
        // Scene's config lists Gold 1000 and Diamond 50, so Diamond gives 50. With two Gold
        // entries the first one, 100, is expected, and Diamond, now missing, gives 0.
        Assert.Equal(50, data.ReturnGetShopNum(ItemIdEnum.Diamond));
        data.PayConfigItems = new[]
        {
            new PayConfig { itemType = ItemIdEnum.Gold, numGet = 100 },
            new PayConfig { itemType = ItemIdEnum.Gold, numGet = 999 },
        };
        Assert.Equal(100, data.ReturnGetShopNum(ItemIdEnum.Gold));
        Assert.Equal(0, data.ReturnGetShopNum(ItemIdEnum.Diamond));
    }

    [Fact]
    public void PulseFadesInAndShrinksOverASecondThenComesBackEachInterval()
    {
        Image pulse = new Scene(false, true).pulse;
        for (int frame = 1; frame <= 14; frame++)
        {
            // Frames are 0.25 s each, so frame 4 ends at 1 s and frame 8 at 2 s. The expected
            // values fit a 1 s tween that takes alpha from 0.2 to 1 and scale from 1 to 0.5, then
            // returns over the next second.
            EngineLoop.RunFrame(0.25f);
            if (frame == 4)
            {
                Assert.Equal(1f, pulse.color.a, 3);
                Assert.Equal(0.5f, pulse.transform.localScale.x, 3);
            }
            if (frame == 8)
            {
                Assert.Equal(0.2f, pulse.color.a, 3);
                Assert.Equal(1f, pulse.transform.localScale.x, 3);
            }
        }
        // The next pulse starts 3 s after the first.
        Assert.Equal(0.6f, pulse.color.a, 3);
    }
}
