/*
 * Holds the player's global state in static fields and builds it at startup. Awake creates the
 * hero, equipment, skill and task containers, loads the tables through ReadXml, and splits the
 * recharge table into lists by RechargeType. It then reads the save, restores stamina, and
 * configures the shop and task panels, tutorial, audio and team heads. Other code such as
 * PurchaseManager reads and writes these statics directly, so Awake must run first; the arrays and
 * lists it creates are null before then. RMBChange and TiliChange update the display and save at
 * once, while PubNumChange only touches the UI and the skill entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

//控制UI变化函数的和 
public class PlayerInfo : MonoBehaviour
{
    //所有技能的状态
    public static int[] PubListNum = new int[12];
    //四个桌子的状态
    public static int[] DeskOpenState = new int[] { 1, 1, 1, 1 };
    //大厅等级
    public static int PubLevel = 1;
    //钻石
    public static int PlayerRMB = 275418334;
    //玩家的英雄队列
    public static int[] PlayerTeamList = new int[] { -1, -1, -1 };
    public static int HeroSumNum = 0;
    public static int OpenBagPageNum = 1;
    public static int PlayerBestCombatNudeID = 1;
    public static int PlayerBestCombatNudeSonID = 0;
    //计时器
    public static float TiLiTime = 5;
    /// <summary>
    /// Stamina and its cap: TiliChange adds to NowTiLi without clamping, and ReplyTili is the only
    /// place that caps recovery at MAXTiLi.
    /// </summary>
    public static int NowTiLi = 5;
    public static int MAXTiLi = 10;
    /// <summary>
    /// A stored wall-clock time that ReplyTili compares with DateTime.Now to choose between a full
    /// daily reset and recovery based on elapsed time.
    /// </summary>
    public static int ComputerMonth = 0;
    public static int ComputerDay = 0;
    public static int ComputerHour = 0;
    public static int ComputerMin = 0;
    public static int ComputerSecond = 0;
    public static int ComputerID = 0;
    public static int RechargeRmbNum = 0;

    /// <summary>
    /// Parallel four-slot arrays filled by PurchaseManager: each State slot holds a recharge ID,
    /// with 0 meaning free, and the matching Time slot accumulates that item's RechargeTime
    /// (monthly) or purchase count (daily); ReplyTili zeroes RechargeDayTime on a new day or month.
    /// </summary>
    public static int[] RechargeMonthState = new int[4];
    public static int[] RechargeMonthTime = new int[4];
    public static int[] RechargeDayState = new int[4];
    public static int[] RechargeDayTime = new int[4];
    /// <summary>
    /// Set by PurchaseManager on a daily-pack purchase: BuyType takes the pack's RechargeType and
    /// BuyID the index into ReadXml.RechargeAppleShopID, not into RechargeDayVauleList.
    /// </summary>
    public static int BuyType = 0;
    public static int BuyID = 0;
    /// <summary>
    /// Incremented once in each Awake, after the save has been read.
    /// </summary>
    public static int LoginNum = 0;
    public static int NewTalkGroudid = 1;
    public static int NewTalkLevel = 1;
    public static int Music1 = 1;
    public static int Music2 = 1;
    public static int OpenDeskID = 0;
    //钻石确认选择ID：1—招募，2-技能升级，3——刷新技能冷却时间
    public static int SelectPubID = -1;
    public static int SelectDeskPubID = -1;
    //选择技能查看界面等级,1——查看当前等级，2——查看下一等级
    public static int NowPubLevel = 1;
    //记录桌子的技能数据,-1表示没有,
    public static int[] DeskPubState = new int[] { -1, -1, -1, -1, -1 };
    /// <summary>
    /// Built in Awake by CreatUI; the static helpers below write to its texts, images and panels,
    /// so they must not be called before Awake.
    /// </summary>
    public static UI GameUI;
    //随机生成数
    public static RandomNumber RandomNum = new RandomNumber();
    //英雄等级到经验所需理论值
    public static int[] LevelList = new int[] { 0, 5, 10, 20, 30, 45, 60, 80, 100 };
    //选择队伍ID
    public static int SelectTeamID = -1;
    //背包页码ID
    public static int BagPageID = 1;
    public static int EquipBagPageID = 1;
    //选中的英雄ID
    public static int NowSelectHero = -1;
    //选中的装备背包ID
    public static int NowSelectEquip = -1;
    //升级英雄时显示出来的图标ID
    public static int SelectHeroLevelID = -1;
    //选中的英雄升级界面查看的经验药剂背包ID
    public static int[] NowSelectHeroLevelBagID = new int[] { -1, -1, -1, -1, -1 };
    //记录存档的参数
    public static SaveBattle SaveGame = new SaveBattle();
    //战斗关卡ID
    public static int CombatNudeID = -1;
    public static int SelectEquipID = -1;
    //当前UIID，1表示主界面，2，表示商店ui,3表示关卡界面，4表示新关卡教学，5表示查看关卡中英雄军团战斗力
    public static int NowUIID = 0;
    /// <summary>
    /// Four skill slots allocated in Awake and indexed directly by the PubID passed to
    /// PubNumChange.
    /// </summary>
    public static PubVaule[] PubVauleList;
    /// <summary>
    /// Fixed 300-slot hero bag created in Awake; slots whose HeroUID is -1 are skipped when team
    /// heads are linked.
    /// </summary>
    public static Hero[] PlayerHeroList;
    public static EquipVaule[] PlayerEquipBagList;
    //TiLiCD
    public static int TiLiCD = 10 * 60;
    public static int DayState = 0;
    //奖励类；
    public static Reward GetReward = new Reward();
    //刷新新英雄T台数据
    public static int DayNewNum = 0;
    public static int RechargeNewNum = 0;
    //选中第一个英雄的ID
    public static int SelectFirstHeroID = 0;
    public static int NowCombatNudePageID = 1;
    //钻石变化记录
    public static List<int> moneylist;
    //新手教程进行时
    public static int NewNowTalkLevel = 0;
    //军团中的Hero数据
    public static Hero[] BattleHeroList;
    /// <summary>
    /// TaskList holds TaskVaule objects; TaskOver holds task IDs, read as int, that are left out
    /// when Awake rebuilds TaskList.
    /// </summary>
    public static ArrayList TaskList;
    public static ArrayList TaskOver;
    public static ArrayList RedeecodeUseList;
    /// <summary>
    /// Partitions of the recharge table filled in Awake by RechargeType: 1 goes to
    /// RechargeVauleList, 2 to RechargeMonthVauleList, 3 or 5 to RechargeDayVauleList, and 4 to
    /// ShopList.
    /// </summary>
    public static RechargeVaule[] RechargeVauleList, RechargeMonthVauleList, RechargeDayVauleList, ShopList;
    /// <summary>
    /// IDs of recharge entries already bought; PurchaseManager appends to it, and Awake uses it
    /// after loading to mark matching entries as no longer first-time.
    /// </summary>
    public static ArrayList RechargeOverID;
    //临时装备
    public static EquipVaule[] EquipVauleTemp;

    //出售装备状态，1点选，2确认，0取消
    public static int EquipSellState = 0;

    public static Sound AotuSound;

    public static void DebugLog(string Str)
    {
        Debug.Log(Str);
    }

    /// <summary>
    /// Order matters: containers exist before the tables and save are read, the UI exists before
    /// the recharge panels are sized, and first-purchase flags, tasks, tutorial and audio are
    /// applied after the save is read, so they use loaded values.
    /// </summary>
    public void Awake()
    {
        //显示钻石数量记录
        moneylist = new List<int>();
        //音效配置
        AotuSound = new Sound();
        RechargeOverID = new ArrayList();
        // Each of the six battle slots is pre-filled with a new Hero, so none is null.
        BattleHeroList = new Hero[6];
        for (int i = 0; i < BattleHeroList.Length; i++)
        {
            BattleHeroList[i] = new Hero();
        }
        //导入表格数据
        ReadXml.LoadTable();
        //任务表
        TaskList = new ArrayList();
        //完成类型为11的任务记录表
        TaskOver = new ArrayList();
        RedeecodeUseList = new ArrayList();

        //最大Hero
        EquipVauleTemp = new EquipVaule[300];
        PlayerHeroList = new Hero[300];
        PlayerEquipBagList = new EquipVaule[300];
        // One loop fills all three 300-slot arrays, which relies on them having the same length.
        for (int i = 0; i < PlayerHeroList.Length; i++)
        {
            PlayerHeroList[i] = new Hero();
            PlayerEquipBagList[i] = new EquipVaule();
            EquipVauleTemp[i] = new EquipVaule();
        }


        //技能数量
        PubVauleList = new PubVaule[4];
        for (int i = 0; i < PubVauleList.Length; i++)
        {
            PubVauleList[i] = new PubVaule();
        }
        //UI显示
        GameUI = new UI();
        // The new UI is only used to call CreatUI, whose returned object replaces it.
        GameUI = GameUI.CreatUI();
        //钻石商店表格计算
        int num = 0;
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            if (ReadXml.RechargeType[i] == 1)
            {
                num++;
            }
        }
        //充值表单
        RechargeVauleList = new RechargeVaule[num];
        // Slot 0 gets a fresh object only so CreatRechargeVaule can be called on it; the first
        // match then overwrites slot 0 with the created entry.
        RechargeVauleList[0] = new RechargeVaule();
        int j = 0;
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            if (ReadXml.RechargeType[i] == 1)
            {
                RechargeVauleList[j] = RechargeVauleList[0].CreatRechargeVaule(ReadXml.RechargeID[i]);
                j++;
            }
        }
        // List height is one 78-unit row per entry plus one extra, and the panel is moved down by
        // half that height; for example, 5 entries give 468 units and y = -234.
        GameUI.ShopUIPanel.ShopRechargeListPanl.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (RechargeVauleList.Length + 1) * 78);
        GameUI.ShopUIPanel.ShopRechargeListPanl.transform.localPosition = new Vector3(0, (RechargeVauleList.Length + 1) * -78 * 0.5f, 0);

        //月卡表计算
        num = 0;
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            if (ReadXml.RechargeType[i] == 2)
            {
                num++;
            }
        }
        //充值表数据
        RechargeMonthVauleList = new RechargeVaule[num];
        // The monthly, daily and shop lists may be empty; their panels are sized only when at
        // least one entry exists, and they use fixed y positions instead of half the height.
        if (RechargeMonthVauleList.Length > 0)
        {
            RechargeMonthVauleList[0] = new RechargeVaule();
            j = 0;
            for (int i = 0; i < ReadXml.RechargeID.Length; i++)
            {
                if (ReadXml.RechargeType[i] == 2)
                {
                    RechargeMonthVauleList[j] = RechargeMonthVauleList[0].CreatRechargeVaule(ReadXml.RechargeID[i]);
                    j++;
                }
            }
            GameUI.ShopUIPanel.ShopRechargeMonthListPanl.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (RechargeMonthVauleList.Length + 1) * 78);
            GameUI.ShopUIPanel.ShopRechargeMonthListPanl.transform.localPosition = new Vector3(0, -34f, 0);
        }

        //每日礼包表计算
        num = 0;
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            // Types 3 and 5 both go into the daily list; PurchaseManager skips type 5 entries when
            // it grants store purchases.
            if (ReadXml.RechargeType[i] == 3 || ReadXml.RechargeType[i] == 5)
            {
                num++;
            }
        }
        RechargeDayVauleList = new RechargeVaule[num];
        if (RechargeDayVauleList.Length > 0)
        {
            RechargeDayVauleList[0] = new RechargeVaule();
            j = 0;
            for (int i = 0; i < ReadXml.RechargeID.Length; i++)
            {
                if (ReadXml.RechargeType[i] == 3 || ReadXml.RechargeType[i] == 5)
                {
                    RechargeDayVauleList[j] = RechargeDayVauleList[0].CreatRechargeVaule(ReadXml.RechargeID[i]);
                    j++;
                }
            }
            GameUI.ShopUIPanel.ShopRechargeDayListPanl.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (RechargeDayVauleList.Length + 1) * 78);
            GameUI.ShopUIPanel.ShopRechargeDayListPanl.transform.localPosition = new Vector3(0, -29f, 0);
        }

        num = 0;
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            if (ReadXml.RechargeType[i] == 4)
            {
                num++;
            }
        }
        ShopList = new RechargeVaule[num];
        if (ShopList.Length > 0)
        {
            ShopList[0] = new RechargeVaule();
            j = 0;
            for (int i = 0; i < ReadXml.RechargeID.Length; i++)
            {
                if (ReadXml.RechargeType[i] == 4)
                {
                    ShopList[j] = ShopList[0].CreatRechargeVaule(ReadXml.RechargeID[i]);
                    j++;
                }
            }
            // ShopList is sized on ShopOBJ rather than on ShopUIPanel.
            GameUI.ShopOBJ.ShopTiemListPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (ShopList.Length + 1) * 78);
            GameUI.ShopOBJ.ShopTiemListPanel.transform.localPosition = new Vector3(0, -778f, 0);
        }
        //读取存档
        SaveGame.LoadFile();
        SaveGame.LoadTiLiFile();
        ReplyTili();

        //体力恢复数据
        GameUI.TiliImage.fillAmount = NowTiLi / (float)MAXTiLi;
        GameUI.TiliText.text = NowTiLi + "/" + MAXTiLi;
        // Equality only: a stamina above the maximum keeps its timer text here, though
        // TiliChange(0) further down clears it for any value at or above the maximum.
        if (NowTiLi == MAXTiLi)
        {
            GameUI.TiliTimeText.text = "";
        }
        // Entries whose ID is in RechargeOverID get RechargeFirstState 1, so later purchases grant
        // the repeat reward; ShopList is not included.
        foreach (RechargeVaule[] RechargeList in new RechargeVaule[][] { RechargeVauleList, RechargeMonthVauleList, RechargeDayVauleList })
        {
            for (int i = 0; i < RechargeList.Length; i++)
            {
                for (int j2 = 0; j2 < RechargeOverID.Count; j2++)
                {
                    if (RechargeList[i].RechargeID == (int)RechargeOverID[j2])
                    {
                        RechargeList[i].RechargeFirstState = 1;
                    }
                }
            }
        }
        // The refresh goes through the first entry's RechargeObj, so RechargeVauleList needs at
        // least one entry here.
        RechargeVauleList[0].RechargeObj.ResetRechargeUI();
        //更新任务数据
        TaskVaule tv = new TaskVaule();
        // At most one task per TaskGroudID is added. A table task is skipped when TaskList already
        // holds its ID or any task of its group, or when its ID is in TaskOver. The very first
        // task goes in while TaskList is empty, without the TaskOver check.
        for (int i = 0; i < ReadXml.TaskID.Length; i++)
        {
            //任务第一码处理机构
            if (TaskList.Count == 0)
            {
                TaskList.Add(tv.CreatTaskVaule(ReadXml.TaskID[i]));
            }
            else
            {
                //判断条件，相等，则跳过
                int State = 1;
                for (int j2 = 0; j2 < TaskList.Count; j2++)
                {
                    if (((TaskVaule)TaskList[j2]).TaskID == ReadXml.TaskID[i])
                    {
                        State = 0;
                        break;
                    }
                    if (((TaskVaule)TaskList[j2]).TaskGroudID == ReadXml.TaskGroudID[i])
                    {
                        State = 0;
                        break;
                    }
                }
                //完成任务的筛选
                for (int j2 = 0; j2 < TaskOver.Count; j2++)
                {
                    if ((int)TaskOver[j2] == ReadXml.TaskID[i])
                    {
                        State = 0;
                    }
                }  

                //添加任务
                if (State == 1)
                {
                    TaskList.Add(tv.CreatTaskVaule(ReadXml.TaskID[i]));
                }
            }

        }
        // ResetTaskObjUI is reached through the first task, so it is called only when one exists.
        if (TaskList.Count > 0)
        {
            ((TaskVaule)TaskList[0]).ResetTaskObjUI();
        }
        // Task IDs below 62000000 size the task list panel, and the rest size the shop's
        // recharge-reward list; for example, 3 and 2 such tasks give heights of 312 and 234.
        int QuestiobNum = 0;
        int RechargeTaskNum = 0;

        for (int i = 0; i < TaskList.Count; i++)
        {
            if (((TaskVaule)TaskList[i]).TaskID < 62000000)
            {
                QuestiobNum++;
            }
            else
            {
                RechargeTaskNum++;
            }
        }

        GameUI.TaskUIPanel.TaskListPanl.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (QuestiobNum + 1) * 78);
        GameUI.TaskUIPanel.TaskListPanl.transform.localPosition = new Vector3(0, (QuestiobNum + 1) * -78 * 0.5f, 0);

        GameUI.ShopUIPanel.ShopRechargeRewardListPanl.GetComponent<RectTransform>().sizeDelta = new Vector2(427, (RechargeTaskNum + 1) * 78);
        GameUI.ShopUIPanel.ShopRechargeRewardListPanl.transform.localPosition = new Vector3(0, (RechargeTaskNum + 1) * -78 * 0.5f, 0);
        //登录数据
        LoginNum++;
        // With 0, TiliChange only refreshes the stamina text and fill, clears the timer at or
        // above the maximum, and saves.
        TiliChange(0);
        //初始化大厅界面
        MainUI.ReSetMainPubUI();
        //新手教程
        if (NewTalkGroudid == 4 && NewTalkLevel >= 4)
        {
            GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(false);
        }
        else if (NewTalkGroudid < 5)
        {
            Debug.Log("PlayerInfo.NewTalkGroudid  :" + NewTalkGroudid);
            GameUI.NewTalkUIObj.ResetNewTalk(NewTalkGroudid, NewTalkLevel);
        }
        else
        {
            GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(false);
        }
        //背景音乐
        GameUI.Music.clip = Resources.Load("Music/MainBG", typeof(AudioClip)) as AudioClip;
        // Turning MusicObj off and on after the clip is assigned makes it go through Unity's
        // enable step again with the new clip; a Music1 value other than 1 leaves it off.
        if (Music1 == 1)
        {
            GameUI.Music.volume = 1;
            GameUI.MusicObj.SetActive(false);
            GameUI.MusicObj.SetActive(true);
        }
        else
        {
            GameUI.MusicObj.SetActive(false);
        }

        //游戏音效，开始关闭
        if (Music2 == 1)
        {
            GameUI.ButtonSoundObj.SetActive(true);
            GameUI.OtherUiSoundObj.SetActive(true);
            GameUI.CastSoundObj.SetActive(true);
            GameUI.ATKSoundObj.SetActive(true);
        }
        else
        {
            GameUI.ButtonSoundObj.SetActive(false);
            GameUI.OtherUiSoundObj.SetActive(false);
            GameUI.CastSoundObj.SetActive(false);
            GameUI.ATKSoundObj.SetActive(false);
        }

        //英雄ID的设置
        for (int i = 0; i < PlayerHeroList.Length; i++)
        {
            if (PlayerHeroList[i].HeroUID != -1)
            {
                if (PlayerTeamList[0] == PlayerHeroList[i].HeroUID)
                {
                    GameUI.TeamHeroHead[0].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
                if (PlayerTeamList[1] == PlayerHeroList[i].HeroUID)
                {
                    GameUI.TeamHeroHead[1].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
                if (PlayerTeamList[2] == PlayerHeroList[i].HeroUID)
                {
                    GameUI.TeamHeroHead[2].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
            }
        }
    }

    //技能CD刷新时间
    public static void PubNumChange(int PubID, int PubNum)
    {
        // Only the entry at index PubID changes, and an out-of-range PubID matches nothing. The
        // ready marker is hidden first and shown again only when NowCDTime reaches CDTime while
        // PubState is 1, in which case NowCDTime is clamped; for example, CDTime 1000, NowCDTime
        // 990 and PubNum 30 give 1000 with the marker shown.
        for (int i = 0; i < PubVauleList.Length; i++)
        {
            if (i == PubID)
            {
                GameUI.PubNewImage[i].SetActive(false);
                PubVauleList[i].NowCDTime += PubNum;
                if (PubVauleList[i].NowCDTime >= PubVauleList[i].CDTime && PubVauleList[i].PubState == 1)
                {
                    PubVauleList[i].NowCDTime = PubVauleList[i].CDTime;
                    GameUI.PubNewImage[i].SetActive(true);
                }
            }
        }
    }

    public static int NowRMB()
    {
        // Diamonds are reported as the difference from PlayerRMB's starting value, so a fresh
        // value reads 0, and after RMBChange(50) it reads 50.
        int Num = PlayerRMB - 275418334;
        return Num;
    }
    //RMB变化
    public static void RMBChange(int num)
    {
        // Every change, positive or negative, is logged in moneylist before PlayerRMB moves; no
        // bound is applied to the new balance.
        moneylist.Add(num);
        PlayerRMB += num;
        GameUI.ResetRMB();
        SaveGame.SaveButton();

    }
    //体力变化
    public static void TiliChange(int Num)
    {
        // Num is added as is, so the text can show more than MAXTiLi. Each call saves through
        // SaveTiLiTime, so ReplyTili's step loops save once per point.
        NowTiLi += Num;
        GameUI.TiliText.text = NowTiLi + "/" + MAXTiLi;
        GameUI.TiliImage.fillAmount = NowTiLi / (float)MAXTiLi;
        if (NowTiLi >= MAXTiLi)
        {
            GameUI.TiliTimeText.text = "";
        }
        SaveGame.SaveTiLiTime();
    }

    public void ReplyTili()
    {
        int hour;
        hour = DateTime.Now.Hour;
        int min;
        min = DateTime.Now.Minute;
        int second;
        second = DateTime.Now.Second;
        // A different month, or the same month with a different day, refills stamina to MAXTiLi,
        // zeroes RechargeDayTime and resets type-11 tasks to State 0; the year is not compared.
        if (DateTime.Now.Month != ComputerMonth)
        {
            NowTiLi = MAXTiLi;
            for (int i = 0; i < RechargeDayTime.Length; i++)
            {
                RechargeDayTime[i] = 0;
            }
            for (int i = 0; i < TaskList.Count; i++)
            {
                if (((TaskVaule)TaskList[i]).TaskNeedType == 11)
                {
                    ((TaskVaule)TaskList[i]).State = 0;
                }
            }
        }
        else if (DateTime.Now.Day != ComputerDay)
        {
            for (int i = 0; i < RechargeDayTime.Length; i++)
            {
                RechargeDayTime[i] = 0;
            }
            for (int i = 0; i < TaskList.Count; i++)
            {
                if (((TaskVaule)TaskList[i]).TaskNeedType == 11)
                {
                    ((TaskVaule)TaskList[i]).State = 0;
                }
            }
            NowTiLi = MAXTiLi;
        }
        else
        {

            //通过上次退出秒数恢复体力
            //值的更行
            int OldTiLi = NowTiLi;
            // On the same day, the hour difference adds hour × 3600 / TiLiCD points at once; for
            // example, 2 hours at 600 s per point add 12. Minutes then become seconds and move
            // stamina one point per TiLiCD in either direction: 25 minutes later is 1500 s, giving
            // two points, and the remaining 300 s comes off TiLiTime.
            int num = (hour - ComputerHour) * 60 * 60 / TiLiCD;
            NowTiLi += num;
            //单位秒的计算
            num = (min - ComputerMin) * 60;
            while (num >= TiLiCD)
            {
                TiliChange(1);
                num = num - TiLiCD;
            }
            while (num <= TiLiCD * -1)
            {
                TiliChange(-1);
                num = num + TiLiCD;
            }
            TiLiTime -= num;
            //恢复不超过上限
            if (NowTiLi > MAXTiLi)
            {
                NowTiLi = Math.Max(OldTiLi, MAXTiLi);
            }
            TiliChange(0);
            //单位秒的计算
            num = second - ComputerSecond;
            TiLiTime -= num;

            SaveGame.SaveButton();
        }
    }
}

//技能类
public class PubVaule
{
    /// <summary>
    /// A new skill entry starts hidden (PubState 0) at level 1, with CDTime 1000 and NowCDTime 0;
    /// PubNumChange moves NowCDTime toward CDTime.
    /// </summary>
    private int _PubState = 0;
    private int _NowCDTime = 0;
    private int[] _PubItem = new int[5];
    private int _CDTime = 1000;
    private int _PubNowLeve = 1;

    //技能记录技能状态，0不显示，1可以使用，2点击变灰使用，3处于CD中
    public PubVaule()
    {

    }

    public int PubState
    {
        get
        {
            return _PubState;
        }
        set
        {
            _PubState = value;
        }
    }
    //技能内容
    public int[] PubItem
    {
        get
        {
            return _PubItem;
        }
        set
        {
            _PubItem = value;
        }
    }

    public int NowCDTime
    {
        get
        {
            return _NowCDTime;
        }
        set
        {
            _NowCDTime = value;
        }
    }
    //技能CD时间
    public int CDTime
    {
        get
        {
            return _CDTime;
        }
        set
        {
            _CDTime = value;
        }
    }
    //技能等级
    public int PubNowLeve
    {
        get
        {
            return _PubNowLeve;
        }
        set
        {
            _PubNowLeve = value;
        }
    }
}
