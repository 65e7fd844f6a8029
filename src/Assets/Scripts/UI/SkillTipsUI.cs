/*
 * Skill tooltip. CreateSkillTipsUI instantiates the SkillTips prefab and caches its texts and
 * icon, and RessetSkillUI fills them from a Skill. RessetSkillUI and CloseTipsUI act on the shared
 * PlayerInfo.GameUI.SkillTipsUIPanel, not on this instance. SkillUI.OpenTipsUI activates that
 * panel and then calls RessetSkillUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillTipsUI : MonoBehaviour {

    private GameObject _SKillTipsPanel;
    private Text _SKillPowerText;
    private Text _SKillTimeCDText;
    private Text _SKillNameText;
    private Text _SKillStringText;
    private Text _SKillUseTypeText;
    private Text _SKillATKTypeText;
    private Image _SKillIcon;

    //创建技能说明Tips
    public SkillTipsUI CreateSkillTipsUI()
    {
        // Unlike the other windows, the tooltip gets no parent, scale reset or hiding here; those
        // are left to the code that holds the returned instance.
        SkillTipsUI Temp = new SkillTipsUI();
        Temp.SKillTipsPanel = GameObject.Instantiate(Resources.Load("Prefarbs/SkillTips", typeof(GameObject)) as GameObject);
        Temp.SKillPowerText = Temp.SKillTipsPanel.transform.Find("SkillPowerPanel/SkillVaule").GetComponent<Text>();
        Temp.SKillTimeCDText = Temp.SKillTipsPanel.transform.Find("SkillTimeCD/SkillTimeCDVaule").GetComponent<Text>();
        Temp.SKillNameText = Temp.SKillTipsPanel.transform.Find("SkillPanel/SkillName").GetComponent<Text>();
        Temp.SKillStringText = Temp.SKillTipsPanel.transform.Find("SkillSTRTextPanel/SkillStringText").GetComponent<Text>();
        Temp.SKillUseTypeText = Temp.SKillTipsPanel.transform.Find("SkillUseTypePanel/SkillUseTypeText").GetComponent<Text>();
        Temp.SKillATKTypeText = Temp.SKillTipsPanel.transform.Find("SkillATKTypePanel/SkillATKTypeText").GetComponent<Text>();
        Temp.SKillIcon = Temp.SKillTipsPanel.transform.Find("SkillPanel/SkillImage").GetComponent<Image>();
        return Temp;
    }

    public void RessetSkillUI(Skill SkillObj)
    {
        // Moving the tooltip to the last sibling draws it above the other children of its parent.
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillTipsPanel.transform.SetAsLastSibling();
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillPowerText.text = SkillObj.SkillPower.ToString();
        // The cooldown is divided by 1000, so 2500 shows as "2.5". A value of -1 shows as "0"
        // instead of "-0.001".
        if (SkillObj.SkillCD != -1)
        {
            PlayerInfo.GameUI.SkillTipsUIPanel.SKillTimeCDText.text = (SkillObj.SkillCD / 1000f).ToString();
        }
        else
        {
            PlayerInfo.GameUI.SkillTipsUIPanel.SKillTimeCDText.text = "0";
        }
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillNameText.text = SkillObj.SkillName;
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillStringText.text = SkillObj.SkillString;
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillUseTypeText.text = SkillObj.GetSkillUseType(SkillObj.SkillUseType);
        // The attack type text is resolved through the first hero in PlayerHeroList, whichever
        // hero owns the skill, so that list must hold at least one hero.
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillATKTypeText.text = PlayerInfo.PlayerHeroList[0].GetATKState(SkillObj.SkillATKType);
        // SkillImage is a Resources path. If nothing loads there, the cast yields null and the
        // Image falls back to its own sprite.
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillIcon.overrideSprite = Resources.Load(SkillObj.SkillImage, typeof(Sprite)) as Sprite;
    }

    /// <summary>
    /// Only hides the panel; the texts keep their values until the next RessetSkillUI.
    /// </summary>
    public void CloseTipsUI(){
        PlayerInfo.GameUI.SkillTipsUIPanel.SKillTipsPanel.SetActive(false);
    }
    public GameObject SKillTipsPanel
    {
        set { _SKillTipsPanel = value; }
        get { return _SKillTipsPanel; }
    }

    public Text SKillPowerText
    {
        set { _SKillPowerText = value; }
        get { return _SKillPowerText; }
    }

    public Text SKillTimeCDText
    {
        set { _SKillTimeCDText = value; }
        get { return _SKillTimeCDText; }
    }

    public Text SKillNameText
    {
        set { _SKillNameText = value; }
        get { return _SKillNameText; }
    }

    public Text SKillStringText
    {
        set { _SKillStringText = value; }
        get { return _SKillStringText; }
    }

    public Text SKillUseTypeText
    {
        set { _SKillUseTypeText = value; }
        get { return _SKillUseTypeText; }
    }

    public Text SKillATKTypeText
    {
        set { _SKillATKTypeText = value; }
        get { return _SKillATKTypeText; }
    }

    public Image SKillIcon
    {
        set { _SKillIcon = value; }
        get { return _SKillIcon; }
    }
}
