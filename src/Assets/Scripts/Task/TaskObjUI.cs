/*
 * Builds one task row from a prefab and keeps handles to its texts, claim button, NewImage badge
 * and reward area. CreatTaskObjUI picks the parent by task ID, either the task list of
 * PlayerInfo.GameUI.TaskUIPanel or the shop's recharge reward list. Both of those panels must
 * therefore exist before a row is made. Every row also gets a hero head and an equipment item,
 * placed in the reward area as display-only icons.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskObjUI : MonoBehaviour {

    private GameObject _TaskObjPanel;
    private Text _TaskString;
    private Text _TaskNowState;
    private GameObject _TaskGetRewardObj;
    private Button _TaskGetRewardButton;
    private Text _TaskGetRewardText;
    private GameObject _TaskNewImage;
    private GameObject _TaskRewardPanel;
    private GameObject _TaskRewardImage;
    private Image _TaskRewardSprite;
    private Text _TaskNum;
    private HeroHeadUI _Herohead;
    private EquipUI _Equip;

    //创建任务UI
    public TaskObjUI CreatTaskObjUI(int TaskID)
    {
        // Returns a second, filled instance; the instance the method is called on only serves to
        // reach it.
        TaskObjUI Temp = new TaskObjUI();
        Temp.TaskObjPanel = GameObject.Instantiate(Resources.Load("Prefarbs/TaskObjPanel", typeof(GameObject)) as GameObject);
       
        // Example: TaskID 61999999 goes into the task list, while 62000000 and above go into the
        // shop's reward list. Both branches reset local position and scale because reparenting
        // keeps the world transform.
        if (TaskID < 62000000)
        {
            Temp.TaskObjPanel.transform.parent = PlayerInfo.GameUI.TaskUIPanel.TaskListPanl.transform;
            Temp.TaskObjPanel.transform.localPosition = new Vector3(0, 0, 0);
            Temp.TaskObjPanel.transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            Temp.TaskObjPanel.transform.parent = PlayerInfo.GameUI.ShopUIPanel.ShopRechargeRewardListPanl.transform;
            Temp.TaskObjPanel.transform.localPosition = new Vector3(0, 0, 0);
            Temp.TaskObjPanel.transform.localScale = new Vector3(1, 1, 1);
        }
        Temp.TaskString = Temp.TaskObjPanel.transform.Find("TaskName").GetComponent<Text>();
        Temp.TaskNowState = Temp.TaskObjPanel.transform.Find("TaskState").GetComponent<Text>();
        // The claim button's GameObject, its Button, its label and its NewImage badge are all
        // found under the same TaskRewardButton child.
        Temp.TaskGetRewardObj = Temp.TaskObjPanel.transform.Find("TaskRewardButton").gameObject;
        Temp.TaskNewImage = Temp.TaskObjPanel.transform.Find("TaskRewardButton/NewImage").gameObject;
        Temp.TaskGetRewardButton = Temp.TaskObjPanel.transform.Find("TaskRewardButton").GetComponent<Button>();
        Temp.TaskGetRewardText = Temp.TaskObjPanel.transform.Find("TaskRewardButton/TaskRewardText").GetComponent<Text>();
        // RewardImage holds the count text and the icon. TaskRewardImage and TaskRewardSprite are
        // the same Image child, seen as GameObject and as Image.
        Temp.TaskRewardPanel = Temp.TaskObjPanel.transform.Find("RewardImage").gameObject;
        Temp.TaskNum = Temp.TaskObjPanel.transform.Find("RewardImage/numText").GetComponent<Text>();
        Temp.TaskRewardImage = Temp.TaskObjPanel.transform.Find("RewardImage/Image").gameObject;
        Temp.TaskRewardSprite = Temp.TaskObjPanel.transform.Find("RewardImage/Image").GetComponent<Image>();
        // The new HeroHeadUI only serves to call its factory; the instance it returns replaces it.
        // The same pattern builds Equip below.
        Temp.Herohead = new HeroHeadUI();
        Temp.Herohead = Temp.Herohead.CreatHeroHeadUI();
        Temp.Herohead.HeorHeadPanel.transform.parent = Temp.TaskRewardPanel.transform;
        // The hero head and the equipment item both go into RewardImage at 0.8 scale, at offsets
        // (2.7, -5.3) and (2.7, -4). Both are left active here.
        Temp.Herohead.HeorHeadPanel.transform.localPosition = new Vector3(2.7f, -5.3f, 0);
        Temp.Herohead.HeorHeadPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        Temp.Herohead.HeorHeadPanel.SetActive(true);
        // Disabling the Toggle component stops the icon from reacting to clicks, so inside a task
        // row it only displays the reward.
        Temp.Herohead.HeorHeadPanel.GetComponent<Toggle>().enabled = false;
        Temp.Equip = new EquipUI();
        Temp.Equip = Temp.Equip.CreatEquipUI();
        Temp.Equip.EquipItemPanel.transform.parent = Temp.TaskRewardPanel.transform;
        Temp.Equip.EquipItemPanel.transform.localPosition = new Vector3(2.7f,-4f,0);
        Temp.Equip.EquipItemPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        Temp.Equip.EquipItemPanel.SetActive(true);
        Temp.Equip.EquipItemPanel.GetComponent<Toggle>().enabled = false;
        return Temp;
    }

    /// <summary>
    /// The properties below are plain get/set wrappers over the fields set by the factory.
    /// </summary>
    public GameObject TaskObjPanel
    {
        set { _TaskObjPanel = value; }
        get { return _TaskObjPanel; }
    }

    public Text TaskString
    {
        set { _TaskString = value; }
        get { return _TaskString; }
    }

    public Text TaskNowState
    {
        set { _TaskNowState = value; }
        get { return _TaskNowState; }
    }

    public Button TaskGetRewardButton
    {
        set { _TaskGetRewardButton = value; }
        get { return _TaskGetRewardButton; }
    }

    public Text TaskGetRewardText
    {
        set { _TaskGetRewardText = value; }
        get { return _TaskGetRewardText; }
    }

    public GameObject TaskRewardPanel
    {
        set { _TaskRewardPanel = value; }
        get { return _TaskRewardPanel; }
    }

    public GameObject TaskGetRewardObj
    {
        set { _TaskGetRewardObj = value; }
        get { return _TaskGetRewardObj; }
    }

    public GameObject TaskNewImage
    {
        set { _TaskNewImage = value; }
        get { return _TaskNewImage; }
    }

    public Text TaskNum
    {
        set { _TaskNum = value; }
        get { return _TaskNum; }
    }

    public GameObject TaskRewardImage
    {
        set { _TaskRewardImage = value; }
        get { return _TaskRewardImage; }
    }

    public Image TaskRewardSprite
    {
        set { _TaskRewardSprite = value; }
        get { return _TaskRewardSprite; }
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
