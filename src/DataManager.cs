/*
 * Keeps the game's lasting player state in memory and mirrors it to PlayerPrefs, and sends
 * rewarded ad requests through GMGSDK. Awake reads tasks, currency, gun ownership, skills, chapter
 * progress, ad-watch counters and the tutorial step from PlayerPrefs. It writes several of them
 * straight back so their keys exist, and sets the static Instance partway through. Value setters
 * write only PlayerPrefs, while each Get method reads PlayerPrefs and also refreshes its matching
 * field, so a field stays stale until its getter runs. Ad requests report their result to
 * caller-supplied callbacks and show localized tips as new Text objects under a given parent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using DG.Tweening;
public class DataManager : MonoBehaviour
{
    /// <summary>
    /// 玩家
    /// </summary>
    [Serializable]
    public class SavePlayer
    {
        /// <summary>
        /// 等级
        /// </summary>
        public int level;

        /// <summary>
        /// 当前使用中的玩法
        /// "玩法1(0-免费皮肤,3-医生皮肤)":0,
        ///   "玩法2(1-免费皮肤,3-医生皮肤)":0
        /// </summary>
        public int gunLan;
        /// <summary>
        /// Stored under SaveSelectGunIs0 and SaveSelectGunIs1; with no saved value SetLoadData
        /// gives 0 to the first slot and -1 to the second.
        /// </summary>
        public int[] selectGunIs = new int[2];//面向2个模式时

        /// <summary>
        /// 武器2D穿戴状态
        /// </summary>
        public SaveGunProperty[] haveGuns = new SaveGunProperty[13];//面对不同武器ID时的的2d穿戴
        /// <summary>
        /// Each slot is stored under SaveSkillI plus its index and defaults to 0.
        /// </summary>
        public int[] saveSkills = new int[2];//保存当前技能
    }

    /// <summary>
    /// 武器数据
    /// </summary>
    [Serializable]
    public class SaveGunProperty
    {
        /// <summary>
        /// 武器ID
        /// </summary>
        public int gunId;

        /// <summary>
        /// 等级
        /// </summary>
        public int gunLevel;

        /// <summary>
        /// 是否拥有此武器
        /// </summary>
        public bool isHave;

        /// <summary>
        /// 是否正在使用
        /// </summary>
        public bool isUse;

        /// <summary>
        /// 武器皮肤列表
        /// </summary>
        public Material[] gunMaterial;

        /// <summary>
        /// 武器换装UI
        /// </summary>
        public Material[] gunMaterialUI;//武器UI材质列表
        
        /// <summary>
        /// 皮肤id
        /// </summary>
        public int mateIndex;

        /// <summary>
        /// 是否显示瞄准镜
        /// </summary>
        public bool isShowAimpoint;

        /// <summary>
        /// 瞄准镜停留时间
        /// </summary>
        public float aimTime;

        /// <summary>
        /// 武器姓名
        /// </summary>
        public Sprite gunName;
    }
    /// <summary>
    /// 保存商店获取的任务
    /// </summary>
    [Serializable]
    public class SaveTask
    {
        /// <summary>
        /// 任务Id
        /// </summary>
        public int taskId;

        /// <summary>
        /// 是否完成
        /// </summary>
        public bool isFinish;//是否完成了

        /// <summary>
        /// 奖励
        /// </summary>
        public int award;

    }
    /// <summary>
    /// 玩家保存的任务
    /// </summary>
    public List<SaveTask> task = new List<SaveTask>();

    /// <summary>
    /// 启动保存任务数据
    /// </summary>
    public void SaveTaskDate()//保存任务数据
    {
        // Each task is written under "task" plus its taskId as 1 or 0. Two tasks with the same
        // taskId share one key, so the later one in the list decides the stored value.
        for (int i = 0; i < task.Count; i++)
        {
            PlayerPrefs.SetInt("task" + task[i].taskId.ToString(), task[i].isFinish ? 1 : 0);
        }
    }

    /// <summary>
    /// 启动获得保存的任务数据
    /// </summary>
    public void GetTaskDate()
    {
        for (int i = 0; i < task.Count; i++)
        {
            // A task with no stored key reads 0 and loads as not finished; only a stored 1 counts
            // as finished.
            task[i].isFinish = PlayerPrefs.GetInt("task" + task[i].taskId.ToString(), 0) == 1;
        }
    }

    /// <summary>
    /// 全局唯一标识
    /// </summary>
    public static DataManager Instance;


    /// <summary>
    /// 玩家武器列表
    /// </summary>
    public SavePlayer _savePlayers = new SavePlayer();

    /// <summary>
    /// 枪械皮肤
    /// </summary>
    public Texture gunSkin;//枪械皮肤

    /// <summary>
    /// 保存到解锁的关卡
    /// </summary>
    public int saveUnclockChapterI;
    /// <summary>
    /// 保存到通过的关卡
    /// </summary>
    public int savePassChapterI;
    /// <summary>
    /// Cached copy of the GoldNum key, refreshed by GetGoldNum; SetGoleNum writes only PlayerPrefs
    /// and leaves this field as it was, and the same holds for diamondNum with its own pair.
    /// </summary>
    public int goldNum;
    public int diamondNum;
    /// <summary>
    /// 是否启动看广告功能 
    /// true 启动看广告功能
    /// false 屏蔽看广告功能
    /// </summary>
    public bool isShowLanPag;
    /// <summary>
    /// The is show seven sign.
    /// </summary>
    public int isShowSevenSign;
    /// <summary>
    /// Reset to false on every Awake and never read from or written to PlayerPrefs in this class.
    /// </summary>
    public bool lucky;

    /// <summary>
    /// 保存玩家游戏进度
    /// </summary>
    [NonSerialized]
    public int[] chapterStars;
    /// <summary>
    /// 当前角色存档id
    /// </summary>
    public int curPlayerI;

    /// <summary>
    /// 当前选择关卡
    /// </summary>
    public int curSelectChapterI;
    /// <summary>
    /// 当前武器
    /// </summary>
    public int[] curSelectGunI;

    /// <summary>
    /// 是否清楚数据   不要删了  别人要用
    /// </summary>
    public bool isClearData = false;


    /// <summary>
    /// 关卡最大数量
    /// </summary>
    public int ChapterMaxNum = 26;

    /// <summary>
    /// 金钱和钻石方便加载传输
    /// </summary>
    [NonSerialized]
    public int goldAndDiamond = 0;



    /// <summary>
    /// 支付开启标识
    /// </summary>
    public bool isPaying = false;

    /// <summary>
    /// 支付配置类数组
    /// </summary>
    public PayConfig[] PayConfigItems;

    /// <summary>
    /// 商城奖励类型 钻石 金币 武器
    /// </summary>
    public AwardType awardtype;

    /// <summary>
    /// 是否点击商城
    /// </summary>
    public bool isShopClick;

    /// <summary>
    /// 商城奖励数量
    /// </summary>
    public int awardNum;
    /// <summary>
    /// 二位数组1 武器ID 武器级别
    /// </summary>
    public int gunsp;

    /// <summary>
    /// 商城界面能看的视频次数
    /// </summary>
    [Tooltip("商城界面看视频次数")]
    public int ShopVideoShowCntConfig;
    /// <summary>
    /// 转盘界面能看的视频次数
    /// </summary>
    [Tooltip("转盘界面看视频次数")]
    public int TurntableVideoShowCntConfig;
    /// <summary>
    /// 复活界面能看的视频次数
    /// </summary>
    [Tooltip("复活界面看视频次数")]
    public int ReliveVideoShowCntConfig;
    /// <summary>
    /// 获胜界面能看视频的次数
    /// </summary>
    [Tooltip("胜利界面看视频次数")]
    public int WinVideoShowCntConfig;



    [NonSerialized]
    public int curShopJinBiVideoCnt;
    [NonSerialized]
    public int curShopZuanShiVideoCnt;
    /// <summary>
    /// Loaded in Awake from the WatchNum key through GetWatchNum, and stored again only through
    /// SetWatchNum.
    /// </summary>
    public int curWatchVideoInUnderfram = 0;





    /// <summary>
    /// These counters are read in Awake from their PlayerPrefs keys. The relive and win keys carry
    /// a "cur" prefix but the turntable key does not, so the getters and setters must keep these
    /// exact names.
    /// </summary>
    public int curTurntableVideoShowCntConfig = 0;
    public int curReliveVideoShowCntConfig = 0;
    public int curWinVideoShowCntConfig = 0;

    /// <summary>
    /// 爆头数量
    /// </summary>
    public int HeadKillNum;
    /// <summary>
    /// 秒杀 爽死的 没有死角的数量
    /// </summary>
    public int nomoreKillNum;
    
    /// <summary>
    /// 分数
    /// </summary>
    public int score;
    /// <summary>
    /// 秒杀分数
    /// </summary>
    
    public int headKillScor;
    /// <summary>
    /// 当前场景中是否生存着  （当前场景中有没有机器人）
    /// </summary>
    public bool islive;
    /// <summary>
    /// Update writes teacherStep into this Text every frame, so it must be assigned in the
    /// inspector or Update throws each frame.
    /// </summary>
    public Text tetx;
    /// <summary>
    /// 控制开始看视频开关
    /// </summary>
    bool isLookSuccess;

    public int ADPos;

    /// <summary>
    /// Each ad timestamp is kept as a string and loaded in Awake; a missing key yields "0".
    /// </summary>
    public string lastWatchTime;
    public string lastWatchTimeInTurntable;
    public string lastWatchTimeInRelive;
    public string lastWatchTimeInWin;

    /// <summary>
    /// 教学步骤
    /// 0 开始教学
    /// 1 开枪
    /// 2 教幸运抽武器
    /// 3 武器切换
    /// 4 瞄准点教学
    /// </summary>
    public int teacherStep;

    /// <summary>
    /// 是否显示教学新手指导按钮
    /// </summary>
    public bool isShowGuide;
    /// <summary>
    /// 是否显示上下框
    /// </summary>
    public bool isShowTopAndDown;

    /// <summary>
    /// 复活次数 暂时记录 没被杀死
    /// </summary>
    public int revieveCount;

    /// <summary>
    /// 界面列表
    /// </summary>
    public List<EnumUIType> uiPanels = new List<EnumUIType>();

    /// <summary>
    /// Instance is set only after tasks, the seven-sign flag and currency are loaded.
    /// GetUnclockLevelNum, GetPassLevelNum and GetTeacherStep read InitData.self, which must
    /// already exist when this Awake runs.
    /// </summary>
    void Awake()
    {
        // Reading and then saving the tasks writes every task's key, so on first run a missing
        // task gets an explicit 0.
        GetTaskDate();
        SaveTaskDate();
        revieveCount = 0;
        // Same read-then-write pattern: the isShowSevenSign key is created with 0 if it was
        // absent.
        GetSevenSign();
        SetSevenSign();
        lucky = false;
        GetGoldNum();
        GetDiamondNum();
        isShopClick = true;
        isShowLanPag = true;
        // Sized from ChapterMaxNum, 26 by default, giving indexes 0 to 25.
        chapterStars = new int[ChapterMaxNum];
        Instance = this;
        // SetLoadData fills any null haveGuns entries before SetSaveData walks them, so this order
        // must stay; the save right after the load writes the defaults of a fresh install into
        // PlayerPrefs.
        SetLoadData();
        SetSaveData();
        // Keeps the device screen from dimming or sleeping while the app runs.
        UnityEngine.Screen.sleepTimeout = SleepTimeout.NeverSleep;
        saveUnclockChapterI = GetUnclockLevelNum();
        savePassChapterI = GetPassLevelNum();
        curWatchVideoInUnderfram = GetWatchNum();
        curTurntableVideoShowCntConfig = GetWatchVideoNumInTurntable();
        curReliveVideoShowCntConfig = GetReliveWatchVideoNum();

        lastWatchTime = GetLastWatchTime();
        lastWatchTimeInTurntable = GetLastWatchTimeInTurntable();
        lastWatchTimeInRelive = GetLastWatchTimeInRelive();
        curWinVideoShowCntConfig = GetWinWatchVideoNum();
        lastWatchTimeInWin = GetLastWatchTimeInWin();
        // GetTeacherStep picks a default of 1 or 100 from InitData.self.isNeedGuide, and
        // SetTeachStep stores that raw value before the clamping below.
        GetTeacherStep();
        SetTeachStep();
        islive = false;
        isShowTopAndDown = false;
        // Collapses the stored step into three start points: below 6 restarts at 1, 6 to 8 resume
        // at 6, and anything higher becomes 100. For example a saved 4 becomes 1, 7 becomes 6 and
        // 9 becomes 100. The clamped value reaches PlayerPrefs only later, through OnDisable or
        // ClossGuide.
        if (teacherStep < 6)
        {
            teacherStep = 1;
        }
        else if (teacherStep <= 8)
        {
            teacherStep = 6;
        }
        else
        {
            teacherStep = 100;
        }
    }

    /// <summary>
    /// Writes teacherStep, including the value clamped in Awake and any later change, whenever the
    /// component is disabled.
    /// </summary>
    private void OnDisable()
    {
        SetTeachStep();
    }

    void Update()
    {
        tetx.text = teacherStep + "";
    }

    //显示视频提示
    public void ShowVideoTip(string content, Transform parent)
    {
        // Each call creates another object named VideoTip carrying a Text. Passing false to
        // SetParent keeps its local transform values, so it sits at the parent's origin. This
        // method never removes the object.
        GameObject tip = new GameObject("VideoTip");
        tip.transform.SetParent(parent, false);
        tip.AddComponent<Text>().text = content;
    }

    /// <summary>
    /// GMGSDK 看视频的回调委托
    /// </summary>
    /// <param name="success">是否成功</param>
    /// <param name="type">视频还是广告 0 为广告 1为视频</param>
    /// <param name="resultCode">返回的状态码</param>
    /// <param name="adPos">
    /// 广告或视频的位置ID
    /// 1	游戏区域
    /// 2	失败界面
    /// 3	胜利界面
    /// 4	齿轮界面
    /// 5	金币界面
    /// 6	钻石界面
    /// 7	礼物界面
    /// 8	复活界面
    /// 9	退出界面
    /// 10	底部广告位
    /// 11	购买界面
    /// 12	加载界面
    /// 13	转盘界面
    /// </param>

    public bool OnVideoGiftPackgeClick(int pos, Transform parent, System.Action callback, System.Action failueAct = null)//action 调用成功时执行的委托
    {
        // In the Windows editor no ad is requested. The success callback runs, a tip is shown,
        // failueAct also runs when given, and the method returns false.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            callback();
            ShowVideoTip("PC上你看个机巴", parent);
            isLookSuccess = false;
            if (failueAct != null)
            {
                failueAct();
            }
            return isLookSuccess;
        }

        // isLookSuccess is a single field shared by every request, so it is reset here to stop an
        // earlier success from leaking into this request's return value.
        isLookSuccess = false;
        // The success argument is not consulted; the outcome depends on type and resultCode. A
        // type other than VIDEO or AD, or a resultCode with no case in the switch, calls neither
        // callback nor failueAct.
        GMGSDK.ShowAdAndVideo(pos, (bool success, PushType type, AdPlayResultCode resultCode, int cdTm) =>
        {
            Debug.Log("type" + type);
            Debug.Log("resultCode" + resultCode);
            if (type == PushType.VIDEO || type == PushType.AD)
            {
                switch (resultCode)
                {
                    // cdTm is inserted into the localized VideoPlayCD text by ReplaceStr, at that
                    // string's first lowercase x.
                    case AdPlayResultCode.COOL_DOWN_TIME:
                        ShowVideoTip(Instance.ReplaceStr(LocalizationManager.GetInstance.GetValue("VideoPlayCD"), cdTm), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    // Each failure case follows one pattern: show the tip for its localization key
                    // under parent, mark the request unsuccessful, and call failueAct if one was
                    // given.
                    case AdPlayResultCode.NO_VIDEO_ACCESS:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("VipJump"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    // Success hands out the reward through callback and shows no tip.
                    case AdPlayResultCode.SUCCESS:
                        callback();
                        isLookSuccess = true;
                        //没有提示 直接 发放奖励吧
                        return;
                    case AdPlayResultCode.NO_AD:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("PlayOtherVideo"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    case AdPlayResultCode.MAXNUM:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("VideoPlayMax"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    case AdPlayResultCode.Video_is_Loading:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("VideoJump"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    case AdPlayResultCode.UNKNOWN:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("UnknowData"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                    case AdPlayResultCode.CONFIG_NOT_LOAD:
                        ShowVideoTip(LocalizationManager.GetInstance.GetValue("NoData"), parent);
                        isLookSuccess = false;
                        if (failueAct != null)
                        {
                            failueAct();
                        }
                        return;
                }
            }

        });

        // True only when the SDK has already reported SUCCESS for this request. The SDK callback
        // above may still run after this call has returned.
        return isLookSuccess;


    }
    /// <summary>
    /// 开屏广告位调用
    /// </summary>
    public void OpenScreenAdvertisement(int pos)
    {
        // Shows the startup ad and ignores every result, so no reward or failure handling follows.
        GMGSDK.ShowAdAndVideo(pos, delegate (bool success, PushType type, AdPlayResultCode resultCode, int id)
        {
            //进入游戏立马调用 不进行回调处理
            return;
        });
    }



    /// <summary>
    /// 显示替换数据里面的 x 变量
    /// </summary>
    /// <param name="str">提示文字</param>
    /// <param name="args">显示数字</param>
    /// <returns></returns>
    public string ReplaceStr(string str, params object[] args)
    {
        // Every lowercase x in str is a slot, even inside a word, and args fill the slots in
        // order. For example "Wait x s" with 30 splits into "Wait " and " s" and becomes "Wait 30
        // s". An x with no matching arg just disappears. One arg beyond the slot count is appended
        // after the last piece, so "Cooldown" with 30 gives "Cooldown30", and any further args are
        // dropped.
        string value = string.Empty;
        string[] pieces = str.Split('x');
        for (int i = 0; i < pieces.Length; i++)
        {
            value += pieces[i];

            if (args.Length > i)
            {
                value += args[i].ToString();
            }
        }

        return value;
    }


    public int ReturnGetShopNum(ItemIdEnum type)
    {
        // Searches the PayConfigItems of Instance, not of this object, and returns numGet of the
        // first entry whose itemType matches, or 0 when none does.
        for (int i = 0; i < Instance.PayConfigItems.Length; i++)
        {
            if (type == Instance.PayConfigItems[i].itemType)
            {
                return Instance.PayConfigItems[i].numGet;
            }
        }

        return 0;

    }


    public void SetLoadData()
    {
        // Missing keys give player level 1, and for every gun level 1 and skin index 0.
        _savePlayers.level = PlayerPrefs.GetInt("PlayerLevel", 1);
        for (int i = 0; i < _savePlayers.haveGuns.Length; i++)
        {
            // A slot not filled in the inspector is null, so one is created here; SetSaveData
            // relies on every slot being non-null.
            if (_savePlayers.haveGuns[i] == null)
            {
                _savePlayers.haveGuns[i] = new SaveGunProperty();
            }
            // Gun 0 defaults to owned and in use, and every other gun to neither, which matches
            // what SetClearSave writes. The key spellings IsHave and isUse differ in case and must
            // match SetSaveData and SetClearSave exactly.
            if (i == 0)
            {
                _savePlayers.haveGuns[i].isHave = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "IsHave", 1) == 1;
                _savePlayers.haveGuns[i].isUse = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "isUse", 1) == 1;
            }
            else
            {
                _savePlayers.haveGuns[i].isHave = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "IsHave") == 1;
                _savePlayers.haveGuns[i].isUse = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "isUse") == 1;
            }
            _savePlayers.haveGuns[i].gunLevel = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "Level", 1);
            _savePlayers.haveGuns[i].mateIndex = PlayerPrefs.GetInt("SaveGunI" + i.ToString() + "mateIndex", 0);
        }
        for (int i = 0; i < _savePlayers.saveSkills.Length; i++)
        {
            _savePlayers.saveSkills[i] = PlayerPrefs.GetInt("SaveSkillI" + i.ToString(), 0);
        }
        _savePlayers.selectGunIs[0] = PlayerPrefs.GetInt("SaveSelectGunIs0", 0);
        _savePlayers.selectGunIs[1] = PlayerPrefs.GetInt("SaveSelectGunIs1", -1);
    }


    /// <summary>
    /// Writes back every field SetLoadData reads, under the same keys.
    /// </summary>
    public void SetSaveData()
    {
        PlayerPrefs.SetInt("PlayerLevel", _savePlayers.level);
        for (int i = 0; i < _savePlayers.haveGuns.Length; i++)
        {

            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "Level", _savePlayers.haveGuns[i].gunLevel);
            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "mateIndex", _savePlayers.haveGuns[i].mateIndex);
            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "IsHave", _savePlayers.haveGuns[i].isHave ? 1 : 0);
            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "isUse", _savePlayers.haveGuns[i].isUse ? 1 : 0);
        }

        for (int i = 0; i < _savePlayers.saveSkills.Length; i++)
        {
            PlayerPrefs.SetInt("SaveSkillI" + i.ToString(), _savePlayers.saveSkills[i]);
        }
        for (int i = 0; i < _savePlayers.selectGunIs.Length; i++)
        {
            PlayerPrefs.SetInt("SaveSelectGunIs" + i.ToString(), _savePlayers.selectGunIs[i]);

        }
    }

    /// <summary>
    /// Writes the same defaults SetLoadData would use, but only to PlayerPrefs. _savePlayers in
    /// memory keeps its values until SetLoadData runs again.
    /// </summary>
    public void SetClearSave()
    {
        PlayerPrefs.SetInt("PlayerLevel", 1);
        for (int i = 0; i < _savePlayers.haveGuns.Length; i++)
        {

            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "Level", 1);
            PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "mateIndex", 0);
            if (i == 0)
            {
                PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "IsHave", 1);
                PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "isUse", 1);
            }
            else
            {
                PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "IsHave", 0);
                PlayerPrefs.SetInt("SaveGunI" + i.ToString() + "isUse", 0);
            }
        }

        for (int i = 0; i < _savePlayers.saveSkills.Length; i++)
        {
            PlayerPrefs.SetInt("SaveSkillI" + i.ToString(), 0);
        }

        // Adding the int to the string produces the keys SaveSelectGunIs0 and SaveSelectGunIs1
        // that SetLoadData reads.
        PlayerPrefs.SetInt("SaveSelectGunIs" + 0, 0);
        PlayerPrefs.SetInt("SaveSelectGunIs" + 1, -1);
    }

    /// <summary>
    /// Writes only PlayerPrefs; saveUnclockChapterI keeps its old value until GetUnclockLevelNum
    /// runs again.
    /// </summary>
    public void SetUnclockLevelNum(int index = 0)
    {
        PlayerPrefs.SetInt("saveUnclockChapterI", index);
    }

    public int GetUnclockLevelNum()
    {
        // With isUnclockEveryLeve set, a missing key reads as 25, which equals ChapterMaxNum - 1
        // for the default of 26; otherwise it reads as 0. A stored value takes precedence over
        // either default.
        if (InitData.self.isUnclockEveryLeve)
        {
            saveUnclockChapterI = PlayerPrefs.GetInt("saveUnclockChapterI", 25);
        }
        else
        {
            saveUnclockChapterI = PlayerPrefs.GetInt("saveUnclockChapterI", 0);
        }

        return saveUnclockChapterI;
    }

    public void SetPassLevelNum(int index = 0)
    {
        PlayerPrefs.SetInt("savePassChapterI", index);
    }

    public int GetPassLevelNum()
    {
        if (InitData.self.isUnclockEveryLeve)
        {
            savePassChapterI = PlayerPrefs.GetInt("savePassChapterI", 25);
        }
        else
        {
            // Without the unlock-all flag a missing key reads as -1 here, not the 0 used for the
            // unlocked chapter.
            savePassChapterI = PlayerPrefs.GetInt("savePassChapterI", -1);
        }

        return savePassChapterI;
    }

    /// <summary>
    /// Writes the PlayerPrefs key that SetLoadData and SetSaveData use for _savePlayers.level, but
    /// leaves the field itself untouched.
    /// </summary>
    public void SetRoleLV(int index)
    {
        PlayerPrefs.SetInt("PlayerLevel", index);
    }

    public int GetRoleLv()
    {
        // No default is passed, so a missing key gives 0 here, while SetLoadData reads the same
        // key with a default of 1.
        _savePlayers.level = PlayerPrefs.GetInt("PlayerLevel");
        return _savePlayers.level;
    }
    public void SetGoleNum(int number)
    {
        PlayerPrefs.SetInt("GoldNum", number);
    }

    public int GetGoldNum()
    {
        // A missing key gives 0, and the same holds for DiamondNum below.
        goldNum = PlayerPrefs.GetInt("GoldNum");
        return goldNum;
    }

    public void SetDiamondNum(int number)
    {
        PlayerPrefs.SetInt("DiamondNum", number);
    }

    public int GetDiamondNum()
    {
        diamondNum = PlayerPrefs.GetInt("DiamondNum");
        return diamondNum;
    }

    /// <summary>
    /// 增加观看次数
    /// </summary>
    /// <param name="number">次数</param>
    public void SetWatchNum(int number)
    {
        // Overwrites the stored count with number instead of adding to it.
        PlayerPrefs.SetInt("WatchNum", number);
    }
    /// <summary>
    /// 获得观看广告次数
    /// </summary>
    public int GetWatchNum()
    {
        curWatchVideoInUnderfram = PlayerPrefs.GetInt("WatchNum");
        return curWatchVideoInUnderfram;
    }


    /// <summary>
    /// 增加转盘观看次数
    /// </summary>
    /// <param name="number">次数</param>
    public void SetWatchVideoNumInTurntable(int number)
    {
        // Like the other counters, this overwrites the stored value, and the matching getter
        // returns 0 for a missing key.
        PlayerPrefs.SetInt("TurntableVideoShowCntConfig", number);
    }
    /// <summary>
    /// 获得观看广告次数
    /// </summary>
    public int GetWatchVideoNumInTurntable()
    {
        curTurntableVideoShowCntConfig = PlayerPrefs.GetInt("TurntableVideoShowCntConfig");
        return curTurntableVideoShowCntConfig;
    }


    /// <summary>
    /// 增加复活观看次数
    /// </summary>
    /// <param name="number">次数</param>
    public void SetReliveWatchVideoNum(int number)
    {
        PlayerPrefs.SetInt("curReliveVideoShowCntConfig", number);
    }
    /// <summary>
    /// 获得观看广告次数
    /// </summary>
    public int GetReliveWatchVideoNum()
    {
        curReliveVideoShowCntConfig = PlayerPrefs.GetInt("curReliveVideoShowCntConfig");
        return curReliveVideoShowCntConfig;
    }


    /// <summary>
    /// 增加胜利观看次数
    /// </summary>
    /// <param name="number">次数</param>
    public void SetWinWatchVideoNum(int number)
    {
        PlayerPrefs.SetInt("curWinVideoShowCntConfig", number);
    }
    /// <summary>
    /// 获得观看广告次数
    /// </summary>
    public int GetWinWatchVideoNum()
    {
        curWinVideoShowCntConfig = PlayerPrefs.GetInt("curWinVideoShowCntConfig");
        return curWinVideoShowCntConfig;
    }



    /// <summary>
    /// 胜利界面
    /// </summary>
    /// <param name="time"></param>
    public void SetLastWatchTimeInWin(string time)
    {
        // Timestamps are stored exactly as passed; each getter below returns "0" for a missing key
        // and also updates its field.
        PlayerPrefs.SetString("lastWatchTimeInWin", time);
    }
    public string GetLastWatchTimeInWin()
    {
        lastWatchTimeInWin = PlayerPrefs.GetString("lastWatchTimeInWin", "0");
        return lastWatchTimeInWin;
    }


    /// <summary>
    /// 复活界面
    /// </summary>
    /// <param name="time"></param>
    public void SetLastWatchTimeInRelive(string time)
    {
        PlayerPrefs.SetString("lastWatchTimeInRelive", time);
    }
    public string GetLastWatchTimeInRelive()
    {
        lastWatchTimeInRelive = PlayerPrefs.GetString("lastWatchTimeInRelive", "0");
        return lastWatchTimeInRelive;
    }



    /// <summary>
    /// 保存浏览商城广告时间
    /// </summary>
    /// <param name="time"></param>
    public void SetLastWatchTime(string time)
    {
        PlayerPrefs.SetString("lastWatchTime", time);
    }
    /// <summary>
    /// 获得浏览商城广告时间
    /// </summary>
    public string GetLastWatchTime()
    {
        lastWatchTime = PlayerPrefs.GetString("lastWatchTime", "0");
        return lastWatchTime;
    }


    /// <summary>
    /// 保存转盘浏览时间
    /// </summary>
    /// <param name="time"></param>
    public void SetLastWatchTimeInTurntable(string time)
    {
        PlayerPrefs.SetString("lastWatchTimeInTurntable", time);
    }
    /// <summary>
    /// 获得转盘浏览时间
    /// </summary>
    public string GetLastWatchTimeInTurntable()
    {
        lastWatchTimeInTurntable = PlayerPrefs.GetString("lastWatchTimeInTurntable", "0");
        return lastWatchTimeInTurntable;
    }

    /// <summary>
    /// 判断当前时间是否在两次看广告时间是否超过一天
    /// </summary>
    /// <param name="longTime">记录时间</param>
    /// <param name="cur">当前视频观看次数</param>
    public void JudgeTimeSurpassOneDayInWatchVideo(long longTime, ref int cur)
    {
        // Compares local-time ticks: cur resets only when strictly more than TimeSpan.TicksPerDay
        // (864,000,000,000 ticks, 24 hours) has passed. A longTime of 0 always resets, but exactly
        // 24 hours later does not.
        long currentTime = System.DateTime.Now.Ticks;

        // DateTime.Now is local time, so the stored value must be local ticks too.
        if ((currentTime - longTime) > TimeSpan.TicksPerDay)
        {
            cur = 0;//超过一天就清空次数
        }
    }

    //*****开启教学
    public void OpenGuide(TeachStep teachStep)
    {
        // The panel is opened first so that GetUIObject can find it and start the given step on
        // its PanelTutorial component.
        Singleton<UIManager>.mInstance.OpenUI(EnumUIType.PanelTutorial);
        Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelTutorial).GetComponent<PanelTutorial>().SetStartTeach(teachStep);
    }
    //关闭教学
    public void ClossGuide()
    {
        // Returns early when the tutorial panel is absent, so teacherStep is not advanced.
        if (Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelTutorial) == null)
        {
            return;
        }

        Singleton<UIManager>.mInstance.GetUIObject(EnumUIType.PanelTutorial).GetComponent<PanelTutorial>().SetEndTeach();
        // Advances one step and saves it; the GetTeacherStep call that follows reads back the
        // value just stored, because the key now exists and its default no longer applies.
        teacherStep++;
        SetTeachStep();
        GetTeacherStep();
    }
    //保存教学状态
    public void SetTeachStep()
    {
        PlayerPrefs.SetInt("teacherStep", teacherStep);
    }
    //读取教学状态
    public void GetTeacherStep()
    {
        // The defaults matter only when the key is missing: 1 when isNeedGuide is set, 100
        // otherwise. Awake then clamps whichever value comes back.
        if (InitData.self.isNeedGuide)
        {
            teacherStep = PlayerPrefs.GetInt("teacherStep", 1);
        }
        else
        {
            teacherStep = PlayerPrefs.GetInt("teacherStep", 100);
        }

    }

    /// <summary>
    /// Gets the sevens sign.
    /// </summary>
    /// <returns>The sevens sign.</returns>
    public int GetSevenSign()
    {
        // A missing key reads as 0.
        isShowSevenSign = PlayerPrefs.GetInt("isShowSevenSign", 0);
        return isShowSevenSign;
    }

    /// <summary>
    /// Changes the sevens sign.
    /// </summary>
    public void SetSevenSign()
    {
        // Stores the current field value unchanged.
        PlayerPrefs.SetInt("isShowSevenSign", isShowSevenSign);
    }


}
