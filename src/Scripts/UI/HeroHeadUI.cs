/*
 * Builds the head card used to show one hero: portrait, name, type, level, team state, a target
 * marker, and HP and experience bars. CreatHeroHeadUI instantiates the prefab, caches each child
 * on a new HeroHeadUI through the properties, and hides both bar panels. The card is not parented
 * here, so the caller places it. IllustrationsUI does this under its list panel and then hands
 * each card to PlayerInfo.GameUI.ResetHeroHeadPanel to fill it.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroHeadUI : MonoBehaviour {

    private GameObject _HeorHeadPanel;
    private GameObject _HeroHPPanel;
    private Image _HeroHPImage;
    private GameObject _HeroEXPPanel;
    private Image _HeroEXPImage;
    private Text _HeroType;
    private Text _HeroName;
    private Text _HeroLevel;
    private Text _HeroState;
    private Image _HeroTarget;
    private Image _HeroImage;

    public HeroHeadUI()
    {
        
    }

    public HeroHeadUI CreatHeroHeadUI()
    {
        HeroHeadUI HeroHeadUIObj = new HeroHeadUI();
        HeroHeadUIObj.HeorHeadPanel = GameObject.Instantiate(Resources.Load<GameObject>("Prefarbs/HeroHeadPanel"));
        HeroHeadUIObj.HeroHPPanel = HeroHeadUIObj.HeorHeadPanel.transform.Find("HPPanel").gameObject;
        // The bar fills are looked up by path through their panels. This works even though those
        // panels are hidden just after, because Transform.Find also returns inactive children.
        HeroHeadUIObj.HeroHPImage = HeroHeadUIObj.HeorHeadPanel.transform.Find("HPPanel/HPImage").gameObject.GetComponent<Image>();
        // The HP panel starts hidden, and so does the EXP panel below, so a fresh card shows no
        // bars until something activates them.
        HeroHeadUIObj.HeroHPPanel.SetActive(false);
        HeroHeadUIObj.HeroEXPPanel = HeroHeadUIObj.HeorHeadPanel.transform.Find("EXPPanel").gameObject;
        HeroHeadUIObj.HeroEXPImage = HeroHeadUIObj.HeorHeadPanel.transform.Find("EXPPanel/EXPImage").gameObject.GetComponent<Image>();
        // The target marker is cached but left active, unlike the two bar panels.
        HeroHeadUIObj.HeroTarget = HeroHeadUIObj.HeorHeadPanel.transform.Find("TargetImage").GetComponent<Image>();
        HeroHeadUIObj.HeroEXPPanel.SetActive(false);
        HeroHeadUIObj.HeroName = HeroHeadUIObj.HeorHeadPanel.transform.Find("HeroNameText").GetComponent<Text>();
        HeroHeadUIObj.HeroType = HeroHeadUIObj.HeorHeadPanel.transform.Find("HeroTypeText").GetComponent<Text>();
        HeroHeadUIObj.HeroLevel = HeroHeadUIObj.HeorHeadPanel.transform.Find("HeroLevelText").GetComponent<Text>();
        // HeroState is read from the child named TeamStateText, not from a child named after the
        // property.
        HeroHeadUIObj.HeroState = HeroHeadUIObj.HeorHeadPanel.transform.Find("TeamStateText").GetComponent<Text>();
        // HeadImage is the portrait Image, exposed as HeroImage.
        HeroHeadUIObj.HeroImage = HeroHeadUIObj.HeorHeadPanel.transform.Find("HeadImage").GetComponent<Image>();
        return HeroHeadUIObj;
    }

    /// <summary>
    /// This is the card's root object; IllustrationsUI reparents, positions and shows or hides each
    /// card through it.
    /// </summary>
    public GameObject HeorHeadPanel
    {
        get
        {
            return _HeorHeadPanel;
        }

        set
        {
            _HeorHeadPanel = value;
        }
    }

    public GameObject HeroHPPanel
    {
        get
        {
            return _HeroHPPanel;
        }

        set
        {
            _HeroHPPanel = value;
        }
    }

    public GameObject HeroEXPPanel
    {
        get
        {
            return _HeroEXPPanel;
        }

        set
        {
            _HeroEXPPanel = value;
        }
    }

    public Image HeroHPImage
    {
        get
        {
            return _HeroHPImage;
        }

        set
        {
            _HeroHPImage = value;
        }
    }

    public Image HeroEXPImage
    {
        get
        {
            return _HeroEXPImage;
        }

        set
        {
            _HeroEXPImage = value;
        }
    }

    public Text HeroType
    {
        get
        {
            return _HeroType;
        }

        set
        {
            _HeroType = value;
        }
    }

    public Text HeroLevel
    {
        get
        {
            return _HeroLevel;
        }

        set
        {
            _HeroLevel = value;
        }
    }

    public Text HeroState
    {
        get
        {
            return _HeroState;
        }

        set
        {
            _HeroState = value;
        }
    }

    public Text HeroName
    {
        get
        {
            return _HeroName;
        }

        set
        {
            _HeroName = value;
        }
    }

    public Image HeroTarget
    {
        get
        {
            return _HeroTarget;
        }

        set
        {
            _HeroTarget = value;
        }
    }

    public Image HeroImage
    {
        get
        {
            return _HeroImage;
        }

        set
        {
            _HeroImage = value;
        }
    }
}
