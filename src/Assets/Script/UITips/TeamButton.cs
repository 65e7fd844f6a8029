/*
 * Team panel handlers. Closing the panel hides it, sets NowUIID to -1, refreshes the main pub view
 * and triggers tutorial state 5. The arrow buttons page through the hero and equipment bags.
 * Paging wraps between page 1 and PlayerHeroList.Length / 15.
 */
using UnityEngine;

public class TeamButton : MonoBehaviour {

    public void CloseTeamPanel()
    {
        PlayerInfo.GameUI.TeamPanel.SetActive(false);
        PlayerInfo.NowUIID = -1;
        MainUI.ReSetMainPubUI();
        PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(5);
        PlayerInfo.AotuSound.AotuSound(1);
    }

    public void RightButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.BagPageID++;
        // Integer division sets the last page: 45 heroes give 3 pages, so page 3 goes to 1. With
        // fewer than 15 heroes the limit is 0, so the page returns to 1 on every press.
        if (PlayerInfo.BagPageID > (PlayerInfo.PlayerHeroList.Length / 15))
        {
            PlayerInfo.BagPageID = 1;
        }
        PlayerInfo.GameUI.ReSetTeamPanel();
    }

    public void LeftButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.BagPageID--;
        if (PlayerInfo.BagPageID <= 0)
        {
            // Going left from page 1 wraps to the last page, which is 0 when the list has fewer
            // than 15 entries.
            PlayerInfo.BagPageID = (PlayerInfo.PlayerHeroList.Length / 15);
        }
        PlayerInfo.GameUI.ReSetTeamPanel();
    }
    public void EquipRightButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.EquipBagPageID++;
        // The equipment page count is also taken from PlayerHeroList.Length, with the same wrap as
        // the hero pages.
        if (PlayerInfo.EquipBagPageID > (PlayerInfo.PlayerHeroList.Length / 15))
        {
            PlayerInfo.EquipBagPageID = 1;
        }
        PlayerInfo.GameUI.ReSetEquipBagePanel();
    }

    public void EquipLeftButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.EquipBagPageID--;
        if (PlayerInfo.EquipBagPageID <= 0)
        {
            PlayerInfo.EquipBagPageID = (PlayerInfo.PlayerHeroList.Length / 15);
        }
        PlayerInfo.GameUI.ReSetEquipBagePanel();
    }
}
