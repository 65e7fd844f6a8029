/*
 * Builds and fills the card shown for one equipment item. CreatEquipUI instantiates the equip item
 * prefab, caches its child images and texts on a new EquipUI, and hides the state and target
 * markers. ResetEquipUI then writes one EquipVaule's data into those cached parts and looks up the
 * wearer's name in PlayerInfo.BattleHeroList. GetEquipColor and GetEquipType turn the item's level
 * and type numbers into the card's background tint and its name text.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipUI : MonoBehaviour {

    private GameObject _EquipItemPanel;
    private GameObject _EquipStateImage;
    private GameObject _TargetImage;
    private Image _EquipTypeImage;
    private Text _EquipStateText;
    private Text _EquipVaulelText;
    private Text _EquipHeroNameText;
    private Text _EquipNameText;

    public EquipUI()
    {
        
    }

    public EquipUI CreatEquipUI()
    {
        EquipUI EquipUIObj = new EquipUI();
        EquipUIObj.EquipItemPanel = GameObject.Instantiate(Resources.Load<GameObject>("Prefarbs/EquipItemPanel"));
        EquipUIObj.EquipStateImage = EquipUIObj.EquipItemPanel.transform.Find("EquipStateImage").gameObject;
        EquipUIObj.EquipTypeImage = EquipUIObj.EquipItemPanel.transform.Find("EquipTypeImage").GetComponent<Image>();
        // The state marker and the selection target both start hidden, and nothing in this file
        // turns them back on.
        EquipUIObj.EquipStateImage.SetActive(false);
        EquipUIObj.TargetImage = EquipUIObj.EquipItemPanel.transform.Find("TargetImage").gameObject;
        EquipUIObj.TargetImage.SetActive(false);
        EquipUIObj.EquipHeroNameText = EquipUIObj.EquipItemPanel.transform.Find("EquipStateText").GetComponent<Text>();
        EquipUIObj.EquipStateText = EquipUIObj.EquipItemPanel.transform.Find("EquipStateText").GetComponent<Text>();
        EquipUIObj.EquipVaulelText = EquipUIObj.EquipItemPanel.transform.Find("EquipVaulelText").GetComponent<Text>();
        EquipUIObj.EquipNameText = EquipUIObj.EquipItemPanel.transform.Find("EquipNameText").GetComponent<Text>();
        return EquipUIObj;
    }

    public void ResetEquipUI(EquipUI EquipUIObj,EquipVaule EquipVauleObj)
    {
        EquipUIObj.EquipStateText.text = string.Empty;
        //根据ID判断装备是否已经装备在武将身上
        if (EquipVauleObj.EquipHeroID != -1)
        {
            EquipUIObj.EquipHeroNameText.text = PlayerInfo.BattleHeroList[EquipVauleObj.EquipHeroID].HeroName;
        }
        else
            EquipUIObj.EquipHeroNameText.text = string.Empty;
        //根据装备类型判断装备图标显示
        switch (EquipVauleObj.EquipType)
        {
            case 1:
                EquipUIObj.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_Atk", typeof(Sprite)) as Sprite;
                break;
            case 2:
                EquipUIObj.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_Heart", typeof(Sprite)) as Sprite;
                break;
            case 3:
                EquipUIObj.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_AtkHP", typeof(Sprite)) as Sprite;
                break;
            default:
                EquipUIObj.EquipTypeImage.overrideSprite = Resources.Load("ui/touming", typeof(Sprite)) as Sprite;
                break;
        }
        
        // The attribute value is shown as plain ToString output, with no unit or formatting.
        EquipUIObj.EquipVaulelText.text = EquipVauleObj.EquipAttributeVaule.ToString();
        // The name text comes from the item's type number through GetEquipType, not from a
        // per-item name.
        EquipUIObj.EquipNameText.text =GetEquipType(EquipVauleObj.EquipType);
        // This tints the Image on the prefab's root object, so the root has to carry an Image
        // component or GetComponent returns null here.
        EquipUIObj.EquipItemPanel.GetComponent<Image>().color=GetEquipColor(EquipVauleObj.EquipLevel);
    }


    /// <summary>
    /// 根据装备等级判断装备面板颜色
    /// </summary>
    public Color GetEquipColor(int EquipLevel)
    {
        float R, G, B;
        // Channels are written on a 0–255 scale and divided by 255 for Unity's 0–1 Color. For
        // example, level 1 gives 230/255 ≈ 0.90, 170/255 ≈ 0.67 and 104/255 ≈ 0.41. Level 0 and
        // any unlisted level, including negatives, share the same grey (150/255 ≈ 0.59 on each
        // channel).
        switch (EquipLevel)
        {
            case 0:
                R = 150f / 255f;
                G = 150f / 255f;
                B = 150f / 255f;
                break;
            case 1:
                R = 230f / 255f;
                G = 170f / 255f;
                B = 104f / 255f;
                break;

            case 2:
                R = 114f/255f;
                G = 226f / 255f;
                B = 1;
                break;
            case 3:
                R = 1;
                G = 1;
                B = 57f / 255f;
                break;
            default:
                R = 150f / 255f;
                G = 150f / 255f;
                B = 150f / 255f;
                break;
        }
        // Alpha is fixed at 1, so every card background is fully opaque whatever the level.
        return new Color(R, G, B, 1);
    }

    public string GetEquipType(int EquipType)
    {
        // Only type 1 gets the first label. Every other value, including 2, 3 and unknown types,
        // returns the second label.
        if (EquipType == 1)
        { return "攻击"; }
        else
        {
            return "生命";
        }
    }
    /// <summary>
    /// The properties below wrap the private fields one-to-one, with no checks. CreatEquipUI fills
    /// them on the new object it returns.
    /// </summary>
    public GameObject EquipItemPanel
    {
        get
        {
            return _EquipItemPanel;
        }

        set
        {
            _EquipItemPanel = value;
        }
    }

    public GameObject EquipStateImage
    {
        get
        {
            return _EquipStateImage;
        }
        set
        {
            _EquipStateImage = value;
        }
    }

    public GameObject TargetImage
    {
        get
        {
            return _TargetImage;
        }

        set
        {
            _TargetImage = value;
        }
    }

    public Text EquipStateText
    {
        get
        {
            return _EquipStateText;
        }

        set
        {
            _EquipStateText = value;
        }
    }

    public Text EquipVaulelText
    {
        get
        {
            return _EquipVaulelText;
        }

        set
        {
            _EquipVaulelText = value;
        }
    }

    public Text EquipHeroNameText
    {
        get
        {
            return _EquipHeroNameText;
        }

        set
        {
            _EquipHeroNameText = value;
        }
    }

    public Text EquipNameText
    {
        get
        {
            return _EquipNameText;
        }

        set
        {
            _EquipNameText = value;
        }
    }

    public Image EquipTypeImage
    {
        get
        {
            return _EquipTypeImage;
        }

        set
        {
            _EquipTypeImage = value;
        }
    }
}
