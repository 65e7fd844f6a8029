/*
 * Holds one task's settings, progress and reward, and keeps that task's row in the task and
 * recharge panels up to date. CreatTaskVaule and ResetTaskVaule copy a task's columns out of the
 * parallel arrays in ReadXml by matching TaskID, and ResetTaskReward then builds the hero or
 * equipment reward from the matching reward row. ResetTaskObjUI walks every entry of
 * PlayerInfo.TaskList and rewrites its TaskObjUI texts, button, badges and reward icon from that
 * data and the player's recharge totals. TaskChangeNum and TaskOver change progress or record
 * completion, then call the same refresh.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Instances are built with new and kept in PlayerInfo.TaskList as untyped entries, so the refresh
/// casts each entry back to TaskVaule.
/// </summary>
public class TaskVaule : MonoBehaviour
{
    int _TaskID;//任务ID
    int _TaskGroudID;//任务分类
    int _TaskGroudLevel;//任务等级
    string _TaskString;//任务描述
    int _TaskNeedType;//任务类型
    /// <summary>
    /// Besides the hero parameter, type 10 tasks compare this against PlayerInfo.RechargeRmbNum,
    /// and tasks with a PlayerInfo.RechargeMonthState entry use it as the key into that array.
    /// </summary>
    int _TaskNeedVaule1;//任务需求人物参数
    /// <summary>
    /// Progress counts as complete once _TaskNowVaule reaches this value; a value of 1 or less
    /// hides the "now/need" text.
    /// </summary>
    int _TaskNeedVaule2;//任务需求数量
    int _TaskRewardID;//任务奖励ID
    int _TaskNowVaule;//任务需求当前完成度

    string _TaskString2;//充值描述


    TaskObjUI _TaskObj;
    Hero _HeroReward;
    EquipVaule _EquipReward;
    /// <summary>
    /// Zero means the reward has not been claimed today; any other value makes the refresh show
    /// "今日已领". This file only reads it, and neither builder resets it.
    /// </summary>
    int _State;

    public TaskVaule() { }
    /// <summary>
    /// 创建新的任务
    /// </summary>
    /// <param name="TaskID">任务ID</param>
    /// <returns>返回任务类</returns>
    public TaskVaule CreatTaskVaule(int TaskID)
    {
        // Every column comes from the ReadXml arrays, which share one index per task row.
        TaskVaule TaskVauleObj = new TaskVaule();
        TaskVauleObj.TaskID = TaskID;//任务ID

        // The scan does not stop at a match, so with duplicate IDs the last row wins; with no
        // match every field keeps its default of 0 or null.
        for (int i = 0; i < ReadXml.TaskID.Length; i++)//筛选出当前ID的任务
        {
            if (TaskID == ReadXml.TaskID[i])//如果ID==当前任务ID
            {
                TaskVauleObj.TaskGroudID = ReadXml.TaskGroudID[i];//任务分类
                TaskVauleObj.TaskGroudLevel = ReadXml.TaskGroudLevel[i];//任务等级
                TaskVauleObj.TaskString = ReadXml.TaskString[i];//任务描述
                TaskVauleObj.TaskNeedType = ReadXml.TaskNeedType[i];//任务类型
                TaskVauleObj.TaskNeedVaule1 = ReadXml.TaskNeedVaule1[i];//任务需求人物参数
                TaskVauleObj.TaskNeedVaule2 = ReadXml.TaskNeedVaule2[i];//任务需求数量
                TaskVauleObj.TaskRewardID = ReadXml.TaskRewardID[i];//任务奖励ID
                TaskVauleObj.TaskNowVaule = 0;//当前完成数量
                TaskVauleObj.TaskString2 = ReadXml.TaskString2[i];
            }
        }
        // The reward depends on TaskRewardID, so it can only be built after the row has been
        // copied.
        ResetTaskReward(TaskVauleObj);

        TaskVauleObj.TaskObj = new TaskObjUI();//创建任务物体
        // The row's UI object is made from the ID alone and replaces the placeholder created just
        // above.
        TaskVauleObj.TaskObj = TaskVauleObj.TaskObj.CreatTaskObjUI(TaskID);
        // The refresh covers PlayerInfo.TaskList only, so the returned task's row is filled in by
        // a later refresh once the caller has put it in that list.
        ResetTaskObjUI();//刷新任务界面

        return TaskVauleObj;
    }

    /// <summary>
    /// 刷新任务奖励
    /// </summary>
    public void ResetTaskReward(TaskVaule TaskVauleObj)
    {
        // Both rewards are replaced first, so a task whose reward ID has no row, or whose row is
        // neither type 3 nor type 4, ends up with empty reward objects and not with stale ones.
        TaskVauleObj.HeroReward = new Hero();//初始化人物奖励
        TaskVauleObj.EquipReward = new EquipVaule();//初始化装备奖励
        for (int j = 0; j < ReadXml.RewardID.Length; j++)
        {
            if (TaskVauleObj.TaskRewardID == ReadXml.RewardID[j])
            {
                TaskVauleObj.HeroReward = new Hero();
                if (ReadXml.RewardType[j] == 3)//如果奖励是人物
                {
                    TaskVauleObj.HeroReward = new Hero();
                    TaskVauleObj.EquipReward = new EquipVaule();
                    // Type 3 rows feed RewardVaule1 to RewardVaule3 into CreatHero as hero
                    // parameters; RewardVaule4 to RewardVaule6 are optional skill IDs, used when
                    // above zero.
                    TaskVauleObj.HeroReward = TaskVauleObj.HeroReward.CreatHero(3, ReadXml.RewardVaule1[j], ReadXml.RewardVaule2[j], ReadXml.RewardVaule3[j], 1, 1);
                    // This writes into the array CreatHero returned, so that array needs at least
                    // one slot here.
                    TaskVauleObj.HeroReward.SkillList[0] = new Skill();
                    if (ReadXml.RewardVaule4[j] > 0)
                    {
                        // Each later skill check replaces the whole array, so its length follows
                        // the last positive column. Example: 4=10, 5=0, 6=30 builds three slots
                        // from 10, 0 and 30.
                        TaskVauleObj.HeroReward.SkillList = new Skill[1];
                        TaskVauleObj.HeroReward.SkillList[0] = new Skill();
                        TaskVauleObj.HeroReward.SkillList[0] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[j]);
                    }
                    if (ReadXml.RewardVaule5[j] > 0)
                    {
                        TaskVauleObj.HeroReward.SkillList = new Skill[2];
                        TaskVauleObj.HeroReward.SkillList[0] = new Skill();
                        TaskVauleObj.HeroReward.SkillList[0] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[j]);
                        // The second and third skills are made through the first slot's CreatSkill
                        // and stored under their own index.
                        TaskVauleObj.HeroReward.SkillList[1] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule5[j]);
                    }
                    if (ReadXml.RewardVaule6[j] > 0)
                    {
                        TaskVauleObj.HeroReward.SkillList = new Skill[3];
                        TaskVauleObj.HeroReward.SkillList[0] = new Skill();
                        TaskVauleObj.HeroReward.SkillList[0] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[j]);
                        TaskVauleObj.HeroReward.SkillList[1] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule5[j]);
                        TaskVauleObj.HeroReward.SkillList[2] = TaskVauleObj.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule6[j]);
                    }
                }
                if (ReadXml.RewardType[j] == 4)//如果奖励是装备
                {
                    TaskVauleObj.EquipReward = new EquipVaule();
                    // Type 4 rows give the equipment ID in RewardVaule1 and the main attribute in
                    // RewardVaule2, followed by up to three (type, value) pairs in columns 3-4,
                    // 5-6 and 7-8.
                    TaskVauleObj.EquipReward = TaskVauleObj.EquipReward.CreatEquip(1, ReadXml.RewardVaule1[j], 1);
                    TaskVauleObj.EquipReward.EquipAttributeVaule = ReadXml.RewardVaule2[j];//主属性描述
                    // A type of -1 marks an empty extra slot, so 0 counts as a real attribute
                    // type.
                    if (ReadXml.RewardVaule3[j] > -1)
                    {
                        TaskVauleObj.EquipReward.EquipOtheAttributeType[0] = ReadXml.RewardVaule3[j];//第1条属性类型
                        TaskVauleObj.EquipReward.EquipOtheAttributeVaule[0] = ReadXml.RewardVaule4[j];//第1条属性描述
                        TaskVauleObj.EquipReward.EquipLevel = 1;
                    }

                    if (ReadXml.RewardVaule5[j] > -1)
                    {
                        TaskVauleObj.EquipReward.EquipOtheAttributeType[1] = ReadXml.RewardVaule5[j];//第2条属性类型
                        TaskVauleObj.EquipReward.EquipOtheAttributeVaule[1] = ReadXml.RewardVaule6[j];//第2条属性描述
                        TaskVauleObj.EquipReward.EquipLevel = 2;
                    }

                    if (ReadXml.RewardVaule7[j] > -1)
                    {
                        TaskVauleObj.EquipReward.EquipOtheAttributeType[2] = ReadXml.RewardVaule7[j];//第3条属性类型
                        TaskVauleObj.EquipReward.EquipOtheAttributeVaule[2] = ReadXml.RewardVaule8[j];//第3条属性描述
                        // EquipLevel ends up as the number of the last filled slot, not the count
                        // of filled slots. Example: 3=5, 5=-1, 7=8 gives 3 with slot 1 left as
                        // CreatEquip made it. If no slot is filled, EquipLevel keeps CreatEquip's
                        // value.
                        TaskVauleObj.EquipReward.EquipLevel = 3;
                    }

                    // Each of the first EquipLevel extra attributes gets its display name; the
                    // break keeps the first name row whose ID matches.
                    for (int k = 0; k < TaskVauleObj.EquipReward.EquipLevel; k++)
                    {
                        for (int x = 0; x < ReadXml.EquipOtheAttributeVauleID.Length; x++)
                        {
                            if (ReadXml.EquipOtheAttributeVauleID[x] == TaskVauleObj.EquipReward.EquipOtheAttributeType[k])
                            {
                                TaskVauleObj.EquipReward.EquipTipsString[k] = ReadXml.EquipOtheAttributeVauleName[x];
                                break;
                            }
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Reuses an existing task object and its UI row for another ID. Progress goes back to 0 and
    /// the reward is rebuilt, but State and TaskObj are left as they are.
    /// </summary>
    public void ResetTaskVaule(int TaskID, TaskVaule TaskVauleObj)
    {
        TaskVauleObj.TaskID = TaskID;//任务ID

        for (int i = 0; i < ReadXml.TaskID.Length; i++)//筛选出当前ID的任务
        {
            if (TaskID == ReadXml.TaskID[i])//如果ID==当前任务ID
            {
                TaskVauleObj.TaskGroudID = ReadXml.TaskGroudID[i];//任务分类
                TaskVauleObj.TaskGroudLevel = ReadXml.TaskGroudLevel[i];//任务等级
                TaskVauleObj.TaskString = ReadXml.TaskString[i];//任务描述
                TaskVauleObj.TaskNeedType = ReadXml.TaskNeedType[i];//任务类型
                TaskVauleObj.TaskNeedVaule1 = ReadXml.TaskNeedVaule1[i];//任务需求人物参数
                TaskVauleObj.TaskNeedVaule2 = ReadXml.TaskNeedVaule2[i];//任务需求数量
                TaskVauleObj.TaskRewardID = ReadXml.TaskRewardID[i];//任务奖励ID
                TaskVauleObj.TaskNowVaule = 0;//当前完成数量
                TaskVauleObj.TaskString2 = ReadXml.TaskString2[i];
            }
        }
        ResetTaskReward(TaskVauleObj);

        // The row's TaskObjVaule is stamped with the new ID during this refresh, so its claim
        // button points at the new task.
        ResetTaskObjUI();//刷新任务界面
    }
    /// <summary>
    /// 刷新任务界面
    /// </summary>
    public void ResetTaskObjUI()
    {
        // The recharge count and the badges are cleared first, and then turned back on by any task
        // that qualifies during the loop below.
        PlayerInfo.RechargeNewNum = 0;
        PlayerInfo.GameUI.TaskNewMS.SetActive(false);
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargRewardNew.SetActive(false);
        for (int i = 0; i < PlayerInfo.TaskList.Count; i++)
        {
            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskString.text = ((TaskVaule)PlayerInfo.TaskList[i]).TaskString;

            // Later checks in this loop can overwrite the texts and button state set by earlier
            // ones, so their order decides what a row shows.
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule2 > 1)
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNowState.text = ((TaskVaule)PlayerInfo.TaskList[i]).TaskNowVaule + "/" + ((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule2;
            else
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNowState.text = string.Empty;

            // IDs above 62000000 show the recharge text and the player's RechargeRmbNum against
            // TaskNeedVaule1. An ID of exactly 62000000 passes neither this check nor the badge
            // checks below.
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskID > 62000000)
            {
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNowState.text = ((TaskVaule)PlayerInfo.TaskList[i]).TaskString2 + "\n(" + PlayerInfo.RechargeRmbNum + "/" + ((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule1 + ")";
            }

            // Example: TaskNowVaule 3 with TaskNeedVaule2 5 gives a disabled button marked "未完成";
            // at 5 of 5 the button is enabled and marked "领取".
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNowVaule < ((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule2)
            {
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardButton.interactable = false;
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNewImage.SetActive(false);
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "未完成";
            }
            else
            {
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardButton.interactable = true;
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNewImage.SetActive(true);
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "领取";
                // Only IDs below 62000000 light the task-panel badge, so finished recharge tasks
                // do not.
                if (((TaskVaule)PlayerInfo.TaskList[i]).TaskID < 62000000)
                    PlayerInfo.GameUI.TaskNewMS.SetActive(true);
            }
            if (((TaskVaule)PlayerInfo.TaskList[i]).State == 0)//如果今日未领
            {
                // For type 11 the claim depends on the task's key being among the player's
                // RechargeMonthState entries, not on progress. A match shows the remaining days
                // from the same index and enables the button, even when the progress check above
                // disabled it.
                if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedType == 11)
                {
                    for (int j = 0; j < PlayerInfo.RechargeMonthState.Length; j++)
                    {

                        if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule1 == PlayerInfo.RechargeMonthState[j])
                        {
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNowState.text = "剩余天数:" + PlayerInfo.RechargeMonthTime[j];
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardButton.interactable = true;
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNewImage.SetActive(true);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "领取";
                            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskID < 62000000)
                                PlayerInfo.GameUI.TaskNewMS.SetActive(true);
                        }
                    }
                }
            }
            else//如果今日已领
            {
                // Once today's reward is claimed, any task whose key matches a month entry shows
                // the remaining days and "今日已领". The button keeps whatever state the checks above
                // gave it.
                for (int j = 0; j < PlayerInfo.RechargeMonthState.Length; j++)
                {
                    if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule1 == PlayerInfo.RechargeMonthState[j])
                    {
                        ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNowState.text = "剩余天数:" + PlayerInfo.RechargeMonthTime[j];
                        ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "今日已领";
                    }
                }
            }

            // For type 10 the result replaces the progress check's. Example: TaskNeedVaule1 60
            // with RechargeRmbNum 100 enables claiming; with 50 it shows "未完成".
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedType == 10)
            {
                if (((TaskVaule)PlayerInfo.TaskList[i]).TaskNeedVaule1 <= PlayerInfo.RechargeRmbNum)
                {
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardButton.interactable = true;
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNewImage.SetActive(true);
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "领取";

                    // Only unclaimed type 10 rewards add to RechargeNewNum, which feeds the shop
                    // badge test after the loop.
                    if (((TaskVaule)PlayerInfo.TaskList[i]).State == 0)
                    {
                        PlayerInfo.RechargeNewNum++;
                        PlayerInfo.GameUI.ShopUIPanel.ShopRechargRewardNew.SetActive(true);
                    }
                }
                else
                {
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardText.text = "未完成";
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardButton.interactable = false;
                    ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNewImage.SetActive(false);
                }

            }

            // The claim button carries a TaskObjVaule component. It is added on the first refresh,
            // and its TaskID is rewritten on every refresh so that it follows ResetTaskVaule.
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardObj.GetComponent<TaskObjVaule>() == null)
            {
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardObj.AddComponent<TaskObjVaule>();
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardObj.GetComponent<TaskObjVaule>().TaskID = ((TaskVaule)PlayerInfo.TaskList[i]).TaskID;
            }
            else
            {
                ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskGetRewardObj.GetComponent<TaskObjVaule>().TaskID = ((TaskVaule)PlayerInfo.TaskList[i]).TaskID;
            }


            // Finds the task's reward row again only to choose the icon; the hero and equipment
            // objects were already built by ResetTaskReward.
            for (int j = 0; j < ReadXml.RewardID.Length; j++)//奖励ID刷新
            {
                if (((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID == ReadXml.RewardID[j])//奖励ID对应
                {
                    switch (ReadXml.RewardType[j])
                    {
                        case 1://如果奖励是钻石
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip.EquipItemPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead.HeorHeadPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.SetActive(true);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardSprite.overrideSprite = Resources.Load("ui/zuanshi", typeof(Sprite)) as Sprite;
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardSprite.SetNativeSize();
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.transform.localScale = new Vector3(1f, 1f, 1f);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNum.text = ReadXml.RewardVaule1[j].ToString();
                            // Diamonds and stamina use the same image slot and show RewardVaule1
                            // as the amount; only the sprite and its scale differ.
                            break;
                        case 2://如果奖励是体力
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip.EquipItemPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead.HeorHeadPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.SetActive(true);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardSprite.overrideSprite = Resources.Load("ui/tili2", typeof(Sprite)) as Sprite;
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardSprite.SetNativeSize();
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNum.text = ReadXml.RewardVaule1[j].ToString();
                            break;
                        case 3://如果奖励是人物
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip.EquipItemPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNum.text = string.Empty;
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead.HeorHeadPanel.SetActive(true);
                            // The hero panel is filled from the prebuilt HeroReward, with the task
                            // ID passed along, and its target is then turned off.
                            PlayerInfo.GameUI.ResetHeroHeadPanel(0, 0, 0, ((TaskVaule)PlayerInfo.TaskList[i]).HeroReward, ((TaskVaule)PlayerInfo.TaskList[i]).TaskID, ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead.HeroTarget.enabled = false;
                            break;
                        case 4://如果奖励是装备
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip.EquipItemPanel.SetActive(true);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskRewardImage.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.TaskNum.text = string.Empty;
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Herohead.HeorHeadPanel.SetActive(false);
                            ((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip.ResetEquipUI(((TaskVaule)PlayerInfo.TaskList[i]).TaskObj.Equip, ((TaskVaule)PlayerInfo.TaskList[i]).EquipReward);
                            // Equipment reuses the row's item panel, drawn from EquipReward.
                            break;
                        // Type 5 changes no panels, so the row keeps whatever reward display it
                        // had from an earlier refresh.
                        case 5://如果奖励是物体
                            break;
                    }
                }
            }
        }
        // The shop badge counts daily and recharge rewards together. When both counts are zero,
        // the recharge badge is hidden as well.
        if(PlayerInfo.DayNewNum + PlayerInfo.RechargeNewNum>0)
            PlayerInfo.GameUI.ShopNewMS.SetActive(true);
        else
        {
            PlayerInfo.GameUI.ShopNewMS.SetActive(false);
            PlayerInfo.GameUI.ShopUIPanel.ShopRechargRewardNew.SetActive(false);
        }
    }
    /// <summary>
    /// 任务完成
    /// </summary>
    /// <param name="TaskID"></param>
    public void TaskOver(int TaskID)
    {
        // The ID is recorded before the refresh, and the refresh is skipped when no tasks are
        // listed.
        PlayerInfo.TaskOver.Add(TaskID);
        if (PlayerInfo.TaskList.Count > 0)
        {
            ResetTaskObjUI();
        }
    }

    /// <summary>
    /// A positive Num2 sets progress outright; otherwise Num is added. Example: from 3, (2, 0)
    /// gives 5 and (2, 7) gives 7.
    /// </summary>
    public void TaskChangeNum(TaskVaule TaskVauleObj,int Num,int Num2)
    {
        if(Num2>0)
            TaskVauleObj.TaskNowVaule = Num2;
        else
            TaskVauleObj.TaskNowVaule += Num;
        if (PlayerInfo.TaskList.Count > 0)
        {
            ResetTaskObjUI();
        }
        // The game is saved after every change, even when the task list is empty and the refresh
        // was skipped.
        PlayerInfo.SaveGame.SaveButton();
    }





    public int TaskID
    {
        get { return _TaskID; }
        set { _TaskID = value; }
    }

    public int TaskGroudID
    {
        get { return _TaskGroudID; }
        set { _TaskGroudID = value; }
    }

    public int TaskGroudLevel
    {
        get { return _TaskGroudLevel; }
        set { _TaskGroudLevel = value; }
    }

    public string TaskString
    {
        get { return _TaskString; }
        set { _TaskString = value; }
    }

    public int TaskNeedType
    {
        get { return _TaskNeedType; }
        set { _TaskNeedType = value; }
    }

    public int TaskNeedVaule1
    {
        get { return _TaskNeedVaule1; }
        set { _TaskNeedVaule1 = value; }
    }

    public int TaskNeedVaule2
    {
        get { return _TaskNeedVaule2; }
        set { _TaskNeedVaule2 = value; }
    }

    public int TaskRewardID
    {
        get { return _TaskRewardID; }
        set { _TaskRewardID = value; }
    }

    public int TaskNowVaule
    {
        get { return _TaskNowVaule; }
        set { _TaskNowVaule = value; }
    }
    public TaskObjUI TaskObj
    {
        get { return _TaskObj; }
        set { _TaskObj = value; }
    }
    public Hero HeroReward
    {
        get { return _HeroReward; }
        set { _HeroReward = value; }
    }
    public EquipVaule EquipReward
    {
        get { return _EquipReward; }
        set { _EquipReward = value; }
    }

    public string TaskString2
    {
        get { return _TaskString2; }
        set { _TaskString2 = value; }
    }

    /// <summary>
    /// Read by ResetTaskObjUI to tell today's claimed rewards from unclaimed ones; zero means
    /// unclaimed.
    /// </summary>
    public int State
    {
        get { return _State; }
        set { _State = value; }
    }
}
