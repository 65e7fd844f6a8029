/*
 * Shop tab handler in which ButtonID, set on each button instance, picks the list panel to show.
 * Each Open method first calls closeRechargePanel and then activates one list. Opening the general
 * or reward list also makes it MaskPanel's content, so MaskPanel's content follows whichever of
 * those two was opened last.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButton : MonoBehaviour
{
    /// <summary>
    /// With -1 or any value outside 1–4, ShopToggleButton only plays the click.
    /// </summary>
    public int ButtonID = -1;
    public void ShopToggleButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        switch (ButtonID)
        {
            case 1:
                OpenRechargePanel();
                break;

            case 2:
                OpenRechargeMonthPanel();
                break;

            case 3:
                OpenRechargeDayPanel();
				// Opening the daily tab also sets PlayerInfo.DayState to 1 after the panel is
				// shown.
				PlayerInfo.DayState = 1;
				break;
            case 4:
                OpenRechargeRewardPanel();
                break;
        }
    }

    public void OpenRechargePanel()
    {
        PlayerInfo.GameUI.ShopUIPanel.closeRechargePanel();
        PlayerInfo.GameUI.ShopUIPanel.MaskPanel.content = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.GetComponent<RectTransform>();
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.SetActive(true);
    }

    public void OpenRechargeMonthPanel()
    {
        PlayerInfo.GameUI.ShopUIPanel.closeRechargePanel();
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeMonthListPanl.SetActive(true);
    }

    public void OpenRechargeDayPanel()
    {
        PlayerInfo.GameUI.ShopUIPanel.closeRechargePanel();
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayListPanl.SetActive(true);
    }

    public void OpenRechargeRewardPanel()
    {
        PlayerInfo.GameUI.ShopUIPanel.closeRechargePanel();
        PlayerInfo.GameUI.ShopUIPanel.MaskPanel.content = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeRewardListPanl.GetComponent<RectTransform>();
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeRewardListPanl.SetActive(true);
    }
}
