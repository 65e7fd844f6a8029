/*
 * Handles the claim-reward button for one task entry. It finds the PlayerInfo.TaskList entry whose
 * TaskID matches this component's TaskID, looks up that task's reward type in the ReadXml tables,
 * and grants the reward through PlayerInfo.GetReward, showing a tip for types 1 and 2. It then
 * marks the task claimed. For tasks whose TaskNeedType is not 11, it either moves the entry on to
 * the next level of its task group or hides its progress panel. For type 11 it lowers matching
 * monthly draw counters. Progress is saved after each path.
 */
using UnityEngine;

public class TaskObjVaule : MonoBehaviour
{
    public int TaskID = -1;//因为每次记录任务ID的时候都是不一样的，要在初始化的时候定向传输
    //领取任务的按钮
    public void GetRewardButton()
    {
        PlayerInfo.AotuSound.AotuSound(2);//播放音乐，UI的话都是这个音乐就好

        // Holds the index of the last matching entry, which is used by all the steps after the
        // search.
        int I = 0;//记录任务索引
        // Only element 1 is ever written, for reward types 3 and 4.
        int[] TipsReward = new int[2];//记录提示物品
        for (int i = 0; i < PlayerInfo.TaskList.Count; i++)//每个查找
        {
            if (((TaskVaule)PlayerInfo.TaskList[i]).TaskID == TaskID)//没列表中找到对应的ID给记录下来，
            {
                I = i;
                // Every ReadXml reward row is checked, so each row sharing the task's reward ID
                // triggers its own GetReward call.
                for (int j = 0; j < ReadXml.RewardID.Length; j++)//每个查找对应的奖励
                {
                    if (((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID == ReadXml.RewardID[j])//找到奖励
                    {
                        switch (ReadXml.RewardType[j])//奖励的类型
                        {
                            case 1://货币类型
                                // GetReward takes the task's reward, hero and equipment IDs.
                                // Element 1 of the array it returns is passed as the amount shown
                                // with tip 18; type 2 shows tip 19 instead.
                                TipsButton.OpenError(18, PlayerInfo.GetReward.GetReward(((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID, ((TaskVaule)PlayerInfo.TaskList[i]).HeroReward.HeroID, ((TaskVaule)PlayerInfo.TaskList[i]).EquipReward.EquipID)[1], string.Empty);
                                break;
                            case 2:
                                TipsButton.OpenError(19, PlayerInfo.GetReward.GetReward(((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID, ((TaskVaule)PlayerInfo.TaskList[i]).HeroReward.HeroID, ((TaskVaule)PlayerInfo.TaskList[i]).EquipReward.EquipID)[1], string.Empty);
                                break;
                            case 3:
                                TipsReward[1] = PlayerInfo.GetReward.GetReward(((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID, ((TaskVaule)PlayerInfo.TaskList[i]).HeroReward.HeroID, ((TaskVaule)PlayerInfo.TaskList[i]).EquipReward.EquipID)[1];
                                break;
                            case 4:
                                TipsReward[1] = PlayerInfo.GetReward.GetReward(((TaskVaule)PlayerInfo.TaskList[i]).TaskRewardID, ((TaskVaule)PlayerInfo.TaskList[i]).HeroReward.HeroID, ((TaskVaule)PlayerInfo.TaskList[i]).EquipReward.EquipID)[1];
                                break;
                            // Type 5 and unknown types grant nothing at this point.
                            case 5:
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        ((TaskVaule)PlayerInfo.TaskList[I]).State = 1;//已经领取即1，其他类型的话就先领取了，在进行判断显示和不显示
        // State is set to 1 for every type, but type 11 tasks skip TaskOver.
        if (((TaskVaule)PlayerInfo.TaskList[I]).TaskNeedType != 11)
        {
            ((TaskVaule)PlayerInfo.TaskList[I]).TaskOver(TaskID);//完成对应的任务，注意，每日的和每周的任务控制方式不同！！！
        }

        // This looks for the row in the same group one level higher. For example, group 3 at level
        // 2 matches the row for group 3 at level 3.
        for (int k = 0; k < ReadXml.TaskGroudID.Length; k++)//每个进行查找
        {//寻找数据，任务组不为0即为连续性的任务，且任务类型不为活跃任务(就目前来看)，且当前等级加1等于下一级别的等级即下一级存在
            if (((TaskVaule)PlayerInfo.TaskList[I]).TaskGroudID == ReadXml.TaskGroudID[k] && ((TaskVaule)PlayerInfo.TaskList[I]).TaskNeedType != 11 && ((TaskVaule)PlayerInfo.TaskList[I]).TaskGroudLevel + 1 == ReadXml.TaskGroudLevel[k])
            {
                ((TaskVaule)PlayerInfo.TaskList[I]).ResetTaskVaule(ReadXml.TaskID[k], ((TaskVaule)PlayerInfo.TaskList[I]));//重置该任务，进行计数
                // This path saves and returns early, so the ResetTaskObjUI call at the end does
                // not run for chained tasks.
                PlayerInfo.SaveGame.SaveButton();//随时保存进度
                return;
            }
        }

        // With no next level found, TaskNeedVaule2 is set to a fixed large value and the panel is
        // hidden.
        if (((TaskVaule)PlayerInfo.TaskList[I]).TaskNeedType != 11)//如果没找到后面一个，还不是每日任务，关闭该任务
        {
            ((TaskVaule)PlayerInfo.TaskList[I]).TaskNeedVaule2 = 1000000000;
            ((TaskVaule)PlayerInfo.TaskList[I]).TaskObj.TaskObjPanel.SetActive(false);//关闭进度条面板
        }
        else//如果是的话就减少对应档次的免费抽奖次数，不关闭进度条了
        {
            // Every RechargeMonthState slot equal to the task's TaskNeedVaule1 decrements
            // RechargeMonthTime at the same index, so duplicate slots each lose one.
            for (int T = 0; T < PlayerInfo.RechargeMonthState.Length; T++)//对每月的存储单元进行搜索，
            {
                if (PlayerInfo.RechargeMonthState[T] == ((TaskVaule)PlayerInfo.TaskList[I]).TaskNeedVaule1)//对应已领取的奖励档次
                {
                    PlayerInfo.RechargeMonthTime[T]--;//可抽取次数减一
                }
            }
        }

        // Saving happens before the UI refresh, and the refresh is reached through the first list
        // entry.
        PlayerInfo.SaveGame.SaveButton();//随时保存进度
        ((TaskVaule)PlayerInfo.TaskList[0]).ResetTaskObjUI();//重置面板界面
    }
}
