/*
 * One skill button, used both for a hero's current skills and for a skill list. A SkillType of 1
 * opens the tooltip on click, and any other value makes the click select the skill for the hero.
 * OpenTipsUI reads HeroID, SkillListID and SkillType through GetComponent on the clicked object.
 * For that reason ResetSkillUI writes them to the SkillUI component on the prefab rather than to
 * the returned wrapper.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillUI : MonoBehaviour {

    private GameObject _SkillPanel;
    private Image _SkillImage;
    private Text _SkillName;
    private Image _SkillTimeCD;
    public int SkillType ;
    public int HeroID;
    public int SkillID;
    public int SkillListID;

    //创建SkillUI
    public SkillUI CreatSkillUI(int SkillType,int SkillID,int HeroID)
    {
        // The factory stores SkillType on the returned wrapper but SkillID and HeroID on the
        // prefab's SkillUI component. ResetSkillUI later writes all four IDs to the component.
        SkillUI Temp = new SkillUI();
        Temp.SkillPanel = GameObject.Instantiate(Resources.Load("Prefarbs/SkillPanel", typeof(GameObject)) as GameObject);
        Temp.SkillImage = Temp.SkillPanel.transform.Find("SkillImage").GetComponent<Image>();
        Temp.SkillName = Temp.SkillPanel.transform.Find("SkillName").GetComponent<Text>();
        Temp.SkillTimeCD = Temp.SkillPanel.transform.Find("SkillCD").GetComponent<Image>();
        Temp.SkillType = SkillType;
        Temp.SkillPanel.GetComponent<SkillUI>().SkillID = SkillID;
        Temp.SkillPanel.GetComponent<SkillUI>().HeroID = HeroID;
        return Temp;
    }

    //当为当前技能时，显示当前技能
    public void ResetSkillUI(SkillUI SkillUIObj,int HeroSkillListID,Skill SkillObj,int HeroID,int SkillType)
    {
        // HeroSkillListID is stored as SkillListID, the index into the hero's SkillList that
        // OpenTipsUI uses.
        SkillUIObj.SkillPanel.GetComponent<SkillUI>().SkillType = SkillType;
        SkillUIObj.SkillPanel.GetComponent<SkillUI>().SkillID = SkillObj.SkillID;
        SkillUIObj.SkillPanel.GetComponent<SkillUI>().HeroID = HeroID;
        SkillUIObj.SkillPanel.GetComponent<SkillUI>().SkillListID = HeroSkillListID;
        SkillUIObj.SkillName.text = SkillObj.SkillName;
        SkillUIObj.SkillImage.overrideSprite = Resources.Load(SkillObj.SkillImage, typeof(Sprite)) as Sprite;
    }
    //打开技能TIPS界面
    public void OpenTipsUI()
    {
        // HeroID indexes PlayerHeroList and SkillListID indexes that hero's SkillList, so both
        // must be in range when the button is clicked.
        if (this.GetComponent<SkillUI>().SkillType == 1)
        {//点击的是技能的时候
            PlayerInfo.GameUI.SkillTipsUIPanel.SKillTipsPanel.SetActive(true);
            PlayerInfo.GameUI.SkillTipsUIPanel.RessetSkillUI(PlayerInfo.PlayerHeroList[this.GetComponent<SkillUI>().HeroID].SkillList[this.GetComponent<SkillUI>().SkillListID]);
        }
        else
        {//点击的是技能列表
            // Selection stores the list index, not the SkillID.
            PlayerInfo.PlayerHeroList[this.GetComponent<SkillUI>().HeroID].SelectSkillID = this.GetComponent<SkillUI>().SkillListID;
        }
    }
    //重置技能按钮 重置当前选择的技能
    public void ResetSkillButton()
    {
        // The price is the selected hero's SkillList length times 50, so four skill slots cost
        // 200.
        TipsButton.OpenBuyTips(3, PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].SkillList.Length * 50, 0, 0, string.Empty);
    }
    public GameObject SkillPanel
    {
        set { _SkillPanel = value; }
        get { return _SkillPanel; }
    }

    public Image SkillImage
    {
        set { _SkillImage = value; }
        get { return _SkillImage; }
    }

    public Text SkillName
    {
        set { _SkillName = value; }
        get { return _SkillName; }
    }

    public Image SkillTimeCD
    {
        set { _SkillTimeCD = value; }
        get { return _SkillTimeCD; }
    }
    
}
