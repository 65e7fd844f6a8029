/*
 * Holds the data for one recharge item, copied by row index from the parallel ReadXml recharge
 * arrays. CreatRechargeVaule fills the fields first. It then looks up the item's reward row to
 * build a preview Hero (reward type 3) or EquipVaule (reward type 4). Last, it builds the item's
 * RechargeObjUI, passing itself in, so the UI sees the finished data. OnPurchaseClicked runs when
 * the item is bought: it finds the RechargeObjVaule under that UI panel, opens the buy tip through
 * it and, on iOS, starts the store purchase with its AppString. It then resets the UI of the first
 * daily-recharge entry.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

/// <summary>
/// 充值数据结构
/// </summary>
public class RechargeVaule : MonoBehaviour
{
    private int _RechargeID;//ID
    private string _RechargeAppleShopID;//苹果充值ID
    private string _RechargeTitleString;//标题
    private string _RechargeString;//简介
    private string _RechargeFristString;//首冲简介
    private int _RechargeType;//购买类型
    private int _RechargeRmbVaule;//充值价格
    private int _RechargeTime;//购买次数
    private int _RechargeTimeCD;//冷却时间
    private int _RechargeRewardID;//奖励ID
    private int _RechargeFirstRewardID;//首冲奖励ID
    private RechargeObjUI _RechargeObj;//UI脚本
    /// <summary>
    /// Preview hero shown for a type-3 reward; it is a new, empty Hero when the reward is another
    /// type.
    /// </summary>
    private Hero _HeroReward;
    /// <summary>
    /// Preview equipment shown for a type-4 reward; it is a new, empty EquipVaule otherwise.
    /// </summary>
    private EquipVaule _EquipReward;
    private int _RechargeFirstState;   //首次充值判断变量: 1为可领取, 2为已领取 

    /// <summary>
    /// 生成充值数据结构，并且生成购买类型的模板（购买英雄与购买装备）
    /// </summary>
    /// <param name="RechargeID"></param>
    /// <returns></returns>
    public RechargeVaule CreatRechargeVaule(int RechargeID)
    {
        // Returns a new object; the instance this is called on only serves as a factory.
        RechargeVaule value = new RechargeVaule();

        // Every ReadXml recharge array is indexed by the same row i. With duplicate IDs the last
        // row wins. With no match, the fields keep their defaults and both rewards stay null
        // unless the second pass below finds a reward row for RechargeRewardID 0.
        for (int i = 0; i < ReadXml.RechargeID.Length; i++)
        {
            if (RechargeID == ReadXml.RechargeID[i])
            { 
                value.RechargeID = ReadXml.RechargeID[i];
                value.RechargeAppleShopID = ReadXml.RechargeAppleShopID[i];
                value.RechargeTitleString = ReadXml.RechargeTitleString[i];
                value.RechargeString = ReadXml.RechargeString[i];
                value.RechargeFristString = ReadXml.RechargeFristString[i];
                value.RechargeType = ReadXml.RechargeType[i];
                value.RechargeRmbVaule = ReadXml.RechargeRmbVaule[i];
                value.RechargeTime = ReadXml.RechargeTime[i];
                value.RechargeTimeCD = ReadXml.RechargeTimeCD[i];
                value.RechargeRewardID = ReadXml.RechargeRewardID[i];
                value.RechargeFirstRewardID = ReadXml.RechargeFirstRewardID[i];

                value.HeroReward = new Hero();
                value.EquipReward = new EquipVaule();
                
            }
        }
        // Second pass keyed by the reward ID just copied; RewardType decides whether a hero or an
        // equipment preview is built.
        for (int i = 0; i < ReadXml.RewardID.Length; i++)
        {
            if (value.RechargeRewardID == ReadXml.RewardID[i])
            {
                if (ReadXml.RewardType[i] == 3)
                {
                    value.HeroReward = new Hero();
                    value.HeroReward = value.HeroReward.CreatHero(3, ReadXml.RewardVaule1[i], ReadXml.RewardVaule2[i], ReadXml.RewardVaule3[i], 1, 1);
                    value.HeroReward.SkillList[0] = new Skill();
                    // Each later positive column rebuilds SkillList from scratch, so its length
                    // follows the last positive column of RewardVaule4, 5 and 6. For example, 7,
                    // 0, 9 gives three skills built from 7, 0 and 9.
                    if (ReadXml.RewardVaule4[i] > 0)
                    {
                        value.HeroReward.SkillList = new Skill[1];
                        value.HeroReward.SkillList[0] = new Skill();
                        value.HeroReward.SkillList[0] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                    }
                    if (ReadXml.RewardVaule5[i] > 0)
                    {
                        value.HeroReward.SkillList = new Skill[2];
                        value.HeroReward.SkillList[0] = new Skill();
                        value.HeroReward.SkillList[0] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                        // CreatSkill is called on the slot-0 instance and used as a factory for
                        // the other slots.
                        value.HeroReward.SkillList[1] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule5[i]);
                    }
                    if (ReadXml.RewardVaule6[i] > 0)
                    {
                        value.HeroReward.SkillList = new Skill[3];
                        value.HeroReward.SkillList[0] = new Skill();
                        value.HeroReward.SkillList[0] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule4[i]);
                        value.HeroReward.SkillList[1] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule5[i]);
                        value.HeroReward.SkillList[2] = value.HeroReward.SkillList[0].CreatSkill(ReadXml.RewardVaule6[i]);
                    }
                }
                if (ReadXml.RewardType[i] == 4)
                {
                    value.EquipReward = new EquipVaule();
                    value.EquipReward = value.EquipReward.CreatEquip(1, ReadXml.RewardVaule1[i], 1);
                    value.EquipReward.EquipAttributeVaule = ReadXml.RewardVaule2[i];
                    // -1 marks an empty extra-attribute slot. EquipLevel ends as the number of the
                    // last filled slot, 1 to 3. For example, 5, -1, 2 in RewardVaule3, 5 and 7
                    // gives EquipLevel 3, and slot 1 keeps whatever CreatEquip put there.
                    if (ReadXml.RewardVaule3[i] > -1)
                    {
                        value.EquipReward.EquipOtheAttributeType[0] = ReadXml.RewardVaule3[i];
                        value.EquipReward.EquipOtheAttributeVaule[0] = ReadXml.RewardVaule4[i];
                        value.EquipReward.EquipLevel = 1;
                    }
                    if (ReadXml.RewardVaule5[i] > -1)
                    {
                        value.EquipReward.EquipOtheAttributeType[1] = ReadXml.RewardVaule5[i];
                        value.EquipReward.EquipOtheAttributeVaule[1] = ReadXml.RewardVaule6[i];
                        value.EquipReward.EquipLevel = 2;
                    }
                    if (ReadXml.RewardVaule7[i] > -1)
                    {
                        value.EquipReward.EquipOtheAttributeType[2] = ReadXml.RewardVaule7[i];
                        value.EquipReward.EquipOtheAttributeVaule[2] = ReadXml.RewardVaule8[i];
                        value.EquipReward.EquipLevel = 3;
                    }
                    // Fills tip names for slots 0 to EquipLevel-1 from the first matching
                    // attribute ID in the name table; a slot with no match keeps its existing tip
                    // string.
                    for (int j = 0; j < value.EquipReward.EquipLevel; j++)
                    {
                        for (int k = 0; k < ReadXml.EquipOtheAttributeVauleID.Length; k++)
                        {
                            if (ReadXml.EquipOtheAttributeVauleID[k] == value.EquipReward.EquipOtheAttributeType[j])
                            {
                                value.EquipReward.EquipTipsString[j] = ReadXml.EquipOtheAttributeVauleName[k];
                                break;
                            }
                        }
                    }
                }
            }
        }

        // Built last because CreatRechargeObjUI receives this fully filled value.
        value.RechargeObj = new RechargeObjUI();
        value.RechargeObj = value.RechargeObj.CreatRechargeObjUI(value);
        return value;
    }
   




    /// <summary>
    /// 点击"商品"
    /// </summary>
    public void OnPurchaseClicked(RechargeVaule value)
    {
        //触发购买按钮，由RechargeObjVaule 内的RechargeObjButton传值ID
        RechargeObjVaule mRechargeObjVaule = value.RechargeObj.RechargeObjPanel.GetComponentInChildren<RechargeObjVaule>();
        
        //显示购买页面是否翻过页，因为月卡和要返回商品列表页
        if (value.RechargeType < 4)
        {
            PlayerInfo.GameUI.BuyBGImage.SetActive(true);
        }
        // Both branches open the buy tip through RechargeObjButton first; only iOS then calls the
        // store controller, which needs PurchaseManager.Instance and its controller to exist.
        if (Application.platform != RuntimePlatform.IPhonePlayer)
        {
            mRechargeObjVaule.RechargeObjButton(mRechargeObjVaule.RechargeID);
            // Always resets the UI of RechargeDayVauleList[0], whichever item was clicked, so that
            // list must not be empty.
            PlayerInfo.RechargeDayVauleList[0].RechargeObj.ResetRechargeUI();
        }
        else
        {
            mRechargeObjVaule.RechargeObjButton(mRechargeObjVaule.RechargeID);
            PurchaseManager.Instance.controller.InitiatePurchase(mRechargeObjVaule.AppString);
            PlayerInfo.RechargeDayVauleList[0].RechargeObj.ResetRechargeUI();
        }
    }

    /// <summary>
    /// 充值ID
    /// </summary>
    public int RechargeID
    {
        get
        {
            return _RechargeID;
        }
        set
        {
            _RechargeID = value;
        }
    }
    /// <summary>
    /// 苹果充值ID
    /// </summary>
    public string RechargeAppleShopID
    {
        get
        {
            return _RechargeAppleShopID;
        }
        set
        {
            _RechargeAppleShopID = value;
        }
    }
    /// <summary>
    /// 充值标题
    /// </summary>
    public string RechargeTitleString
    {
        get
        {
            return _RechargeTitleString;
        }
        set
        {
            _RechargeTitleString = value;
        }
    }
    /// <summary>
    /// 充值商品介绍
    /// </summary>
    public string RechargeString
    {
        get
        {
            return _RechargeString;
        }
        set
        {
            _RechargeString = value;
        }
    }
    /// <summary>
    /// 首冲赠送介绍
    /// </summary>
    public string RechargeFristString
    {
        get
        {
            return _RechargeFristString;
        }
        set
        {
            _RechargeFristString = value;
        }
    }
    /// <summary>
    /// 充值类型
    /// </summary>
    public int RechargeType
    {
        get
        {
            return _RechargeType;
        }
        set
        {
            _RechargeType = value;
        }
    }
    /// <summary>
    /// 充值价格
    /// </summary>
    public int RechargeRmbVaule
    {
        get
        {
            return _RechargeRmbVaule;
        }
        set
        {
            _RechargeRmbVaule = value;
        }
    }
    /// <summary>
    /// 充值时间
    /// </summary>
    public int RechargeTime
    {
        get
        {
            return _RechargeTime;
        }
        set
        {
            _RechargeTime = value;
        }
    }
    /// <summary>
    /// 充值奖励ID
    /// </summary>
    public int RechargeRewardID
    {
        get
        {
            return _RechargeRewardID;
        }
        set
        {
            _RechargeRewardID = value;
        }
    }
    /// <summary>
    /// 首充奖励ID
    /// </summary>
    public int RechargeFirstRewardID
    {
        get
        {
            return _RechargeFirstRewardID;
        }
        set
        {
            _RechargeFirstRewardID = value;
        }
    }
    /// <summary>
    /// 充值CD（不为0）
    /// </summary>
    public int RechargeTimeCD
    {
        get
        {
            return _RechargeTimeCD;
        }
        set
        {
            _RechargeTimeCD = value;
        }
    }
    /// <summary>
    /// 商品UI
    /// </summary>
    public RechargeObjUI RechargeObj
    {
        get
        {
            return _RechargeObj;
        }
        set
        {
            _RechargeObj = value;
        }
    }
    /// <summary>
    /// 充值商品英雄
    /// </summary>
    public Hero HeroReward
    {
        get
        {
            return _HeroReward;
        }
        set
        {
            _HeroReward = value;
        }
    }
    /// <summary>
    /// 充值商品装备
    /// </summary>
    public EquipVaule EquipReward
    {
        get
        {
            return _EquipReward;
        }
        set
        {
            _EquipReward = value;
        }
    }
    /// <summary>
    /// 首充状态1，2，3，4...
    /// </summary>
    public int RechargeFirstState
    {
        get
        {
            return _RechargeFirstState;
        }
        set
        {
            _RechargeFirstState = value;
        }
    }
}
