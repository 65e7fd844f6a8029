/*
 * Grants the reward rows of one reward ID to the player and reports what was given. GetReward
 * scans the ReadXml reward table, and each matching row's RewardType picks the effect. Type 1 and
 * 2 change currency and stamina. Type 3 puts a new hero in the first free hero slot. Type 4 puts a
 * new item in the first free bag slot. Type 5 adds to a PubListNum counter, and type 6 sets
 * PlayerBestCombatNudeID. Heroes and equipment draw their unique IDs from the same
 * PlayerInfo.HeroSumNum counter.
 */
using System;
using UnityEngine;

/// <summary>
///不同类型的奖励
/// </summary>
public class Reward : MonoBehaviour
{
    /// <summary>
    /// 获取奖励
    /// </summary>
    /// <param name="Reward">奖励ID</param>
    /// <param name="HeroID">_HeroList中的ID</param>
    /// <param name="EquipID">_EquipList中的ID</param>
    /// <returns>[0]奖励类型, [1]奖励数值</returns>
    public int[] GetReward(int Reward, int HeroID, int EquipID)
    {
        // Counts the heroes or items actually placed; 0 after the slot search means no free slot
        // was found.
        int Num = 0;
        // Stays {0, 0} when no row matches, and types 5 and 6 leave it untouched.
        int[] RewardType = new int[2];
        // No break: every row with this ID is applied in table order, and the returned array
        // describes the last one that set it.
        for (int i = 0; i < ReadXml.RewardID.Length; i++)
        {
            if (ReadXml.RewardID[i] == Reward)
            {
                int Type = ReadXml.RewardType[i];
                switch (Type)
                {
                    case 1:
                        PlayerInfo.RMBChange(ReadXml.RewardVaule1[i]);
                        RewardType[0] = 1;
						RewardType[1] = ReadXml.RewardVaule1[i];
                        break;
                    case 2:
                        PlayerInfo.TiliChange(ReadXml.RewardVaule1[i]);
                        RewardType[0] = 2;
                        RewardType[1] = ReadXml.RewardVaule1[i];
                        break;

                    case 3:
                        RewardType[0] = 3;
                        Hero hero = new Hero();
                        hero = new Hero();
                        // Only the first slot whose HeroID is -1 is used, and the loop breaks
                        // after placing one hero.
                        for (int m = 0; m < PlayerInfo.PlayerHeroList.Length; m++)
                        {
                            // 英雄ID为-1代表空位
                            if (PlayerInfo.PlayerHeroList[m].HeroID == -1)
                            {
                                hero = hero.CreatHero(3, ReadXml.RewardVaule1[i], 
                                    ReadXml.RewardVaule2[i],
                                    ReadXml.RewardVaule3[i],
                                    3,
                                    3);
                                // Each later positive column rebuilds SkillList, so the last
                                // positive column of RewardVaule4, 5 and 6 decides how many skills
                                // the hero gets.
                                if (ReadXml.RewardVaule4[i] > 0)
                                {
                                    hero.SkillList = new Skill[1];
                                    hero.SkillList[0] = new Skill();
                                    hero.SkillList[0] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                                }
                                if (ReadXml.RewardVaule5[i] > 0)
                                {
                                    hero.SkillList = new Skill[2];
                                    hero.SkillList[0] = new Skill();
                                    hero.SkillList[0] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                                    hero.SkillList[1] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule5[i]);
                                }
                                if (ReadXml.RewardVaule6[i] > 0)
                                {
                                    hero.SkillList = new Skill[3];
                                    hero.SkillList[0] = new Skill();
                                    hero.SkillList[0] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                                    hero.SkillList[1] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule5[i]);
                                    hero.SkillList[2] = hero.SkillList[0].CreatSkill(ReadXml.RewardVaule6[i]);
                                }
                                PlayerInfo.PlayerHeroList[m] = hero;
                                // The UID comes from the counter shared with equipment (see the
                                // bag code below), so hero and item UIDs never collide.
                                PlayerInfo.PlayerHeroList[m].HeroUID = PlayerInfo.HeroSumNum;
                                // Later checks overwrite earlier ones, so indices 0-2 become 3,
                                // 3-5 become 1, 6-8 become 2, and any index from 9 up is left as
                                // CreatHero set it.
                                for (int k = 0; k < PlayerInfo.PlayerHeroList[m].EquipListType.Length; k++)
                                {
                                    if (k < 9)
                                    {
                                        PlayerInfo.PlayerHeroList[m].EquipListType[k] = 2;
                                    }
                                    if (k < 6)
                                    {
                                        PlayerInfo.PlayerHeroList[m].EquipListType[k] = 1;
                                    }
                                    if (k < 3)
                                    {
                                        PlayerInfo.PlayerHeroList[m].EquipListType[k] = 3;
                                    }
                                }
                                PlayerInfo.HeroSumNum++;
                                Num++;
                                break;
                            }
                        }
                        RewardType[1] = Num;
                        // With no free slot it shows error 13 and returns {3, 0} at once, so any
                        // later matching reward rows are not applied.
                        if (Num <= 0)
                        {
                            TipsButton.OpenError(13, 0, "0");
                            return RewardType;
                        }
                        else
                        {
                            TipsButton.OpenError(20, 1, hero.HeroName);
                        }
                        break;

                    case 4:
                        {
                            RewardType[0] = 4;
                            EquipVaule equipValue = new EquipVaule();
                            equipValue = equipValue.CreatEquip(1, ReadXml.RewardVaule1[i], 1);
                            equipValue.EquipAttributeVaule = ReadXml.RewardVaule2[i];
                            if (ReadXml.RewardVaule3[i] > -1)
                            {
                                equipValue.EquipOtheAttributeType[0] = ReadXml.RewardVaule3[i];
                                equipValue.EquipOtheAttributeVaule[0] = ReadXml.RewardVaule4[i];
                                equipValue.EquipLevel = 1;
                            }
                            if (ReadXml.RewardVaule5[i] > -1)
                            {
                                equipValue.EquipOtheAttributeType[1] = ReadXml.RewardVaule5[i];
                                equipValue.EquipOtheAttributeVaule[1] = ReadXml.RewardVaule6[i];
                                equipValue.EquipLevel = 2;
                            }
                            if (ReadXml.RewardVaule7[i] > -1)
                            {
                                equipValue.EquipOtheAttributeType[2] = ReadXml.RewardVaule7[i];
                                equipValue.EquipOtheAttributeVaule[2] = ReadXml.RewardVaule8[i];
                                equipValue.EquipLevel = 3;
                            }
                            for (int j = 0; j < equipValue.EquipLevel; j++)
                            {
                                for (int k = 0; k < ReadXml.EquipOtheAttributeVauleID.Length; k++)
                                {
                                    if (ReadXml.EquipOtheAttributeVauleID[k] == equipValue.EquipOtheAttributeType[j])
                                    {
                                        equipValue.EquipTipsString[j] = ReadXml.EquipOtheAttributeVauleName[k];
                                        break;
                                    }
                                }
                            }

                            // For equipment the second element is the item's EquipType, not a
                            // count.
                            RewardType[1] = equipValue.EquipType;
                            // Takes the first bag slot whose EquipID is -1 and stops after one
                            // item.
                            for (int j = 0; j < PlayerInfo.PlayerEquipBagList.Length; j++)
                            {
                                if (PlayerInfo.PlayerEquipBagList[j].EquipID == -1)
                                {
                                    PlayerInfo.PlayerEquipBagList[j] = equipValue;
                                    PlayerInfo.PlayerEquipBagList[j].EquipUID = PlayerInfo.HeroSumNum;
                                    PlayerInfo.HeroSumNum++;
                                    Num++;
                                    break;
                                }
                            }
                            // With the bag full it shows error 14 and returns at once, skipping
                            // any later matching rows.
                            if (Num <= 0)
                            {
                                TipsButton.OpenError(14, 0, "0");
                                return RewardType;
                            }
                            else
                            {
                                TipsButton.OpenError(21, equipValue.EquipType, string.Empty);
                            }
                            break;
                        }
                    case 5:
                        {
                            // RewardVaule1 is used directly as an index into PubListNum, so it
                            // must be within that array's range.
                            PlayerInfo.PubListNum[ReadXml.RewardVaule1[i]] += ReadXml.RewardVaule2[i];
                            TipsButton.OpenError(24, 1, string.Empty);
                            break;
                        }
                    case 6:
                        {
                            // Overwrites the previous value; it does not accumulate.
                            PlayerInfo.PlayerBestCombatNudeID = ReadXml.RewardVaule1[i];
                            break;
                        }
                }
            }
        }
        return RewardType;
    }
}
