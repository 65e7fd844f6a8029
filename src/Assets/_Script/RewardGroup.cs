/*
 * Picks one entry of a reward group by weight: the ReadXml rows of the group are collected, their
 * RewardGroupItemGroup weights are summed, and a roll selects a row by running total.
 */
using System;
using System.Collections;
using UnityEngine;

public class RewardGroup
{
    /// <summary>
    /// 通过奖励组ID 得到其中一个ID
    /// </summary>
    /// <param name="RewarGroupID"></param>
    /// <returns></returns>
    public static int GetItem(int RewarGroupID)
    {
        int RewarID = 0;
        int RewarGroupNum = 0;
        ArrayList ReaderPOS = new ArrayList();
        for (int i = 0; i < ReadXml.RewardGroupBagID.Length; i++)
        {
            if (RewarGroupID == ReadXml.RewardGroupBagID[i])
            {
                ReaderPOS.Add(i);
            }
        }

        RewarGroupNum = 0;
        for (int i = 0; i < ReaderPOS.Count; i++)
        {
            RewarGroupNum += ReadXml.RewardGroupItemGroup[(int)ReaderPOS[i]];
        }
        // With weights 2 and 3 the total is 5. A roll of 1 or 2 picks the first row and 3 to 5 the
        // second. The result is 0 when no row is reached.
        int ReadRank = PlayerInfo.RandomNum.Random(1, RewarGroupNum);
        RewarGroupNum = 0;
        for (int i = 0; i < ReaderPOS.Count; i++)
        {
            RewarGroupNum += ReadXml.RewardGroupItemGroup[(int)ReaderPOS[i]];
            if (ReadRank <= RewarGroupNum)
            {
                RewarID = ReadXml.RewardGroupBagChance[(int)ReaderPOS[i]];
                break;
            }
        }
        return RewarID;
    }
}
