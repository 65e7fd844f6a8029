/*
 * Builds the first-hero selection window. It creates three hero records with fixed names, head
 * images and one starting skill, and three head icons sharing a ToggleGroup under MaskPanel. Each
 * icon is filled through PlayerInfo.GameUI.ResetHeroHeadPanel, so GameUI must exist first. The
 * confirm button starts non-interactable and the window starts hidden, so other code enables and
 * shows them.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlectFristHeroUI : MonoBehaviour {

    private GameObject _SelectFristHeroPanel;
    private GameObject _SelectMask;
    private Button _SelectButton;
    private HeroHeadUI[] _HeroPanelList;
    private Hero[] _HeroList;//用来管理选人界面的英雄数据

    public SlectFristHeroUI CreatSlectFristHeroUI()
    {
        SlectFristHeroUI Temp = new SlectFristHeroUI();
        Temp.SelectFristHeroPanel = GameObject.Instantiate(Resources.Load("Prefarbs/SelectFristHero", typeof(GameObject)) as GameObject);
        Temp.SelectFristHeroPanel.transform.parent = GameObject.Find("Canvas").transform;
        Temp.SelectFristHeroPanel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        Temp.SelectFristHeroPanel.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        Temp.SelectMask = Temp.SelectFristHeroPanel.transform.Find("MaskPanel").gameObject;
        Temp.SelectButton = Temp.SelectFristHeroPanel.transform.Find("TrueButton").GetComponent<Button>();
        Temp.SelectButton.interactable = false;
        // Only slot 0 of each array gets a plain instance, which serves to call the factories. The
        // loops then overwrite every slot, slot 0 included.
        Temp.HeroPanelList = new HeroHeadUI[3];
        Temp.HeroPanelList[0] = new HeroHeadUI();
        Temp.HeroList = new Hero[3];
        Temp.HeroList[0] = new Hero();
        for (int i = 0; i < Temp.HeroList.Length; i++)
        {
            // All three heroes come from the same CreatHero arguments and differ only in the name
            // and head image set by index in the switch.
            Temp.HeroList[i] = Temp.HeroList[0].CreatHero(2, 10004, 0, 1, 1, 1);
            switch (i)
            {
                case 0: { Temp.HeroList[i].HeroName = "少年吕布"; Temp.HeroList[i].HeroHeadImage = "heroheadimage/shaonianlvbu"; break; }
                case 1: { Temp.HeroList[i].HeroName = "少年赵云"; Temp.HeroList[i].HeroHeadImage = "heroheadimage/shaonianzhaoyun"; break; }
                case 2: { Temp.HeroList[i].HeroName = "少年周瑜"; Temp.HeroList[i].HeroHeadImage = "heroheadimage/shaonianzhouyu"; break; }
            }
            // Slot 0 of each hero's skill list is replaced with skill 100024, created through the
            // entry already there. This requires CreatHero to leave a non-null first slot.
            Temp.HeroList[i].SkillList[0] = Temp.HeroList[i].SkillList[0].CreatSkill(100024);
        }

        for (int i = 0; i < Temp.HeroPanelList.Length; i++)
        {
            Temp.HeroPanelList[i] = Temp.HeroPanelList[0].CreatHeroHeadUI();
            Temp.HeroPanelList[i].HeorHeadPanel.transform.parent = Temp.SelectMask.transform;
            Temp.HeroPanelList[i].HeorHeadPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            Temp.HeroPanelList[i].HeorHeadPanel.transform.localPosition = new Vector3(0, 0, 0);
            // Sharing MaskPanel's ToggleGroup lets at most one icon be on, so only one hero can be
            // chosen at a time.
            Temp.HeroPanelList[i].HeorHeadPanel.GetComponent<Toggle>().group = Temp.SelectMask.GetComponent<ToggleGroup>();
            // Icon i is filled from hero i with the ID 3000 + i, giving 3000, 3001 and 3002.
            PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, Temp.HeroList[i],3000+i, Temp.HeroPanelList[i]);
        }
        Temp.SelectFristHeroPanel.SetActive(false);
        return Temp;
    }

    public GameObject SelectFristHeroPanel
    {
        set { _SelectFristHeroPanel = value; }
        get { return _SelectFristHeroPanel; }
    }

    public GameObject SelectMask
    {
        set { _SelectMask = value; }
        get { return _SelectMask; }
    }

    public Button SelectButton
    {
        set { _SelectButton = value; }
        get { return _SelectButton; }
    }

    public HeroHeadUI[] HeroPanelList
    {
        set { _HeroPanelList = value; }
        get { return _HeroPanelList; }
    }

    public Hero[] HeroList
    {
        set { _HeroList = value; }
        get { return _HeroList; }
    }
}
