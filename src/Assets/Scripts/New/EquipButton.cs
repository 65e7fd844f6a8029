/*
 * Manages the equipment bag: selecting slots, plus a two-press recovery mode that turns marked
 * equipment into rewards. EquipToggle selects an item and, while PlayerInfo.EquipSellState is 1,
 * marks or unmarks it through EquipSellType 1. SellEquip enters recovery mode on the first press.
 * On the second press it removes every marked item from heroes and from the bag, rolls rewards
 * into PlayerInfo.PubListNum and saves. ExitSellEquip leaves the mode and clears the marks.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipButton : MonoBehaviour
{
    //装备按钮，脚本
    public void EquipToggle()
    {
        //装备按钮状态改变时执行此方法
        if (this.GetComponent<UGUIDrag>().UID < 0)
        {
            //判断为空格子时强制取消选中
            if (this.GetComponent<Toggle>())
            {
                this.GetComponent<Toggle>().isOn = false;
            }
        }
        else
        {
            //判断为不是空格子时获取传入的编号
            if (this.GetComponent<Toggle>().isOn)
            {
                // Only a change to on is handled here. In recovery mode a value of 1 becomes 0,
                // and any other value becomes 1.
                if (PlayerInfo.EquipSellState == 1)
                {
                    if (PlayerInfo.PlayerEquipBagList[this.GetComponent<UGUIDrag>().BagID].EquipSellType == 1)
                    {
                        PlayerInfo.PlayerEquipBagList[this.GetComponent<UGUIDrag>().BagID].EquipSellType = 0;
                    }
                    else
                    {
                        PlayerInfo.PlayerEquipBagList[this.GetComponent<UGUIDrag>().BagID].EquipSellType = 1;
                    }
                }
                // The bag index, not the item UID, is stored as the current selection.
                PlayerInfo.NowSelectEquip = this.GetComponent<UGUIDrag>().BagID;
                PlayerInfo.GameUI.ReSetEquipBagePanel();
            }
        }

    }

    public void SellEquip()
    {
        if (PlayerInfo.EquipSellState == 1)
        {
            PlayerInfo.EquipSellState = 0;
            PlayerInfo.GameUI.EquipExitRecoverButton.SetActive(false);
            PlayerInfo.GameUI.EquipRecoverButtonText.text = "回收装备";
            int num = 0;
            // Each marked item is first cleared from every equipment slot whose EquipUID matches,
            // on any hero with HeroUID above -1. Its bag entry is then replaced by an empty
            // EquipVaule.
            for (int i = 0; i < PlayerInfo.PlayerEquipBagList.Length; i++)
            {
                if (PlayerInfo.PlayerEquipBagList[i].EquipSellType == 1)
                {
                    for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)
                    {
                        if (PlayerInfo.PlayerHeroList[j].HeroUID > -1)
                        {
                            for (int k = 0; k < PlayerInfo.PlayerHeroList[j].EquipListBagID.Length; k++)
                            {
                                if (PlayerInfo.PlayerHeroList[j].EquipListBagID[k].EquipUID == PlayerInfo.PlayerEquipBagList[i].EquipUID)
                                {
                                    PlayerInfo.PlayerHeroList[j].EquipListBagID[k] = new EquipVaule();
                                }
                            }
                        }
                    }
                    PlayerInfo.PlayerEquipBagList[i] = new EquipVaule();
                    num++;
                }
            }
            int[] RewardList = new int[12];
            for (int i = 0; i < RewardList.Length; i++)
            {
                RewardList[i] = 0;
            }
            // Each recovered item gives 5 draws, and each draw adds 1 to a slot chosen by
            // RandomNum.Random(0, 10). Recovering 2 items adds 10 points in total across the
            // 12-entry list.
            for (int i = 0; i < num * 5; i++)
            {
                RewardList[PlayerInfo.RandomNum.Random(0, 10)]++;
            }
            for (int i = 0; i < RewardList.Length; i++)
            {
                // Rewards are added by index into PubListNum for entries 0 to 11.
                PlayerInfo.PubListNum[i] += RewardList[i];
            }
            // With nothing marked, the list stays all zero and only error 36 is shown; nothing is
            // saved.
            if (num == 0)
            {
                TipsButton.OpenError(36, 1, string.Empty);
            }
            else
            {

                PlayerInfo.GameUI.RewardUIPanel.ResetRewardUI(RewardList);
                PlayerInfo.AotuSound.AotuSound(2);
                PlayerInfo.GameUI.RewardUIPanel.RewardPanel.SetActive(true);
                // The selected hero's battle attributes are recomputed because recovered items may
                // have been removed from that hero.
                PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].ResetHeroBattleAttribute();
                PlayerInfo.GameUI.ReSetEquipBagePanel();
                PlayerInfo.SaveGame.SaveButton();
            }



        }
        else
        {
            // First press: enter recovery mode, show the exit button and relabel this button as
            // the confirm button.
            PlayerInfo.GameUI.EquipExitRecoverButton.SetActive(true);
            PlayerInfo.EquipSellState = 1;
            PlayerInfo.GameUI.EquipRecoverButtonText.text = "确定";
            PlayerInfo.GameUI.ReSetEquipBagePanel();
        }

    }
    public void ExitSellEquip()
    {
        PlayerInfo.EquipSellState = 0;
        PlayerInfo.GameUI.EquipRecoverButtonText.text = "回收装备";
        for(int i=0;i<PlayerInfo.PlayerEquipBagList.Length;i++)
        {
            if(PlayerInfo.PlayerEquipBagList[i].EquipSellType ==1)
            {
                // Marks are reset to -1 rather than 0; EquipToggle treats any value but 1 as
                // unmarked.
                PlayerInfo.PlayerEquipBagList[i].EquipSellType = -1;
            }
        }
        PlayerInfo.GameUI.ReSetEquipBagePanel();
        PlayerInfo.GameUI.EquipExitRecoverButton.SetActive(false);
    }
}
