/*
 * Builds and refreshes the game's main UGUI screens: the tavern, the hero team and bag, equipment,
 * suits, attributes, the hero level panel and the stage list. CreatUI finds scene objects by path,
 * instantiates prefabs from Resources under the Canvas, stores each widget in a field of one UI
 * object and hides most panels until they are opened. The refresh methods read shared static state
 * on PlayerInfo, such as the hero list, equipment bag, tavern counts, team, selection indexes and
 * page numbers. They write text, sprites, colours and toggle states into widgets reached through
 * PlayerInfo.GameUI, not through this object, so PlayerInfo.GameUI must already hold a UI built by
 * CreatUI. Several refreshes also change PlayerInfo itself: the bag refreshes sort PlayerHeroList
 * and PlayerEquipBagList in place, and the tavern desk methods move counts between PubListNum and
 * DeskPubState.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// A single MonoBehaviour type serves as both the widget registry and the refresh logic. The
/// backing fields below are filled by CreatUI and its helpers CreatTeamPanelUI, CreatPubItem and
/// CreatDeskPubItem, and the refresh methods read them back through the same-named public
/// properties.
/// </summary>
public class UI : MonoBehaviour{

    /// <summary>
    /// Holds the prefab asset loaded from Resources, not a scene instance. CreatPubItem and
    /// CreatDeskPubItem each clone it once for every tavern tile they build.
    /// </summary>
    private GameObject _PubItemObj;

    /// <summary>
    /// The PubListPanel child of the instantiated tavern panel. The twelve owned-item tiles are
    /// parented here.
    /// </summary>
    private GameObject _MyPubPanel;

    private GameObject _PubPanel;

    /// <summary>
    /// The PubDeskPanel child of the tavern panel. It holds the five desk slots, the required-count
    /// text, the title text and the lock overlay.
    /// </summary>
    private GameObject _DeskPubPanel;

    /// <summary>
    /// Stored as a GameObject rather than a Text, so ResetDeskItemNum calls
    /// GetComponent&lt;Text&gt;() on every write.
    /// </summary>
    private GameObject _DeskPubItemNumText;

    private GameObject _MainButtonPanel;

    /// <summary>
    /// Twelve owned-item tiles, one per tavern item ID 0–11. The array index is the same item ID
    /// used by PlayerInfo.PubListNum, GetPubType and the ItemIcon/Pub sprite names.
    /// </summary>
    private GameObject[] _MyPubItemObjList;

    /// <summary>
    /// Five desk slots. The index matches PlayerInfo.DeskPubState, which holds the item ID placed
    /// in each slot, or -1 when the slot is empty.
    /// </summary>
    private GameObject[] _DeskPubItemObjList;

    /// <summary>
    /// The MoveCanvas/MoveImage drag handle inside each owned tile. Its UGUIDrag UID equals the
    /// tile's item index 0–11.
    /// </summary>
    private GameObject[] _MyPubMoveImageList;

    /// <summary>
    /// The desk title text. ResetDeskItemNum rewrites it with the table name for the current
    /// NowPubLevel.
    /// </summary>
    private GameObject _PubMoveNameText;

    /// <summary>
    /// Overlay over the desk. LockState shows it while NowPubLevel is above PlayerInfo.PubLevel.
    /// </summary>
    private GameObject _PubLockPanel;

    private Text _PubLockText;

    /// <summary>
    /// Four "new" markers on tavern buttons A–D, hidden at build time. GameObject.Find cannot
    /// locate an inactive object, so once they are hidden this array is the only handle left to
    /// them.
    /// </summary>
    private GameObject[] _PubNewImage;

    private Button _PubButton1;

    private Button _PubButton2;

    private Button _PubButton3;

    private Button _PubButton4;

    private Text _PubButtonText1;

    private Text _PubButtonText2;

    private Text _PubButtonText3;

    private Text _PubButtonText4;


    private GameObject _MainTeamPanel;

    private Text _MainCombatPowerText;

    /// <summary>
    /// Three hero heads on the main screen, created in CreatUI and spaced 110 units apart along x.
    /// </summary>
    private HeroHeadUI[] _MainTeamHeroHead;

    /// <summary>
    /// Allocated with three entries in CreatUI but not filled there.
    /// </summary>
    private GameObject[] _MainTeamList;

    private Text _PlayerRmbText;

    private Text _TiliText;

    private Text _TiliTimeText;

    private Image _TiliImage;

    private GameObject _TaskNewMS;

    private GameObject _ShopNewMS;

    private GameObject _TeamPanel;

    private GameObject _TeamListPanel;

    private GameObject _HeroListPanel;

    private Text _CombatPowerText;

    private Text _ShowATKText;

    private Text _ShowHPText;

    private Text _ShowATKTypeText;

    private Text _ShowTeamTypeText;

    private Text _ShowEquipText;

    private HeroHeadUI _ShowHeroHead;

    /// <summary>
    /// Heads for the three team slots. Their UGUIDrag UIDs are 500–502, and their BagID indexes
    /// PlayerHeroList; ReSetBagHero keeps that index current after each sort.
    /// </summary>
    private HeroHeadUI[] _TeamHeroHead;

    /// <summary>
    /// Sized to three in CreatTeamPanelUI. The team-head loop there runs up to its length.
    /// </summary>
    private GameObject[] _TeamHero;

    private Text _BagHeroPage;

    /// <summary>
    /// Fifteen heads that show one page of PlayerHeroList in a 5 by 3 grid.
    /// </summary>
    private HeroHeadUI[] _BagHeroHead;

    /// <summary>
    /// Error popup, kept as the Canvas's last child at build time so it draws above the panels that
    /// already exist then.
    /// </summary>
    private GameObject _ErrorPanel;

    private Text _ErrorTipsText;

    private GameObject _BuyPanel;

    private Text _BuyTipsText;

    private SkillTipsUI _SkillTipsUIPanel;

    private GameObject _PubRewardPanel;

    private GameObject _PubRewardHeroPanel;

    private GameObject _LostListPanel;

    /// <summary>
    /// Five reward item tiles. The four arrays that follow are parallel to it and share its index.
    /// </summary>
    private GameObject[] _LostItemList;

    private Image[] _LostItemImageList;

    private Text[] _LostItemTypeList;

    private Text[] _LostItemNameList;

    private Text[] _LostItemNumList;

    /// <summary>
    /// Three hero heads inside the recruit reward panel, all placed at the local origin of
    /// JoinListPanel.
    /// </summary>
    private HeroHeadUI[] _GetHeroHeadUIList;

    /// <summary>
    /// Refers to the team panel's EquipBGImage child. The equipment bag grid itself sits under the
    /// object that EquipListPanel refers to.
    /// </summary>
    private GameObject _EquipBagPanel;

    private GameObject _EquipBGImage;

    private GameObject _SkillPanel;

    /// <summary>
    /// Nine equipped-item slots with UGUIDrag UIDs 503–511. The four arrays that follow are
    /// parallel to it by slot index. ReSetNowEquip indexes the selected hero's slot arrays and
    /// PlayerInfo.LevelList with the same index, so each must have at least nine entries.
    /// </summary>
    private GameObject[] _NowEquipList;

    private Text[] _NowEquipListName;

    private Image[] _NowEquipTypeList;

    private Text[] _NowEquipOpenLevel;

    private Text[] _NowEquipListVaule;

    /// <summary>
    /// A single equipment tile used as the icon of the selected-item tips box.
    /// </summary>
    private GameObject _EquipTipsIcon;

    private Text _EquipTipsName;

    private Text _EquipTipsVaule;

    private Image _EquipTypeImage;

    private Text _EquipTipsText;

    /// <summary>
    /// Three extra-attribute rows in the tips box. ReSetTipsEquip shows one, two or three of them
    /// depending on the item's EquipLevel.
    /// </summary>
    private GameObject _EquipTipsVauleImage1;

    private GameObject _EquipTipsVauleImage2;

    private GameObject _EquipTipsVauleImage3;

    private Text _EquipTipsVauleText1;

    private Text _EquipTipsVauleText2;

    private Text _EquipTipsVauleText3;

    /// <summary>
    /// The team panel's EquipBagPanel child. Its ToggleGroup links the fifteen bag tiles so that
    /// only one of them is on at a time.
    /// </summary>
    private GameObject _EquipListPanel;

    /// <summary>
    /// Fifteen tiles that show one page of PlayerInfo.PlayerEquipBagList. The arrays down to
    /// EquipPosList share its index.
    /// </summary>
    private GameObject[] _EquipList;

    private Text[] _EquipListName;

    private Image[] _EquipTypeImageList;

    private Text[] _EquipListVaule;

    private Text[] _EquipListHeroName;

    /// <summary>
    /// Per-tile marker, shown by ResPlayerEquipBag when the item's EquipSellType is 1.
    /// </summary>
    private GameObject[] _EquipListRecoverState;

    private Text _EquipRecoverButtonText;

    private GameObject _EquipExitRecoverButton;

    /// <summary>
    /// The local grid position each bag tile was given at build time, recorded in the same order as
    /// EquipList.
    /// </summary>
    private Vector3[] _EquipPosList;

    private Text _BagEquipPage;

    /// <summary>
    /// Three skill widgets. RessetSkill shows one for each entry in the selected hero's SkillList.
    /// </summary>
    private SkillUI[] _SkillUIlist;

    private GameObject _HeroAttributePanel;

    private GameObject _HeroAttributeListPanel;

    /// <summary>
    /// Ten attribute rows. Row i shows the attribute whose ReadXml ID is i + 1, and
    /// ResetNowSelectHeroAttribute fills in its value.
    /// </summary>
    private GameObject[] _HeroAttributeList;

    private Text[] _HeroAttributeNameList;

    private Text[] _HeroAttributeVauleList;

    /// <summary>
    /// Panel for the three suit bonus tiers. ResetSuit fades each tier in or out by the number of
    /// filled equipment slots.
    /// </summary>
    private GameObject _SuitPanel;

    private Text _SuitText1;

    private Text _SuitText2;

    private Text _SuitText3;

    private Text _SuitNameText1;

    private Text _SuitNameText2;

    private Text _SuitNameText3;

    private Text _SuitVauleText1;

    private Text _SuitVauleText2;

    private Text _SuitVauleText3;

    private Text _SuitButtonText;

    private GameObject _EquipPanel;

    private GameObject _CombatNudePanel;

    private GameObject _CombatNudeListPanel;

    /// <summary>
    /// Title tile at the top of the stage list. ResetCombatNude writes the current page's name into
    /// its text.
    /// </summary>
    private GameObject _CombatNudeTatlePanel;

    private Text _CombatNudeTatleTextPanel;

    /// <summary>
    /// Ten stage buttons under CombatNodList. Button i stands for the stage whose CombatNudeSonID
    /// is i on the current page.
    /// </summary>
    private GameObject[] _CombatNudeList;

    private Text[] _CombatNudeListText;

    /// <summary>
    /// Marker image on each stage button. ResetCombatNude shows it for stages treated as cleared.
    /// </summary>
    private GameObject[] _CombatNudeState;


    private GameObject _HeroLevelBGImage;

    private GameObject _HeroLevelPanel;

    private GameObject _HeroSkillPangl;

    /// <summary>
    /// Head for the hero on the level panel, with UID 512. Its UGUIDrag BagID decides which hero
    /// ResetHeroLevelAttribute draws in it.
    /// </summary>
    private HeroHeadUI _TargetHeroHeadUI;

    /// <summary>
    /// First of four smaller heads with UIDs 513–516, read by BagID in the same way as the target
    /// head.
    /// </summary>
    private HeroHeadUI _LostHeroHeadUI1;

    private HeroHeadUI _LostHeroHeadUI2;

    private HeroHeadUI _LostHeroHeadUI3;

    private HeroHeadUI _LostHeroHeadUI4;

    /// <summary>
    /// The scene object Canvas/BuyBgImage, moved to the last sibling and hidden at build time.
    /// </summary>
    private GameObject _BuyBGImage;

    private TaskUI _TaskUIPanel;

    private ShopUI _ShopUIPanel;

    private BattleUI _BattleUIObj;

    private NewTalkUI _NewTalkUIObj;


    private SlectFristHeroUI _SlectFristHeroUIObj;
    
    private HelpUI _HelpPanelUI;

    private IllustrationsUI _IllustrationsUIObj;

    private SettingUi _SettingUiOBJ;

    private Shop _ShopOBJ;

    /// <summary>
    /// Each sound source is kept twice, as its GameObject and as its AudioSource component, both
    /// looked up by scene name.
    /// </summary>
    private GameObject _MusicObj;

    private AudioSource _Music;

    private GameObject _ButtonSoundObj;

    private AudioSource _ButtonSound;

    private GameObject _OtherUiSoundObj;

    private AudioSource _OtherUiSound;

    private GameObject _CastSoundObj;

    private AudioSource _CastUiSound;

    private GameObject _ATKSoundObj;

    private AudioSource _AtkSound;

    private RewardUI _RewardUIPanel;

    private GameObject _RedeemCodePanel;

    private Text _RedeemCodeText;
    /// <summary>
    /// Every property from here down only returns or replaces its backing field, with no checks and
    /// no side effects.
    /// </summary>
    public GameObject MainButtonPanel
    {
        get
        {
            return _MainButtonPanel;
        }

        set
        {
            _MainButtonPanel = value;
        }
    }

    public GameObject DeskPubPanel
    {
        get
        {
            return _DeskPubPanel;
        }

        set
        {
            _DeskPubPanel = value;
        }
    }

    public GameObject MyPubPanel
    {
        get
        {
            return _MyPubPanel;
        }

        set
        {
            _MyPubPanel = value;
        }
    }

    public GameObject PubItemObj
    {
        get
        {
            return _PubItemObj;
        }

        set
        {
            _PubItemObj = value;
        }
    }

    public GameObject DeskPubItemNumText
    {
        get
        {
            return _DeskPubItemNumText;
        }

        set
        {
            _DeskPubItemNumText = value;
        }
    }

    public GameObject PubPanel
    {
        get
        {
            return _PubPanel;
        }

        set
        {
            _PubPanel = value;
        }
    }

    public GameObject[] MyPubItemObjList
    {
        get
        {
            return _MyPubItemObjList;
        }

        set
        {
            _MyPubItemObjList = value;
        }
    }

    public GameObject[] DeskPubItemObjList
    {
        get
        {
            return _DeskPubItemObjList;
        }

        set
        {
            _DeskPubItemObjList = value;
        }
    }

    public GameObject[] MyPubMoveImageList
    {
        get
        {
            return _MyPubMoveImageList;
        }

        set
        {
            _MyPubMoveImageList = value;
        }
    }

    public GameObject PubMoveNameText
    {
        get
        {
            return _PubMoveNameText;
        }

        set
        {
            _PubMoveNameText = value;
        }
    }

    public GameObject PubLockPanel
    {
        get
        {
            return _PubLockPanel;
        }

        set
        {
            _PubLockPanel = value;
        }
    }

    public Button PubButton1
    {
        get
        {
            return _PubButton1;
        }

        set
        {
            _PubButton1 = value;
        }
    }

    public Button PubButton2
    {
        get
        {
            return _PubButton2;
        }

        set
        {
            _PubButton2 = value;
        }
    }

    public Button PubButton3
    {
        get
        {
            return _PubButton3;
        }

        set
        {
            _PubButton3 = value;
        }
    }

    public Button PubButton4
    {
        get
        {
            return _PubButton4;
        }

        set
        {
            _PubButton4 = value;
        }
    }

    public Text PubButtonText1
    {
        get
        {
            return _PubButtonText1;
        }

        set
        {
            _PubButtonText1 = value;
        }
    }

    public Text PubButtonText2
    {
        get
        {
            return _PubButtonText2;
        }

        set
        {
            _PubButtonText2 = value;
        }
    }

    public Text PubButtonText3
    {
        get
        {
            return _PubButtonText3;
        }

        set
        {
            _PubButtonText3 = value;
        }
    }

    public Text PubButtonText4
    {
        get
        {
            return _PubButtonText4;
        }

        set
        {
            _PubButtonText4 = value;
        }
    }

    public GameObject ErrorPanel
    {
        get
        {
            return _ErrorPanel;
        }

        set
        {
            _ErrorPanel = value;
        }
    }

    public Text ErrorTipsText
    {
        get
        {
            return _ErrorTipsText;
        }

        set
        {
            _ErrorTipsText = value;
        }
    }

    public GameObject BuyPanel
    {
        get
        {
            return _BuyPanel;
        }

        set
        {
            _BuyPanel = value;
        }
    }

    public Text BuyTipsText
    {
        get
        {
            return _BuyTipsText;
        }

        set
        {
            _BuyTipsText = value;
        }
    }

    public GameObject PubRewardPanel
    {
        get
        {
            return _PubRewardPanel;
        }

        set
        {
            _PubRewardPanel = value;
        }
    }

    public GameObject LostListPanel
    {
        get
        {
            return _LostListPanel;
        }

        set
        {
            _LostListPanel = value;
        }
    }

    public GameObject[] LostItemList
    {
        get
        {
            return _LostItemList;
        }

        set
        {
            _LostItemList = value;
        }
    }

    public GameObject PubRewardHeroPanel
    {
        get
        {
            return _PubRewardHeroPanel;
        }

        set
        {
            _PubRewardHeroPanel = value;
        }
    }

    public Image[] LostItemImageList
    {
        get
        {
            return _LostItemImageList;
        }

        set
        {
            _LostItemImageList = value;
        }
    }

    public Text[] LostItemTypeList
    {
        get
        {
            return _LostItemTypeList;
        }

        set
        {
            _LostItemTypeList = value;
        }
    }

    public Text[] LostItemNameList
    {
        get
        {
            return _LostItemNameList;
        }

        set
        {
            _LostItemNameList = value;
        }
    }

    public Text[] LostItemNumList
    {
        get
        {
            return _LostItemNumList;
        }

        set
        {
            _LostItemNumList = value;
        }
    }

    public GameObject TeamPanel
    {
        get
        {
            return _TeamPanel;
        }

        set
        {
            _TeamPanel = value;
        }
    }

    public GameObject TeamListPanel
    {
        get
        {
            return _TeamListPanel;
        }

        set
        {
            _TeamListPanel = value;
        }
    }

    public GameObject HeroListPanel
    {
        get
        {
            return _HeroListPanel;
        }

        set
        {
            _HeroListPanel = value;
        }
    }

    public Text CombatPowerText
    {
        get
        {
            return _CombatPowerText;
        }

        set
        {
            _CombatPowerText = value;
        }
    }

    public Text ShowATKText
    {
        get
        {
            return _ShowATKText;
        }

        set
        {
            _ShowATKText = value;
        }
    }

    public Text ShowHPText
    {
        get
        {
            return _ShowHPText;
        }

        set
        {
            _ShowHPText = value;
        }
    }

    public Text ShowATKTypeText
    {
        get
        {
            return _ShowATKTypeText;
        }

        set
        {
            _ShowATKTypeText = value;
        }
    }

    public Text ShowTeamTypeText
    {
        get
        {
            return _ShowTeamTypeText;
        }

        set
        {
            _ShowTeamTypeText = value;
        }
    }

    public Text ShowEquipText
    {
        get
        {
            return _ShowEquipText;
        }

        set
        {
            _ShowEquipText = value;
        }
    }

    public GameObject[] TeamHero
    {
        get
        {
            return _TeamHero;
        }

        set
        {
            _TeamHero = value;
        }
    }

    public Text BagHeroPage
    {
        get
        {
            return _BagHeroPage;
        }

        set
        {
            _BagHeroPage = value;
        }
    }

    public GameObject MainTeamPanel
    {
        get
        {
            return _MainTeamPanel;
        }

        set
        {
            _MainTeamPanel = value;
        }
    }

    public Text MainCombatPowerText
    {
        get
        {
            return _MainCombatPowerText;
        }

        set
        {
            _MainCombatPowerText = value;
        }
    }

    public GameObject[] MainTeamList
    {
        get
        {
            return _MainTeamList;
        }

        set
        {
            _MainTeamList = value;
        }
    }

    public GameObject EquipBagPanel
    {
        get
        {
            return _EquipBagPanel;
        }

        set
        {
            _EquipBagPanel = value;
        }
    }

    public GameObject EquipBGImage
    {
        get
        {
            return _EquipBGImage;
        }

        set
        {
            _EquipBGImage = value;
        }
    }

    public GameObject SkillPanel
    {
        get
        {
            return _SkillPanel;
        }

        set
        {
            _SkillPanel = value;
        }
    }

    public GameObject EquipTipsIcon
    {
        get
        {
            return _EquipTipsIcon;
        }

        set
        {
            _EquipTipsIcon = value;
        }
    }

    public Text EquipTipsText
    {
        get
        {
            return _EquipTipsText;
        }

        set
        {
            _EquipTipsText = value;
        }
    }

    public Text EquipTipsVauleText1
    {
        get
        {
            return _EquipTipsVauleText1;
        }

        set
        {
            _EquipTipsVauleText1 = value;
        }
    }

    public Text EquipTipsVauleText2
    {
        get
        {
            return _EquipTipsVauleText2;
        }

        set
        {
            _EquipTipsVauleText2 = value;
        }
    }

    public Text EquipTipsVauleText3
    {
        get
        {
            return _EquipTipsVauleText3;
        }

        set
        {
            _EquipTipsVauleText3 = value;
        }
    }

    public GameObject EquipListPanel
    {
        get
        {
            return _EquipListPanel;
        }

        set
        {
            _EquipListPanel = value;
        }
    }

    public GameObject[] EquipList
    {
        get
        {
            return _EquipList;
        }

        set
        {
            _EquipList = value;
        }
    }

    public Text[] EquipListName
    {
        get
        {
            return _EquipListName;
        }

        set
        {
            _EquipListName = value;
        }
    }

    public Text[] EquipListVaule
    {
        get
        {
            return _EquipListVaule;
        }

        set
        {
            _EquipListVaule = value;
        }
    }

    public GameObject[] NowEquipList
    {
        get
        {
            return _NowEquipList;
        }

        set
        {
            _NowEquipList = value;
        }
    }

    public Text[] NowEquipListName
    {
        get
        {
            return _NowEquipListName;
        }

        set
        {
            _NowEquipListName = value;
        }
    }

    public Text[] NowEquipListVaule
    {
        get
        {
            return _NowEquipListVaule;
        }

        set
        {
            _NowEquipListVaule = value;
        }
    }

    public Text[] EquipListHeroName
    {
        get
        {
            return _EquipListHeroName;
        }

        set
        {
            _EquipListHeroName = value;
        }
    }

    public GameObject[] EquipListRecoverState
    {
        get
        {
            return _EquipListRecoverState;
        }

        set
        {
            _EquipListRecoverState = value;
        }
    }

    public Text EquipRecoverButtonText
    {
        get
        {
            return _EquipRecoverButtonText;
        }

        set
        {
            _EquipRecoverButtonText = value;
        }
    }

    public GameObject EquipExitRecoverButton
    {
        get
        {
            return _EquipExitRecoverButton;
        }

        set
        {
            _EquipExitRecoverButton = value;
        }
    }

    public Text EquipTipsName
    {
        get
        {
            return _EquipTipsName;
        }

        set
        {
            _EquipTipsName = value;
        }
    }

    public Text EquipTipsVaule
    {
        get
        {
            return _EquipTipsVaule;
        }

        set
        {
            _EquipTipsVaule = value;
        }
    }

    public GameObject EquipTipsVauleImage1
    {
        get
        {
            return _EquipTipsVauleImage1;
        }

        set
        {
            _EquipTipsVauleImage1 = value;
        }
    }

    public GameObject EquipTipsVauleImage2
    {
        get
        {
            return _EquipTipsVauleImage2;
        }

        set
        {
            _EquipTipsVauleImage2 = value;
        }
    }

    public GameObject EquipTipsVauleImage3
    {
        get
        {
            return _EquipTipsVauleImage3;
        }

        set
        {
            _EquipTipsVauleImage3 = value;
        }
    }

    public Vector3[] EquipPosList
    {
        get
        {
            return _EquipPosList;
        }

        set
        {
            _EquipPosList = value;
        }
    }

    public Text BagEquipPage
    {
        get
        {
            return _BagEquipPage;
        }

        set
        {
            _BagEquipPage = value;
        }
    }

    public Text[] NowEquipOpenLevel
    {
        get
        {
            return _NowEquipOpenLevel;
        }

        set
        {
            _NowEquipOpenLevel = value;
        }
    }

    public GameObject HeroAttributePanel
    {
        get
        {
            return _HeroAttributePanel;
        }

        set
        {
            _HeroAttributePanel = value;
        }
    }

    public GameObject HeroAttributeListPanel
    {
        get
        {
            return _HeroAttributeListPanel;
        }

        set
        {
            _HeroAttributeListPanel = value;
        }
    }

    public GameObject[] HeroAttributeList
    {
        get
        {
            return _HeroAttributeList;
        }

        set
        {
            _HeroAttributeList = value;
        }
    }

    public Text[] HeroAttributeNameList
    {
        get
        {
            return _HeroAttributeNameList;
        }

        set
        {
            _HeroAttributeNameList = value;
        }
    }

    public Text[] HeroAttributeVauleList
    {
        get
        {
            return _HeroAttributeVauleList;
        }

        set
        {
            _HeroAttributeVauleList = value;
        }
    }

    public GameObject CombatNudePanel
    {
        get
        {
            return _CombatNudePanel;
        }

        set
        {
            _CombatNudePanel = value;
        }
    }

    public GameObject CombatNudeListPanel
    {
        get
        {
            return _CombatNudeListPanel;
        }

        set
        {
            _CombatNudeListPanel = value;
        }
    }

    public GameObject CombatNudeTatlePanel
    {
        get
        {
            return _CombatNudeTatlePanel;
        }

        set
        {
            _CombatNudeTatlePanel = value;
        }
    }

    public Text CombatNudeTatleTextPanel
    {
        get
        {
            return _CombatNudeTatleTextPanel;
        }

        set
        {
            _CombatNudeTatleTextPanel = value;
        }
    }

    public GameObject[] CombatNudeList
    {
        get
        {
            return _CombatNudeList;
        }

        set
        {
            _CombatNudeList = value;
        }
    }

    public Text[] CombatNudeListText
    {
        get
        {
            return _CombatNudeListText;
        }

        set
        {
            _CombatNudeListText = value;
        }
    }

    public GameObject[] CombatNudeState
    {
        get
        {
            return _CombatNudeState;
        }

        set
        {
            _CombatNudeState = value;
        }
    }

    public GameObject SuitPanel
    {
        get
        {
            return _SuitPanel;
        }

        set
        {
            _SuitPanel = value;
        }
    }

    public Text SuitText1
    {
        get
        {
            return _SuitText1;
        }

        set
        {
            _SuitText1 = value;
        }
    }

    public Text SuitText2
    {
        get
        {
            return _SuitText2;
        }

        set
        {
            _SuitText2 = value;
        }
    }

    public Text SuitText3
    {
        get
        {
            return _SuitText3;
        }

        set
        {
            _SuitText3 = value;
        }
    }

    public Text SuitNameText1
    {
        get
        {
            return _SuitNameText1;
        }

        set
        {
            _SuitNameText1 = value;
        }
    }

    public Text SuitNameText2
    {
        get
        {
            return _SuitNameText2;
        }

        set
        {
            _SuitNameText2 = value;
        }
    }

    public Text SuitNameText3
    {
        get
        {
            return _SuitNameText3;
        }

        set
        {
            _SuitNameText3 = value;
        }
    }

    public Text SuitVauleText1
    {
        get
        {
            return _SuitVauleText1;
        }

        set
        {
            _SuitVauleText1 = value;
        }
    }

    public Text SuitVauleText2
    {
        get
        {
            return _SuitVauleText2;
        }

        set
        {
            _SuitVauleText2 = value;
        }
    }

    public Text SuitVauleText3
    {
        get
        {
            return _SuitVauleText3;
        }

        set
        {
            _SuitVauleText3 = value;
        }
    }
    public Text SuitButtonText
    {
        get
        {
            return _SuitButtonText;
        }

        set
        {
            _SuitButtonText = value;
        }
    }

    public GameObject EquipPanel
    {
        get
        {
            return _EquipPanel;
        }

        set
        {
            _EquipPanel = value;
        }
    }

    public GameObject HeroLevelBGImage
    {
        get
        {
            return _HeroLevelBGImage;
        }

        set
        {
            _HeroLevelBGImage = value;
        }
    }

    public GameObject HeroLevelPanel
    {
        get
        {
            return _HeroLevelPanel;
        }

        set
        {
            _HeroLevelPanel = value;
        }
    }

    public GameObject HeroSkillPangl
    {
        get
        {
            return _HeroSkillPangl;
        }

        set
        {
            _HeroSkillPangl = value;
        }
    }

    public HeroHeadUI TargetHeroHeadUI
    {
        get
        {
            return _TargetHeroHeadUI;
        }

        set
        {
            _TargetHeroHeadUI = value;
        }
    }

    public HeroHeadUI LostHeroHeadUI1
    {
        get
        {
            return _LostHeroHeadUI1;
        }

        set
        {
            _LostHeroHeadUI1 = value;
        }
    }

    public HeroHeadUI LostHeroHeadUI2
    {
        get
        {
            return _LostHeroHeadUI2;
        }

        set
        {
            _LostHeroHeadUI2 = value;
        }
    }

    public HeroHeadUI LostHeroHeadUI3
    {
        get
        {
            return _LostHeroHeadUI3;
        }

        set
        {
            _LostHeroHeadUI3 = value;
        }
    }

    public HeroHeadUI LostHeroHeadUI4
    {
        get
        {
            return _LostHeroHeadUI4;
        }

        set
        {
            _LostHeroHeadUI4 = value;
        }
    }

    public SkillUI[] SkillUIlist
    {
        get
        {
            return _SkillUIlist;
        }

        set
        {
            _SkillUIlist = value;
        }
    }

    public SkillTipsUI SkillTipsUIPanel
    {
        get
        {
            return _SkillTipsUIPanel;
        }

        set
        {
            _SkillTipsUIPanel = value;
        }
    }

    public Text PlayerRmbText
    {
        get
        {
            return _PlayerRmbText;
        }

        set
        {
            _PlayerRmbText = value;
        }
    }

    public BattleUI BattleUIObj
    {
        get
        {
            return _BattleUIObj;
        }

        set
        {
            _BattleUIObj = value;
        }
    }

    public Image[] EquipTypeImageList
    {
        get
        {
            return _EquipTypeImageList;
        }

        set
        {
            _EquipTypeImageList = value;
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

    public Image[] NowEquipTypeList
    {
        get
        {
            return _NowEquipTypeList;
        }

        set
        {
            _NowEquipTypeList = value;
        }
    }

    public Text TiliText
    {
        get
        {
            return _TiliText;
        }

        set
        {
            _TiliText = value;
        }
    }

    public Text TiliTimeText
    {
        get
        {
            return _TiliTimeText;
        }

        set
        {
            _TiliTimeText = value;
        }
    }

    public Image TiliImage
    {
        get
        {
            return _TiliImage;
        }

        set
        {
            _TiliImage = value;
        }
    }

    public Text PubLockText
    {
        get
        {
            return _PubLockText;
        }

        set
        {
            _PubLockText = value;
        }
    }

    public TaskUI TaskUIPanel
    {
        get
        {
            return _TaskUIPanel;
        }

        set
        {
            _TaskUIPanel = value;
        }
    }

    public GameObject TaskNewMS
    {
        get
        {
            return _TaskNewMS;
        }

        set
        {
            _TaskNewMS = value;
        }
    }

    public GameObject ShopNewMS
    {
        get
        {
            return _ShopNewMS;
        }

        set
        {
            _ShopNewMS = value;
        }
    }

    public ShopUI ShopUIPanel
    {
        get
        {
            return _ShopUIPanel;
        }

        set
        {
            _ShopUIPanel = value;
        }
    }

    public NewTalkUI NewTalkUIObj
    {
        get
        {
            return _NewTalkUIObj;
        }

        set
        {
            _NewTalkUIObj = value;
        }
    }

    public SlectFristHeroUI SlectFristHeroUIObj
    {
        get
        {
            return _SlectFristHeroUIObj;
        }

        set
        {
            _SlectFristHeroUIObj = value;
        }
    }

    public GameObject[] PubNewImage
    {
        get
        {
            return _PubNewImage;
        }

        set
        {
            _PubNewImage = value;
        }
    }

    public HelpUI HelpPanelUI
    {
        get
        {
            return _HelpPanelUI;
        }

        set
        {
            _HelpPanelUI = value;
        }
    }

    public IllustrationsUI IllustrationsUIObj
    {
        get
        {
            return _IllustrationsUIObj;
        }

        set
        {
            _IllustrationsUIObj = value;
        }
    }

    public SettingUi SettingUiOBJ
    {
        get
        {
            return _SettingUiOBJ;
        }

        set
        {
            _SettingUiOBJ = value;
        }
    }

    public Shop ShopOBJ
    {
        get
        {
            return _ShopOBJ;
        }

        set
        {
            _ShopOBJ = value;
        }
    }

    public GameObject MusicObj
    {
        get
        {
            return _MusicObj;
        }

        set
        {
            _MusicObj = value;
        }
    }

    public AudioSource Music
    {
        get
        {
            return _Music;
        }

        set
        {
            _Music = value;
        }
    }

    public GameObject ButtonSoundObj
    {
        get
        {
            return _ButtonSoundObj;
        }

        set
        {
            _ButtonSoundObj = value;
        }
    }

    public AudioSource ButtonSound
    {
        get
        {
            return _ButtonSound;
        }

        set
        {
            _ButtonSound = value;
        }
    }

    public GameObject OtherUiSoundObj
    {
        get
        {
            return _OtherUiSoundObj;
        }

        set
        {
            _OtherUiSoundObj = value;
        }
    }

    public AudioSource OtherUiSound
    {
        get
        {
            return _OtherUiSound;
        }

        set
        {
            _OtherUiSound = value;
        }
    }

    public RewardUI RewardUIPanel
    {
        get
        {
            return _RewardUIPanel;
        }

        set
        {
            _RewardUIPanel = value;
        }
    }

    public GameObject CastSoundObj
    {
        get
        {
            return _CastSoundObj;
        }

        set
        {
            _CastSoundObj = value;
        }
    }

    public AudioSource CastUiSound
    {
        get
        {
            return _CastUiSound;
        }

        set
        {
            _CastUiSound = value;
        }
    }

    public GameObject ATKSoundObj
    {
        get
        {
            return _ATKSoundObj;
        }

        set
        {
            _ATKSoundObj = value;
        }
    }

    public AudioSource AtkSound
    {
        get
        {
            return _AtkSound;
        }

        set
        {
            _AtkSound = value;
        }
    }

    public HeroHeadUI[] BagHeroHead
    {
        get
        {
            return _BagHeroHead;
        }

        set
        {
            _BagHeroHead = value;
        }
    }

    public HeroHeadUI[] TeamHeroHead
    {
        get
        {
            return _TeamHeroHead;
        }

        set
        {
            _TeamHeroHead = value;
        }
    }

    public HeroHeadUI ShowHeroHead
    {
        get
        {
            return _ShowHeroHead;
        }

        set
        {
            _ShowHeroHead = value;
        }
    }


    public HeroHeadUI[] MainTeamHeroHead
    {
        get
        {
            return _MainTeamHeroHead;
        }

        set
        {
            _MainTeamHeroHead = value;
        }
    }

    public HeroHeadUI[] GetHeroHeadUIList
    {
        get
        {
            return _GetHeroHeadUIList;
        }

        set
        {
            _GetHeroHeadUIList = value;
        }
    }



    public GameObject BuyBGImage
    {
        get
        {
            return _BuyBGImage;
        }

        set
        {
            _BuyBGImage = value;
        }
    }

    
    public GameObject RedeemCodePanel
    {
        get
        {
            return _RedeemCodePanel;
        }

        set
        {
            _RedeemCodePanel = value;
        }
    }

    public Text RedeemCodeText
    {
        get
        {
            return _RedeemCodeText;
        }

        set
        {
            _RedeemCodeText = value;
        }
    }

    #region 主界面
    /// <summary>
    /// Builds the whole UI graph once and returns it. The order of steps matters: each helper reads
    /// fields that are assigned earlier in this method. It also depends on scene objects under
    /// Canvas existing under fixed names, on the Resources prefabs it loads, and on PlayerInfo data
    /// such as NowRMB and PubListNum being ready beforehand.
    /// </summary>
    public UI CreatUI()
    {
        UI UIOBj = new UI();

        // GameObject.Find only returns active objects. The sound objects and every scene path
        // looked up below must therefore be active when this runs, or the GetComponent call on the
        // missing result throws.
        UIOBj.Music = GameObject.Find("Music").GetComponent<AudioSource>();
        UIOBj.MusicObj = GameObject.Find("Music").gameObject;

        UIOBj.ButtonSoundObj = GameObject.Find("ButtonSound").gameObject;
        UIOBj.ButtonSound = GameObject.Find("ButtonSound").GetComponent<AudioSource>();

        UIOBj.OtherUiSoundObj = GameObject.Find("OtherSound").gameObject;
        UIOBj.OtherUiSound = GameObject.Find("OtherSound").GetComponent<AudioSource>();

        UIOBj.CastSoundObj = GameObject.Find("CastSound").gameObject;
        UIOBj.CastUiSound = GameObject.Find("CastSound").GetComponent<AudioSource>();

        UIOBj.ATKSoundObj = GameObject.Find("AtkSound").gameObject;
        UIOBj.AtkSound = GameObject.Find("AtkSound").GetComponent<AudioSource>();

        UIOBj.MainButtonPanel = GameObject.Find("Canvas/MainButtonPanel");
        // One marker per tavern button, in the order A, B, C, D, which is also the order of
        // PubButton1–4.
        UIOBj.PubNewImage = new GameObject[4];

        UIOBj.PubNewImage[0] = GameObject.Find("Canvas/MainButtonPanel/PubAButton/NewImage");
        UIOBj.PubNewImage[1] = GameObject.Find("Canvas/MainButtonPanel/PubBButton/NewImage");
        UIOBj.PubNewImage[2] = GameObject.Find("Canvas/MainButtonPanel/PubCButton/NewImage");
        UIOBj.PubNewImage[3] = GameObject.Find("Canvas/MainButtonPanel/PubDButton/NewImage");

        // The markers start hidden and are looked up before they are hidden, because the later
        // SetActive(false) would put them out of GameObject.Find's reach.
        for (int i = 0; i < UIOBj.PubNewImage.Length; i++)
        {
            UIOBj.PubNewImage[i].SetActive(false);
        }

        // Only loaded here, not instantiated. The tavern helpers clone this asset for each tile
        // they build.
        UIOBj.PubItemObj = Resources.Load("Prefarbs/PubItemImage", typeof(GameObject)) as GameObject;

        // Each built panel is instantiated and then attached to the Canvas. Assigning
        // transform.parent keeps the world transform, so local scale and position are reset
        // afterwards to put the panel at the Canvas centre at scale 1. The same three steps repeat
        // for the panels below.
        UIOBj.PubPanel = Object.Instantiate(Resources.Load("Prefarbs/PubPanel", typeof(GameObject)) as GameObject);

        UIOBj.PubPanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.PubPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.PubPanel.transform.localPosition = new Vector3(0, 0, 0);

        // Child lookups go through the panel's own transform, which also finds inactive children,
        // unlike GameObject.Find.
        UIOBj.MyPubPanel = UIOBj.PubPanel.transform.Find("PubListPanel").gameObject;
        UIOBj.DeskPubPanel = UIOBj.PubPanel.transform.Find("PubDeskPanel").gameObject;
        UIOBj.DeskPubItemNumText = UIOBj.PubPanel.transform.Find("PubDeskPanel/PubNumText").gameObject;
        UIOBj.PubLockPanel = UIOBj.PubPanel.transform.Find("PubDeskPanel/LockPanel").gameObject;
        UIOBj.PubLockText = UIOBj.PubPanel.transform.Find("PubDeskPanel/LockPanel/LockText").GetComponent<Text>();

        UIOBj.PubMoveNameText = UIOBj.PubPanel.transform.Find("PubDeskPanel/PubDeskTitleImage/TitleNameText").gameObject;
        // These two helpers write into the UI passed to them. They need PubItemObj, MyPubPanel and
        // DeskPubPanel to be set already, which is why they run only after the lookups above.
        UIOBj.CreatPubItem(UIOBj);
        UIOBj.CreatDeskPubItem(UIOBj);

        // The lock overlay and then the whole tavern panel start hidden. OpenWoindows with TypeID
        // 1 and UIID 0 shows the panel again, and LockState decides the lock overlay.
        UIOBj.PubLockPanel.SetActive(false);
        UIOBj.PubPanel.SetActive(false);

        // Sub-panels are built in two steps: a bare instance is created only so its Creat method
        // can be called, and the returned object then replaces it in the field.
        UIOBj.TaskUIPanel = new TaskUI();
        UIOBj.TaskUIPanel = UIOBj.TaskUIPanel.CreatTaskUIPanel();

        UIOBj.ShopUIPanel = new ShopUI();
        UIOBj.ShopUIPanel = UIOBj.ShopUIPanel.CreatShopUIPanel();

        // The redeem-code panel is set up the same way as the tavern panel. The Text under its
        // InputField is kept so the typed code can be read back.
        UIOBj.RedeemCodePanel = Object.Instantiate(Resources.Load("Prefarbs/RedeemCodePanel", typeof(GameObject)) as GameObject);
        UIOBj.RedeemCodeText = UIOBj.RedeemCodePanel.transform.Find("InputField/Text").GetComponent<Text>();
        UIOBj.RedeemCodePanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.RedeemCodePanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.RedeemCodePanel.transform.localPosition = new Vector3(0, 0, 0);
        UIOBj.RedeemCodePanel.SetActive(false);

        #region 
        //构建主按钮界面
        UIOBj.PlayerRmbText = GameObject.Find("Canvas/MainButtonPanel/RmbImage/RmbText").GetComponent<Text>();
        // Shows the current balance once at build time. ResetRMB rewrites the same text later.
        UIOBj.PlayerRmbText.text = PlayerInfo.NowRMB().ToString();
        UIOBj.TiliText = GameObject.Find("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tilitext").GetComponent<Text>();
        UIOBj.TiliTimeText = GameObject.Find("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tilitimetext").GetComponent<Text>();

        UIOBj.TiliImage = GameObject.Find("Canvas/MainButtonPanel/TiLiPanel/jinduImage/tiliimage").GetComponent<Image>();


        // Buttons and labels 1–4 map to tavern buttons A–D, the same order as the PubNewImage
        // markers.
        UIOBj.PubButton1 = GameObject.Find("Canvas/MainButtonPanel/PubAButton").GetComponent<Button>();
        UIOBj.PubButton2 = GameObject.Find("Canvas/MainButtonPanel/PubBButton").GetComponent<Button>();
        UIOBj.PubButton3 = GameObject.Find("Canvas/MainButtonPanel/PubCButton").GetComponent<Button>();
        UIOBj.PubButton4 = GameObject.Find("Canvas/MainButtonPanel/PubDButton").GetComponent<Button>();

        UIOBj.PubButtonText1 = GameObject.Find("Canvas/MainButtonPanel/PubAButton/Image/Text").GetComponent<Text>();
        UIOBj.PubButtonText2 = GameObject.Find("Canvas/MainButtonPanel/PubBButton/Image/Text").GetComponent<Text>();
        UIOBj.PubButtonText3 = GameObject.Find("Canvas/MainButtonPanel/PubCButton/Image/Text").GetComponent<Text>();
        UIOBj.PubButtonText4 = GameObject.Find("Canvas/MainButtonPanel/PubDButton/Image/Text").GetComponent<Text>();



        UIOBj.MainTeamPanel = GameObject.Find("Canvas/MainButtonPanel/TeamPanel");
        UIOBj.MainCombatPowerText = GameObject.Find("Canvas/MainButtonPanel/TeamPanel/CombatPowerText").GetComponent<Text>();

        UIOBj.TaskNewMS = GameObject.Find("Canvas/MainButtonPanel/TaskButton/NewImage");

        // Only the shop marker is hidden here. The task marker stays in whatever state the scene
        // gives it.
        UIOBj.ShopNewMS = GameObject.Find("Canvas/MainButtonPanel/chongzhiButton/NewImage");
        UIOBj.ShopNewMS.SetActive(false);



        // Slot 0 is seeded so that CreatHeroHeadUI has an object to be called on. The first pass
        // overwrites slot 0, and later passes call the method on that new head. The x offset is
        // -30 + i × 110, which gives x = -30, 80 and 190 at y = -28.
        UIOBj.MainTeamHeroHead = new HeroHeadUI[3];
        UIOBj.MainTeamList = new GameObject[3];
        UIOBj.MainTeamHeroHead[0] = new HeroHeadUI();
        for (int i = 0; i < 3; i++)
        {
            UIOBj.MainTeamHeroHead[i] = UIOBj.MainTeamHeroHead[0].CreatHeroHeadUI();

            UIOBj.MainTeamHeroHead[i].HeorHeadPanel.transform.parent = UIOBj.MainTeamPanel.transform;
            UIOBj.MainTeamHeroHead[i].HeorHeadPanel.transform.localScale = new Vector3(1, 1, 1);
            UIOBj.MainTeamHeroHead[i].HeorHeadPanel.transform.localPosition = new Vector3((-30 + i * 110), -28, 0);
        }

        #endregion

        // The error and buy popups are instantiated first and their TipsText children are resolved
        // before the popups are attached to the Canvas.
        UIOBj.ErrorPanel = Object.Instantiate(Resources.Load("Prefarbs/ErrorPanel", typeof(GameObject)) as GameObject);
        UIOBj.ErrorTipsText = UIOBj.ErrorPanel.transform.Find("TipsText").GetComponent<Text>();

        UIOBj.BuyPanel = Object.Instantiate(Resources.Load("Prefarbs/BuyPanel", typeof(GameObject)) as GameObject);
        UIOBj.BuyTipsText = UIOBj.BuyPanel.transform.Find("TipsText").GetComponent<Text>();

        UIOBj.ErrorPanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.BuyPanel.transform.parent = GameObject.Find("Canvas").transform;

        UIOBj.ErrorPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.BuyPanel.transform.localScale = new Vector3(1, 1, 1);

        UIOBj.ErrorPanel.transform.localPosition = new Vector3(0, 0, 0);
        UIOBj.BuyPanel.transform.localPosition = new Vector3(0, 0, 0);
        // The buy tips text becomes the last child inside the buy panel, so it draws over that
        // panel's other children. The error panel becomes the Canvas's last child at this point,
        // although panels attached to the Canvas later in this method draw above it.
        UIOBj.BuyTipsText.transform.SetAsLastSibling();
        UIOBj.ErrorPanel.transform.SetAsLastSibling();

        // Both popups start hidden until something activates them.
        UIOBj.BuyPanel.SetActive(false);
        UIOBj.ErrorPanel.SetActive(false);

        UIOBj.SkillTipsUIPanel = new SkillTipsUI();
        UIOBj.SkillTipsUIPanel = UIOBj.SkillTipsUIPanel.CreateSkillTipsUI();
        // The skill tooltip panel that SkillTipsUI builds is attached under the Canvas here,
        // centred at scale 1 and hidden.
        UIOBj.SkillTipsUIPanel.SKillTipsPanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.SkillTipsUIPanel.SKillTipsPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.SkillTipsUIPanel.SKillTipsPanel.transform.localPosition = new Vector3(0, 0, 0);
        UIOBj.SkillTipsUIPanel.SKillTipsPanel.SetActive(false);
        //构建公开招募的获得奖励界面
        UIOBj.PubRewardPanel = Object.Instantiate(Resources.Load("Prefarbs/PubRewardPanel", typeof(GameObject)) as GameObject);
        UIOBj.PubRewardPanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.PubRewardPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.PubRewardPanel.transform.localPosition = new Vector3(0, 0, 0);

        // LostListPanel receives the five item tiles and JoinListPanel receives the three hero
        // heads of the reward screen.
        UIOBj.LostListPanel = UIOBj.PubRewardPanel.transform.Find("LostListPanel").gameObject;
        UIOBj.PubRewardHeroPanel = UIOBj.PubRewardPanel.transform.Find("JoinListPanel").gameObject;

        // The reward screen has room for five item tiles. Each of the five arrays holds one entry
        // per tile.
        UIOBj.LostItemList = new GameObject[5];
        UIOBj.LostItemImageList = new Image[5];
        UIOBj.LostItemTypeList = new Text[5];
        UIOBj.LostItemNameList = new Text[5];
        UIOBj.LostItemNumList = new Text[5];

        for (int i = 0; i < UIOBj.LostItemList.Length; i++)
        {

            // The reward tiles reuse the tavern tile prefab, loading it again by path instead of
            // using PubItemObj.
            UIOBj.LostItemList[i] = Object.Instantiate(Resources.Load("Prefarbs/PubItemImage", typeof(GameObject)) as GameObject);
            UIOBj.LostItemList[i].transform.parent = UIOBj.LostListPanel.transform;
            UIOBj.LostItemList[i].transform.localScale = new Vector3(1, 1, 1);
            UIOBj.LostItemList[i].transform.localPosition = new Vector3(0, 0, 0);
            UIOBj.LostItemImageList[i] = UIOBj.LostItemList[i].transform.Find("ItemImage").GetComponent<Image>();
            UIOBj.LostItemTypeList[i] = UIOBj.LostItemList[i].transform.Find("TypeText").GetComponent<Text>();
            UIOBj.LostItemNameList[i] = UIOBj.LostItemList[i].transform.Find("NameText").GetComponent<Text>();
            UIOBj.LostItemNumList[i] = UIOBj.LostItemList[i].transform.Find("NumText").GetComponent<Text>();
            // The first position set just above is overridden here. Tiles 0–2 form a row of three
            // at y = 165 (x = -120, 0, 120) and tiles 3–4 a row of two at y = 55 (x = -60, 60).
            // The default case cannot be reached, because the loop stops at five.
            switch (i)
            {
                case 0:
                    UIOBj.LostItemList[i].transform.localPosition = new Vector3(-120, 165, 0);
                    break;
                case 1:
                    UIOBj.LostItemList[i].transform.localPosition = new Vector3(0, 165, 0);
                    break;
                case 2:
                    UIOBj.LostItemList[i].transform.localPosition = new Vector3(120, 165, 0);
                    break;
                case 3:
                    UIOBj.LostItemList[i].transform.localPosition = new Vector3(-60, 55, 0);
                    break;
                case 4:
                    UIOBj.LostItemList[i].transform.localPosition = new Vector3(60, 55, 0);
                    break;
                default:

                    break;
            }
        }


        // Uses the same seed-and-overwrite pattern as the main team heads. All three heads sit at
        // the local origin of JoinListPanel.
        UIOBj.GetHeroHeadUIList = new HeroHeadUI[3];
        UIOBj.GetHeroHeadUIList[0] = new HeroHeadUI();
        for (int i = 0; i < UIOBj.GetHeroHeadUIList.Length; i++)
        {
            UIOBj.GetHeroHeadUIList[i] = UIOBj.GetHeroHeadUIList[0].CreatHeroHeadUI();
            UIOBj.GetHeroHeadUIList[i].HeorHeadPanel.transform.parent = UIOBj.PubRewardHeroPanel.transform;
            UIOBj.GetHeroHeadUIList[i].HeorHeadPanel.transform.localScale = new Vector3(1, 1, 1);
            UIOBj.GetHeroHeadUIList[i].HeorHeadPanel.transform.localPosition = new Vector3(0, 0, 0);
        }
        // The reward panel is hidden only after its children are in place.
        UIOBj.PubRewardPanel.SetActive(false);

        //构建英雄队伍界面
        UIOBj.TeamPanel = Object.Instantiate(Resources.Load("Prefarbs/HeroTeamPanel", typeof(GameObject)) as GameObject);

        // The summary head is attached inside HeroTipsPanel before the team panel is moved under
        // the Canvas. Its local position is relative to its direct parent, so moving the team
        // panel afterwards does not shift it.
        UIOBj.ShowHeroHead = new HeroHeadUI();
        UIOBj.ShowHeroHead = UIOBj.ShowHeroHead.CreatHeroHeadUI();
        UIOBj.ShowHeroHead.HeorHeadPanel.transform.parent = UIOBj.TeamPanel.transform.Find("HeroTipsPanel").transform;
        UIOBj.ShowHeroHead.HeorHeadPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.ShowHeroHead.HeorHeadPanel.transform.localPosition = new Vector3(-185, 15, 0);

        UIOBj.TeamPanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.TeamPanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.TeamPanel.transform.localPosition = new Vector3(0, 0, 0);


        // TeamListPanel and HeroListPanel must be assigned before CreatTeamPanelUI runs, because
        // that method parents heads into both and reads their ToggleGroups.
        UIOBj.TeamListPanel = UIOBj.TeamPanel.transform.Find("HeroTeamPanel").gameObject;
        UIOBj.HeroListPanel = UIOBj.TeamPanel.transform.Find("HeroListPanel").gameObject;

        UIOBj.CombatPowerText = UIOBj.TeamPanel.transform.Find("TeamBGImage/CombatPowerText").GetComponent<Text>();
        UIOBj.ShowATKText = UIOBj.TeamPanel.transform.Find("HeroTipsPanel/ATKText").GetComponent<Text>();
        UIOBj.ShowHPText = UIOBj.TeamPanel.transform.Find("HeroTipsPanel/HPText").GetComponent<Text>();

        UIOBj.ShowTeamTypeText = UIOBj.TeamPanel.transform.Find("HeroTipsPanel/TeamTypeText").GetComponent<Text>();
        UIOBj.ShowATKTypeText = UIOBj.TeamPanel.transform.Find("HeroTipsPanel/ATKTypeText").GetComponent<Text>();
        // Label on the equipment button. ReSetTeamTips and ReSetTipsEquip write the
        // filled/unlocked slot count into it.
        UIOBj.ShowEquipText = UIOBj.TeamPanel.transform.Find("HeroTipsPanel/EquipButton/Text").GetComponent<Text>();


        // Runs here because it also reads TeamPanel for the bag page text.
        UIOBj.CreatTeamPanelUI(UIOBj);

        // The field names differ from the hierarchy names: EquipBagPanel refers to the
        // EquipBGImage child, while EquipListPanel (set below) refers to the child named
        // EquipBagPanel.
        UIOBj.EquipBagPanel = UIOBj.TeamPanel.transform.Find("EquipBGImage").gameObject;
        UIOBj.EquipPanel = UIOBj.TeamPanel.transform.Find("EquipBGImage/EquipPanel").gameObject;
        UIOBj.SkillPanel = UIOBj.TeamPanel.transform.Find("EquipBGImage/SkillPanel").gameObject;

        // Three skill widgets at scale 0.6, all at the local origin of SkillPanel. RessetSkill
        // later chooses how many of them are visible.
        UIOBj.SkillUIlist = new SkillUI[3];
        for (int i = 0; i < UIOBj.SkillUIlist.Length; i++)
        {
            UIOBj.SkillUIlist[i] = new SkillUI();
            UIOBj.SkillUIlist[i] = UIOBj.SkillUIlist[i].CreatSkillUI(1, i, 0);
            UIOBj.SkillUIlist[i].SkillPanel.transform.parent = UIOBj.SkillPanel.transform;
            UIOBj.SkillUIlist[i].SkillPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            UIOBj.SkillUIlist[i].SkillPanel.transform.localPosition = new Vector3(0, 0, 0);
        }

        // Nine equipped-item slots are cloned from the equipment tile prefab. Their texts are
        // cleared and their state image hidden, so each slot starts blank until ReSetNowEquip
        // fills it.
        UIOBj.NowEquipList = new GameObject[9];
        UIOBj.NowEquipListName = new Text[9];
        UIOBj.NowEquipListVaule = new Text[9];
        UIOBj.NowEquipOpenLevel = new Text[9];
        UIOBj.NowEquipTypeList = new Image[9];
        for (int i = 0; i < UIOBj.NowEquipList.Length; i++)
        {
            UIOBj.NowEquipList[i] = Object.Instantiate(Resources.Load("Prefarbs/EquipItemPanel", typeof(GameObject)) as GameObject);
            UIOBj.NowEquipListName[i] = UIOBj.NowEquipList[i].transform.Find("EquipNameText").GetComponent<Text>();
            UIOBj.NowEquipListVaule[i] = UIOBj.NowEquipList[i].transform.Find("EquipVaulelText").GetComponent<Text>();
            UIOBj.NowEquipTypeList[i] = UIOBj.NowEquipList[i].transform.Find("EquipTypeImage").GetComponent<Image>();
            UIOBj.NowEquipListName[i].text = "";
            UIOBj.NowEquipListVaule[i].text = "";
            // The reference is kept before the text is cleared, and both lines reach the same
            // EquipStateText object. In these slots that text carries the unlock-level message,
            // not a hero name.
            UIOBj.NowEquipOpenLevel[i] = UIOBj.NowEquipList[i].transform.Find("EquipStateText").GetComponent<Text>();
            UIOBj.NowEquipList[i].transform.Find("EquipStateText").GetComponent<Text>().text = "";
            UIOBj.NowEquipList[i].transform.Find("EquipStateImage").gameObject.SetActive(false);
            UIOBj.NowEquipList[i].transform.parent = UIOBj.TeamPanel.transform.Find("EquipBGImage/EquipPanel").transform;
            UIOBj.NowEquipList[i].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            UIOBj.NowEquipList[i].transform.localPosition = new Vector3(0, 0, 0);
            // UIDs 503–511 put these slots in their own range, next to the team heads (500–502)
            // and the level panel heads (512–516).
            UIOBj.NowEquipList[i].GetComponent<UGUIDrag>().UID = 503 + i;

        }


        // One more equipment tile serves as the tips icon. It is blanked like the slots and
        // parented under the EquipTipsPanel at x = -127, scale 0.6.
        UIOBj.EquipTipsIcon = Object.Instantiate(Resources.Load("Prefarbs/EquipItemPanel", typeof(GameObject)) as GameObject);
        UIOBj.EquipTipsName = UIOBj.EquipTipsIcon.transform.Find("EquipNameText").GetComponent<Text>();
        UIOBj.EquipTipsVaule = UIOBj.EquipTipsIcon.transform.Find("EquipVaulelText").GetComponent<Text>();
        UIOBj.EquipTypeImage = UIOBj.EquipTipsIcon.transform.Find("EquipTypeImage").GetComponent<Image>();
        UIOBj.EquipTipsName.text = "";
        UIOBj.EquipTipsVaule.text = "";
        UIOBj.EquipTipsIcon.transform.Find("EquipStateText").GetComponent<Text>().text = "";
        UIOBj.EquipTipsIcon.transform.Find("EquipStateImage").gameObject.SetActive(false);
        // The parent path goes through the team panel's EquipBagPanel child, the object that
        // EquipListPanel refers to, not through the EquipBGImage object held in the EquipBagPanel
        // field.
        UIOBj.EquipTipsIcon.transform.parent = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel").transform;
        UIOBj.EquipTipsIcon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        UIOBj.EquipTipsIcon.transform.localPosition = new Vector3(-127, 0, 0);


        // The tips description and the three extra-value texts start empty. ReSetTipsEquip fills
        // them for the selected item.
        UIOBj.EquipTipsText = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/HeroTipsText").GetComponent<Text>();
        UIOBj.EquipTipsText.text = "";

        UIOBj.EquipTipsVauleImage1 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel1").gameObject;
        UIOBj.EquipTipsVauleImage2 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel2").gameObject;
        UIOBj.EquipTipsVauleImage3 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel3").gameObject;
        UIOBj.EquipTipsVauleText1 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel1/VauleText").GetComponent<Text>();
        UIOBj.EquipTipsVauleText1.text = "";
        UIOBj.EquipTipsVauleText2 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel2/VauleText").GetComponent<Text>();
        UIOBj.EquipTipsVauleText2.text = "";
        UIOBj.EquipTipsVauleText3 = UIOBj.TeamPanel.transform.Find("EquipBagPanel/EquipTipsPanel/EquipTipsVaulePanel3/VauleText").GetComponent<Text>();
        UIOBj.EquipTipsVauleText3.text = "";



        // The page label and the bag grid container. ResPlayerEquipBag writes the page label as
        // current/total.
        UIOBj.BagEquipPage = UIOBj.TeamPanel.transform.Find("EquipBagPanel/PageText").GetComponent<Text>();
        UIOBj.EquipListPanel = UIOBj.TeamPanel.transform.Find("EquipBagPanel").gameObject;
        UIOBj.EquipList = new GameObject[15];
        UIOBj.EquipListName = new Text[15];
        UIOBj.EquipTypeImageList = new Image[15];
        UIOBj.EquipListVaule = new Text[15];
        UIOBj.EquipListHeroName = new Text[15];
        UIOBj.EquipListRecoverState = new GameObject[15];
        UIOBj.EquipPosList = new Vector3[15];
        // Column and row counters for the 5-column grid. Only EquipNumX resets, so EquipNumY
        // counts the finished rows.
        int EquipNumX = 0;
        int EquipNumY = 0;
        for (int i = 0; i < UIOBj.EquipList.Length; i++)
        {
            UIOBj.EquipList[i] = Object.Instantiate(Resources.Load("Prefarbs/EquipItemPanel", typeof(GameObject)) as GameObject);
            // Joining the bag panel's ToggleGroup lets only one bag tile be selected at a time.
            UIOBj.EquipList[i].GetComponent<Toggle>().group = UIOBj.EquipListPanel.GetComponent<ToggleGroup>();
            UIOBj.EquipListName[i] = UIOBj.EquipList[i].transform.Find("EquipNameText").GetComponent<Text>();
            UIOBj.EquipListVaule[i] = UIOBj.EquipList[i].transform.Find("EquipVaulelText").GetComponent<Text>();
            UIOBj.EquipListHeroName[i] = UIOBj.EquipList[i].transform.Find("EquipStateText").GetComponent<Text>();
            UIOBj.EquipListRecoverState[i] = UIOBj.EquipList[i].transform.Find("EquipStateImage").gameObject;
            UIOBj.EquipListName[i].text = "";
            UIOBj.EquipTypeImageList[i] = UIOBj.EquipList[i].transform.Find("EquipTypeImage").GetComponent<Image>();
            UIOBj.EquipListVaule[i].text = "";
            UIOBj.EquipListHeroName[i].text = "";
            UIOBj.EquipListRecoverState[i].SetActive(false);
            UIOBj.EquipList[i].transform.parent = UIOBj.EquipListPanel.transform.Find("EquipListPanel").transform;
            UIOBj.EquipList[i].transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            // Each tile is placed at x = -175 + col × 90 and y = 80 - row × 75. For example, tile
            // 7 is col 2, row 1, giving (5, 5); the fifteen tiles span x -175 to 185 and y 80, 5
            // and -70.
            UIOBj.EquipList[i].transform.localPosition = new Vector3(-175 + EquipNumX * 90, 80 + EquipNumY * (-75), 0);
            // The grid position just set is recorded per tile.
            UIOBj.EquipPosList[i] = UIOBj.EquipList[i].transform.localPosition;
            EquipNumX++;
            // After five tiles the column wraps to 0 and the row advances, so indexes 0–4, 5–9 and
            // 10–14 form the three rows.
            if (EquipNumX == 5)
            {
                EquipNumX = 0;
                EquipNumY++;

            }



        }
        // The recover button's label is set in code and contains a newline, so it shows on two
        // lines. The exit-recover button starts hidden.
        UIOBj.EquipRecoverButtonText = UIOBj.TeamPanel.transform.Find("EquipBagPanel/RecoveryEquipButton/Text").GetComponent<Text>();
        UIOBj.EquipRecoverButtonText.text = "回收\n装备";
        UIOBj.EquipExitRecoverButton = UIOBj.TeamPanel.transform.Find("EquipBagPanel/ExitRecoveryButton").gameObject;
        UIOBj.EquipExitRecoverButton.SetActive(false);
        // The team panel is hidden here, but the lookups after this go through transform.Find on
        // its children, which still finds inactive objects.
        UIOBj.TeamPanel.SetActive(false);


        // The suit panel and the suit button label are looked up under the EquipBGImage object.
        UIOBj.SuitPanel = UIOBj.EquipBagPanel.transform.Find("SuitPanel").gameObject;

        UIOBj.SuitButtonText = UIOBj.EquipBagPanel.transform.Find("SuitButton/SuitButtonText").GetComponent<Text>();

        UIOBj.SuitText1 = UIOBj.SuitPanel.transform.Find("SuitPane1/SuitText1").GetComponent<Text>();
        UIOBj.SuitText2 = UIOBj.SuitPanel.transform.Find("SuitPane2/SuitText2").GetComponent<Text>();
        UIOBj.SuitText3 = UIOBj.SuitPanel.transform.Find("SuitPane3/SuitText3").GetComponent<Text>();



        // Three value tiles for the suit tiers are stacked at x = 145 with y = 80, 0 and -80. The
        // tiles themselves are not stored, only their name and value texts.
        GameObject SuitObj1 = Object.Instantiate(Resources.Load("Prefarbs/EquipTipsVaulePanel", typeof(GameObject)) as GameObject);
        GameObject SuitObj2 = Object.Instantiate(Resources.Load("Prefarbs/EquipTipsVaulePanel", typeof(GameObject)) as GameObject);
        GameObject SuitObj3 = Object.Instantiate(Resources.Load("Prefarbs/EquipTipsVaulePanel", typeof(GameObject)) as GameObject);
        SuitObj1.transform.parent = UIOBj.SuitPanel.transform;
        SuitObj1.transform.localScale = new Vector3(1, 1, 1);
        SuitObj1.transform.localPosition = new Vector3(145, 80, 0);
        SuitObj2.transform.parent = UIOBj.SuitPanel.transform;
        SuitObj2.transform.localScale = new Vector3(1, 1, 1);
        SuitObj2.transform.localPosition = new Vector3(145, 0, 0);
        SuitObj3.transform.parent = UIOBj.SuitPanel.transform;
        SuitObj3.transform.localScale = new Vector3(1, 1, 1);
        SuitObj3.transform.localPosition = new Vector3(145, -80, 0);


        UIOBj.SuitNameText1 = SuitObj1.transform.Find("NameText").GetComponent<Text>();
        UIOBj.SuitNameText2 = SuitObj2.transform.Find("NameText").GetComponent<Text>();
        UIOBj.SuitNameText3 = SuitObj3.transform.Find("NameText").GetComponent<Text>();
        UIOBj.SuitVauleText1 = SuitObj1.transform.Find("VauleText").GetComponent<Text>();
        UIOBj.SuitVauleText2 = SuitObj2.transform.Find("VauleText").GetComponent<Text>();
        UIOBj.SuitVauleText3 = SuitObj3.transform.Find("VauleText").GetComponent<Text>();
        // The suit panel starts hidden. ResetSuit fills it and ReSetNowEquip sets the tier count
        // on its button.
        UIOBj.SuitPanel.SetActive(false);

        UIOBj.HeroAttributePanel = UIOBj.TeamPanel.transform.Find("AttributeBGImage").gameObject;

        UIOBj.HeroAttributeListPanel = UIOBj.TeamPanel.transform.Find("AttributeBGImage/AttributeListPanel").gameObject;
        // Ten attribute rows are built from the value-tile prefab at scale 0.8, all at the local
        // origin of the list panel.
        UIOBj.HeroAttributeList = new GameObject[10];
        UIOBj.HeroAttributeNameList = new Text[10];
        UIOBj.HeroAttributeVauleList = new Text[10];

        for (int i = 0; i < UIOBj.HeroAttributeList.Length; i++)
        {
            UIOBj.HeroAttributeList[i] = Object.Instantiate(Resources.Load("Prefarbs/EquipTipsVaulePanel", typeof(GameObject)) as GameObject);
            UIOBj.HeroAttributeList[i].transform.parent = UIOBj.HeroAttributeListPanel.transform;
            UIOBj.HeroAttributeList[i].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            UIOBj.HeroAttributeList[i].transform.localPosition = new Vector3(0, 0, 0);
            UIOBj.HeroAttributeNameList[i] = UIOBj.HeroAttributeList[i].transform.Find("NameText").GetComponent<Text>();
            UIOBj.HeroAttributeVauleList[i] = UIOBj.HeroAttributeList[i].transform.Find("VauleText").GetComponent<Text>();
            // Labels each row from the ReadXml attribute tables, matching row i to the entry whose
            // ID is i + 1. A row with no matching ID keeps the prefab's text, and if several
            // entries match, the last one wins.
            for (int j = 0; j < ReadXml.EquipOtheAttributeVauleID.Length; j++)
            {
                if (i + 1 == ReadXml.EquipOtheAttributeVauleID[j])
                {
                    UIOBj.HeroAttributeNameList[i].text = ReadXml.EquipOtheAttributeVauleName[j];
                    // Values start at "0" until ResetNowSelectHeroAttribute runs.
                    UIOBj.HeroAttributeVauleList[i].text = "0";
                }
            }


        }
        UIOBj.HeroAttributePanel.SetActive(false);

        // The stage list panel is attached to the Canvas, and its title tile is placed inside the
        // CombatNodList child.
        UIOBj.CombatNudePanel = Object.Instantiate(Resources.Load("Prefarbs/CombatNodePanel", typeof(GameObject)) as GameObject);
        UIOBj.CombatNudePanel.transform.parent = GameObject.Find("Canvas").transform;
        UIOBj.CombatNudePanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.CombatNudePanel.transform.localPosition = new Vector3(0, 0, 0);

        UIOBj.CombatNudeTatlePanel = Object.Instantiate(Resources.Load("Prefarbs/CombatTatleButton", typeof(GameObject)) as GameObject);
        UIOBj.CombatNudeTatlePanel.transform.parent = UIOBj.CombatNudePanel.transform.Find("CombatNodList").transform;
        UIOBj.CombatNudeTatlePanel.transform.localScale = new Vector3(1, 1, 1);
        UIOBj.CombatNudeTatlePanel.transform.localPosition = new Vector3(0, 0, 0);

        UIOBj.CombatNudeTatleTextPanel = UIOBj.CombatNudeTatlePanel.transform.Find("Text").GetComponent<Text>();

        // Ten stage buttons are added under CombatNodList after the title tile, with all clear
        // markers hidden. ResetCombatNude later fills their text, BattleID and interactable state.
        UIOBj.CombatNudeList = new GameObject[10];
        UIOBj.CombatNudeListText = new Text[10];
        UIOBj.CombatNudeState = new GameObject[10];
        for (int i = 0; i < UIOBj.CombatNudeList.Length; i++)
        {
            UIOBj.CombatNudeList[i] = Object.Instantiate(Resources.Load("Prefarbs/CombatButton", typeof(GameObject)) as GameObject);
            UIOBj.CombatNudeListText[i] = UIOBj.CombatNudeList[i].transform.Find("Text").GetComponent<Text>();
            UIOBj.CombatNudeList[i].transform.parent = UIOBj.CombatNudePanel.transform.Find("CombatNodList").transform;
            UIOBj.CombatNudeList[i].transform.localScale = new Vector3(1, 1, 1);
            UIOBj.CombatNudeList[i].transform.localPosition = new Vector3(0, 0, 0);
            UIOBj.CombatNudeState[i] = UIOBj.CombatNudeList[i].transform.Find("Image").gameObject;
            UIOBj.CombatNudeState[i].SetActive(false);
        }

        // The stage panel is hidden only after all ten buttons exist.
        UIOBj.CombatNudePanel.SetActive(false);

        //构建人物界面
        UIOBj.HeroLevelBGImage = UIOBj.TeamPanel.transform.Find("HeroLevelBGImage").gameObject;

        // The level panel and skill panel both sit under HeroLevelBGImage inside the team panel.
        UIOBj.HeroLevelPanel = UIOBj.HeroLevelBGImage.transform.Find("HeroLevelPanel").gameObject;
        UIOBj.HeroSkillPangl = UIOBj.HeroLevelBGImage.transform.Find("HeroSkillPanel").gameObject;

        // The target head is created first, and it is then used to create the four lost heads.
        UIOBj.TargetHeroHeadUI = new HeroHeadUI();
        UIOBj.TargetHeroHeadUI = UIOBj.TargetHeroHeadUI.CreatHeroHeadUI();

        UIOBj.LostHeroHeadUI1 = UIOBj.TargetHeroHeadUI.CreatHeroHeadUI();
        UIOBj.LostHeroHeadUI2 = UIOBj.TargetHeroHeadUI.CreatHeroHeadUI();
        UIOBj.LostHeroHeadUI3 = UIOBj.TargetHeroHeadUI.CreatHeroHeadUI();
        UIOBj.LostHeroHeadUI4 = UIOBj.TargetHeroHeadUI.CreatHeroHeadUI();

        // The target head sits at (-127, 14) at scale 0.8. The four lost heads form a 2 by 2 block
        // at scale 0.6, at x = 80 or 175 and y = 15 or -52.
        UIOBj.TargetHeroHeadUI.HeorHeadPanel.transform.parent = UIOBj.HeroLevelPanel.transform;
        UIOBj.TargetHeroHeadUI.HeorHeadPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        UIOBj.TargetHeroHeadUI.HeorHeadPanel.transform.localPosition = new Vector3(-127, 14, 0);

        UIOBj.LostHeroHeadUI1.HeorHeadPanel.transform.parent = UIOBj.HeroLevelPanel.transform;
        UIOBj.LostHeroHeadUI1.HeorHeadPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        UIOBj.LostHeroHeadUI1.HeorHeadPanel.transform.localPosition = new Vector3(80, 15, 0);

        UIOBj.LostHeroHeadUI2.HeorHeadPanel.transform.parent = UIOBj.HeroLevelPanel.transform;
        UIOBj.LostHeroHeadUI2.HeorHeadPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        UIOBj.LostHeroHeadUI2.HeorHeadPanel.transform.localPosition = new Vector3(175, 15, 0);

        UIOBj.LostHeroHeadUI3.HeorHeadPanel.transform.parent = UIOBj.HeroLevelPanel.transform;
        UIOBj.LostHeroHeadUI3.HeorHeadPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        UIOBj.LostHeroHeadUI3.HeorHeadPanel.transform.localPosition = new Vector3(80, -52, 0);

        UIOBj.LostHeroHeadUI4.HeorHeadPanel.transform.parent = UIOBj.HeroLevelPanel.transform;
        UIOBj.LostHeroHeadUI4.HeorHeadPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        UIOBj.LostHeroHeadUI4.HeorHeadPanel.transform.localPosition = new Vector3(175, -52, 0);

        // The remaining sub-panels are built last, each through the same instance-then-Creat
        // pattern.
        UIOBj.ShopOBJ = new Shop();
        UIOBj.ShopOBJ = UIOBj.ShopOBJ.CreatShopPanel();

        UIOBj.SettingUiOBJ = new SettingUi();
        UIOBj.SettingUiOBJ = UIOBj.SettingUiOBJ.CreatSettingPanel();

        UIOBj.HelpPanelUI = new HelpUI();
        UIOBj.HelpPanelUI = UIOBj.HelpPanelUI.CreatHelpUI();

        UIOBj.IllustrationsUIObj = new IllustrationsUI();
        UIOBj.IllustrationsUIObj = UIOBj.IllustrationsUIObj.CreatIllustartionsUI();

        UIOBj.RewardUIPanel = new RewardUI();
        UIOBj.RewardUIPanel = UIOBj.RewardUIPanel.CreatRewardUI();

        UIOBj.BattleUIObj = new BattleUI();
        UIOBj.BattleUIObj = UIOBj.BattleUIObj.CreatBattleUI();

        UIOBj.SlectFristHeroUIObj = new SlectFristHeroUI();
        UIOBj.SlectFristHeroUIObj = UIOBj.SlectFristHeroUIObj.CreatSlectFristHeroUI();

        UIOBj.NewTalkUIObj = new NewTalkUI();
        UIOBj.NewTalkUIObj = UIOBj.NewTalkUIObj.CreatNewTalk();

        // The buy backdrop is found while it is still active. It is then made the Canvas's last
        // child, so it draws above everything created earlier, and hidden.
        UIOBj.BuyBGImage = GameObject.Find("Canvas/BuyBgImage");
        UIOBj.BuyBGImage.transform.SetAsLastSibling();
        UIOBj.BuyBGImage.SetActive(false);
        // The refresh methods reach widgets only through PlayerInfo.GameUI, so the returned object
        // has to end up there before any of them runs.
        return UIOBj;
    }



    /// <summary>
    /// Builds the team-slot heads and the hero bag grid inside the team panel. It writes into the
    /// UI passed to it and needs that object's TeamPanel, TeamListPanel and HeroListPanel already
    /// set.
    /// </summary>
    public void CreatTeamPanelUI(UI UIObj)
    {
        //构建队伍界面头像数量
        UIObj.TeamHero = new GameObject[3];


        // Uses the same seed-and-overwrite pattern as CreatUI. Every head is created by calling
        // CreatHeroHeadUI on slot 0.
        UIObj.TeamHeroHead = new HeroHeadUI[3];
        UIObj.TeamHeroHead[0] = new HeroHeadUI();
        for (int i = 0; i < UIObj.TeamHero.Length; i++)
        {
            UIObj.TeamHeroHead[i] = UIObj.TeamHeroHead[0].CreatHeroHeadUI();

            UIObj.TeamHeroHead[i].HeorHeadPanel.transform.parent = UIObj.TeamListPanel.transform;
            UIObj.TeamHeroHead[i].HeorHeadPanel.transform.localScale = new Vector3(1, 1, 1);
            UIObj.TeamHeroHead[i].HeorHeadPanel.transform.localPosition = new Vector3(0, 0, 0);
            // UIDs 500, 501 and 502 identify the three team slots. ReSetTeam passes this UID back
            // into ResetHeroHeadPanel, so it survives refreshes.
            UIObj.TeamHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().UID = 500 + i;
            // A shared ToggleGroup lets only one team head be selected at a time.
            UIObj.TeamHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().group = UIObj.TeamListPanel.GetComponent<ToggleGroup>();
            // Team heads hide their HP and EXP bars. ReSetTeam also passes 0 for both flags, which
            // keeps them hidden.
            UIObj.TeamHeroHead[i].HeroHPPanel.SetActive(false);
            UIObj.TeamHeroHead[i].HeroEXPPanel.SetActive(false);


        }



        // Fifteen bag heads are built with the same counter scheme as the equipment grid.
        UIObj.BagHeroHead = new HeroHeadUI[15];
        UIObj.BagHeroHead[0] = new HeroHeadUI();
        int HeroNumX = 0;
        int HeroNumY = 0;
        UIObj.BagHeroPage = UIObj.TeamPanel.transform.Find("HeroListPanel/PageText").GetComponent<Text>();
        for (int i = 0; i < UIObj.BagHeroHead.Length; i++)
        {
            UIObj.BagHeroHead[i] = UIObj.BagHeroHead[0].CreatHeroHeadUI();
            UIObj.BagHeroHead[i].HeorHeadPanel.transform.parent = UIObj.HeroListPanel.transform;
            UIObj.BagHeroHead[i].HeorHeadPanel.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            // Each head is placed at x = -200 + col × 100 and y = 100 - row × 100 at scale 0.7.
            // For example, head 12 is col 2, row 2, giving (0, -100).
            UIObj.BagHeroHead[i].HeorHeadPanel.transform.localPosition = new Vector3(-200 + HeroNumX * 100, 100 - HeroNumY * 100, 0);
            UIObj.BagHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().group = UIObj.HeroListPanel.GetComponent<ToggleGroup>();
            HeroNumX++;
            // The column wraps after five heads, so the fifteen heads form three rows of five.
            if (HeroNumX == 5)
            {
                HeroNumY++;
                HeroNumX = 0;
            }
        }



    }
    #endregion

    #region 酒馆生成
    /// <summary>
    /// Fills the owned-item list with twelve tiles, one per tavern item ID. Each tile shows the
    /// icon ItemIcon/Pub{i}, the current count from PlayerInfo.PubListNum[i] and the two labels
    /// from GetPubType, so PubListNum must hold at least twelve entries when this runs.
    /// </summary>
    public void CreatPubItem(UI UIobj)
    {
        UIobj.MyPubItemObjList = new GameObject[12];
        UIobj.MyPubMoveImageList = new GameObject[12];
        for (int i = 0; i < UIobj.MyPubItemObjList.Length; i++)
        {

            UIobj.MyPubItemObjList[i] = Object.Instantiate(UIobj.PubItemObj);
            // overrideSprite replaces the image shown without changing the Image's assigned
            // sprite.
            UIobj.MyPubItemObjList[i].transform.Find("ItemImage").GetComponent<Image>().overrideSprite = Resources.Load("ItemIcon/Pub" + i, typeof(Sprite)) as Sprite;
            UIobj.MyPubMoveImageList[i] = UIobj.MyPubItemObjList[i].transform.Find("MoveCanvas/MoveImage").gameObject;
            // The drag handle shows the UI/touming sprite, and its UID carries the item ID, so a
            // drag from this tile identifies item i.
            UIobj.MyPubMoveImageList[i].GetComponent<Image>().overrideSprite = Resources.Load("UI/touming", typeof(Sprite)) as Sprite;
            UIobj.MyPubMoveImageList[i].GetComponent<UGUIDrag>().UID = i;
            // Shows the count at build time only. ResetDesk and SetDeskItem rewrite it whenever
            // counts change.
            UIobj.MyPubItemObjList[i].transform.Find("NumText").GetComponent<Text>().text = PlayerInfo.PubListNum[i].ToString();
            UIobj.MyPubItemObjList[i].transform.Find("TypeText").GetComponent<Text>().text = GetPubType(i)[0];
            UIobj.MyPubItemObjList[i].transform.Find("NameText").GetComponent<Text>().text = GetPubType(i)[1];
            UIobj.MyPubItemObjList[i].transform.parent = UIobj.MyPubPanel.transform;
            UIobj.MyPubItemObjList[i].transform.localScale = new Vector3(1, 1, 1);
            UIobj.MyPubItemObjList[i].transform.localPosition = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Returns two label strings for a tavern item ID: index 0 goes to TypeText and index 1 to
    /// NameText. IDs 0–11 each have a fixed pair, matching the twelve tiles and icons. Any other
    /// ID, including negatives, returns two empty strings, which leaves the labels blank.
    /// </summary>
    public static string[] GetPubType(int TypeID)
    {
        string[] PubItemStr = new string[2] { "", "" };
        // IDs 0–4 and 5–9 are two runs of five whose type labels share their second character, and
        // 10–11 form a separate pair.
        switch (TypeID)
        {
            case 0:
                PubItemStr[0] = "小金";
                PubItemStr[1] = "米酒";
                break;
            case 1:
                PubItemStr[0] = "小木";
                PubItemStr[1] = "竹叶青";
                break;
            case 2:
                PubItemStr[0] = "小水";
                PubItemStr[1] = "香泉";
                break;
            case 3:
                PubItemStr[0] = "小火";
                PubItemStr[1] = "瓮头春";
                break;
            case 4:
                PubItemStr[0] = "小土";
                PubItemStr[1] = "古辣酒";
                break;
            case 5:
                PubItemStr[0] = "大金";
                PubItemStr[1] = "猴儿酿";
                break;
            case 6:
                PubItemStr[0] = "大木";
                PubItemStr[1] = "紫红华英";
                break;
            case 7:
                PubItemStr[0] = "大水";
                PubItemStr[1] = "香蛇酒";
                break;
            case 8:
                PubItemStr[0] = "大火";
                PubItemStr[1] = "清风";
                break;
            case 9:
                PubItemStr[0] = "大土";
                PubItemStr[1] = "马奶酒";
                break;
            case 10:
                PubItemStr[0] = "小彩";
                PubItemStr[1] = "女儿红";
                break;
            case 11:
                PubItemStr[0] = "大彩";
                PubItemStr[1] = "杜康";
                break;
            default:
                break;
        }
        return PubItemStr;
    }

    /// <summary>
    /// Builds the five empty desk slots from the same tile prefab. No icon is assigned here;
    /// ResetDesk later sets the UI/touming sprite on each one.
    /// </summary>
    public void CreatDeskPubItem(UI UIobj)
    {
        UIobj.DeskPubItemObjList = new GameObject[5];
        for (int i = 0; i < UIobj.DeskPubItemObjList.Length; i++)
        {
            UIobj.DeskPubItemObjList[i] = Object.Instantiate(UIobj.PubItemObj);
            // The texts are cleared because these tiles start with no item. SetDeskItem fills the
            // labels when an item is placed.
            UIobj.DeskPubItemObjList[i].transform.Find("NumText").GetComponent<Text>().text = "";
            UIobj.DeskPubItemObjList[i].transform.Find("TypeText").GetComponent<Text>().text = "";
            UIobj.DeskPubItemObjList[i].transform.Find("NameText").GetComponent<Text>().text = "";
            UIobj.DeskPubItemObjList[i].transform.parent = UIobj.DeskPubPanel.transform;
            // Desk handles use UIDs 100–104, which keeps them apart from the owned-item handles
            // 0–11.
            UIobj.DeskPubItemObjList[i].transform.Find("MoveCanvas/MoveImage").GetComponent<UGUIDrag>().UID = i + 100;
            UIobj.DeskPubItemObjList[i].transform.localScale = new Vector3(1, 1, 1);
            UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(0, 0, 0);
            // Moving each slot to the first sibling draws it beneath the desk panel's existing
            // children, such as the lock overlay and the texts.
            UIobj.DeskPubItemObjList[i].transform.SetAsFirstSibling();
            // The slots use the same three-over-two layout as the reward tiles, shifted lower: y =
            // 80 for slots 0–2 (x = -120, 0, 120) and y = -50 for slots 3–4 (x = -60, 60).
            switch (i)
            {
                case 0:
                    UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(-120, 80, 0);
                    break;
                case 1:
                    UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(0, 80, 0);
                    break;
                case 2:

                    UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(120, 80, 0);
                    break;
                case 3:
                    UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(-60, -50, 0);
                    break;
                case 4:

                    UIobj.DeskPubItemObjList[i].transform.localPosition = new Vector3(60, -50, 0);
                    break;
                default:
                    break;

            }

        }
    }
    #endregion

    #region UI更新
    /// <summary>
    /// Copies the current balance from PlayerInfo.NowRMB() into the main screen's balance text.
    /// </summary>
    public void ResetRMB()
    {
        PlayerInfo.GameUI.PlayerRmbText.text = PlayerInfo.NowRMB().ToString();
    }
    /// <summary>
    /// Empties every desk slot and redraws the tavern. For each slot that held an item, ReSetNum
    /// units are added back to that item's count before the slot is set to -1. ReSetNum = 0 clears
    /// the slots without changing any counts.
    /// </summary>
    public void ResetDesk(int ReSetNum)
    {
        for (int i = 0; i < PlayerInfo.GameUI.DeskPubItemObjList.Length; i++)
        {
            PlayerInfo.GameUI.DeskPubItemObjList[i].transform.Find("NumText").GetComponent<Text>().text = "";
            PlayerInfo.GameUI.DeskPubItemObjList[i].transform.Find("TypeText").GetComponent<Text>().text = "";
            PlayerInfo.GameUI.DeskPubItemObjList[i].transform.Find("NameText").GetComponent<Text>().text = "";
            // UI/touming replaces the item icon in each cleared slot.
            PlayerInfo.GameUI.DeskPubItemObjList[i].transform.Find("ItemImage").GetComponent<Image>().overrideSprite = Resources.Load("UI/touming", typeof(Sprite)) as Sprite;
            // For example, if slot 2 holds item 7 and ReSetNum is 15, PubListNum[7] goes up by 15
            // and DeskPubState[2] becomes -1. A slot already at -1 is skipped.
            if (PlayerInfo.DeskPubState[i] > -1)
            {
                PlayerInfo.PubListNum[PlayerInfo.DeskPubState[i]] += ReSetNum;
                PlayerInfo.DeskPubState[i] = -1;
            }
        }
        // Every owned tile's count is rewritten after the refunds, so the list matches PubListNum.
        for (int i = 0; i < PlayerInfo.GameUI.MyPubItemObjList.Length; i++)
        {
            PlayerInfo.GameUI.MyPubItemObjList[i].transform.Find("NumText").GetComponent<Text>().text = PlayerInfo.PubListNum[i].ToString();
        }
        // The lock overlay and the desk texts both depend on NowPubLevel, so they are refreshed
        // last.
        LockState();
        ResetDeskItemNum();
    }
    /// <summary>
    /// Shows the lock overlay when the chosen table level NowPubLevel is higher than the unlocked
    /// level PubLevel, and hides it otherwise.
    /// </summary>
    public void LockState()
    {
        if (PlayerInfo.NowPubLevel > PlayerInfo.PubLevel)
        {
            // Only levels 2, 3 and 4 have an unlock message. Any other locked level shows the
            // overlay with the text left from the last call.
            switch (PlayerInfo.NowPubLevel)
            {
                case 2:
                    PlayerInfo.GameUI.PubLockText.text = "通关3-10解锁";
                    break;
                case 3:
                    PlayerInfo.GameUI.PubLockText.text = "通关6-10解锁";
                    break;
                case 4:
                    PlayerInfo.GameUI.PubLockText.text = "通关9-10解锁";
                    break;
                default:
                    break;
            }
            PlayerInfo.GameUI.PubLockPanel.SetActive(true);
        }
        else
        {
            PlayerInfo.GameUI.PubLockPanel.SetActive(false);
        }
    }
    /// <summary>
    /// Writes the required item count and the skill-count range onto the desk, and the table name
    /// onto the title, for the current NowPubLevel.
    /// </summary>
    public void ResetDeskItemNum()
    {
        switch (PlayerInfo.NowPubLevel)
        {
            // Level 1 is a fixed case: a count of 3 and a range of 1~1.
            case 1:
                PlayerInfo.GameUI.DeskPubItemNumText.GetComponent<Text>().text = "所需要酒的数量*" + (3) + "\n武将技能数1~1";
                PlayerInfo.GameUI.PubMoveNameText.GetComponent<Text>().text = "普通酒桌";
                break;
            // Levels 2 and 3 require level × 5 items, so 10 and 15, and give a range from 1 up to
            // the level.
            case 2:
                PlayerInfo.GameUI.DeskPubItemNumText.GetComponent<Text>().text = "所需要酒的数量*" + (PlayerInfo.NowPubLevel * 5) + "\n武将技能数1~" + PlayerInfo.NowPubLevel;
                PlayerInfo.GameUI.PubMoveNameText.GetComponent<Text>().text = "中级酒桌";
                break;
            case 3:
                PlayerInfo.GameUI.DeskPubItemNumText.GetComponent<Text>().text = "所需要酒的数量*" + (PlayerInfo.NowPubLevel * 5) + "\n武将技能数1~" + PlayerInfo.NowPubLevel;
                PlayerInfo.GameUI.PubMoveNameText.GetComponent<Text>().text = "高级酒桌";
                break;
            // Level 4 requires 20 items and gives a fixed range of 2~3.
            case 4:
                PlayerInfo.GameUI.DeskPubItemNumText.GetComponent<Text>().text = "所需要酒的数量*" + (PlayerInfo.NowPubLevel * 5) + "\n武将技能数2~3";
                PlayerInfo.GameUI.PubMoveNameText.GetComponent<Text>().text = "传奇酒桌";
                break;
            // Any other level uses level × 5 with a range up to the level, and the legend table
            // name gets "+" and the level appended. For example, level 5 shows a count of 25 and
            // the name suffix +5.
            default:
                PlayerInfo.GameUI.DeskPubItemNumText.GetComponent<Text>().text = "所需要酒的数量*" + (PlayerInfo.NowPubLevel * 5) + "\n武将技能数1~" + PlayerInfo.NowPubLevel;
                PlayerInfo.GameUI.PubMoveNameText.GetComponent<Text>().text = "传奇酒桌+" + PlayerInfo.NowPubLevel;
                break;
        }
    }
    /// <summary>
    /// Puts Num units of item PubID into desk slot DeskItemID and redraws the slot and the owned
    /// list. DeskItemID must be 0–4 and PubID 0–11, because both index fixed-size arrays.
    /// </summary>
    public void SetDeskItem(int DeskItemID, int PubID, int Num)
    {
        // If the slot already holds an item, Num units of that item are returned first. The amount
        // returned is the same Num that is taken for the new item, not the amount placed before.
        if (PlayerInfo.DeskPubState[DeskItemID] > -1)
        {
            PlayerInfo.PubListNum[PlayerInfo.DeskPubState[DeskItemID]] += Num;
        }
        // For example, with slot 1 holding item 3, calling SetDeskItem(1, 5, 10) adds 10 to
        // PubListNum[3], subtracts 10 from PubListNum[5] and records 5 in DeskPubState[1].
        PlayerInfo.PubListNum[PubID] -= Num;

        PlayerInfo.DeskPubState[DeskItemID] = PubID;
        // The slot's icon and labels switch to the new item. The slot's NumText is not written
        // here.
        PlayerInfo.GameUI.DeskPubItemObjList[DeskItemID].transform.Find("ItemImage").GetComponent<Image>().overrideSprite = Resources.Load("ItemIcon/Pub" + PubID, typeof(Sprite)) as Sprite;
        PlayerInfo.GameUI.DeskPubItemObjList[DeskItemID].transform.Find("TypeText").GetComponent<Text>().text = GetPubType(PubID)[0];
        PlayerInfo.GameUI.DeskPubItemObjList[DeskItemID].transform.Find("NameText").GetComponent<Text>().text = GetPubType(PubID)[1];
        // Every owned tile's count is redrawn, because two entries of PubListNum may have changed.
        for (int i = 0; i < PlayerInfo.GameUI.MyPubItemObjList.Length; i++)
        {
            PlayerInfo.GameUI.MyPubItemObjList[i].transform.Find("NumText").GetComponent<Text>().text = PlayerInfo.PubListNum[i].ToString();
        }
    }
    public void SceneUI(int UIID)
    {

    }
    /*
     * 关闭或开启界面
     * 
     * TypeID:1,界面打开，其他,界面关闭
     * UIID:0,酒桌界面
     */
    public void OpenWoindows(int TypeID, int UIID, int OtherID)
    {
        // Only UIID 0 is handled. Opening sets OpenDeskID from OtherID, resets the table to level
        // 1 and calls ResetDesk(0), which clears any items left on the desk without adding their
        // units back.
        switch (UIID)
        {
            case 0:
                if (TypeID == 1)
                {
                    PlayerInfo.GameUI.PubPanel.SetActive(true);
                    PlayerInfo.OpenDeskID = OtherID;
                    PlayerInfo.NowPubLevel = 1;
                    ResetDesk(0);
                }
                else
                {
                    PlayerInfo.GameUI.PubPanel.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills the suit panel for the hero at PlayerInfo.NowSelectHero and fades each tier by how
    /// many equipment slots are filled. There is no check for -1, so a hero must be selected.
    /// </summary>
    public void ResetSuit()
    {
        PlayerInfo.GameUI.SuitNameText1.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitName[0];
        PlayerInfo.GameUI.SuitNameText2.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitName[1];
        PlayerInfo.GameUI.SuitNameText3.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitName[2];
        // Suit types 17 and 18 divide the stored value by 100 and all other types by 1000. For
        // example, a stored 1500 shows as 15 for type 17 and as 1.5 otherwise.
        if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[0] == 17 || PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[0] == 18)
        {
            PlayerInfo.GameUI.SuitVauleText1.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[0] / 100f).ToString();
        }
        else
        {
            PlayerInfo.GameUI.SuitVauleText1.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[0] / 1000f).ToString();
        }
        if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[1] == 17 || PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[1] == 18)
        {
            PlayerInfo.GameUI.SuitVauleText2.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[1] / 100f).ToString();
        }
        else
        {
            PlayerInfo.GameUI.SuitVauleText2.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[1] / 1000f).ToString();
        }
        if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[2] == 17 || PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitType[2] == 18)
        {
            PlayerInfo.GameUI.SuitVauleText3.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[2] / 100f).ToString();
        }
        else
        {
            PlayerInfo.GameUI.SuitVauleText3.text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroSuitVaule[2] / 1000f).ToString();
        }
        // A slot counts as filled when its EquipID is above -1.
        int SuitNum = 0;
        for (int i = 0; i < PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID.Length; i++)
        {
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipID > -1)
            {
                SuitNum++;
            }
        }
        // Tier thresholds are 3, 6 and 9 filled slots. Below a threshold, that tier's texts drop
        // to alpha 0.5; at or above it, they go to alpha 1. For example, 7 filled slots light
        // tiers 1 and 2 and dim tier 3.
        if (SuitNum < 3)
        {
            PlayerInfo.GameUI.SuitNameText1.color = new Color(PlayerInfo.GameUI.SuitNameText1.color.r, PlayerInfo.GameUI.SuitNameText1.color.g, PlayerInfo.GameUI.SuitNameText1.color.b, 0.5f);

            PlayerInfo.GameUI.SuitVauleText1.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 0.5f);
            // SuitText1, SuitText2 and SuitText3 all take their red, green and blue from
            // SuitVauleText1 and change only alpha.
            PlayerInfo.GameUI.SuitText1.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 0.5f);

        }
        else
        {
            PlayerInfo.GameUI.SuitNameText1.color = new Color(PlayerInfo.GameUI.SuitNameText1.color.r, PlayerInfo.GameUI.SuitNameText1.color.g, PlayerInfo.GameUI.SuitNameText1.color.b, 1f);
            PlayerInfo.GameUI.SuitVauleText1.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 1f);
            PlayerInfo.GameUI.SuitText1.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 1f);
        }
        if (SuitNum < 6)
        {
            PlayerInfo.GameUI.SuitNameText2.color = new Color(PlayerInfo.GameUI.SuitNameText2.color.r, PlayerInfo.GameUI.SuitNameText2.color.g, PlayerInfo.GameUI.SuitNameText2.color.b, 0.5f);

            PlayerInfo.GameUI.SuitVauleText2.color = new Color(PlayerInfo.GameUI.SuitVauleText2.color.r, PlayerInfo.GameUI.SuitVauleText2.color.g, PlayerInfo.GameUI.SuitVauleText2.color.b, 0.5f);
            PlayerInfo.GameUI.SuitText2.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 0.5f);
        }
        else
        {
            PlayerInfo.GameUI.SuitNameText2.color = new Color(PlayerInfo.GameUI.SuitNameText2.color.r, PlayerInfo.GameUI.SuitNameText2.color.g, PlayerInfo.GameUI.SuitNameText2.color.b, 1f);
            PlayerInfo.GameUI.SuitVauleText2.color = new Color(PlayerInfo.GameUI.SuitVauleText2.color.r, PlayerInfo.GameUI.SuitVauleText2.color.g, PlayerInfo.GameUI.SuitVauleText2.color.b, 1f);
            PlayerInfo.GameUI.SuitText2.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 1f);

        }
        if (SuitNum < 9)
        {
            PlayerInfo.GameUI.SuitNameText3.color = new Color(PlayerInfo.GameUI.SuitNameText3.color.r, PlayerInfo.GameUI.SuitNameText3.color.g, PlayerInfo.GameUI.SuitNameText3.color.b, 0.5f);

            PlayerInfo.GameUI.SuitVauleText3.color = new Color(PlayerInfo.GameUI.SuitVauleText3.color.r, PlayerInfo.GameUI.SuitVauleText3.color.g, PlayerInfo.GameUI.SuitVauleText3.color.b, 0.5f);
            PlayerInfo.GameUI.SuitText3.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 0.5f);
        }
        else
        {
            PlayerInfo.GameUI.SuitNameText3.color = new Color(PlayerInfo.GameUI.SuitNameText3.color.r, PlayerInfo.GameUI.SuitNameText3.color.g, PlayerInfo.GameUI.SuitNameText3.color.b, 1f);
            PlayerInfo.GameUI.SuitVauleText3.color = new Color(PlayerInfo.GameUI.SuitVauleText3.color.r, PlayerInfo.GameUI.SuitVauleText3.color.g, PlayerInfo.GameUI.SuitVauleText3.color.b, 1f);
            PlayerInfo.GameUI.SuitText3.color = new Color(PlayerInfo.GameUI.SuitVauleText1.color.r, PlayerInfo.GameUI.SuitVauleText1.color.g, PlayerInfo.GameUI.SuitVauleText1.color.b, 1f);
        }

    }

    /// <summary>
    /// Refreshes the team panel. ReSetBagHero runs first because it sorts PlayerHeroList and
    /// rewrites the team heads' BagIDs, before ReSetTeam and ReSetTeamTips read the list.
    /// </summary>
    public void ReSetTeamPanel()
    {
        ReSetBagHero();
        ReSetTeam();
        ReSetTeamTips();
    }


    /// <summary>
    /// Refreshes the bag, the summary tips and then the ten attribute values for the selected hero.
    /// </summary>
    public void ReSetHeroAttributePanel()
    {
        ReSetBagHero();
        ReSetTeamTips();
        ResetNowSelectHeroAttribute();
    }
    /// <summary>
    /// Recomputes the selected hero's battle attributes, then writes ten of them as stored value ÷
    /// 100 in the row order set up in CreatUI. Does nothing when no hero is selected.
    /// </summary>
    public void ResetNowSelectHeroAttribute()
    {
        if (PlayerInfo.NowSelectHero != -1)
        {
            // ResetHeroBattleAttribute runs before the reads, so the rows show freshly computed
            // values.
            PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].ResetHeroBattleAttribute();
            // For example, a HeroCIT of 1250 shows as 12.5.
            PlayerInfo.GameUI.HeroAttributeVauleList[0].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroCIT / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[1].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroCITVaule / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[2].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroATKBlood / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[3].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroRestoreHP / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[4].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroRestoreHPTimeCD / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[5].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroKillEnemy / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[6].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroResurrection / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[7].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroDebuffResistance / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[8].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroDebuffResult / 100f).ToString();
            PlayerInfo.GameUI.HeroAttributeVauleList[9].text = (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroDebuffTime / 100f).ToString();
        }
    }

    /// <summary>
    /// Refreshes the equipment screen in a fixed order: the sorted bag page, the tips for the
    /// selected bag item, the nine equipped slots, then the skills.
    /// </summary>
    public void ReSetEquipBagePanel()
    {
        // Each call sorts PlayerEquipBagList before drawing, and ReSetTipsEquip then reads the bag
        // at index NowSelectEquip in that sorted order.
        ResPlayerEquipBag();
        ResPlayerEquipBag();
        ReSetTipsEquip();
        ReSetNowEquip();
        RessetSkill();
    }


    /// <summary>
    /// Refreshes the level panel. Only the heads are redrawn.
    /// </summary>
    public void ResetHeroLevelPanel()
    {

        ResetHeroLevelAttribute();

    }




    /// <summary>
    /// Redraws the target head and the four lost heads from the BagID that each head's UGUIDrag
    /// currently holds. A BagID of -1 draws the head from a fresh Hero; any other value draws
    /// PlayerHeroList at that index.
    /// </summary>
    public void ResetHeroLevelAttribute()
    {
        // The fresh Hero shows the blank look in ResetHeroHeadPanel only when its HeroID is -1.
        Hero tempHero = new Hero();
        // Only the target head shows its EXP bar (EXP = 1). Every head keeps its own fixed UID:
        // 512 for the target and 513–516 for the lost heads.
        if (PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            ResetHeroHeadPanel(0, 1, 0, tempHero, 512, PlayerInfo.GameUI.TargetHeroHeadUI);
        }
        else
        {
            ResetHeroHeadPanel(0, 1, 0, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], 512, PlayerInfo.GameUI.TargetHeroHeadUI);
        }
        // The four lost heads follow the same pattern, with the EXP bar hidden.
        if (PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            ResetHeroHeadPanel(0, 0, 0, tempHero, 513, PlayerInfo.GameUI.LostHeroHeadUI1);
        }
        else
        {
            ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], 513, PlayerInfo.GameUI.LostHeroHeadUI1);
        }
        if (PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            ResetHeroHeadPanel(0, 0, 0, tempHero, 514, PlayerInfo.GameUI.LostHeroHeadUI2);
        }
        else
        {
            ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], 514, PlayerInfo.GameUI.LostHeroHeadUI2);

        }
        if (PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            ResetHeroHeadPanel(0, 0, 0, tempHero, 515, PlayerInfo.GameUI.LostHeroHeadUI3);
        }
        else
        {
            ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], 515, PlayerInfo.GameUI.LostHeroHeadUI3);

        }
        if (PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            ResetHeroHeadPanel(0, 0, 0, tempHero, 516, PlayerInfo.GameUI.LostHeroHeadUI4);
        }
        else
        {
            ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], 516, PlayerInfo.GameUI.LostHeroHeadUI4);

        }
    }
    /// <summary>
    /// 根据英雄信息重置英雄头像的显示
    /// </summary>
    /// <param name="NameType">0纯粹标记，1英雄姓名</param>
    /// <param name="EXP">1经验显示0不显示</param>
    /// <param name="HP">1HP显示0不显示</param>
    /// <param name="HeroObj">英雄对象</param>
    /// <param name="UID">英雄头像UID</param>
    /// <param name="HeadOBJ">需要显示的头像界面</param>
    public void ResetHeroHeadPanel(int NameType, int EXP, int HP, Hero HeroObj, int UID, HeroHeadUI HeadOBJ)
    {
        // The EXP and HP bars are switched on or off before the hero branch, so they follow the
        // flags even for an empty head.
        if (EXP == 1)
        {
            HeadOBJ.HeroEXPPanel.SetActive(true);
        }
        else
        {
            HeadOBJ.HeroEXPPanel.SetActive(false);
        }

        if (HP == 1)
        {
            HeadOBJ.HeroHPPanel.SetActive(true);
        }
        else
        {
            HeadOBJ.HeroHPPanel.SetActive(false);
        }

        // A hero with HeroID -1 gets a blank head: empty texts, a zero EXP fill and the ui/button6
        // sprite. The name and level colours are left as they were.
        if (HeroObj.HeroID == -1)
        {
            HeadOBJ.HeorHeadPanel.GetComponent<UGUIDrag>().UID = UID;
            HeadOBJ.HeroEXPImage.fillAmount = 0;
            HeadOBJ.HeroName.text = "";
            HeadOBJ.HeroType.text = "";
            HeadOBJ.HeroLevel.text = "";
            HeadOBJ.HeroState.text = "";
            HeadOBJ.HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;
        }
        else
        {
            HeadOBJ.HeorHeadPanel.GetComponent<UGUIDrag>().UID = UID;
            // The fill is reset to 0 first and replaced by the real ratio at the end of this
            // branch.
            HeadOBJ.HeroEXPImage.fillAmount = 0;
            if (NameType == 1)
            {
                HeadOBJ.HeroName.text = HeroObj.HeroName;
            }
            else
            {
                HeadOBJ.HeroName.text = "";
            }
            HeadOBJ.HeroImage.overrideSprite = Resources.Load(HeroObj.HeroHeadImage, typeof(Sprite)) as Sprite;
            // RedName 1 turns both the name and the level red. Any other value sets them to white,
            // so a reused head does not keep an earlier red.
            if (HeroObj.RedName == 1)
            {
                HeadOBJ.HeroName.color = new Color(1, 0, 0);
                HeadOBJ.HeroLevel.color = new Color(1, 0, 0);

            }
            else
            {
                HeadOBJ.HeroName.color = new Color(1, 1, 1);
                HeadOBJ.HeroLevel.color = new Color(1, 1, 1);

            }



            HeadOBJ.HeroType.text = HeroObj.GetATKState(HeroObj.HeroATKState);
            HeadOBJ.HeroLevel.text = "Lv:" + HeroObj.HeroLevel;
            HeadOBJ.HeroState.text = "";
            // The state text shows the on-team marker when any PlayerTeamList entry equals this
            // hero's HeroUID. Entries of -1 are skipped, and the text stays empty otherwise.
            for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)
            {
                if (PlayerInfo.PlayerTeamList[i] != -1 && PlayerInfo.PlayerTeamList[i] == HeroObj.HeroUID)
                {
                    HeadOBJ.HeroState.text = "已上阵";
                }
            }

            // The cast makes this floating-point division. For example, 30 of 120 experience gives
            // a fill of 0.25.
            HeadOBJ.HeroEXPImage.fillAmount = (float)HeroObj.HeroNowExp / HeroObj.HeroExp;




        }



    }



    /// <summary>
    /// Draws the tips box for the bag item at PlayerInfo.NowSelectEquip. A selection of -1 clears
    /// the texts. An occupied slot fills the item's details and then the selected hero's summary.
    /// An empty slot clears the hero summary.
    /// </summary>
    public void ReSetTipsEquip()
    {
        // With no selection, only the item texts are cleared. The icon colour, type image and
        // extra-value rows keep their last state.
        if (PlayerInfo.NowSelectEquip == -1)
        {
            PlayerInfo.GameUI.EquipTipsName.text = "";
            PlayerInfo.GameUI.EquipTipsVaule.text = "";
            PlayerInfo.GameUI.EquipTipsText.text = "";
            PlayerInfo.GameUI.EquipTipsVauleText1.text = "";
            PlayerInfo.GameUI.EquipTipsVauleText2.text = "";
            PlayerInfo.GameUI.EquipTipsVauleText3.text = "";
        }
        else if (PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipID != -1)
        {


            // The icon background is tinted by EquipLevel through GetEquipColor.
            PlayerInfo.GameUI.EquipTipsIcon.GetComponent<Image>().color = GetEquipColor(PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipLevel);
            #region 
            PlayerInfo.GameUI.EquipTipsName.text = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].GetEquipString(PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipType);
            // Types 1, 2 and 3 pick the attack, heart and combined icons. Other types leave the
            // previous icon in place.
            switch (PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipType)
            {
                case 1:
                    PlayerInfo.GameUI.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_Atk", typeof(Sprite)) as Sprite;
                    break;
                case 2:
                    PlayerInfo.GameUI.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_Heart", typeof(Sprite)) as Sprite;
                    break;
                case 3:
                    PlayerInfo.GameUI.EquipTypeImage.overrideSprite = Resources.Load("ui/icon_AtkHP", typeof(Sprite)) as Sprite;
                    break;
                default:
                    break;
            }
            PlayerInfo.GameUI.EquipTipsVaule.text = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipAttributeVaule.ToString();
            // The three tips lines are joined with newlines, and the text ends with one more
            // newline.
            PlayerInfo.GameUI.EquipTipsText.text = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipTipsString[0] + "\n" + PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipTipsString[1] + "\n" + PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipTipsString[2] + "\n";

            float EquipVaule1 = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipOtheAttributeVaule[0];
            float EquipVaule2 = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipOtheAttributeVaule[1];
            float EquipVaule3 = PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipOtheAttributeVaule[2];

            // Extra attribute values are stored scaled by 100. For example, 350 shows as 3.5.
            EquipVaule1 = EquipVaule1 / 100;
            EquipVaule2 = EquipVaule2 / 100;
            EquipVaule3 = EquipVaule3 / 100;

            // EquipLevel decides how many extra rows are visible: level 1 shows one row, level 2
            // two and level 3 three. Any other level, including 0, hides all three.
            switch (PlayerInfo.PlayerEquipBagList[PlayerInfo.NowSelectEquip].EquipLevel)
            {
                case 1:
                    PlayerInfo.GameUI.EquipTipsVauleImage1.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleImage2.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleImage3.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleText1.text = EquipVaule1.ToString();
                    PlayerInfo.GameUI.EquipTipsVauleText2.text = "";
                    PlayerInfo.GameUI.EquipTipsVauleText3.text = "";
                    break;
                case 2:

                    PlayerInfo.GameUI.EquipTipsVauleImage1.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleImage2.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleImage3.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleText1.text = EquipVaule1.ToString();
                    PlayerInfo.GameUI.EquipTipsVauleText2.text = EquipVaule2.ToString();
                    PlayerInfo.GameUI.EquipTipsVauleText3.text = "";
                    break;
                case 3:
                    PlayerInfo.GameUI.EquipTipsVauleImage1.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleImage2.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleImage3.SetActive(true);
                    PlayerInfo.GameUI.EquipTipsVauleText1.text = EquipVaule1.ToString();
                    PlayerInfo.GameUI.EquipTipsVauleText2.text = EquipVaule2.ToString();
                    PlayerInfo.GameUI.EquipTipsVauleText3.text = EquipVaule3.ToString();
                    break;
                default:
                    PlayerInfo.GameUI.EquipTipsVauleImage1.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleImage2.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleImage3.SetActive(false);
                    PlayerInfo.GameUI.EquipTipsVauleText1.text = "";
                    PlayerInfo.GameUI.EquipTipsVauleText2.text = "";
                    PlayerInfo.GameUI.EquipTipsVauleText3.text = "";
                    break;
            }

            #endregion

            #region 
            // After the item details, the summary head is redrawn for the selected hero with its
            // name shown and UID -1. NowSelectHero must be a valid index here, because it is not
            // checked.
            PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero], -1, PlayerInfo.GameUI.ShowHeroHead);

            PlayerInfo.GameUI.ShowTeamTypeText.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].GetATKType(PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroATKType);
            PlayerInfo.GameUI.ShowATKTypeText.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].GetHeroTeam(PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroTeam);
            // EquipNum counts unlocked slots (EquipListState true) and EquipNum2 counts filled
            // slots (EquipID of 0 or more), over the same index range.
            int EquipNum = 0;
            int EquipNum2 = 0;
            for (int i = 0; i < PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState.Length; i++)
            {
                if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState[i])
                {
                    EquipNum++;
                }
                if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipID >= 0)
                {
                    EquipNum2++;
                }
            }
            // The label reads filled/unlocked. For example, 2 items in 4 unlocked slots shows 2/4.
            PlayerInfo.GameUI.ShowEquipText.text = "装备\n" + EquipNum2 + "/" + EquipNum;

            #endregion
        }
        else
        {
            // The selected bag slot is empty, so the hero summary and equipment label are cleared
            // rather than the item texts.
            PlayerInfo.GameUI.ShowHeroHead.HeroName.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroLevel.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroType.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;

            PlayerInfo.GameUI.ShowATKText.text = "";
            PlayerInfo.GameUI.ShowHPText.text = "";
            PlayerInfo.GameUI.ShowTeamTypeText.text = "";
            PlayerInfo.GameUI.ShowATKTypeText.text = "";
            PlayerInfo.GameUI.ShowEquipText.text = "装备";
        }
    }

    /// <summary>
    /// Maps an equipment level to an opaque tint. Levels 1–3 each have their own colour. Level 0
    /// and any level outside 0–3 share the same grey.
    /// </summary>
    public Color GetEquipColor(int EquipLevel)
    {
        float Red;
        float Green;
        float Blue;
        switch (EquipLevel)
        {
            case 0:
                Red = 0.58823529411764705882352941176471f;
                Green = 0.58823529411764705882352941176471f;
                Blue = 0.58823529411764705882352941176471f;
                break;
            case 1:
                Red = 0.90196078431372549019607843137255f;
                Green = 0.66666666666666666666666666666667f;
                Blue = 0.40784313725490196078431372549020f;
                break;
            case 2:
                Red = 0.44705882352941176470588235294118f;
                Green = 0.88627450980392156862745098039216f;
                Blue = 1f;
                break;
            case 3:
                Red = 1f;
                Green = 1f;
                Blue = 0.22352941176470588235294117647059f;
                break;
            default:
                Red = 0.58823529411764705882352941176471f;
                Green = 0.58823529411764705882352941176471f;
                Blue = 0.58823529411764705882352941176471f;
                break;
        }
        return new Color(Red, Green, Blue, 1);

    }
    /// <summary>
    /// Draws the selected hero's attack, HP and nine equipped slots, then the suit tier label.
    /// NowSelectHero must be valid. The hero's EquipListBagID, EquipListType and EquipListState and
    /// PlayerInfo.LevelList must have at least nine entries each.
    /// </summary>
    public void ReSetNowEquip()
    {
        PlayerInfo.GameUI.ShowATKText.text = "攻击：" + PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroBattleATK.ToString();
        PlayerInfo.GameUI.ShowHPText.text = "生命：" + PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroBattleHP.ToString();

        for (int i = 0; i < PlayerInfo.GameUI.NowEquipList.Length; i++)
        {
            // Finds the bag index of the item in slot i by matching EquipUID across the whole bag.
            // If several bag entries match, the last one wins. If the slot holds an item that no
            // bag entry matches, BagID stays 0.
            int BagID = 0;
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipID != -1)
            {
                for (int j = 0; j < PlayerInfo.PlayerEquipBagList.Length; j++)
                {
                    if (PlayerInfo.PlayerEquipBagList[j].EquipUID == PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipUID)
                    {
                        BagID = j;
                    }
                }
            }
            else
            {
                // An empty slot stores BagID -1, and the branches below use that to tell empty
                // from filled.
                BagID = -1;

            }

            // The drag component carries the bag index, so dragging from this slot can reach the
            // bag entry.
            PlayerInfo.GameUI.NowEquipList[i].GetComponent<UGUIDrag>().BagID = BagID;
            PlayerInfo.GameUI.NowEquipListName[i].text = "";
            PlayerInfo.GameUI.NowEquipOpenLevel[i].text = "";
            string Typestr = "";
            // The base label and icon come from the slot's own type: 1 is attack, 2 is HP, and any
            // other value is the combined slot.
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[i] == 1)
            {
                Typestr = "攻击";
                PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_Atk", typeof(Sprite)) as Sprite;
            }
            else if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[i] == 2)
            {
                Typestr = "生命";
                PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_Heart", typeof(Sprite)) as Sprite;

            }
            else
            {
                Typestr = "攻击/生命";
                PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_AtkHP", typeof(Sprite)) as Sprite;

            }
            PlayerInfo.GameUI.NowEquipListName[i].text = Typestr;
            // Unlocked slots with an item are redrawn from that item. The combined slot's label
            // follows the item's EquipType, with 1 giving attack and anything else HP, while it
            // keeps the combined icon.
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState[i])
            {
                if (BagID >= 0)
                {
                    if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[i] == 1)
                    {
                        Typestr = "攻击";
                        PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_Atk", typeof(Sprite)) as Sprite;

                    }
                    else if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[i] == 3)
                    {
                        if (PlayerInfo.PlayerEquipBagList[BagID].EquipType == 1)
                        {
                            Typestr = "攻击";
                        }
                        else
                        {
                            Typestr = "生命";
                        }
                        PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_AtkHP", typeof(Sprite)) as Sprite;
                    }
                    else
                    {
                        Typestr = "生命";
                        PlayerInfo.GameUI.NowEquipTypeList[i].overrideSprite = Resources.Load("ui/icon_Heart", typeof(Sprite)) as Sprite;
                    }
                    PlayerInfo.GameUI.NowEquipListName[i].text = Typestr;
                    PlayerInfo.GameUI.NowEquipList[i].GetComponent<Image>().color = GetEquipColor(PlayerInfo.PlayerEquipBagList[BagID].EquipLevel);
                    PlayerInfo.GameUI.NowEquipList[i].GetComponent<Toggle>().interactable = true;
                    PlayerInfo.GameUI.NowEquipListVaule[i].text = PlayerInfo.PlayerEquipBagList[BagID].EquipAttributeVaule.ToString();
                }
                else
                {
                    // An unlocked empty slot turns white with no value. Its toggle's interactable
                    // state is not changed here.
                    PlayerInfo.GameUI.NowEquipList[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    PlayerInfo.GameUI.NowEquipListName[i].text = Typestr;
                    PlayerInfo.GameUI.NowEquipListVaule[i].text = "";
                }
            }
            else
            {
                // A locked slot cannot be toggled and shows the unlock level from
                // PlayerInfo.LevelList[i].
                PlayerInfo.GameUI.NowEquipListName[i].text = Typestr;
                PlayerInfo.GameUI.NowEquipList[i].GetComponent<Toggle>().interactable = false;
                PlayerInfo.GameUI.NowEquipOpenLevel[i].text = PlayerInfo.LevelList[i] + "级开启";
            }
        }

        // The suit label uses the same filled-slot count and thresholds as ResetSuit.
        int SuitNum = 0;
        for (int i = 0; i < PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID.Length; i++)
        {
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipID > -1)
            {
                SuitNum++;
            }
        }
        // The checks run from high to low and each later one overwrites the last, so 9 gives 3/3,
        // 6–8 give 2/3, 3–5 give 1/3 and 0–2 give 0/3. For example, 7 filled slots shows 2/3.
        if (SuitNum == 9)
        {
            PlayerInfo.GameUI.SuitButtonText.text = "套装3/3";
        }
        if (SuitNum < 9)
        {
            PlayerInfo.GameUI.SuitButtonText.text = "套装2/3";
        }
        if (SuitNum < 6)
        {
            PlayerInfo.GameUI.SuitButtonText.text = "套装1/3";
        }
        if (SuitNum < 3)
        {
            PlayerInfo.GameUI.SuitButtonText.text = "套装0/3";
        }

    }
    /// <summary>
    /// Shows one skill widget per skill of the selected hero and hides the rest. With no selection,
    /// all three are hidden.
    /// </summary>
    public void RessetSkill()
    {
        if (PlayerInfo.NowSelectHero != -1)
        {
            // All three are hidden first, so a hero with fewer skills does not leave widgets from
            // the previous hero visible.
            PlayerInfo.GameUI.SkillUIlist[0].SkillPanel.SetActive(false);
            PlayerInfo.GameUI.SkillUIlist[1].SkillPanel.SetActive(false);
            PlayerInfo.GameUI.SkillUIlist[2].SkillPanel.SetActive(false);
            // The loop runs over the hero's SkillList, so that list must have no more entries than
            // the three widgets.
            for (int i = 0; i < PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].SkillList.Length; i++)
            {
                PlayerInfo.GameUI.SkillUIlist[i].SkillPanel.SetActive(true);
                PlayerInfo.GameUI.SkillUIlist[i].ResetSkillUI(PlayerInfo.GameUI.SkillUIlist[i], i, PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].SkillList[i], PlayerInfo.NowSelectHero, 1);
            }
        }
        else
        {
            for (int i = 0; i < PlayerInfo.GameUI.SkillUIlist.Length; i++)
            {
                PlayerInfo.GameUI.SkillUIlist[i].SkillPanel.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Sorts PlayerInfo.PlayerEquipBagList in place: occupied entries in descending
    /// EquipAttributeVaule, with empty entries (EquipID -1) moved towards the end. Adjacent pairs
    /// are compared, and after any swap the scan restarts from index 0.
    /// </summary>
    public void ResetEquipBag()
    {
        EquipVaule TempEquip = new EquipVaule();
        // The array reference is assigned, not copied, so EquipVauleTemp refers to the same array
        // and sees the sorted order.
        PlayerInfo.EquipVauleTemp = PlayerInfo.PlayerEquipBagList;
        // The i + 1 bound keeps the last entry from being compared beyond the end of the array.
        for (int i = 0; i < PlayerInfo.PlayerEquipBagList.Length; i++)
        {
            if (i + 1 < PlayerInfo.PlayerEquipBagList.Length)
            {
                if (PlayerInfo.PlayerEquipBagList[i].EquipID != -1)
                {
                    if (PlayerInfo.PlayerEquipBagList[i].EquipAttributeVaule < PlayerInfo.PlayerEquipBagList[i + 1].EquipAttributeVaule)
                    {
                        TempEquip = PlayerInfo.PlayerEquipBagList[i];
                        PlayerInfo.PlayerEquipBagList[i] = PlayerInfo.PlayerEquipBagList[i + 1];
                        PlayerInfo.PlayerEquipBagList[i + 1] = TempEquip;
                        // Setting i to -1 makes the loop's i++ restart the scan at 0. For example,
                        // values [5, 9, 7] become [9, 5, 7], then [9, 7, 5], and a final pass with
                        // no swaps ends the loop.
                        i = -1;
                    }
                }
                else
                {
                    // An empty entry swaps with any occupied entry after it. For example, [empty,
                    // 4] becomes [4, empty].
                    if (PlayerInfo.PlayerEquipBagList[i + 1].EquipID != -1)
                    {
                        TempEquip = PlayerInfo.PlayerEquipBagList[i];
                        PlayerInfo.PlayerEquipBagList[i] = PlayerInfo.PlayerEquipBagList[i + 1];
                        PlayerInfo.PlayerEquipBagList[i + 1] = TempEquip;
                        i = -1;
                    }
                }

            }
        }


    }

    /// <summary>
    /// Sorts the equipment bag, then draws the fifteen tiles of page PlayerInfo.EquipBagPageID.
    /// Pages start at 1, so the bag array must be at least 15 × page long.
    /// </summary>
    public void ResPlayerEquipBag()
    {
        ResetEquipBag();
        // The total uses integer division. For example, a 45-entry bag shows page/3, and a
        // 50-entry bag also shows /3.
        PlayerInfo.GameUI.BagEquipPage.text = PlayerInfo.EquipBagPageID + "/" + (PlayerInfo.PlayerEquipBagList.Length / 15);
        for (int i = 0; i < 15; i++)
        {

            // Tile i shows bag entry i + 15 × (page - 1). For example, on page 2, tile 4 shows
            // entry 19.
            if (PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipID == -1)
            {
                PlayerInfo.GameUI.EquipList[i].GetComponent<Toggle>().interactable = false;
                PlayerInfo.GameUI.EquipList[i].GetComponent<UGUIDrag>().BagID = i + 15 * (PlayerInfo.EquipBagPageID - 1);
                // Empty tiles get UID -1 and filled tiles get UID 2001. BagID is set for both, so
                // an empty tile still knows its bag index.
                PlayerInfo.GameUI.EquipList[i].GetComponent<UGUIDrag>().UID = -1;
                PlayerInfo.GameUI.EquipListName[i].text = "";
                PlayerInfo.GameUI.EquipListVaule[i].text = "";
                PlayerInfo.GameUI.EquipListHeroName[i].text = "";
                PlayerInfo.GameUI.EquipListRecoverState[i].SetActive(false);
                PlayerInfo.GameUI.EquipList[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                PlayerInfo.GameUI.EquipTypeImageList[i].overrideSprite = Resources.Load("ui/touming", typeof(Sprite)) as Sprite;
            }
            else
            {
                PlayerInfo.GameUI.EquipList[i].GetComponent<Image>().color = GetEquipColor(PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipLevel);
                PlayerInfo.GameUI.EquipList[i].GetComponent<Toggle>().interactable = true;

                PlayerInfo.GameUI.EquipList[i].GetComponent<UGUIDrag>().BagID = i + 15 * (PlayerInfo.EquipBagPageID - 1);
                PlayerInfo.GameUI.EquipList[i].GetComponent<UGUIDrag>().UID = 2001;
                string Typestr = "";
                // Only type 1 shows the attack icon and label. Every other type, including the
                // combined type, shows as HP here.
                if (PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipType == 1)
                {
                    PlayerInfo.GameUI.EquipTypeImageList[i].overrideSprite = Resources.Load("ui/icon_Atk", typeof(Sprite)) as Sprite;
                    Typestr = "攻击";
                }
                else
                {
                    Typestr = "生命";
                    PlayerInfo.GameUI.EquipTypeImageList[i].overrideSprite = Resources.Load("ui/icon_Heart", typeof(Sprite)) as Sprite;
                }
                PlayerInfo.GameUI.EquipListName[i].text = Typestr;
                PlayerInfo.GameUI.EquipListVaule[i].text = PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipAttributeVaule.ToString();
                PlayerInfo.GameUI.EquipListHeroName[i].text = "";
                // The recover marker is shown only when EquipSellType is 1.
                if (PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipSellType == 1)
                {
                    PlayerInfo.GameUI.EquipListRecoverState[i].SetActive(true);
                }
                else
                {
                    PlayerInfo.GameUI.EquipListRecoverState[i].SetActive(false);

                }
                // An EquipHeroID of 0 or more is matched against HeroUID to print the wearer's
                // name, in red when that hero's RedName is 1. If no hero matches, the name stays
                // empty.
                if (PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipHeroID >= 0)
                {
                    for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)
                    {
                        if (PlayerInfo.PlayerHeroList[j].HeroUID == PlayerInfo.PlayerEquipBagList[i + 15 * (PlayerInfo.EquipBagPageID - 1)].EquipHeroID)
                        {
                            PlayerInfo.GameUI.EquipListHeroName[i].text = PlayerInfo.PlayerHeroList[j].HeroName;
                            if (PlayerInfo.PlayerHeroList[j].RedName == 1)
                            {
                                PlayerInfo.GameUI.EquipListHeroName[i].color = new Color(1, 0, 0);

                            }
                            else
                            {
                                PlayerInfo.GameUI.EquipListHeroName[i].color = new Color(1, 1, 1);
                            }


                        }
                    }
                }
                else
                {
                    PlayerInfo.GameUI.EquipListHeroName[i].text = "";
                }
            }
        }


    }
    /// <summary>
    /// Redraws the three team heads from PlayerInfo.PlayerTeamList (hero UIDs, with -1 for an empty
    /// slot) and totals the team's combat power as the sum of HeroBattleATK + HeroBattleHP.
    /// </summary>
    public void ReSetTeam()
    {
        PlayerInfo.GameUI.CombatPowerText.text = "";
        int CombatPowerTemp = 0;
        for (int i = 0; i < PlayerInfo.GameUI.TeamHeroHead.Length; i++)
        {
            // An empty team slot cannot be toggled, and its BagID is set to -1.
            if (PlayerInfo.PlayerTeamList[i] == -1)
            {
                PlayerInfo.GameUI.TeamHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().interactable = false;
                PlayerInfo.GameUI.TeamHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
                PlayerInfo.GameUI.TeamHeroHead[i].HeroName.text = "";
                PlayerInfo.GameUI.TeamHeroHead[i].HeroType.text = "";
                PlayerInfo.GameUI.TeamHeroHead[i].HeroLevel.text = "";
                PlayerInfo.GameUI.TeamHeroHead[i].HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;
            }
            else
            {
                for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)
                {
                    if (PlayerInfo.PlayerHeroList[j].HeroUID == PlayerInfo.PlayerTeamList[i])
                    {
                        // The head's existing UID (500–502, from CreatTeamPanelUI) is passed back
                        // in, so redrawing does not change it.
                        PlayerInfo.GameUI.ResetHeroHeadPanel(0, 0, 0, PlayerInfo.PlayerHeroList[j], PlayerInfo.GameUI.TeamHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().UID, PlayerInfo.GameUI.TeamHeroHead[i]);
                        PlayerInfo.GameUI.TeamHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().interactable = true;
                        // The heroes are looked up by HeroUID, not by index, so this works after
                        // ReSetBagHero has reordered the list.
                        CombatPowerTemp += PlayerInfo.PlayerHeroList[j].HeroBattleATK + PlayerInfo.PlayerHeroList[j].HeroBattleHP;
                    }
                }
            }

            // The text and the task update sit inside the slot loop, so they run three times with
            // the running total. For example, slots worth 300, empty and 500 give 300, 300, then
            // 800, and the last write holds the full total.
            PlayerInfo.GameUI.CombatPowerText.text = "战斗力：" + CombatPowerTemp.ToString();

            // Every task whose TaskNeedType is 5 receives the running total through TaskChangeNum
            // on each pass.
            for (int k = 0; k < PlayerInfo.TaskList.Count; k++)
            {
                if (((TaskVaule)PlayerInfo.TaskList[k]).TaskNeedType == 5)
                {
                    ((TaskVaule)PlayerInfo.TaskList[k]).TaskChangeNum((TaskVaule)PlayerInfo.TaskList[k], 0, CombatPowerTemp);
                }

            }
        }
    }
    /// <summary>
    /// Sorts PlayerHeroList in place by descending HeroLevel, with empty entries (HeroID -1) moved
    /// to the end. It then re-points the team heads at their heroes' new indexes and draws the
    /// fifteen bag heads for page PlayerInfo.BagPageID.
    /// </summary>
    public void ReSetBagHero()
    {
        Hero TempHero = new Hero();

        // The full restart-on-swap sort runs twice. It uses the same pair-and-restart scheme as
        // ResetEquipBag.
        for (int j = 0; j < 2; j++)
        {
            for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)
            {
                if (i + 1 < PlayerInfo.PlayerHeroList.Length)
                {
                    if (PlayerInfo.PlayerHeroList[i].HeroID != -1)
                    {
                        if (PlayerInfo.PlayerHeroList[i].HeroLevel < PlayerInfo.PlayerHeroList[i + 1].HeroLevel)
                        {
                            TempHero = PlayerInfo.PlayerHeroList[i];
                            PlayerInfo.PlayerHeroList[i] = PlayerInfo.PlayerHeroList[i + 1];
                            PlayerInfo.PlayerHeroList[i + 1] = TempHero;
                            // Setting i to -1 restarts the scan at index 0 after any swap.
                            i = -1;
                        }

                    }

                    else
                    {
                        // An empty entry swaps with any occupied entry that follows it.
                        if (PlayerInfo.PlayerHeroList[i + 1].HeroID != -1)
                        {
                            TempHero = PlayerInfo.PlayerHeroList[i];
                            PlayerInfo.PlayerHeroList[i] = PlayerInfo.PlayerHeroList[i + 1];
                            PlayerInfo.PlayerHeroList[i + 1] = TempHero;
                            i = -1;
                        }
                    }
                }

            }
        }

        // Sorting moves heroes to new indexes, so each team head's BagID is set to the index whose
        // HeroUID matches its PlayerTeamList entry. Entries with HeroUID -1 are skipped.
        for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)
        {
            if (PlayerInfo.PlayerHeroList[i].HeroUID != -1)
            {
                if (PlayerInfo.PlayerTeamList[0] == PlayerInfo.PlayerHeroList[i].HeroUID)
                {
                    PlayerInfo.GameUI.TeamHeroHead[0].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
                if (PlayerInfo.PlayerTeamList[1] == PlayerInfo.PlayerHeroList[i].HeroUID)
                {
                    PlayerInfo.GameUI.TeamHeroHead[1].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
                if (PlayerInfo.PlayerTeamList[2] == PlayerInfo.PlayerHeroList[i].HeroUID)
                {
                    PlayerInfo.GameUI.TeamHeroHead[2].HeorHeadPanel.gameObject.GetComponent<UGUIDrag>().BagID = i;
                }
            }
        }
        // The page total uses integer division of the list length by 15, and pages start at 1.
        PlayerInfo.GameUI.BagHeroPage.text = PlayerInfo.BagPageID + "/" + (PlayerInfo.PlayerHeroList.Length / 15);
        for (int i = 0; i < 15; i++)
        {
            // Head i shows hero i + 15 × (page - 1). Empty entries get UID -1 but keep their
            // BagID, so a drop onto them can still find the index.
            if (PlayerInfo.PlayerHeroList[i + 15 * (PlayerInfo.BagPageID - 1)].HeroID == -1)
            {
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().interactable = false;
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = i + 15 * (PlayerInfo.BagPageID - 1);
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().UID = -1;
                PlayerInfo.GameUI.BagHeroHead[i].HeroName.text = "";
                PlayerInfo.GameUI.BagHeroHead[i].HeroType.text = "";
                PlayerInfo.GameUI.BagHeroHead[i].HeroLevel.text = "";
                PlayerInfo.GameUI.BagHeroHead[i].HeroState.text = "";

                PlayerInfo.GameUI.BagHeroHead[i].HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;
            }
            else
            {
                // Filled heads show the hero's name, use UID 1000 and become selectable.
                PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, PlayerInfo.PlayerHeroList[i + 15 * (PlayerInfo.BagPageID - 1)], 1000, PlayerInfo.GameUI.BagHeroHead[i]);
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.GetComponent<Toggle>().interactable = true;
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = i + 15 * (PlayerInfo.BagPageID - 1);
            }
        }

    }

    /// <summary>
    /// Draws the hero summary beside the team: attack, HP, head, type texts and the equipment
    /// count. With no selection, or when the selected entry is empty, everything is cleared and the
    /// button keeps only its plain label.
    /// </summary>
    public void ReSetTeamTips()
    {
        if (PlayerInfo.NowSelectHero == -1)
        {
            PlayerInfo.GameUI.ShowHeroHead.HeroName.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroLevel.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroType.text = "";
            PlayerInfo.GameUI.ShowHeroHead.HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;

            PlayerInfo.GameUI.ShowATKText.text = "";
            PlayerInfo.GameUI.ShowHPText.text = "";
            PlayerInfo.GameUI.ShowTeamTypeText.text = "";
            PlayerInfo.GameUI.ShowATKTypeText.text = "";
            PlayerInfo.GameUI.ShowEquipText.text = "装备";

        }
        else
        {
            if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroID != -1)
            {

                #region 显示
                PlayerInfo.GameUI.ShowATKText.text = "攻击：" + PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroBattleATK.ToString();
                PlayerInfo.GameUI.ShowHPText.text = "生命：" + PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroBattleHP.ToString();
                // UID -1 is passed for the summary head.
                PlayerInfo.GameUI.ResetHeroHeadPanel(1, 0, 0, PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero], -1, PlayerInfo.GameUI.ShowHeroHead);

                PlayerInfo.GameUI.ShowTeamTypeText.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].GetATKType(PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroATKType);
                PlayerInfo.GameUI.ShowATKTypeText.text = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].GetHeroTeam(PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroTeam);

                // Counts unlocked and filled slots in the same way as ReSetTipsEquip and shows
                // them as filled/unlocked.
                int EquipNum = 0;
                int EquipNum2 = 0;
                for (int i = 0; i < PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState.Length; i++)
                {
                    if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState[i])
                    {
                        EquipNum++;
                    }

                    if (PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[i].EquipID >= 0)
                    {
                        EquipNum2++;

                    }
                }
                PlayerInfo.GameUI.ShowEquipText.text = "装备\n" + EquipNum2 + "/" + EquipNum;
                #endregion
            }
            else
            {
                PlayerInfo.GameUI.ShowHeroHead.HeroName.text = "";
                PlayerInfo.GameUI.ShowHeroHead.HeroLevel.text = "";
                PlayerInfo.GameUI.ShowHeroHead.HeroType.text = "";
                PlayerInfo.GameUI.ShowHeroHead.HeroImage.overrideSprite = Resources.Load("ui/button6", typeof(Sprite)) as Sprite;

                PlayerInfo.GameUI.ShowATKText.text = "";
                PlayerInfo.GameUI.ShowHPText.text = "";
                PlayerInfo.GameUI.ShowTeamTypeText.text = "";
                PlayerInfo.GameUI.ShowATKTypeText.text = "";
                PlayerInfo.GameUI.ShowEquipText.text = "装备";
            }


        }





    }

    /// <summary>
    /// Draws the stage list for page PlayerInfo.NowCombatNudePageID from the ReadXml stage tables,
    /// then sets each button's availability and clear marker by comparing the page with the best
    /// reached page and stage.
    /// </summary>
    public void ResetCombatNude()
    {

        // The title is the CombatTatleName whose ID equals the current page. If several match, the
        // last one wins; if none match, the old title stays.
        for (int i = 0; i < ReadXml.CombatTatleID.Length; i++)
        {
            if (ReadXml.CombatTatleID[i] == PlayerInfo.NowCombatNudePageID)
            {
                PlayerInfo.GameUI.CombatNudeTatleTextPanel.text = ReadXml.CombatTatleName[i];
            }
        }
        for (int i = 0; i < PlayerInfo.GameUI.CombatNudeListText.Length; i++)
        {
            for (int j = 0; j < ReadXml.CombatNudeID.Length; j++)
            {
                // Button i takes the table row on this page whose CombatNudeSonID equals i. A
                // button with no matching row keeps its previous text and BattleID.
                if (ReadXml.CombatNudeID[j] == PlayerInfo.NowCombatNudePageID && ReadXml.CombatNudeSonID[j] == i)
                {
                    // A CombatRecommend of -1 shows only the stage name. Any other value adds a
                    // second line built from GetRestraint on the first battle hero.
                    if (ReadXml.CombatRecommend[j] == -1)
                    {
                        PlayerInfo.GameUI.CombatNudeListText[i].text = ReadXml.CombatNudeName[j];

                    }
                    else
                    {
                        PlayerInfo.GameUI.CombatNudeListText[i].text = ReadXml.CombatNudeName[j] + "\n推荐属性：" + PlayerInfo.BattleHeroList[0].GetRestraint(ReadXml.CombatRecommend[j]);

                    }
                    // BattleID is set to the row's CombatNudeSonID, which here is the same as i.
                    PlayerInfo.GameUI.CombatNudeList[i].GetComponent<CombatNudeButton>().BattleID = ReadXml.CombatNudeSonID[j];
                }

            }
        }
        // The three page comparisons below are exclusive, so exactly one applies to each button.
        for (int i = 0; i < PlayerInfo.GameUI.CombatNudeList.Length; i++)
        {
            // On a page past the best page reached, every button is disabled and unmarked.
            if (PlayerInfo.PlayerBestCombatNudeID < PlayerInfo.NowCombatNudePageID)
            {
                PlayerInfo.GameUI.CombatNudeState[i].SetActive(false);
                PlayerInfo.GameUI.CombatNudeList[i].GetComponent<Button>().interactable = false;
            }
            // On the best page, stages before PlayerBestCombatNudeSonID are enabled and marked,
            // that stage is enabled without a mark, and later ones are disabled. For example, with
            // a best stage of 4, buttons 0–3 are marked, 4 is open and 5–9 are locked.
            if (PlayerInfo.PlayerBestCombatNudeID == PlayerInfo.NowCombatNudePageID)
            {
                if (PlayerInfo.PlayerBestCombatNudeSonID > i)
                {
                    PlayerInfo.GameUI.CombatNudeList[i].GetComponent<Button>().interactable = true;
                    PlayerInfo.GameUI.CombatNudeState[i].SetActive(true);
                }
                else if (PlayerInfo.PlayerBestCombatNudeSonID == i)
                {
                    PlayerInfo.GameUI.CombatNudeList[i].GetComponent<Button>().interactable = true;
                    PlayerInfo.GameUI.CombatNudeState[i].SetActive(false);

                }
                else
                {
                    PlayerInfo.GameUI.CombatNudeList[i].GetComponent<Button>().interactable = false;
                    PlayerInfo.GameUI.CombatNudeState[i].SetActive(false);
                }
            }
            // On an earlier page, every button is enabled and marked.
            if (PlayerInfo.PlayerBestCombatNudeID > PlayerInfo.NowCombatNudePageID)
            {
                PlayerInfo.GameUI.CombatNudeList[i].GetComponent<Button>().interactable = true;
                PlayerInfo.GameUI.CombatNudeState[i].SetActive(true);
            }
        }

    }
    #endregion
}
