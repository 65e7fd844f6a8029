/*
 * Builds one shop row per RechargeVaule entry, and later refreshes the text, button state and
 * reward display of every row held in the PlayerInfo shop lists. CreatRechargeObjUI instantiates
 * the ShopObjPanel prefab and parents it under a container chosen by RechargeType. It then caches
 * the row's child widgets and nests a hero-head widget and an equipment widget inside the reward
 * area. The refresh methods reach each row through the entry's RechargeObj, so that field must
 * hold the object CreatRechargeObjUI returned. ResetRechargeUI runs the regular, monthly and daily
 * passes and then ResetShop, and each pass calls RestReward to choose which reward widget is
 * visible. The daily pass also counts entries still on offer and feeds that count into the shop's
 * new-item markers.
 */
using UnityEngine;
using UnityEngine.UI;

public class RechargeObjUI : MonoBehaviour
{
    /// <summary>
    /// Cached references into one instantiated row, filled by CreatRechargeObjUI and read by the
    /// refresh methods through the properties at the end of the class.
    /// </summary>
    GameObject _RechargeObjPanel;
    Text _RechargeString;
    Text _RechargeNowState;
    GameObject _RechargeGetRewardObj;
    Button _RechargeGetRewardButton;
    Text _RechargeGetRewardText;
    GameObject _RechargeNewImage;
    GameObject _RechargeRewardPanel;
    GameObject _RechargeRewardImage;
    Image _RechargeRewardSprite;
    Text _RechargeNum;
    HeroHeadUI _Herohead;
    EquipUI _Equip;

/// <summary>
/// Creates and wires the row for one entry. RechargeType picks the parent container: 1 the recharge
/// list, 2 the month list, 3 the day list, 4 the item shop list, and 5 the day list plus an ad
/// button. Any other value leaves the panel unparented.
/// </summary>
public RechargeObjUI CreatRechargeObjUI(RechargeVaule RechargeVauleObj)
{

        RechargeObjUI RechargeObjUI = new RechargeObjUI();
      RechargeObjUI.RechargeObjPanel = GameObject.Instantiate(Resources.Load("Prefarbs/ShopObjPanel", typeof(GameObject))) as GameObject;
        switch(RechargeVauleObj.RechargeType)
        {
            case 1:
                RechargeObjUI.RechargeObjPanel.transform.parent = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeListPanl.transform;
                break;
            case 2:
                RechargeObjUI.RechargeObjPanel.transform.parent = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeMonthListPanl.transform;
                break;
             case 3:
                RechargeObjUI.RechargeObjPanel.transform.parent = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayListPanl.transform;
                break;
            case 4:
RechargeObjUI.RechargeObjPanel.transform.parent = PlayerInfo.GameUI.ShopOBJ.ShopTiemListPanel.transform;
                break;
            case 5:
                print("我要看广告！");
                RechargeObjUI.RechargeObjPanel.transform.parent = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayListPanl.transform;
                // Type 5 rows get a UnityAdsExample component on the reward button, and a click
                // calls its ShowRewardedAd. The purchase listener added further down goes on this
                // same button, so both listeners run on a click.
                RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton").gameObject.AddComponent<UnityAdsExample>();
                RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton").GetComponent<Button>().onClick.AddListener(() => RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton").GetComponent<UnityAdsExample>().ShowRewardedAd());
                break;
        }
        // Assigning transform.parent keeps the world position, so the local position and scale are
        // reset to put the row at the container origin at unit scale.
        RechargeObjUI.RechargeObjPanel.transform.localPosition = new Vector3(0, 0, 0);
        RechargeObjUI.RechargeObjPanel.transform.localScale = new Vector3(1, 1, 1);
        // Children are looked up by path. If a child in the prefab is renamed, Find returns null
        // and the chained GetComponent throws.
        RechargeObjUI.RechargeString = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeName").GetComponent<Text>();
        RechargeObjUI.RechargeNowState = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeState").GetComponent<Text>();
        RechargeObjUI.RechargeGetRewardObj = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton").gameObject;
        RechargeObjUI.RechargeNewImage = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton/NewImage").gameObject;
        RechargeObjUI.RechargeGetRewardButton = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton").GetComponent<Button>();
        RechargeObjUI.RechargeGetRewardText = RechargeObjUI.RechargeObjPanel.transform.Find("RechargeRewardButton/RechargeRewardText").GetComponent<Text>();
        RechargeObjUI.RechargeRewardPanel = RechargeObjUI.RechargeObjPanel.transform.Find("RewardImage").gameObject;
        RechargeObjUI.RechargeNum = RechargeObjUI.RechargeObjPanel.transform.Find("RewardImage/numText").GetComponent<Text>();
        RechargeObjUI.RechargeRewardImage = RechargeObjUI.RechargeObjPanel.transform.Find("RewardImage/Image").gameObject;
        RechargeObjUI.RechargeRewardSprite = RechargeObjUI.RechargeObjPanel.transform.Find("RewardImage/Image").GetComponent<Image>();

        // Both reward widgets are created for every row and placed in the reward area, and
        // RestReward later picks which one is shown. Their Toggle components are disabled so the
        // widgets only display and do not react as toggles.
        RechargeObjUI.Herohead = new HeroHeadUI();
        RechargeObjUI.Herohead = RechargeObjUI.Herohead.CreatHeroHeadUI();
        RechargeObjUI.Herohead.HeorHeadPanel.transform.parent = RechargeObjUI.RechargeRewardPanel.transform;
        RechargeObjUI.Herohead.HeorHeadPanel.transform.localPosition = new Vector3(2.7f, -5.3f, 0);
        RechargeObjUI.Herohead.HeorHeadPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        RechargeObjUI.Herohead.HeorHeadPanel.SetActive(true);
        RechargeObjUI.Herohead.HeorHeadPanel.GetComponent<Toggle>().enabled = false;

        RechargeObjUI.Equip = new EquipUI();
        RechargeObjUI.Equip = RechargeObjUI.Equip.CreatEquipUI();
        RechargeObjUI.Equip.EquipItemPanel.transform.parent = RechargeObjUI.RechargeRewardPanel.transform;
        RechargeObjUI.Equip.EquipItemPanel.transform.localPosition = new Vector3(2.7f, -4, 0);
        RechargeObjUI.Equip.EquipItemPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        RechargeObjUI.Equip.EquipItemPanel.SetActive(true);
        RechargeObjUI.Equip.EquipItemPanel.GetComponent<Toggle>().enabled = false;
        // The entry's ID and store product string are copied onto the button's RechargeObjVaule
        // component. The prefab must already carry that component, or the assignment fails on a
        // null reference.
        RechargeObjUI.RechargeGetRewardObj.GetComponent<RechargeObjVaule>().RechargeID = RechargeVauleObj.RechargeID;
        RechargeObjUI.RechargeGetRewardObj.GetComponent<RechargeObjVaule>().AppString = RechargeVauleObj.RechargeAppleShopID;
        // The lambda captures RechargeVauleObj, so each row's click purchases its own entry.
        RechargeObjUI.RechargeGetRewardObj.GetComponent<Button>().onClick.AddListener(() =>
       {
            print("nihaoa+++++++++++++++++");
           RechargeVauleObj.OnPurchaseClicked(RechargeVauleObj);
       });
        print(RechargeObjUI.RechargeGetRewardObj.name);
        return RechargeObjUI;

    }

    /// <summary>
    /// Refreshes every shop list and the shop's top-level new marker. DayNewNum is zeroed first and
    /// then set to the daily count. The marker shows when that count plus RechargeNewNum is above
    /// zero: for example 0 + 1 shows it and 0 + 0 hides it.
    /// </summary>
    public void ResetRechargeUI()
    {
        PlayerInfo.DayNewNum = 0;
        ResetResetRechargeUI();
        ResetResetRechargeMonthUI();
        PlayerInfo.DayNewNum = ResetResetRechargDayUI();
        if (PlayerInfo.DayNewNum + PlayerInfo.RechargeNewNum > 0)
        {
            PlayerInfo.GameUI.ShopNewMS.SetActive(true);
        }
        else
        {
            PlayerInfo.GameUI.ShopNewMS.SetActive(false);
        }
        ResetShop();
    }
    /// <summary>
    /// Resets each item-shop entry. It sets the title, picks the state text by RechargeFirstState
    /// (1 uses RechargeString, any other value RechargeFristString), enables the button with the
    /// purchase label, leaves the new marker hidden, and redraws the reward.
    /// </summary>
    public void ResetShop()
    {
        for (int i = 0; i < PlayerInfo.ShopList.Length; i++)
        {
            PlayerInfo.ShopList[i].RechargeObj.RechargeString.text = PlayerInfo.ShopList[i].RechargeTitleString;
            if (PlayerInfo.ShopList[i].RechargeFirstState == 1)
            {
                PlayerInfo.ShopList[i].RechargeObj.RechargeNowState.text = PlayerInfo.ShopList[i].RechargeString;
            }
            else
            {
                PlayerInfo.ShopList[i].RechargeObj.RechargeNowState.text = PlayerInfo.ShopList[i].RechargeFristString;

            }
            PlayerInfo.ShopList[i].RechargeObj.RechargeGetRewardButton.interactable = true;
            PlayerInfo.ShopList[i].RechargeObj.RechargeNewImage.SetActive(true);
            PlayerInfo.ShopList[i].RechargeObj.RechargeGetRewardText.text = "购买";
            PlayerInfo.ShopList[i].RechargeObj.RechargeNewImage.SetActive(false);
            RestReward(PlayerInfo.ShopList[i]);

        }
    }

    /// <summary>
    /// Refreshes the daily entries and returns how many still show the new marker. Each entry
    /// starts counted as available and its marker on. The checks below subtract one for each
    /// matching purchase record.
    /// </summary>
    public int ResetResetRechargDayUI()
    {
        int _NumNews = 0;
        for (int i = 0; i < PlayerInfo.RechargeDayVauleList.Length; i++)
        {
            PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeString.text = PlayerInfo.RechargeDayVauleList[i].RechargeTitleString;
            if (PlayerInfo.RechargeDayVauleList[i].RechargeFirstState == 1)
            {
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeDayVauleList[i].RechargeString;
            }
            else
            {
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeDayVauleList[i].RechargeFristString;

            }
            PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = true;
            PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(true);
            PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardText.text = "购买";
            PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(true);
            _NumNews++;
            // RechargeDayState and RechargeDayTime are read at the same index j, so
            // RechargeDayTime must be at least as long as RechargeDayState. A record whose ID
            // matches and whose count is above zero marks the entry as bought today.
            for (int j = 0; j < PlayerInfo.RechargeDayState.Length; j++)
            {
                if (PlayerInfo.RechargeDayState[j] == PlayerInfo.RechargeDayVauleList[i].RechargeID && PlayerInfo.RechargeDayTime[j] > 0)
                {

                    PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = false;
                    PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardText.text = "今日已购";
                    PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(false);
                    _NumNews--;
                }
            }
            // Type 5 entries are reset to an enabled button with the watch label and the marker
            // on. A matching record with a count of 5 or more then disables them with the
            // out-of-uses label.
            if(PlayerInfo.RechargeDayVauleList[i].RechargeType ==5)
            {
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = true;
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(true);
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardText.text = "观看";
                for (int j = 0; j < PlayerInfo.RechargeDayState.Length; j++)
                {
                    if (PlayerInfo.RechargeDayState[j] == PlayerInfo.RechargeDayVauleList[i].RechargeID && PlayerInfo.RechargeDayTime[j] >= 5)
                    {

                        PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = false;
                        PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeGetRewardText.text = "次数用尽";
                        PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(false);
                        _NumNews--;
                    }
                }
            }
            RestReward(PlayerInfo.RechargeDayVauleList[i]);

        }
        // The day tab's marker follows the count computed above.
        if (_NumNews > 0)
        {
            PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayNew.SetActive(true);
        }
        else
        {
            PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayNew.SetActive(false);
        }

        // When DayState is 1, every daily marker is hidden and 0 is returned, regardless of the
        // count computed above.
        if (PlayerInfo.DayState == 1)
        {
            for (int i = 0; i < PlayerInfo.RechargeDayVauleList.Length; i++)
            {
                PlayerInfo.RechargeDayVauleList[i].RechargeObj.RechargeNewImage.SetActive(false);
            }
            PlayerInfo.GameUI.ShopUIPanel.ShopRechargeDayNew.SetActive(false);
            _NumNews = 0;
        }

        return _NumNews;
    }

    /// <summary>
    /// Applies the same reset as ResetShop to the monthly list.
    /// </summary>
    public void ResetResetRechargeMonthUI()
    {
        for (int i = 0; i < PlayerInfo.RechargeMonthVauleList.Length; i++)
        {
            PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeString.text = PlayerInfo.RechargeMonthVauleList[i].RechargeTitleString;
            if (PlayerInfo.RechargeMonthVauleList[i].RechargeFirstState == 1)
            {
                PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeMonthVauleList[i].RechargeString;
            }
            else
            {
                PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeMonthVauleList[i].RechargeFristString;

            }
            PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = true;
            PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeNewImage.SetActive(true);
            PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeGetRewardText.text = "购买";
            PlayerInfo.RechargeMonthVauleList[i].RechargeObj.RechargeNewImage.SetActive(false);
            RestReward(PlayerInfo.RechargeMonthVauleList[i]);

        }

    }

    /// <summary>
    /// Applies the same reset as ResetShop to the regular recharge list.
    /// </summary>
    public void ResetResetRechargeUI()
    {
        for (int i = 0; i < PlayerInfo.RechargeVauleList.Length; i++)
        {
            PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeString.text = PlayerInfo.RechargeVauleList[i].RechargeTitleString;
            if (PlayerInfo.RechargeVauleList[i].RechargeFirstState == 1)
            {
                PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeVauleList[i].RechargeString;
            }
            else
            {
                PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeNowState.text = PlayerInfo.RechargeVauleList[i].RechargeFristString;

            }
            PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeGetRewardButton.interactable = true;
            PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeNewImage.SetActive(true);
            PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeGetRewardText.text = "购买";
            PlayerInfo.RechargeVauleList[i].RechargeObj.RechargeNewImage.SetActive(false);
            RestReward(PlayerInfo.RechargeVauleList[i]);

        }
    }

    /// <summary>
    /// Shows the reward for one entry. The reward ID is RechargeRewardID when RechargeFirstState is
    /// 1, otherwise RechargeFirstRewardID. That ID is matched against ReadXml.RewardID, and
    /// RewardType at the matching index picks the display. Types 1, 2 and 5 show the plain icon
    /// with a number, 3 shows the hero head, and 4 shows the equipment widget. With no matching ID,
    /// or a type outside 1 to 5, the widgets keep their previous state.
    /// </summary>
    public void RestReward(RechargeVaule Obj)
    {
        for (int i = 0; i < ReadXml.RewardID.Length; i++)
        {
            int RID = 0;
            if (Obj.RechargeFirstState == 1)
            {
                RID = Obj.RechargeRewardID;
            }
            else
            {
                RID = Obj.RechargeFirstRewardID;
            }

            // Every matching index is applied in turn, so if an ID appears more than once, the
            // last match decides what is shown.
            if (RID == ReadXml.RewardID[i])
            {

                switch (ReadXml.RewardType[i])
                {
                    case 1:
                        Obj.RechargeObj.Equip.EquipItemPanel.SetActive(false);
                        Obj.RechargeObj.Herohead.HeorHeadPanel.SetActive(false);
                        Obj.RechargeObj.RechargeRewardImage.SetActive(true);
                        Obj.RechargeObj.RechargeRewardSprite.overrideSprite = Resources.Load("ui/zuanshi", typeof(Sprite)) as Sprite;
                        // SetNativeSize sizes the icon to the sprite's own pixel size.
                        Obj.RechargeObj.RechargeRewardSprite.SetNativeSize();
                        Obj.RechargeObj.RechargeNum.text = ReadXml.RewardVaule1[i].ToString();
                        break;
                    case 2:
                        Obj.RechargeObj.Equip.EquipItemPanel.SetActive(false);
                        Obj.RechargeObj.Herohead.HeorHeadPanel.SetActive(false);
                        Obj.RechargeObj.RechargeRewardImage.SetActive(true);
                        Obj.RechargeObj.RechargeRewardSprite.overrideSprite = Resources.Load("ui/tili2", typeof(Sprite)) as Sprite;
                        Obj.RechargeObj.RechargeRewardSprite.SetNativeSize();
                        // After native sizing, the icon object is shrunk to 0.3 scale.
                        Obj.RechargeObj.RechargeRewardImage.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                        Obj.RechargeObj.RechargeNum.text = ReadXml.RewardVaule1[i].ToString();
                        break;
                    case 3:
                        Obj.RechargeObj.Equip.EquipItemPanel.SetActive(false);
                        Obj.RechargeObj.RechargeRewardImage.SetActive(false);
                        Obj.RechargeObj.RechargeNum.text = string.Empty;
                        Obj.RechargeObj.Herohead.HeorHeadPanel.SetActive(true);
                        // The hero widget is filled by the game UI's ResetHeroHeadPanel with the
                        // entry's HeroReward and ID. The count text is cleared because no number
                        // goes with it.
                        PlayerInfo.GameUI.ResetHeroHeadPanel(0, 0, 0, Obj.HeroReward, Obj.RechargeID, Obj.RechargeObj.Herohead);

                        break;
                    case 4:
                        Obj.RechargeObj.Equip.EquipItemPanel.SetActive(true);
                        Obj.RechargeObj.RechargeRewardImage.SetActive(false);
                        Obj.RechargeObj.RechargeNum.text = string.Empty;
                        Obj.RechargeObj.Herohead.HeorHeadPanel.SetActive(false);
                        // The equipment widget is redrawn from the entry's EquipReward.
                        Obj.RechargeObj.Equip.ResetEquipUI(Obj.RechargeObj.Equip, Obj.EquipReward);
                        break;
                    case 5:
                        Obj.RechargeObj.Equip.EquipItemPanel.SetActive(false);
                        Obj.RechargeObj.Herohead.HeorHeadPanel.SetActive(false);
                        Obj.RechargeObj.RechargeRewardImage.SetActive(true);
                        // The item icon path is built from RewardVaule1: for example, 3 gives
                        // ItemIcon/Pub3. RewardVaule2 is shown as the count, and the icon is drawn
                        // at half scale.
                        Obj.RechargeObj.RechargeRewardSprite.overrideSprite = Resources.Load("ItemIcon/Pub" + ReadXml.RewardVaule1[i], typeof(Sprite)) as Sprite;
                        Obj.RechargeObj.RechargeRewardSprite.SetNativeSize();
                        Obj.RechargeObj.RechargeRewardImage.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                        Obj.RechargeObj.RechargeNum.text = ReadXml.RewardVaule2[i].ToString();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Plain get/set wrappers over the cached fields. CreatRechargeObjUI sets them, and the refresh
    /// methods read them.
    /// </summary>
    public GameObject RechargeObjPanel
    {
        set { _RechargeObjPanel = value; }
        get { return _RechargeObjPanel; }
    }

    public Text RechargeString
    {
        set { _RechargeString = value; }
        get { return _RechargeString; }
    }
    public Text RechargeNowState
    {
        set { _RechargeNowState = value; }
        get { return _RechargeNowState; }
    }
    public GameObject RechargeGetRewardObj
    {
        set { _RechargeGetRewardObj = value; }
        get { return _RechargeGetRewardObj; }
    }

    public Button RechargeGetRewardButton
    {
        set { _RechargeGetRewardButton = value; }
        get { return _RechargeGetRewardButton; }
    }

    public Text RechargeGetRewardText
    {
        set { _RechargeGetRewardText = value; }
        get { return _RechargeGetRewardText; }
    }
    public GameObject RechargeNewImage
    {
        set { _RechargeNewImage = value; }
        get { return _RechargeNewImage; }
    }

    public GameObject RechargeRewardPanel
    {
        set { _RechargeRewardPanel = value; }
        get { return _RechargeRewardPanel; }
    }

    public GameObject RechargeRewardImage
    {
        set { _RechargeRewardImage = value; }
        get { return _RechargeRewardImage; }
    }

    public Image RechargeRewardSprite
    {
        set { _RechargeRewardSprite = value; }
        get { return _RechargeRewardSprite; }
    }

    public Text RechargeNum
    {
        set { _RechargeNum = value; }
        get { return _RechargeNum; }
    }

    public HeroHeadUI Herohead
    {
        set { _Herohead = value; }
        get { return _Herohead; }
    }
    public EquipUI Equip
    {
        set { _Equip = value; }
        get { return _Equip; }
    }

}
