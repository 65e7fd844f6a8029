/*
 * Builds and drives two pieces of game UI from prefabs loaded through Resources: an item entry
 * with named child image and texts, and a guided talk panel placed under the scene's Canvas. Talk
 * rows come from parallel static arrays on ReadXml, where each index holds a group ID, level,
 * text, two mask IDs, next type and save flag. ResetNewTalk shows one row, clearing all masks
 * through CloseNewTalkMask before opening up to two through ResetNewTalkMask; NewTalkState
 * advances within the group or hides the panel. Progress sits in static PlayerInfo fields, and the
 * talk methods act on PlayerInfo.GameUI.NewTalkUIObj, which CreatNewTalk must have filled first.
 */
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Holds references into one instantiated item prefab; the fields stay empty until CreatPub fills a
/// new instance.
/// </summary>
public class PubItemUI : MonoBehaviour
{

    /// <summary>
    /// Root of the instantiated prefab; the other fields are its children, found by name.
    /// </summary>
    GameObject _PubPanel;
    /// <summary>
    /// The "MoveCanvas" child, switched off as soon as it is found, so it starts hidden.
    /// </summary>
    GameObject _PubMovePanel;

    Image _PubImage;
    Text _PubTypeText;
    Text _PubNameText;
    Text _PubNumText;
    

    public PubItemUI() { }
    /// <summary>
    /// Instantiates "Prefarbs/PubItemImage" and wires a freshly constructed PubItemUI to its
    /// children, returning that new object rather than filling the instance it is called on. Each
    /// call makes a separate prefab copy, left without a parent. Transform.Find returns null for a
    /// missing child, so a prefab lacking "MoveCanvas", "ItemImage", "TypeText", "NameText" or
    /// "NumText" makes the following .gameObject or GetComponent call throw.
    /// </summary>
    public PubItemUI CreatPub()
    {
        PubItemUI PubItem = new PubItemUI();
        PubItem.PubPanel = (GameObject)GameObject.Instantiate(Resources.Load("Prefarbs/PubItemImage", typeof(GameObject)));

        PubItem.PubMovePanel = PubItem.PubPanel.transform.Find("MoveCanvas").gameObject;
        PubItem.PubMovePanel.SetActive(false);

        PubItem.PubImage = PubItem.PubPanel.transform.Find("ItemImage").GetComponent<Image>();
        PubItem.PubTypeText = PubItem.PubPanel.transform.Find("TypeText").GetComponent<Text>();
        PubItem.PubNameText = PubItem.PubPanel.transform.Find("NameText").GetComponent<Text>();
        PubItem.PubNumText = PubItem.PubPanel.transform.Find("NumText").GetComponent<Text>();

        return PubItem;
    }
    /// <summary>
    /// Plain accessors over the private fields; CreatPub sets them through these.
    /// </summary>
    public GameObject PubPanel
    {
        get { return _PubPanel; }
        set { _PubPanel = value; }
    }
    public Image PubImage
    {
        get { return _PubImage; }
        set { _PubImage = value; }
    }
    public Text PubTypeText
    {
        get { return _PubTypeText; }
        set { _PubTypeText = value; }
    }
    public Text PubNameText
    {
        get { return _PubNameText; }
        set { _PubNameText = value; }
    }
    public Text PubNumText
    {
        get { return _PubNumText; }
        set { _PubNumText = value; }
    }
    /// <summary>
    /// Stays inactive after CreatPub; nothing here turns it back on.
    /// </summary>
    public GameObject PubMovePanel
    {
        get { return _PubMovePanel; }
        set { _PubMovePanel = value; }
    }
}

/// <summary>
/// Wraps the talk panel prefab: the text box, the next controls, a set of masks with matching
/// images, and a separate MaskAll object.
/// </summary>
public class NewTalkUI : MonoBehaviour
{
    /// <summary>
    /// Root of the instantiated TalkPanel; every other field is a child under "TalkImage",
    /// "MaskList" or "MaskImage".
    /// </summary>
    GameObject _NewTalkUIPanel;

    /// <summary>
    /// Objects under "MaskList", each switched on by a mask ID in ResetNewTalkMask; BagHero serves
    /// both IDs 2 and 8.
    /// </summary>
    GameObject _MaskChangeTeam;
    GameObject _MaskBattle;
    GameObject _MaskComNub;
    GameObject _MaskBagHero;
    GameObject _MaskTeamMask;
    GameObject _MaskCloseMask;
    GameObject _MaskEquipMask;
    GameObject _MaskPubMask;
    GameObject _NextText;
    GameObject _NextButton;

    Text _TalkText;

    /// <summary>
    /// Companion objects under "MaskImage"; BagHero has two, one for ID 2 and one for ID 8, and the
    /// TeamMask image is hidden by CloseNewTalkMask but never shown by ResetNewTalkMask.
    /// </summary>
    GameObject _MaskChangeTeamImage;
    GameObject _MaskBattleImage;
    GameObject _MaskComNubImage;
    GameObject _MaskBagHeroImage;
    GameObject _MaskTeamMaskImage;
    GameObject _MaskCloseMaskImage;
    GameObject _MaskEquipMaskImage;
    GameObject _MaskBagHeroImage2;
    GameObject _MaskPubMaskImage;
    /// <summary>
    /// Shown by ResetNewTalk only when a row's two mask IDs add up to zero.
    /// </summary>
    GameObject _MaskAll;
    public NewTalkUI() { }
    /// <summary>
    /// Instantiates "Prefarbs/TalkPanel", parents it under the GameObject named "Canvas" and fills
    /// a new NewTalkUI with its children, returning that object. GameObject.Find must find an
    /// active Canvas, or the parent assignment throws.
    /// </summary>
    public NewTalkUI CreatNewTalk()
    {
        NewTalkUI NewTalkUIObj = new NewTalkUI();
        NewTalkUIObj.NewTalkUIPanel = (GameObject)GameObject.Instantiate(Resources.Load("Prefarbs/TalkPanel", typeof(GameObject)));
        NewTalkUIObj.NewTalkUIPanel.transform.parent = GameObject.Find("Canvas").transform;
        // Scale and local position are set after reparenting because assigning transform.parent
        // keeps the world position, leaving whatever local scale and offset the Canvas implies;
        // here they become 1 and (0, -327, 0).
        NewTalkUIObj.NewTalkUIPanel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        NewTalkUIObj.NewTalkUIPanel.transform.localPosition = new Vector3(0.0f, -327f, 0.0f);
       
        
        NewTalkUIObj.NextButton = NewTalkUIObj.NewTalkUIPanel.transform.Find("TalkImage/NextTalkButton").gameObject;

        NewTalkUIObj.MaskChangeTeam = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/ChangeTeam").gameObject;
        NewTalkUIObj.MaskBattle = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/Battle").gameObject;
        NewTalkUIObj.MaskComNub = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/ComNub").gameObject;
        NewTalkUIObj.MaskBagHero = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/BagHero").gameObject;
        NewTalkUIObj.MaskTeamMask = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/TeamMask").gameObject;
        NewTalkUIObj.MaskCloseMask = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/CloseMask").gameObject;
        NewTalkUIObj.MaskEquipMask = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/EquipMask").gameObject;
        NewTalkUIObj.MaskPubMask = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskList/PubMask").gameObject;

        NewTalkUIObj.NextText = NewTalkUIObj.NewTalkUIPanel.transform.Find("TalkImage/NextText").gameObject;

        NewTalkUIObj.TalkText = NewTalkUIObj.NewTalkUIPanel.transform.Find("TalkImage/TalkText").GetComponent<Text>();


        NewTalkUIObj.MaskChangeTeamImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskChangeTeamImage").gameObject;
        NewTalkUIObj.MaskBattleImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskBattleImage").gameObject;
        NewTalkUIObj.MaskComNubImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskComNubImage").gameObject;
        NewTalkUIObj.MaskBagHeroImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskBagHeroImage").gameObject;
        NewTalkUIObj.MaskTeamMaskImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskTeamMaskImage").gameObject;
        NewTalkUIObj.MaskCloseMaskImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskCloseMaskImage").gameObject;
        NewTalkUIObj.MaskEquipMaskImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskEquipMaskImage").gameObject;
        NewTalkUIObj.MaskBagHeroImage2 = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskBagHeroImage2").gameObject; 
        // The child is named "MaskPubImage", not "MaskPubMaskImage".
        NewTalkUIObj.MaskPubMaskImage = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskPubImage").gameObject;
        NewTalkUIObj.MaskAll = NewTalkUIObj.NewTalkUIPanel.transform.Find("MaskImage/MaskAllImage").gameObject;
        return NewTalkUIObj;
    }
    /// <summary>
    /// Shows the row of the given group at the given level. The scan never breaks, so if several
    /// rows match, each is applied in turn and the last one's text, masks and next controls remain.
    /// With no match nothing changes, not even NewNowTalkLevel. Acts on
    /// PlayerInfo.GameUI.NewTalkUIObj, not on this instance.
    /// </summary>
    public void ResetNewTalk(int NewTalkID, int NewLevel)
    {

        for (int i = 0; i < ReadXml.NewTalkGroudID.Length; i++)
        {
            if (NewTalkID == ReadXml.NewTalkGroudID[i]&& NewLevel == ReadXml.NewTalkLevel[i])
            {
                // Only rows flagged 1 record the group and level as the saved point and call
                // SaveButton; other rows leave NewTalkGroudid and NewTalkLevel unchanged.
                if (ReadXml.NewTalkSaveState[i] == 1)
                {
                    PlayerInfo.NewTalkGroudid = NewTalkID;
                    PlayerInfo.NewTalkLevel = NewLevel;
                    PlayerInfo.SaveGame.SaveButton();
                }

                // Current level, read first by NewTalkState; the saved NewTalkLevel is only its
                // fallback when this is 0.
                PlayerInfo.NewNowTalkLevel = NewLevel;
                PlayerInfo.GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.TalkText.text = ReadXml.NewTalkString[i];
                // Clearing first matters: masks opened for an earlier row would otherwise stay on,
                // since ResetNewTalkMask only ever turns objects on.
                CloseNewTalkMask();
                ResetNewTalkMask(ReadXml.NewTalkMaskID1[i]);
                ResetNewTalkMask(ReadXml.NewTalkMaskID2[i]);
                // Example: IDs 0 and 0 sum to 0, so MaskAll is shown; IDs 0 and 5 sum to 5, so
                // MaskAll is hidden and only the Battle mask and its image are on.
                if (ReadXml.NewTalkMaskID1[i] + ReadXml.NewTalkMaskID2[i] == 0)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.MaskAll.SetActive(true);
                }
                else
                {
                    PlayerInfo.GameUI.NewTalkUIObj.MaskAll.SetActive(false);
                }

                // Next type 1 shows the next text and button; any other value hides both, so
                // moving on from such a row depends on a NewTalkState call with that row's next
                // type.
                if (ReadXml.NewTalkNextType[i] == 1)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.NextText.SetActive(true);
                    PlayerInfo.GameUI.NewTalkUIObj.NextButton.SetActive(true);
                }
                else
                {
                    PlayerInfo.GameUI.NewTalkUIObj.NextText.SetActive(false);
                    PlayerInfo.GameUI.NewTalkUIObj.NextButton.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Turns on the mask and usually its image for one ID and never turns anything off. 0, 10 and
    /// any value outside 1 to 9 do nothing, which lets a row leave either mask slot empty.
    /// </summary>
    public void ResetNewTalkMask(int MaskID)
    {
        switch (MaskID)
        {
            case 1:
                PlayerInfo.GameUI.NewTalkUIObj.MaskChangeTeam.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskChangeTeamImage.SetActive(true);
                break;
            case 2:
                PlayerInfo.GameUI.NewTalkUIObj.MaskBagHero.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskBagHeroImage.SetActive(true);
                break;
            // ID 3 enables only the mask object; MaskTeamMaskImage stays off.
            case 3:
                PlayerInfo.GameUI.NewTalkUIObj.MaskTeamMask.SetActive(true);
                break;
            case 4:
                PlayerInfo.GameUI.NewTalkUIObj.MaskCloseMask.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskCloseMaskImage.SetActive(true);
                break;
            case 5:
                PlayerInfo.GameUI.NewTalkUIObj.MaskBattle.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskBattleImage.SetActive(true);
                break;
            case 6:
                PlayerInfo.GameUI.NewTalkUIObj.MaskComNub.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskComNubImage.SetActive(true);
                break;
            case 7:
                PlayerInfo.GameUI.NewTalkUIObj.MaskEquipMask.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskEquipMaskImage.SetActive(true);
                break;
            // Shares MaskBagHero with ID 2 but shows the second BagHero image.
            case 8:
                PlayerInfo.GameUI.NewTalkUIObj.MaskBagHero.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskBagHeroImage2.SetActive(true);
                break;
            case 9:
                PlayerInfo.GameUI.NewTalkUIObj.MaskPubMask.SetActive(true);
                PlayerInfo.GameUI.NewTalkUIObj.MaskPubMaskImage.SetActive(true);
                break;
            case 10:
                break;

        }


    }
    /// <summary>
    /// Deactivates every mask under "MaskList" and every image under "MaskImage", leaving MaskAll,
    /// the text and the next controls for ResetNewTalk to set.
    /// </summary>
    public void CloseNewTalkMask()
    {

        PlayerInfo.GameUI.NewTalkUIObj.MaskChangeTeam.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskBattle.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskComNub.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskBagHero.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskTeamMask.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskCloseMask.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskEquipMask.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskPubMask.SetActive(false);

        PlayerInfo.GameUI.NewTalkUIObj.MaskChangeTeamImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskBattleImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskComNubImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskBagHeroImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskTeamMaskImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskCloseMaskImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskEquipMaskImage.SetActive(false);

        PlayerInfo.GameUI.NewTalkUIObj.MaskEquipMaskImage.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskBagHeroImage2.SetActive(false);
        PlayerInfo.GameUI.NewTalkUIObj.MaskPubMaskImage.SetActive(false);
    }
    /// <summary>
    /// Advances the current group when the player acts with the given next type. It finds the row
    /// at the current level in group NewTalkGroudid; if that row's next type matches and the very
    /// next array row is in the same group at a higher level, it shows that row and returns.
    /// Example: rows (group 3, level 1, type 1) then (group 3, level 2); at level 1,
    /// NewTalkState(1) calls ResetNewTalk(3, 2). A different type, the group's last row or a
    /// non-adjacent follower hides the panel instead.
    /// </summary>
    public void NewTalkState(int NextType)
    {
        for (int i = 0; i < ReadXml.NewTalkGroudID.Length; i++)
        {
            if (ReadXml.NewTalkGroudID[i] == PlayerInfo.NewTalkGroudid)
            {
                int Level = 0;

                // A NewNowTalkLevel of 0 falls back to the saved NewTalkLevel.
                if (PlayerInfo.NewNowTalkLevel != 0) { Level = PlayerInfo.NewNowTalkLevel; }
                else { Level = PlayerInfo.NewTalkLevel; }


                // Only the directly following row is checked, so a group's rows must be adjacent
                // and rising in level; the bound check stops i + 1 from running past the arrays.
                if (ReadXml.NewTalkLevel[i] == Level&&ReadXml.NewTalkNextType[i] == NextType && i + 1 < ReadXml.NewTalkGroudID.Length &&
                    ReadXml.NewTalkGroudID[i+1] == PlayerInfo.NewTalkGroudid&& ReadXml.NewTalkLevel[i+1]>Level)
                {
                    PlayerInfo.GameUI.NewTalkUIObj.ResetNewTalk(PlayerInfo.NewTalkGroudid, ReadXml.NewTalkLevel[i+1]);
                    return;
                }
            }
        }

        // Reached when no row advanced; the panel is hidden but masks and the PlayerInfo levels
        // are left as they were.
        PlayerInfo.GameUI.NewTalkUIObj.NewTalkUIPanel.SetActive(false);
    }
    /// <summary>
    /// Plain accessors; CreatNewTalk fills them and the talk methods read them through
    /// PlayerInfo.GameUI.NewTalkUIObj.
    /// </summary>
    public GameObject NewTalkUIPanel
    {
        get { return _NewTalkUIPanel; }
        set { _NewTalkUIPanel = value; }
    }
    public GameObject MaskChangeTeam
    {
        get { return _MaskChangeTeam; }
        set { _MaskChangeTeam = value; }
    }
    public GameObject MaskBattle
    {
        get { return _MaskBattle; }
        set { _MaskBattle = value; }
    }
    public GameObject MaskComNub
    {
        get { return _MaskComNub; }
        set { _MaskComNub = value; }
    }
    public GameObject MaskBagHero
    {
        get { return _MaskBagHero; }
        set { _MaskBagHero = value; }
    }
    public GameObject MaskTeamMask
    {
        get { return _MaskTeamMask; }
        set { _MaskTeamMask = value; }
    }
    public GameObject MaskCloseMask
    {
        get { return _MaskCloseMask; }
        set { _MaskCloseMask = value; }
    }
    public GameObject MaskEquipMask
    {
        get { return _MaskEquipMask; }
        set { _MaskEquipMask = value; }
    }
    public GameObject NextText
    {
        get { return _NextText; }
        set { _NextText = value; }
    }
    public Text TalkText
    {
        get { return _TalkText; }
        set { _TalkText = value; }
    }
    public GameObject MaskChangeTeamImage
    {
        get { return _MaskChangeTeamImage; }
        set { _MaskChangeTeamImage = value; }
    }
    public GameObject MaskBattleImage
    {
        get { return _MaskBattleImage; }
        set { _MaskBattleImage = value; }
    }
    public GameObject MaskComNubImage
    {
        get { return _MaskComNubImage; }
        set { _MaskComNubImage = value; }
    }
    public GameObject MaskBagHeroImage
    {
        get { return _MaskBagHeroImage; }
        set { _MaskBagHeroImage = value; }
    }
    public GameObject MaskTeamMaskImage
    {
        get { return _MaskTeamMaskImage; }
        set { _MaskTeamMaskImage = value; }
    }
    public GameObject MaskCloseMaskImage
    {
        get { return _MaskCloseMaskImage; }
        set { _MaskCloseMaskImage = value; }
    }
    public GameObject MaskEquipMaskImage
    {
        get { return _MaskEquipMaskImage; }
        set { _MaskEquipMaskImage = value; }
    }
    /// <summary>
    /// Toggled only in ResetNewTalk, never by CloseNewTalkMask.
    /// </summary>
    public GameObject MaskAll
    {
        get { return _MaskAll; }
        set { _MaskAll = value; }
    }
    /// <summary>
    /// Shown together with NextText when the row's next type is 1.
    /// </summary>
    public GameObject NextButton
    {
        get { return _NextButton; }
        set { _NextButton = value; }
    }
    /// <summary>
    /// Used only for mask ID 8.
    /// </summary>
    public GameObject MaskBagHeroImage2
    {
        get { return _MaskBagHeroImage2; }
        set { _MaskBagHeroImage2 = value; }
    }
    public GameObject MaskPubMask
    {
        get { return _MaskPubMask; }
        set { _MaskPubMask = value; }
    }
    /// <summary>
    /// Bound to the child "MaskImage/MaskPubImage" and shown for mask ID 9.
    /// </summary>
    public GameObject MaskPubMaskImage
    {
        get { return _MaskPubMaskImage; }
        set { _MaskPubMaskImage = value; }
    }
}
