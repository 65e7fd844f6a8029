/*
 * Builds the help overlay and switches which help text it shows. CreatHelpUI instantiates the help
 * prefab under the scene's Canvas, caches the title and three body texts, and leaves the panel
 * hidden. OpenHelpUI and CloseHelpPanel play a sound and then act on the shared instance at
 * PlayerInfo.GameUI.HelpPanelUI, not on the object they are called on. That field must hold a
 * HelpUI built by CreatHelpUI before either one runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpUI : MonoBehaviour {

    private GameObject _HelpPanel;
    private Text _HelpTitleText;
    private GameObject _HelpHeroText;
    private GameObject _HelpEquipText;
    private GameObject _HelpPubText;
 

    public HelpUI()
    {
    }

    public HelpUI CreatHelpUI()
    {
        HelpUI HelpUIObj = new HelpUI {
            HelpPanel = GameObject.Instantiate(Resources.Load("Prefarbs/HelpPanel", typeof(GameObject)) as GameObject),
        };
        // This needs an object named Canvas in the scene. Reparenting this way keeps the world
        // transform, so scale and local position are reset right after to sit the panel at the
        // canvas centre at its own size.
        HelpUIObj.HelpPanel.transform.parent = GameObject.Find("Canvas").transform;
        HelpUIObj.HelpPanel.transform.localScale = new Vector3(1, 1, 1);
        HelpUIObj.HelpPanel.transform.localPosition = new Vector3(0, 0, 0);

        HelpUIObj.HelpTitleText = HelpUIObj.HelpPanel.transform.Find("HeroTitleImage/HeroNameText").GetComponent<Text>();
        HelpUIObj.HelpHeroText = HelpUIObj.HelpPanel.transform.Find("HeroHelpText").gameObject;
        HelpUIObj.HelpEquipText = HelpUIObj.HelpPanel.transform.Find("EquipHelpText").gameObject;
        HelpUIObj.HelpPubText = HelpUIObj.HelpPanel.transform.Find("PubHelpText").gameObject;

        // The panel stays hidden until OpenHelpUI shows it.
        HelpUIObj.HelpPanel.SetActive(false);
        return HelpUIObj;
    }

    public void CloseHelpPanel()
    { 
        PlayerInfo.AotuSound.AotuSound(1);
        // Only the panel's active flag changes; the title and body selection stay as they were for
        // the next open.
        PlayerInfo.GameUI.HelpPanelUI.HelpPanel.SetActive(false);
    }

    /// <summary>
    /// 帮助界面选择
    /// </summary>
    ///  <param name="HelpID">界面ID</param>
    public void OpenHelpUI(int HelpID)
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.HelpPanelUI.HelpPanel.SetActive(true);
        // All three bodies are hidden first, so only the one picked below is visible, whatever was
        // open before.
        PlayerInfo.GameUI.HelpPanelUI.HelpHeroText.SetActive(false);
        PlayerInfo.GameUI.HelpPanelUI.HelpEquipText.SetActive(false);
        PlayerInfo.GameUI.HelpPanelUI.HelpPubText.SetActive(false);
        // IDs 1, 2 and 3 pick the hero, equipment and pub help. ID 4, or any other ID, leaves
        // every body hidden and the title unchanged, while the panel itself is still shown.
        switch (HelpID)
        {
            case 1:
                PlayerInfo.GameUI.HelpPanelUI.HelpTitleText.text = "武将说明";
                PlayerInfo.GameUI.HelpPanelUI.HelpHeroText.SetActive(true);
                break;
            case 2:
                PlayerInfo.GameUI.HelpPanelUI.HelpTitleText.text = "装备技能";
                PlayerInfo.GameUI.HelpPanelUI.HelpEquipText.SetActive(true);
                break;
            case 3:
                PlayerInfo.GameUI.HelpPanelUI.HelpTitleText.text = "酒馆说明";
                PlayerInfo.GameUI.HelpPanelUI.HelpPubText.SetActive(true);
                break;
            case 4:
                break;
        }
    }



    public GameObject HelpPanel
    {
        get
        {
            return _HelpPanel;
        }

        set
        {
            _HelpPanel = value;
        }
    }

    public Text HelpTitleText
    {
        get
        {
            return _HelpTitleText;
        }

        set
        {
            _HelpTitleText = value;
        }
    }

    public GameObject HelpHeroText
    {
        get
        {
            return _HelpHeroText;
        }

        set
        {
            _HelpHeroText = value;
        }
    }

    public GameObject HelpEquipText
    {
        get
        {
            return _HelpEquipText;
        }

        set
        {
            _HelpEquipText = value;
        }
    }

    public GameObject HelpPubText
    {
        get
        {
            return _HelpPubText;
        }
        set
        {
            _HelpPubText = value;
        }
    }
}
