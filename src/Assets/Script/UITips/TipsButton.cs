/*
 * Shared popup logic for a message panel and a purchase-confirmation panel. OpenError brings
 * ErrorPanel to the front and sets its text by ErrorID, filling in Num1 or Str1 where the message
 * needs them. OpenBuyTips stores the pending purchase in the static BuyType, BuyNum, BuyVaule1 and
 * BuyVaule2 fields, shows BuyPanel with matching text and saves. BuyTrueButton or ButFalseButton
 * later reads those statics, so they act on whatever OpenBuyTips stored last. Confirming checks
 * diamonds, deducts BuyNum through RMBChange, then applies the effect for that type.
 */
using UnityEngine;

public class TipsButton : MonoBehaviour {
    /// <summary>
    /// These statics hold one pending purchase shared across all instances; the initial BuyType of
    /// -1 matches no case in either button handler.
    /// </summary>
    public static int BuyType = -1;
    public static int BuyNum;
    public static int BuyVaule1;
    public static int BuyVaule2;
    /// <summary>
    /// Only hides the panel; its text stays until the next OpenError overwrites it.
    /// </summary>
    public void ErrorTrueButton()
    {
        PlayerInfo.GameUI.ErrorPanel.SetActive(false);
        PlayerInfo.AotuSound.AotuSound(1);
    }

    public static void OpenError(int ErrorID,int Num1,string Str1)
    {
        PlayerInfo.AotuSound.AotuSound(1);

        // SetAsLastSibling draws the panel above its sibling UI elements before it is activated.
        PlayerInfo.GameUI.ErrorPanel.transform.SetAsLastSibling();
        PlayerInfo.GameUI.ErrorPanel.SetActive(true);
        // An unknown ErrorID still shows the panel but keeps the previous text, as does ID 12 when
        // Num1 is not 2, 3 or 4.
        switch (ErrorID)
        {
            case 1:
                PlayerInfo.GameUI.ErrorTipsText.text = "钻石不足";
                
                break;

            case 2:
                PlayerInfo.GameUI.ErrorTipsText.text = "需要将酒桌上摆满酒品";
                break;

            case 3:
                // ID 3 puts the required count into the message, e.g. Num1 5 shows 5.
                PlayerInfo.GameUI.ErrorTipsText.text = "数量不足，至少需要"+ Num1 + "个";
                break;

            case 4:
                PlayerInfo.GameUI.ErrorTipsText.text = "需要选中一个武将";
                break;

            case 5:
                PlayerInfo.GameUI.ErrorTipsText.text = "等级已到上限";
                break;

            case 6:
                PlayerInfo.GameUI.ErrorTipsText.text = "该武将在阵上，不可消耗";
                break;

            case 7:
                PlayerInfo.GameUI.ErrorTipsText.text = "请放入要升级的武将";
                break;

            case 8:
                PlayerInfo.GameUI.ErrorTipsText.text = "没有放入要消耗的武将";
                break;

            case 9:
                // ID 9 joins Str1, a fixed phrase and Num1, so a name and 10 read as that name
                // followed by the phrase and 10.
                PlayerInfo.GameUI.ErrorTipsText.text = Str1 + "升级至：" +Num1;
                break;

            case 10:
                PlayerInfo.GameUI.ErrorTipsText.text = "当前阵上没有武将";
                break;

            case 11:
                PlayerInfo.GameUI.ErrorTipsText.text = "体力不足";
                break;

            case 12:
                switch (Num1)
                {
                    case 2:
                        PlayerInfo.GameUI.ErrorTipsText.text = "恭喜您解锁中级酒桌";
                        break;

                    case 3:
                        PlayerInfo.GameUI.ErrorTipsText.text = "恭喜您解锁高级酒桌";
                        break;

                    case 4:
                        PlayerInfo.GameUI.ErrorTipsText.text = "恭喜您解锁传奇酒桌";
                        break;
                }
                break;

            case 13:
                PlayerInfo.GameUI.ErrorTipsText.text = "武将仓库已满，请清理仓库";
                break;

            case 14:
                PlayerInfo.GameUI.ErrorTipsText.text = "装备仓库已满，请清理仓库";
                break;

            case 15:
                // IDs 15, 16, 18 and 19 report the amount gained through Num1.
                PlayerInfo.GameUI.ErrorTipsText.text = "充值成功获得"+ Num1+ "钻石";
                break;

            case 16:
                PlayerInfo.GameUI.ErrorTipsText.text = "月卡购买成功，获得" + Num1 + "钻石";
                break;

            case 17:
                PlayerInfo.GameUI.ErrorTipsText.text = "每日礼包购买成功！";
                break;

            case 18:
                PlayerInfo.GameUI.ErrorTipsText.text = "获得" + Num1 + "钻石！";
                break;

            case 19:
                PlayerInfo.GameUI.ErrorTipsText.text = "获得" + Num1 + "体力！";
                break;

            case 20:
                PlayerInfo.GameUI.ErrorTipsText.text = "获得" + Str1 + "武将！";
                break;

            case 21:
                if (Num1 == 1)
                {
                    PlayerInfo.GameUI.ErrorTipsText.text = "获得攻击装备！";
                }
                else
                {
                    PlayerInfo.GameUI.ErrorTipsText.text = "获得生命装备！";
                }
                break;

            case 22:
                PlayerInfo.GameUI.ErrorTipsText.text = "获得高级招募材料*" + Num1 + "个，使用可招募稀有武将";
                break;

            case 23:
                PlayerInfo.GameUI.ErrorTipsText.text = "当前体力已经达到上限";
                break;

            case 24:
                PlayerInfo.GameUI.ErrorTipsText.text = "购买成功";
                break;

            case 25:
                PlayerInfo.GameUI.ErrorTipsText.text = "观看成功！";
                break;

            case 26:
                PlayerInfo.GameUI.ErrorTipsText.text = "观看失败！";
                break;

            case 27:
                PlayerInfo.GameUI.ErrorTipsText.text = "充值失败！"+ Str1;
                break;

            case 28:
                PlayerInfo.GameUI.ErrorTipsText.text = "开始充值！:" + Str1 +"id:"+ Num1;
                break;

            case 29:
                PlayerInfo.GameUI.ErrorTipsText.text = "充值初始化错误！";
                break;

			case 30:
				PlayerInfo.GameUI.ErrorTipsText.text = "兑换码错误！";
				break;

			case 31:
				PlayerInfo.GameUI.ErrorTipsText.text = "兑换码已使用！";
				break;

			case 32:
				PlayerInfo.GameUI.ErrorTipsText.text = "今日已达次数上限！";
				break;

			case 33:
				PlayerInfo.GameUI.ErrorTipsText.text = "钻石错误！";
				break;

			case 34:
				PlayerInfo.GameUI.ErrorTipsText.text = "充值返回值:" + Str1;
				break;

			case 35:
				PlayerInfo.GameUI.ErrorTipsText.text = "当前没有广告";
				break;

			case 36:
				PlayerInfo.GameUI.ErrorTipsText.text = "没有选择要回收的装备";
				break;
		}
    }

    /// <summary>
    /// Adds up every entry of PlayerInfo.moneylist and returns the total; an empty list gives 0.
    /// </summary>
    public int TureMoney()
    {
        int SumRMB = 0;
        for (int i = 0; i < PlayerInfo.moneylist.Count; i++)
        {
            SumRMB += PlayerInfo.moneylist[i];
        }
        return SumRMB;
    }

    public void BuyTrueButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        Debug.Log("BuyType:" + BuyType);
        PlayerInfo.GameUI.BuyPanel.SetActive(false);
        // The panel closes before the cost check. With 50 diamonds and BuyNum 60, error 1 appears
        // and nothing else changes; with BuyNum 40, 40 is deducted before the type's effect runs.
        if (PlayerInfo.NowRMB() >= BuyNum)
        {
            PlayerInfo.RMBChange(BuyNum * -1);
            switch (BuyType)
            {
                //加速酿酒
                case 1:
                    // Adds the selected pub's full CDTime through PubNumChange, using SelectPubID
                    // as written by the collider drag handler.
                    PlayerInfo.PubNumChange(PlayerInfo.SelectPubID, PlayerInfo.PubVauleList[PlayerInfo.SelectPubID].CDTime);
                    MainUI.ReSetMainPubUI();
                    break;

                //扩展武将背包
                case 2:

                    break;

                //重置英雄技能
                case 3:

                    // Calls ResetHeroSkill on the first roster entry and passes the hero at index
                    // NowSelectHero.
                    PlayerInfo.PlayerHeroList[0].ResetHeroSkill(PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero]);
                    break;

                //武将投降
                case 4:
                    // Surrender sets the HP of three battle heroes to 0, clears Battletouxiang and
                    // then asks BattleUpData to evaluate the end of the battle.
                    for (int i = 0; i < 3; i++)
                    {
                        PlayerInfo.BattleHeroList[i].HeroBattleNowHP = 0;
                    }
                    BattleUpData.Battletouxiang = 0;
                    BattleUpData.BattleOverState();
                    break;

                //补满体力
                case 5:
                    // Assigns stamina to MAXTiLi directly, then calls TiliChange with a zero
                    // change.
                    PlayerInfo.NowTiLi = PlayerInfo.MAXTiLi;
                    PlayerInfo.TiliChange(0);
                    break;

                case 6:
                    // Looks up BuyVaule1 in ReadXml.RewardID and grants it once on the first
                    // match, passing the first battle hero's ID and the first equipment bag
                    // entry's ID.
                    for (int i = 0; i < ReadXml.RewardID.Length; i++)
                    {
                        if (ReadXml.RewardID[i] == BuyVaule1)
                        {
                            PlayerInfo.GetReward.GetReward(BuyVaule1, PlayerInfo.BattleHeroList[0].HeroID, PlayerInfo.PlayerEquipBagList[0].EquipID);
                            return;
                        }
                    }
                    break;
            }
        }
        else
        {
            OpenError(1, 1, string.Empty);
        }
    }

    /// <summary>
    /// Cancelling spends nothing; for surrender, type 4, it resets Battletouxiang to 0 before the
    /// panel closes.
    /// </summary>
    public void ButFalseButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        switch (BuyType)
        {
            case 4:

                BattleUpData.Battletouxiang = 0;
                break;

            default:
                break;
        }


        PlayerInfo.GameUI.BuyPanel.SetActive(false);
    }

    /// <summary>
    /// LostBuyNum is the diamond cost, checked later against NowRMB; Vaule3 is used only in the
    /// text and is not stored.
    /// </summary>
    public static void OpenBuyTips(int TipsID, int LostBuyNum,int Vaule1,int Vaule2,string Vaule3)
    {
        PlayerInfo.GameUI.BuyPanel.transform.SetAsLastSibling();
        PlayerInfo.GameUI.BuyPanel.SetActive(true);
        BuyType = TipsID;
        BuyNum = LostBuyNum;
        BuyVaule1 = Vaule1;
        BuyVaule2 = Vaule2;
        switch (TipsID)
        {
            case 1:
                // Type 1 also shows LostBuyNum / 10 battles as an alternative, using integer
                // division, e.g. 35 diamonds shows 3.
                PlayerInfo.GameUI.BuyTipsText.text = "是否花费" + LostBuyNum +"钻石直接完成 ?\n（或进行" + LostBuyNum/10 +"次战斗可完成）";
                break;

            case 2:
                PlayerInfo.GameUI.BuyTipsText.text = "武将背包已满是否花费"+ LostBuyNum +"钻石扩展15个空位";
                break;

            case 3:
                PlayerInfo.GameUI.BuyTipsText.text = "是否花费" + LostBuyNum + "钻石重置英雄技能，技能数量不会改变";
                break;
            case 4:
                PlayerInfo.GameUI.BuyTipsText.text = "是否投降退出战斗";
                break;

            case 5:
                PlayerInfo.GameUI.BuyTipsText.text = "是否花费" + LostBuyNum + "钻石补满体力";
                break;

            case 6:
                // Type 6 text puts Vaule3 and then the stored BuyVaule2 before the count word.
                PlayerInfo.GameUI.BuyTipsText.text = "是否花费" + LostBuyNum + "钻石购" + Vaule3 + BuyVaule2 + "个";
                break;
        }
        // The game is saved as soon as the prompt opens, before the player answers.
        PlayerInfo.SaveGame.SaveButton();
    }
}
