/*
 * Runs the hero catalogue screen, a paged grid of 16 hero cards. CreatIllustartionsUI builds the
 * panel under Canvas, makes the 16 HeroHeadUI cards in its list panel and one Hero per entry in
 * ReadXml.HeroID, then hides the panel. ResetIllustrations, LeftButton, RightButton and CloseIll
 * all read and write the shared instance at PlayerInfo.GameUI.IllustrationsUIObj. Its PageNum
 * picks which slice of HeroList fills the cards.
 */
using UnityEngine;
using UnityEngine.UI;

public class IllustrationsUI : MonoBehaviour {

    //图鉴界面对象
    private GameObject _IllustrationsPanel;
    private GameObject _IllustrationsListPanel;
    private HeroHeadUI[] _IllustrationsHeroHeadList;
    private Text _IllustrationsPugNum;
    /// <summary>
    /// Zero-based page index: page p shows heroes p*16 through p*16+15.
    /// </summary>
    private int _PageNum;
    private Hero[] _HeroList;
    
    

    public IllustrationsUI()
    {

    }

    /// <summary>
    /// 创建图鉴面板对象
    /// </summary>
    public IllustrationsUI CreatIllustartionsUI()
    {
        IllustrationsUI IllustrationsUIObj = new IllustrationsUI();
        IllustrationsUIObj.IllustrationsPanel = GameObject.Instantiate(Resources.Load<GameObject>("Prefarbs/IllustrationsPanel"));
        // This needs an object named Canvas in the scene; scale and local position are reset after
        // reparenting so the panel sits centred at its own size.
        IllustrationsUIObj.IllustrationsPanel.transform.parent = GameObject.Find("Canvas").transform;
        IllustrationsUIObj.IllustrationsPanel.transform.localScale = new Vector3(1, 1, 1);
        IllustrationsUIObj.IllustrationsPanel.transform.localPosition = new Vector3(0, 0, 0);
        IllustrationsUIObj.IllustrationsListPanel = IllustrationsUIObj.IllustrationsPanel.transform.Find("IllustrationsListPanel").gameObject;
        IllustrationsUIObj.IllustrationsHeroHeadList = new HeroHeadUI[16];
        // This placeholder card only supplies an instance to call CreatHeroHeadUI on. The loop
        // overwrites slot 0 with a built card on its first pass.
        IllustrationsUIObj.IllustrationsHeroHeadList[0] = new HeroHeadUI();
        for (int i = 0; i < IllustrationsUIObj.IllustrationsHeroHeadList.Length; i++)
        {
            IllustrationsUIObj.IllustrationsHeroHeadList[i] = IllustrationsUIObj.IllustrationsHeroHeadList[0].CreatHeroHeadUI();
            IllustrationsUIObj.IllustrationsHeroHeadList[i].HeorHeadPanel.transform.parent = IllustrationsUIObj.IllustrationsListPanel.transform;
            IllustrationsUIObj.IllustrationsHeroHeadList[i].HeorHeadPanel.transform.localPosition = new Vector3(1, 1, 1);
        }
        IllustrationsUIObj.IllustrationsPugNum = IllustrationsUIObj.IllustrationsPanel.transform.Find("IllustrationsPagNumText").GetComponent<Text>();
        IllustrationsUIObj.IllustrationsPanel.SetActive(false);
        IllustrationsUIObj.HeroList = new Hero[ReadXml.HeroID.Length];
        // Same pattern as the cards: slot 0 is the object CreatHero is called on, and it is
        // replaced at i = 0. HeroList has one entry per ReadXml.HeroID, in the same order.
        IllustrationsUIObj.HeroList[0] = new Hero();
        for (int i = 0; i < IllustrationsUIObj.HeroList.Length; i++)
        {            IllustrationsUIObj.HeroList[i] = IllustrationsUIObj.HeroList[0].CreatHero(2, ReadXml.HeroID[i],0,1,1,1);        }
        return IllustrationsUIObj;

    }

    /// <summary>
    /// 关闭图鉴界面
    /// </summary>
    public void CloseIll()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsPanel.SetActive(false);
    }

    public void ResetIllustrations()
    {
        for (int i = 0; i < PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsHeroHeadList.Length; i++)
        {
            // Slot i shows the hero at index i + PageNum*16 when that index is inside HeroList.
            // For example, with 20 heroes on page 1, slots 0–3 show heroes 16–19 and slots 4–15
            // are hidden.
            bool HaveHero = i + PlayerInfo.GameUI.IllustrationsUIObj.PageNum * 16 < PlayerInfo.GameUI.IllustrationsUIObj.HeroList.Length;
            PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsHeroHeadList[i].HeorHeadPanel.SetActive(HaveHero);
            if (HaveHero)
            {
                PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, PlayerInfo.GameUI.IllustrationsUIObj.HeroList[i + PlayerInfo.GameUI.IllustrationsUIObj
                    .PageNum * 16], -1, PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsHeroHeadList[i]);
            }
        }
        // (n + 15) / 16 is integer ceiling division giving the page count, so 20 heroes give 35 /
        // 16 = 2 and the label on the last page reads "2/2".
        PlayerInfo.GameUI.IllustrationsUIObj.IllustrationsPugNum.text = (PlayerInfo.GameUI.IllustrationsUIObj.PageNum + 1) + "/"
            + (PlayerInfo.GameUI.IllustrationsUIObj.HeroList.Length + 15) / 16;
    }

    /// <summary>
    /// 点击左翻按钮
    /// </summary>
    public void LeftButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.IllustrationsUIObj.PageNum--;
        // Going left from the first page wraps to the last. With 20 heroes, leaving page 0 lands
        // on page 1.
        if (PlayerInfo.GameUI.IllustrationsUIObj.PageNum < 0)
        {
            PlayerInfo.GameUI.IllustrationsUIObj.PageNum = (PlayerInfo.GameUI.IllustrationsUIObj.HeroList.Length + 15) / 16 - 1;
        }
        ResetIllustrations();
    }

    /// <summary>
    /// 点击右翻按钮
    /// </summary>
    public void RightButton()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.IllustrationsUIObj.PageNum++;
        // Going right past the last page wraps back to page 0, using the same ceiling page count
        // as the label.
        if (PlayerInfo.GameUI.IllustrationsUIObj.PageNum >= (PlayerInfo.GameUI.IllustrationsUIObj.HeroList.Length + 15) / 16)
        {
            PlayerInfo.GameUI.IllustrationsUIObj.PageNum = 0;
        }
        ResetIllustrations();
    }



    #region 图鉴界面对象
    public GameObject IllustrationsPanel
    {
        get
        {
            return _IllustrationsPanel;
        }

        set
        {
            _IllustrationsPanel = value;
        }
    }

    public GameObject IllustrationsListPanel
    {
        get
        {
            return _IllustrationsListPanel;
        }

        set
        {
            _IllustrationsListPanel = value;
        }
    }

    public HeroHeadUI[] IllustrationsHeroHeadList
    {
        get
        {
            return _IllustrationsHeroHeadList;
        }

        set
        {
            _IllustrationsHeroHeadList = value;
        }
    }

    public Text IllustrationsPugNum
    {
        get
        {
            return _IllustrationsPugNum;
        }

        set
        {
            _IllustrationsPugNum = value;
        }
    }

    public int PageNum
    {
        get
        {
            return _PageNum;
        }

        set
        {
            _PageNum = value;
        }
    }

    public Hero[] HeroList
    {
        get
        {
            return _HeroList;
        }

        set
        {
            _HeroList = value;
        }
    }
    #endregion
}
