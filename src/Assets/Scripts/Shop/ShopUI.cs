/*
 * Builds the shop window from a prefab under the scene's Canvas. It keeps handles to the four
 * recharge list panels, the four tab toggles that switch between them, the two NewImage badges and
 * the scroll view. CreatShopUIPanel is a factory: it is called on one instance and returns a
 * second, filled instance, which other code reaches as PlayerInfo.GameUI.ShopUIPanel.
 * closeRechargePanel acts on that shared instance, not on this one, and hides every list panel so
 * a caller can then show a single one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopUI : MonoBehaviour
{
    GameObject _ShopMainPanel;
    GameObject _ShopRechargeListPanl;
    GameObject _ShopRechargeMonthListPanl;
    GameObject _ShopRechargeDayListPanl;
    GameObject _ShopRechargeRewardListPanl;
    Toggle _ShopRechargButton;
    Toggle _ShopRechargeMonthListButton;
    Toggle _ShopRechargeDayListButton;
    Toggle _ShopRechargeRewardButton;
    GameObject _ShopRechargeDayNew;
    GameObject _ShopRechargRewardNew;
    ScrollRect _MaskPanel;

    /// <summary>
    /// Each child is looked up by a fixed path in the prefab. If a child is renamed, Find returns
    /// null and the GetComponent or .gameObject call after it throws.
    /// </summary>
    public ShopUI CreatShopUIPanel()
    {
        ShopUI Temp = new ShopUI();


        Temp.ShopMainPanel = Instantiate(Resources.Load("Prefarbs/ShopPanel", typeof(GameObject)) as GameObject);
        Temp.MaskPanel = Temp.ShopMainPanel.transform.Find("MaskPanel").GetComponent<ScrollRect>();
        // Setting transform.parent keeps the world transform, so the next two lines reset local
        // scale to 1 and local position to the Canvas origin.
        Temp.ShopMainPanel.transform.parent = GameObject.Find("Canvas").transform;
        Temp.ShopMainPanel.transform.localScale = new Vector3(1f, 1f, 1f);
        Temp.ShopMainPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        // The four list panels sit under MaskPanel, the ScrollRect found above. The tab toggles
        // and their NewImage badges sit directly under the root.
        Temp.ShopRechargeListPanl = Temp.ShopMainPanel.transform.Find("MaskPanel/RechargePanel").gameObject;
        Temp.ShopRechargeRewardListPanl = Temp.ShopMainPanel.transform.Find("MaskPanel/RechargeRewardPanel").gameObject;
        Temp.ShopRechargeMonthListPanl = Temp.ShopMainPanel.transform.Find("MaskPanel/RechargeMonthPanel").gameObject;
        Temp.ShopRechargeDayListPanl = Temp.ShopMainPanel.transform.Find("MaskPanel/RechargeDayPanel").gameObject;
        Temp.ShopRechargButton = Temp.ShopMainPanel.transform.Find("RechargeButton").GetComponent<Toggle>();
        Temp.ShopRechargeMonthListButton = Temp.ShopMainPanel.transform.Find("RechargeMonthButton").GetComponent<Toggle>();
        Temp.ShopRechargeDayListButton = Temp.ShopMainPanel.transform.Find("RechargeDayButton").GetComponent<Toggle>();
        Temp.ShopRechargeRewardButton = Temp.ShopMainPanel.transform.Find("RechargeRewardButton").GetComponent<Toggle>();
        Temp.ShopRechargeDayNew = Temp.ShopMainPanel.transform.Find("RechargeDayButton/NewImage").gameObject;
        Temp.ShopRechargRewardNew = Temp.ShopMainPanel.transform.Find("RechargeRewardButton/NewImage").gameObject;
        // The window starts hidden, and the returned instance is what callers activate through
        // ShopMainPanel.
        Temp.ShopMainPanel.SetActive(false);
        return Temp;
    }

    /// <summary>
    /// Works through PlayerInfo.GameUI.ShopUIPanel, whichever instance it is called on, so a button
    /// wired to any ShopUI component hides the panels of the shared window.
    /// </summary>
    public void closeRechargePanel()
    {///当显示界面显示不在对应的界面的时候关掉
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeRewardListPanl.SetActive(false);
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeMonthListPanl.SetActive(false);
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayListPanl.SetActive(false);
        PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.SetActive(false);
    }
    /// <summary>
    /// The properties below are plain get/set wrappers over the fields; the factory fills them and
    /// nothing here checks them.
    /// </summary>
    public GameObject ShopMainPanel
    {
        set { _ShopMainPanel = value; }
        get { return _ShopMainPanel; }
    }

    public GameObject ShopRechargeListPanl
    {
        set { _ShopRechargeListPanl = value; }
        get { return _ShopRechargeListPanl; }
    }

    public GameObject ShopRechargeRewardListPanl
    {
        set { _ShopRechargeRewardListPanl = value; }
        get { return _ShopRechargeRewardListPanl; }
    }

    public GameObject ShopRechargeMonthListPanl
    {
        set { _ShopRechargeMonthListPanl = value; }
        get { return _ShopRechargeMonthListPanl; }
    }

    public GameObject ShopRechargeDayListPanl
    {
        set { _ShopRechargeDayListPanl = value; }
        get { return _ShopRechargeDayListPanl; }
    }

    public Toggle ShopRechargButton
    {
        set { _ShopRechargButton = value; }
        get { return _ShopRechargButton; }
    }

    public Toggle ShopRechargeMonthListButton
    {
        set { _ShopRechargeMonthListButton = value; }
        get { return _ShopRechargeMonthListButton; }
    }

    public Toggle ShopRechargeDayListButton
    {
        set { _ShopRechargeDayListButton = value; }
        get { return _ShopRechargeDayListButton; }
    }

    public Toggle ShopRechargeRewardButton {
        set { _ShopRechargeRewardButton = value; }
        get { return _ShopRechargeRewardButton; }
    }

    public GameObject ShopRechargeDayNew {
        set { _ShopRechargeDayNew = value; }
        get { return _ShopRechargeDayNew; }
    }

    public ScrollRect MaskPanel {
        set { _MaskPanel = value; }
        get { return _MaskPanel; }
    }

    public GameObject ShopRechargRewardNew {
        set { _ShopRechargRewardNew = value; }
        get { return _ShopRechargRewardNew; }
    }
}
