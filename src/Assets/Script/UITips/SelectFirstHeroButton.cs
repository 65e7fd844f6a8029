/*
 * Confirms the first-hero choice. It finds the picker panel whose UGUIDrag UID equals
 * PlayerInfo.SelectFirstHeroID and puts that hero into the first roster slot with HeroID -1. It
 * gives the hero a UID from HeroSumNum, hides the picker and starts tutorial group 2 at step 1.
 * Nothing happens if no panel matches or the roster has no empty slot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectFirstHeroButton : MonoBehaviour {

    public void TrueButton() {
        for (int i = 0; i < PlayerInfo.GameUI.SlectFristHeroUIObj.HeroPanelList.Length; i++) {
			if(PlayerInfo.GameUI.SlectFristHeroUIObj.HeroPanelList[i].HeorHeadPanel.GetComponent<UGUIDrag>().UID == PlayerInfo.SelectFirstHeroID)
			{
                for (int k = 0; k < PlayerInfo.PlayerHeroList.Length; k++)
                {
                    if (PlayerInfo.PlayerHeroList[k].HeroID == -1)
                    {
                        PlayerInfo.PlayerHeroList[k] = PlayerInfo.GameUI.SlectFristHeroUIObj.HeroList[i];
                        // HeroSumNum is a running counter that is incremented right after use, so
                        // each hero added this way gets a distinct UID.
                        PlayerInfo.PlayerHeroList[k].HeroUID = PlayerInfo.HeroSumNum;
                        PlayerInfo.PlayerHeroList[k].EquipListType[0] = 3;
                        PlayerInfo.HeroSumNum++;

                        PlayerInfo.GameUI.SlectFristHeroUIObj.SelectFristHeroPanel.SetActive(false);

                        PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(2, 1);

                        return;
                    }
                }
            }
            
        }
    }
}
