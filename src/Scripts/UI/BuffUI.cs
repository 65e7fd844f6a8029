/*
 * Builds and refreshes the on-screen widget for a buff from the skill panel prefab, reusing its
 * icon, name and cooldown children. CreatBuffUI instantiates the prefab and caches those children
 * on a new BuffUI; ResetBuffUI then swaps the icon on a widget built that way, so creation has to
 * come before any reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuffUI : MonoBehaviour {

    private GameObject _BuffUIlPanel;
    private Image _BuffImage;
    private Text _BuffName;
    private Image _BuffTimeCD;

    public BuffUI()
    {
        
    }

    public BuffUI CreatBuffUI()
    {
        BuffUI BuffUIObj = new BuffUI();

        BuffUIObj.BuffUIlPanel = GameObject.Instantiate(Resources.Load<GameObject>("Prefarbs/SkillPanel"));
        BuffUIObj.BuffImage = BuffUIObj.BuffUIlPanel.transform.Find("SkillImage").GetComponent<Image>();
        BuffUIObj.BuffName = BuffUIObj.BuffUIlPanel.transform.Find("SkillName").GetComponent<Text>();
        // The name label is cached but hidden, so a buff widget shows only its icon and its
        // cooldown overlay.
        BuffUIObj.BuffUIlPanel.transform.Find("SkillName").gameObject.SetActive(false);
        BuffUIObj.BuffTimeCD = BuffUIObj.BuffUIlPanel.transform.Find("SkillCD").GetComponent<Image>();
        //将扇形的填充类型改为顺时针
        BuffUIObj.BuffTimeCD.fillClockwise = true;
        return BuffUIObj;
        

    }

    public void ResetBuffUI(BuffUI BuffUIObj,string BuffIcon)
    {
        // overrideSprite is drawn in place of the Image's own sprite; if no Sprite exists at the
        // BuffIcon resource path, the cast gives null and the prefab's original icon shows again.
        BuffUIObj.BuffImage.overrideSprite = Resources.Load(BuffIcon, typeof(Sprite)) as Sprite;
    }
    public GameObject BuffUIlPanel
    {
        get
        {
            return _BuffUIlPanel;
        }

        set
        {
            _BuffUIlPanel = value;
        }
    }

    public Image BuffImage
    {
        get
        {
            return _BuffImage;
        }

        set
        {
            _BuffImage = value;
        }
    }

    public Text BuffName
    {
        get
        {
            return _BuffName;
        }

        set
        {
            _BuffName = value;
        }
    }

    public Image BuffTimeCD
    {
        get
        {
            return _BuffTimeCD;
        }

        set
        {
            _BuffTimeCD = value;
        }
    }
}
