/*
 * Builds and runs the battle screen UI. CreatBattleUI creates the scene panel, 34 map tiles, six
 * combatant models, twelve skill buttons and the result panel, and returns an object holding them
 * all. The other methods ignore their own instance's fields and work on the shared object at
 * PlayerInfo.GameUI.BattleUIObj, so the returned object is expected to be stored there.
 * RestBattleVaule fills battle slots 0-2 with the player's team and 3-5 with monsters, then sets
 * up the skill bar. CreatDamageText queues floating numbers, and BattleOver grants experience,
 * rolls drops and fills the result panel.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// The battle UI's state lives in private fields that are reached through public get/set
/// properties. Combatant arrays are indexed by battle slot: 0-2 are the player's heroes and 3-5 are
/// monsters, matching the indices of PlayerInfo.BattleHeroList.
/// </summary>
public class BattleUI : MonoBehaviour {
    /// <summary>
    /// Root panel of the battle scene, parented to the scene's "Canvas". CreatBattleUI hides it,
    /// and ResetMap shows it again.
    /// </summary>
    GameObject _BattleScenePanel;
    GameObject _BattleMapListPanel;

    GameObject _BattleResultCanvas;

    /// <summary>
    /// One GameObject and Image per map tile, named "BattleMap0" to "BattleMap33" in the map prefab
    /// and placed as a diagonal grid.
    /// </summary>
    GameObject[] _BattleMapList;
    Image[] _BattleMapListImage;

    /// <summary>
    /// Per-slot handles into each instantiated HeroBattle model: HP bar, death and state animators,
    /// buff and damage-number containers, and the cast and hit effect animators.
    /// </summary>
    GameObject[] _BattlePlayeObjList;
    GameObject _BattlePlayeObjListPanel;
    Image[] _BattlePlayeObjListHPImage;
    Animator[] _BattlePlayeObjDeadImage;
    GameObject[] _BattleBuffListPanel;
    Text[] _BattlePlayeObjListName;
    GameObject[] _BattlePlayeObjDamageList;
    Animator[] _BattlePlayeObjListState;
    /// <summary>
    /// Starting local position of each combatant model. LoadMonster moves every model back to these
    /// points before a fight starts.
    /// </summary>
    Vector3[] _BattlePlayeObjListPoint;
    Animator[] _BattleCastSkillEffect;
    Animator[] _BattleSkillHitEffect;
    /// <summary>
    /// Five parallel lists for pending damage numbers. CreatDamageText appends to all five
    /// together, so one index describes the same number in each list; any removal must hit all five
    /// at the same index to keep them aligned.
    /// </summary>
    ArrayList _BattleDamageNumTextObj;
    ArrayList _BattleDamageNumCanvasTextObj;
    ArrayList _BattleDamageNumTime;
    ArrayList _BattleDamageNumTimeCD;
    ArrayList _BattleDamageHeroID;

    /// <summary>
    /// Per-slot skill-title popup objects. Their state and timer both start at 0, and the title
    /// image starts hidden.
    /// </summary>
    GameObject[] _BattleSkillNamePanel;
    GameObject[] _BattleSkillTitleImage;
    GameObject[] _BattleSkillNameTextObj;
    Text[] _BattleSkillNameText;
    int[] _BattleSkillTitleState;
    float[] _BattleSkillTitleTime;

    /// <summary>
    /// Player skill bar: three per-hero panels, each with a head UI and four SkillUI buttons.
    /// Button index is hero slot * 4 + column.
    /// </summary>
    GameObject _BattleSkillPanel;
    GameObject[] _BattleHeroSkillListPanel;
    HeroHeadUI[] _BattleHeroHeadUIList;
    SkillUI[] _BattleHeroSkillList;

    /// <summary>
    /// Dim overlay over the skill bar, shown when BattleUpData.AotuState is 1, and the text of the
    /// auto button.
    /// </summary>
    GameObject _BattleAotuPanel;
    Text _BattleAotuText;

    /// <summary>
    /// Result screen: title text, twelve currency item cells, three equipment cells and three hero
    /// heads, all laid out under the result canvas.
    /// </summary>
    GameObject _BattleResultPanel;
    Text _BattleResultText;
    GameObject _BattleResultDropListPanel;
    PubItemUI[] _BattleResultDropList;
    GameObject _BattleResultHerolListPanel;
    HeroHeadUI[] _BattleResultHerolList;
    EquipUI[] _BattleResultDropEquipList;

    /// <summary>
    /// Battle time label, found under the scene panel's "UI/BattleTime".
    /// </summary>
    Text _BattleTime;

    //在战斗界面里生成伤害数字
    public void CreatDamageText(int HeroID, int DamageVaule, int CritType, int DamageType, float TimeCD)
    {
        // Each number gets its own LostCanvas instance, parented under the target slot's
        // LostHPNumList. HeroID must therefore be a battle slot index from 0 to 5.
        GameObject DamageNumCanvas = Object.Instantiate(Resources.Load("Prefarbs/LostCanvas", typeof(GameObject))) as GameObject;//预制件到资源里找
        DamageNumCanvas.transform.parent = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjDamageList[HeroID].transform;//数字父物体改变
        DamageNumCanvas.transform.localScale = new Vector3(1, 1, 0);//数字缩放
        DamageNumCanvas.transform.localPosition = new Vector3(0, 0, 0);//数字位置

        // The label is offset 30 units to the left inside its canvas.
        GameObject DamageNumText = DamageNumCanvas.transform.Find("LostHPNum").gameObject;
        DamageNumText.transform.localPosition = new Vector3(-30, 0, 0);//数字在画布上的位置
        string CritText = string.Empty;
        // CritType 1 puts the crit label in front of the number. Any other value adds no prefix.
        if (CritType == 1)
        {
            CritText = "暴击";
        }
        else
        {
            CritText = string.Empty;
        }
        string SignText = string.Empty;
        // DamageType 1 shows damage as red "-N". Every other type is treated as healing: green
        // "+N", with a non-positive value turned positive. For example, DamageType 0 with -120
        // reads "+120", while DamageType 1 with 120 and CritType 1 reads the crit label followed
        // by "-120".
        if (DamageType == 1)
        {
            SignText = "-";
            DamageNumText.GetComponent<Text>().color = new Color(1, 0, 0, 1);
        }
        else
        {
            SignText = "+";
            DamageNumText.GetComponent<Text>().color = new Color(0, 1, 0, 1);
            if (DamageVaule <= 0)
            {
                DamageVaule = DamageVaule * (-1);
            }
        }
        DamageNumText.GetComponent<Text>().text = CritText + SignText + DamageVaule;//数字的值

        // The number is created hidden, and its timing entries below decide when it appears.
        DamageNumText.SetActive(false);//默认隐藏数字


        PlayerInfo.GameUI.BattleUIObj.BattleDamageNumCanvasTextObj.Add(DamageNumCanvas);//储存数字
        PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTextObj.Add(DamageNumText);//储存数字
        // Every entry starts its timer at 1 second.
        PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTime.Add(1f);//计时用的数组
        // Scans all queued entries. When one belongs to the same HeroID, the passed TimeCD is
        // replaced by that entry's CD plus 0.1. Because the last match wins, the newest queued
        // number for that slot sets the base.
        for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleDamageHeroID.Count; i++)//遍历缓冲数组
        {
            if ((int)PlayerInfo.GameUI.BattleUIObj.BattleDamageHeroID[i] == HeroID)//如果释放技能的是第几个英雄
            {
                TimeCD = (float)PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTimeCD[i] + 0.1f;//数字掉落的速度延迟
            }
        }
        // Stored delay is TimeCD + 0.5, so numbers for one slot are staggered. Starting from
        // TimeCD 0, the first number for slot 2 stores 0.5, the second 0.5+0.1+0.5 = 1.1, and the
        // third 1.7.
        PlayerInfo.GameUI.BattleUIObj.BattleDamageHeroID.Add(HeroID);//那个英雄的数字加入缓冲数组
        PlayerInfo.GameUI.BattleUIObj.BattleDamageNumTimeCD.Add(TimeCD + 0.5f);//放到速度延迟数组

    }
    //创建战斗界面所有物体
    public BattleUI CreatBattleUI()
    {
        // Builds a fresh object and fills its fields. The caller receives it and must keep it,
        // since nothing here stores it anywhere.
        BattleUI temp = new BattleUI();
        // The damage-number lists are created empty here. CreatDamageText adds to them without
        // checking for null.
        temp.BattleDamageNumTextObj = new ArrayList();
        temp.BattleDamageNumTime = new ArrayList();
        temp.BattleDamageNumTimeCD = new ArrayList();
        temp.BattleDamageHeroID = new ArrayList();
        temp.BattleDamageNumCanvasTextObj = new ArrayList();

        temp.BattleScenePanel = Object.Instantiate(Resources.Load("Prefarbs/BattlePanel", typeof(GameObject))) as GameObject;//战斗界面面板
        // The scene panel hangs under the object named "Canvas" at unit scale and zero offset, so
        // it is centred on that canvas.
        temp.BattleScenePanel.transform.parent = GameObject.Find("Canvas").transform;//战斗界面父物体放到画布上
        temp.BattleScenePanel.transform.localScale = new Vector3(1, 1, 1);//战斗界面缩放
        temp.BattleScenePanel.transform.localPosition = new Vector3(0, 0, 0);//战斗界面位置

        temp.BattleMapListPanel = Object.Instantiate(Resources.Load("Prefarbs/BattleMapImageList", typeof(GameObject))) as GameObject;//地图列表面板
        temp.BattleMapListPanel.transform.parent = temp.BattleScenePanel.transform;//地图列表父物体放到战斗界面里
        temp.BattleTime = temp.BattleScenePanel.transform.Find("UI/BattleTime").GetComponent<Text>();
        temp.BattleMapListPanel.transform.localScale = new Vector3(1, 1, 1);
        // Moves the map grid down and a little to the right inside the scene panel, so the tile
        // coordinates below are relative to this point.
        temp.BattleMapListPanel.transform.localPosition = new Vector3(14f, -685f, 0);

        temp.BattleMapList = new GameObject[34];//初始化地图数量
        temp.BattleMapListImage = new Image[34];//初始化地图图片数量

        // o counts tiles within the current row of six, and x is the row index. Each sixth tile
        // resets o and starts a new row.
        int o = 0;
        int x = 0;//一拍地图

        for (int i = 0; i < temp.BattleMapList.Length; i++)//地图循环
        {
            temp.BattleMapList[i] = temp.BattleMapListPanel.transform.Find("BattleMap" + i).gameObject;//获得地图
            temp.BattleMapListImage[i] = temp.BattleMapListPanel.transform.Find("BattleMap" + i).GetComponent<Image>();//获得地图图片
            // Inside a row each tile steps (-360, +255) from (360, -255), and each new row shifts
            // by (+360, +255). Tile 0 is at (360,-255), tile 5 at (-1440,1020) and tile 6 at
            // (720,0). The 34 tiles form five full rows plus four tiles in a sixth.
            temp.BattleMapList[i].transform.localPosition = new Vector3(360 + (-360) * (i - x * 6) + x * 360, -255 + 255 * (i - x * 6) + x * 255, 0);//地图位置
            o++;
            if (o == 6)
            {
                o = 0;
                x++;
            }
        }

        // Six combatant slots. Slots 0-2 hold the player's heroes and 3-5 hold monsters, as
        // LoadPlayer and LoadMonster expect.
        temp.BattlePlayeObjList = new GameObject[6];//初始化6个武将
        temp.BattlePlayeObjListName = new Text[6];//初始化6个武将名字
        temp.BattlePlayeObjListHPImage = new Image[6];//初始化6个武将血条
        temp.BattlePlayeObjListState = new Animator[6];//初始化6个武将动作控制
        temp.BattlePlayeObjDeadImage = new Animator[6];//初始化6个武将死亡图片控制
        temp.BattlePlayeObjListPoint = new Vector3[6];//初始化6个武将位置
        temp.BattleCastSkillEffect = new Animator[6];//初始化6个武将施法特效
        temp.BattleSkillHitEffect = new Animator[6];//初始化6个武将被击中特效
        temp.BattlePlayeObjDamageList = new GameObject[6];//初始化6个武将伤害数字list
        temp.BattleBuffListPanel = new GameObject[6];//初始化6个武将Buff图标

        temp.BattleSkillNamePanel = new GameObject[6];//初始化6个武将技能发动名字Panel
        temp.BattleSkillNameTextObj = new GameObject[6];//初始化6个武将技能发动名字Test
        temp.BattleSkillNameText = new Text[6];//初始化6个武将技能发动名字Test
        temp.BattleSkillTitleImage = new GameObject[6];//初始化6个武将技能发动名字图片
        temp.BattleSkillTitleState = new int[6];//初始化6个武将技能发动名字图片状态
        temp.BattleSkillTitleTime = new float[6];//初始化6个武将技能发动名字图片时间

        for (int i = 0; i < temp.BattlePlayeObjList.Length; i++)//武将循环
        {
            // Each model goes straight under "Canvas" rather than under the scene panel, so hiding
            // the scene panel does not hide it. That is why every model is switched off on its own
            // at the end of this loop.
            temp.BattlePlayeObjList[i] = Object.Instantiate(Resources.Load("Prefarbs/HeroBattle", typeof(GameObject))) as GameObject;//武将模型
            temp.BattlePlayeObjList[i].transform.parent = GameObject.Find("Canvas").transform;//武将父物体放到画布上
            temp.BattlePlayeObjList[i].transform.localScale = new Vector3(1, 1, 1);//武将模型缩放
            // The children looked up here must exist under these exact paths in the HeroBattle
            // prefab, or Find returns null and the GetComponent call fails.
            temp.BattleCastSkillEffect[i] = temp.BattlePlayeObjList[i].transform.Find("skill_effect_shifa").GetComponent<Animator>();//武将施法特效
            temp.BattleSkillHitEffect[i] = temp.BattlePlayeObjList[i].transform.Find("skill_effect_shouji").GetComponent<Animator>();//武将被击中特效
            temp.BattlePlayeObjListState[i] = temp.BattlePlayeObjList[i].transform.Find("HeroBattleOBJ").GetComponent<Animator>();//武将动作控制
            temp.BattlePlayeObjDeadImage[i] = temp.BattlePlayeObjList[i].transform.Find("killHero").GetComponent<Animator>();//武将死亡图片控制
            temp.BattlePlayeObjListName[i] = temp.BattlePlayeObjList[i].transform.Find("TextHeroName").GetComponent<Text>();//武将名字
            temp.BattlePlayeObjListHPImage[i] = temp.BattlePlayeObjList[i].transform.Find("HPPanel/HPImage").GetComponent<Image>();//武将血条
            temp.BattlePlayeObjDamageList[i] = temp.BattlePlayeObjList[i].transform.Find("LostHPNumList").gameObject;//武将伤害数字list
            temp.BattleBuffListPanel[i] = temp.BattlePlayeObjList[i].transform.Find("BuffIconList").gameObject;//武将Buff图标list


            temp.BattleSkillNamePanel[i] = temp.BattlePlayeObjList[i].transform.Find("SkillTitle/SkillTitleCanvas").gameObject;//武将技能发动名字Panel
            temp.BattleSkillTitleImage[i] = temp.BattlePlayeObjList[i].transform.Find("SkillTitle/SkillTitleCanvas/SkillTitleImage").gameObject;//武将技能发动名字图片
            temp.BattleSkillNameTextObj[i] = temp.BattlePlayeObjList[i].transform.Find("SkillTitle/SkillTitleCanvas/SkillTitleImage/SkillName").gameObject;//武将技能发动名字Test
            temp.BattleSkillNameText[i] = temp.BattleSkillNameTextObj[i].GetComponent<Text>();//武将技能发动名字Test
            // State and timer 0 mark a skill title that is not showing.
            temp.BattleSkillTitleState[i] = 0;//武将技能发动名字状态
            temp.BattleSkillTitleTime[i] = 0;//武将技能发动名字时间
            temp.BattleSkillTitleImage[i].SetActive(false);//隐藏武将技能发动名字

            Vector3 HeroPoint = new Vector3(0, 0, 0);
            // Fixed layout per slot. Monster slots 3-5 also turn their HP bars red, so enemies can
            // be told apart from the player's heroes.
            switch (i)//武将位置
            {
                case 0:
                    HeroPoint = new Vector3(-61, 345, 0);
                    break;
                case 1:
                    HeroPoint = new Vector3(-206, 18, 0);
                    break;
                case 2:
                    HeroPoint = new Vector3(-45, 138, 0);
                    break;
                case 3:
                    temp.BattlePlayeObjListHPImage[i].color = new Color(1, 0, 0, 1);
                    HeroPoint = new Vector3(226, 253, 0);
                    break;
                case 4:
                    HeroPoint = new Vector3(206, 39, 0);
                    temp.BattlePlayeObjListHPImage[i].color = new Color(1, 0, 0, 1);
                    break;
                case 5:
                    temp.BattlePlayeObjListHPImage[i].color = new Color(1, 0, 0, 1);
                    HeroPoint = new Vector3(40, -103, 0);
                    break;
            }
            temp.BattlePlayeObjList[i].transform.localPosition = new Vector3(HeroPoint.x, HeroPoint.y, HeroPoint.z);//武将位置
            // A separate copy of the starting point is kept, so models can be sent back to their
            // slot after moving.
            temp.BattlePlayeObjListPoint[i] = new Vector3(HeroPoint.x, HeroPoint.y, HeroPoint.z);//备份武将初始位置，用作移动到指定位置
            temp.BattlePlayeObjList[i].SetActive(false);//默认隐藏
        }


        temp.BattleSkillPanel = temp.BattleScenePanel.transform.Find("UI").gameObject;//技能列表panel

        temp.BattleAotuPanel = temp.BattleScenePanel.transform.Find("UI/SkillBGPanel").gameObject;//技能panel的背景遮罩panel
        temp.BattleAotuText = temp.BattleScenePanel.transform.Find("UI/AotuButton/AotuText").GetComponent<Text>();//自动按钮的文本
        // The overlay starts hidden. RestBattleVaule shows it when the fight begins in auto mode.
        temp.BattleAotuPanel.SetActive(false);//隐藏技能panel的背景遮罩panel


        temp.BattleHeroSkillListPanel = new GameObject[3];//初始化三个武将的技能panel
        // One skill panel per player hero slot. LoadBattleUI switches each one on or off depending
        // on whether that slot has a hero.
        temp.BattleHeroSkillListPanel[0] = temp.BattleSkillPanel.transform.Find("HeroHeadList0/GameObject").gameObject;//武将1生成的panel
        temp.BattleHeroSkillListPanel[1] = temp.BattleSkillPanel.transform.Find("HeroHeadList1/GameObject").gameObject;//武将2生成的panel
        temp.BattleHeroSkillListPanel[2] = temp.BattleSkillPanel.transform.Find("HeroHeadList2/GameObject").gameObject;//武将3生成的panel
        temp.BattleHeroHeadUIList = new HeroHeadUI[3];//一个武将用的物体数量
        // Element 0 is created first only so its CreatHeroHeadUI can be called. The loop then
        // overwrites every slot, element 0 included.
        temp.BattleHeroHeadUIList[0] = new HeroHeadUI();//初始化武将1
        // Moving the skill panel to the end of its sibling list makes Unity UI draw it above the
        // other children of the scene panel.
        temp.BattleSkillPanel.GetComponent<Transform>().SetAsLastSibling();
        for (int i = 0; i < temp.BattleHeroHeadUIList.Length; i++)//武将循环
        {
            temp.BattleHeroHeadUIList[i] = temp.BattleHeroHeadUIList[0].CreatHeroHeadUI();//创建武将头像
            temp.BattleHeroHeadUIList[i].HeorHeadPanel.transform.parent = temp.BattleHeroSkillListPanel[i].transform;
            temp.BattleHeroHeadUIList[i].HeorHeadPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            // Every head sits at the same local spot in its own panel, scaled to 0.8, with its
            // HP/EXP bar shown. RestBattleVaule uses that bar as the hero's HP bar.
            temp.BattleHeroHeadUIList[i].HeorHeadPanel.transform.localPosition = new Vector3(-217, 12, 1);
            temp.BattleHeroHeadUIList[i].HeroEXPPanel.SetActive(true);
        }


        // Twelve buttons, four per player hero. Element 0 serves as the factory for CreatSkillUI,
        // then is replaced like the others.
        temp.BattleHeroSkillList = new SkillUI[12];//初始化武将技能的数量
        temp.BattleHeroSkillList[0] = new SkillUI();//初始化武将1

        int y = 0;
        int z = 0;
        for (int i = 0; i < temp.BattleHeroSkillList.Length; i++)//武将技能循环
        {
            temp.BattleHeroSkillList[i] = temp.BattleHeroSkillList[0].CreatSkillUI(-1, -1, -1);//创建武将技能
            GameObject fu;
            // y picks the hero panel that owns the button, and z is its column. Every branch takes
            // the panel at index y.
            switch (y)//0是武将1，1是武将2，2是武将3
            {
                case 0:
                    fu = temp.BattleHeroSkillListPanel[y];
                    break;
                case 1:
                    fu = temp.BattleHeroSkillListPanel[y];
                    break;
                case 2:
                    fu = temp.BattleHeroSkillListPanel[y];
                    break;
                default:
                    fu = temp.BattleHeroSkillListPanel[y];
                    break;
            }
            temp.BattleHeroSkillList[i].SkillPanel.transform.parent = fu.transform;
            temp.BattleHeroSkillList[i].SkillPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            // The four columns sit at x = -94, 16, 126 and 236. When z reaches 4, y moves to the
            // next hero, so button i belongs to hero i / 4 in column i % 4.
            temp.BattleHeroSkillList[i].SkillPanel.transform.localPosition = new Vector3(-94 + z * 110, 12, 0);
            z++;
            if (z == 4)
            {
                y++;
                z = 0;
            }
        }


        temp.BattleResultCanvas = temp.BattleScenePanel.transform.Find("BattleResultCanvas").gameObject;
        temp.BattleResultCanvas.transform.localPosition = new Vector3(0, 0, 0);
        temp.BattleResultPanel = temp.BattleScenePanel.transform.Find("BattleResultCanvas/BattleResultPanel").gameObject;//战斗结束界面面板
        temp.BattleResultPanel.transform.localPosition = new Vector3(0, 0, 0);
        temp.BattleResultText = temp.BattleScenePanel.transform.Find("BattleResultCanvas/BattleResultPanel/TtleImage/TitleText").GetComponent<Text>();//战斗结束结果文本
        temp.BattleResultDropListPanel = temp.BattleResultPanel.transform.Find("DropListPanel").gameObject;//战斗结束掉落panel
        temp.BattleResultHerolListPanel = temp.BattleResultPanel.transform.Find("HeroListPanel").gameObject;//战斗结束武将panel

        // Twelve currency cells, one per currency index, reusing element 0 as the factory. Each
        // cell gets icon "ItemIcon/Pub" + i, its type and name strings from UI.GetPubType(i), a
        // count of "0", and starts hidden. BattleOver shows only the cells that dropped something.
        temp.BattleResultDropList = new PubItemUI[12];
        temp.BattleResultDropList[0] = new PubItemUI();
        for (int i = 0; i < temp.BattleResultDropList.Length; i++)
        {
            temp.BattleResultDropList[i] = temp.BattleResultDropList[0].CreatPub();
            temp.BattleResultDropList[i].PubImage.GetComponent<Image>().overrideSprite = Resources.Load("ItemIcon/Pub" + i, typeof(Sprite)) as Sprite;
            temp.BattleResultDropList[i].PubNumText.text = "0";
            temp.BattleResultDropList[i].PubTypeText.text = UI.GetPubType(i)[0];
            temp.BattleResultDropList[i].PubNameText.text = UI.GetPubType(i)[1];
            temp.BattleResultDropList[i].PubPanel.transform.parent = temp.BattleResultDropListPanel.transform;
            temp.BattleResultDropList[i].PubPanel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            temp.BattleResultDropList[i].PubPanel.transform.localPosition = new Vector3(0, 0, 0);
            temp.BattleResultDropList[i].PubPanel.SetActive(false);
        }

        // Three hero heads for the result screen, one per player team slot. They start hidden, and
        // BattleOver shows the ones for occupied slots.
        temp.BattleResultHerolList = new HeroHeadUI[3];//初始化三个武将
        temp.BattleResultHerolList[0] = new HeroHeadUI();
        for (int i = 0; i < temp.BattleResultHerolList.Length; i++)//武将循环
        {
            temp.BattleResultHerolList[i] = temp.BattleResultHerolList[0].CreatHeroHeadUI();
            temp.BattleResultHerolList[i].HeorHeadPanel.transform.parent = temp.BattleResultHerolListPanel.transform;
            temp.BattleResultHerolList[i].HeorHeadPanel.transform.localScale = new Vector3(1, 1, 1);
            temp.BattleResultHerolList[i].HeorHeadPanel.transform.localPosition = new Vector3(0, 0, 0);
            temp.BattleResultHerolList[i].HeroEXPPanel.SetActive(true);
            temp.BattleResultHerolList[i].HeorHeadPanel.SetActive(false);
        }

        // Three equipment cells at 0.6 scale, matching the three equipment drops BattleOver can
        // roll at most.
        temp.BattleResultDropEquipList = new EquipUI[3];
        for (int i = 0; i < temp.BattleResultDropEquipList.Length; i++)
        {
            temp.BattleResultDropEquipList[i] = new EquipUI();
            temp.BattleResultDropEquipList[i] = temp.BattleResultDropEquipList[i].CreatEquipUI();
            temp.BattleResultDropEquipList[i].EquipItemPanel.transform.parent = temp.BattleResultDropListPanel.transform;
            temp.BattleResultDropEquipList[i].EquipItemPanel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
            temp.BattleResultDropEquipList[i].EquipItemPanel.transform.localPosition = new Vector3(0, 0, 0);
        }
        // The scene panel is hidden before the result panel, and both stay hidden until ResetMap
        // and BattleOver show them.
        temp.BattleScenePanel.SetActive(false);//默认隐藏战斗场景
        temp.BattleResultPanel.SetActive(false);//默认隐藏战斗结束界面

        return temp;
    }

    //切换地图
    public void ResetMap(string MapRes)
    {
        // Finds the tiles again and repeats CreatBattleUI's diagonal layout, then points every
        // tile at the sprite loaded from MapRes. A path that loads nothing sets overrideSprite to
        // null on all 34 tiles.
        int o = 0;
        int x = 0;//切换地图
        for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleMapList.Length; i++)//切换地图
        {
            PlayerInfo.GameUI.BattleUIObj.BattleMapList[i] = PlayerInfo.GameUI.BattleUIObj.BattleMapListPanel.transform.Find("BattleMap" + i).gameObject;
            PlayerInfo.GameUI.BattleUIObj.BattleMapListImage[i] = PlayerInfo.GameUI.BattleUIObj.BattleMapListPanel.transform.Find("BattleMap" + i).GetComponent<Image>();
            PlayerInfo.GameUI.BattleUIObj.BattleMapList[i].transform.localPosition = new Vector3(360 + (-360) * (i - x * 6) + x * 360, -255 + 255 * (i - x * 6) + x * 255, 0);
            PlayerInfo.GameUI.BattleUIObj.BattleMapListImage[i].overrideSprite = Resources.Load(MapRes, typeof(Sprite)) as Sprite;

            o++;
            if (o == 6)
            {
                o = 0;
                x++;
            }
        }
        // Showing the scene panel and setting BattleUpData.BattleUIState to 1 happen after the map
        // art is in place.
        PlayerInfo.GameUI.BattleUIObj.BattleScenePanel.SetActive(true);
        BattleUpData.BattleUIState = 1;
    }

    //进入战斗界面所有物体关连
    public void RestBattleVaule(int BattleID)
    {
        // Order matters. LoadPlayer fills BattleHeroList 0-2, LoadMonster fills 3-5 and then
        // resets all six, and LoadBattleUI reads the player entries to set up the skill bar.
        LoadPlayer();//加载玩家武将数据创建战斗界面模型
        LoadMonster(BattleID);//加载怪物武将数据创建战斗界面模型
        LoadBattleUI();//加载玩家技能UI创建技能UI

        // Skips empty slots, which have HeroID -1. The head bar shows HeroBattleNowHP /
        // HeroBattleHP, so 750 of 1000 gives a fill of 0.75.
        for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList.Length; i++)//遍历修改战斗界面玩家武将头像血条
        {
            if (PlayerInfo.BattleHeroList[i].HeroID != -1)
            {
                PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList[i].HeroEXPImage.fillAmount = (float)PlayerInfo.BattleHeroList[i].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[i].HeroBattleHP;
            }
        }
        // Covers all six models, monsters included. It replaces the fill that LoadPlayer and
        // LoadMonster set from HeroHP with a ratio against HeroBattleHP.
        for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage.Length; i++)//遍历修改战斗界面玩家武将模型旁边血条
        {
            if (PlayerInfo.BattleHeroList[i].HeroID != -1)
            {
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage[i].fillAmount = (float)PlayerInfo.BattleHeroList[i].HeroBattleNowHP / (float)PlayerInfo.BattleHeroList[i].HeroBattleHP;
            }
        }
        // In auto mode the overlay covers the skill buttons.
        if (BattleUpData.AotuState == 1 )//如果是自动状态
        {
            PlayerInfo.GameUI.BattleUIObj.BattleAotuPanel.SetActive(true);//打开技能按钮黑遮罩
        }
    }
    //加载玩家技能UI
    public void LoadBattleUI()
    {
        // One pass per player slot (0-2). An occupied slot shows its panel, head and up to four
        // buttons, and an empty slot hides its whole panel.
        for (int j = 0; j < 3; j++)//玩家一共三个武将
        {
            if (PlayerInfo.BattleHeroList[j].HeroID > -1)//有人,三个武将循环
            {
                // z is the hero's index in PlayerInfo.PlayerHeroList, matched by HeroUID. The last
                // match wins, and if nothing matches z stays 0. It is passed to ResetSkillUI.
                int z = 0;//玩家英雄可以在数组里的位置
                for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)//遍历英雄数组
                {
                    if (PlayerInfo.BattleHeroList[j].HeroUID == PlayerInfo.PlayerHeroList[i].HeroUID)//在数组里找到这个英雄
                    {
                        z = i;//确定英雄可以在数组里的位置
                    }
                }
                PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillListPanel[j].SetActive(true);//打开对应的技能列表
                PlayerInfo.GameUI.ResetHeroHeadPanel(0, 1, 2, PlayerInfo.BattleHeroList[j], -1, PlayerInfo.GameUI.BattleUIObj.BattleHeroHeadUIList[j]);
                //技能设置为武将的技能
                for (int i = 0; i < 4; i++)//设置技能
                {
                    // Column 0 is always the basic attack. It is given SkillList[0] with skill
                    // index -1, then given a fixed icon and label and made non-clickable.
                    if (i == 0)//普通攻击
                    {
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillPanel.SetActive(true);//打开对应的技能列表
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].ResetSkillUI(PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4], -1,
                            PlayerInfo.BattleHeroList[j].SkillList[i], z, 2);//技能设置为武将的技能
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillImage.overrideSprite = Resources.Load("SkillIcon/item_icon_" + 20102, typeof(Sprite)) as Sprite;//加载技能图片
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillImage.raycastTarget = false;//技能不可被点击
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillName.text = "攻击";
                    }
                    else if (i - 1 < PlayerInfo.BattleHeroList[j].SkillList.Length)//技能
                    {
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillPanel.SetActive(true);//打开对应的技能列表
                        // The button to update is passed as the first argument, so the element the
                        // method is called on does not matter.
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[0].ResetSkillUI(PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4], i - 1,
                            PlayerInfo.BattleHeroList[j].SkillList[i - 1], z, 2);//技能设置为武将的技能
                    }
                    else
                    {
                        PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillList[i + j * 4].SkillPanel.SetActive(false);//关闭多余的技能
                    }
                }
            }
            else
            {
                PlayerInfo.GameUI.BattleUIObj.BattleHeroSkillListPanel[j].SetActive(false);//没有这个武将的技能列表
            }

        }
    }
//加载玩家武将进入战斗界面
    public void LoadPlayer()
    {
        // PlayerTeamList holds a HeroUID per team slot, or -1 when the slot is empty. Team slot i
        // maps straight to battle slot i, so only the first three entries fit, because monsters
        // take slots 3-5.
        for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)//遍历玩家武将
        {
            if (PlayerInfo.PlayerTeamList[i] > -1)//玩家阵上有人
            {
                Hero temp = new Hero();
                // Looks up the hero by UID. If none matches, temp stays the blank Hero made above.
                for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)//玩家人物表
                {
                    if (PlayerInfo.PlayerHeroList[j].HeroUID == PlayerInfo.PlayerTeamList[i])
                    {
                        temp = PlayerInfo.PlayerHeroList[j];//玩家武将数据给武将数组
                    }
                }
                ///战斗的血量和攻击力计算
                temp.HeroBattleHP = temp.GetBattleHP(temp);
                temp.HeroBattleNowHP = temp.GetBattleHP(temp);
                temp.HeroBattleATK = temp.GetBattleATK(temp);
                temp.HeroATKCD = 0f;
                temp.SkillTimeCD = 0;

                PlayerInfo.BattleHeroList[i] = temp;

                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i].SetActive(true);//打开战斗场景中的武将模型
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListName[i].text = "(" + temp.GetATKState(temp.HeroATKState) + ")" + temp.HeroName + "Lv." + temp.HeroLevel.ToString();//显示武将攻击状态、武将名字、武将等级
                // This bar is set against HeroHP. RestBattleVaule sets it again against
                // HeroBattleHP.
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage[i].fillAmount = (float)temp.HeroBattleNowHP / (float)temp.HeroHP;//设置血条
                // The 0 cooldown set above is replaced here by 1. LoadMonster later replaces it
                // again with GetHeroAtkCD.
                PlayerInfo.BattleHeroList[i].HeroATKCD = 1f;
                // Regen per slot is 5 * HeroRestoreHPTimeCD / 4000, computed in float. A value of
                // 800 gives 1.0, and 0 gives 0.
                BattleUpData.FiveReplyHP[i] = 5f * PlayerInfo.BattleHeroList[i].HeroRestoreHPTimeCD / 4000 ;
            }
            else
            {
                // An empty team slot still gets a blank Hero, so later loops over BattleHeroList
                // never meet a stale entry from an earlier fight.
                PlayerInfo.BattleHeroList[i] = new Hero();
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i].SetActive(false);//玩家阵上没有人，关闭战斗场景中的武将模型
            }
        }
    }

    //加载怪物武将进入战斗界面
    public void LoadMonster(int BattleID)
    {
        // EmenyID 11 and MonsterLevel 100 are the fallbacks used when no combat row matches the
        // current page and BattleID.
        Hero temp = new Hero();
        int EmenyID = 11;
        int MonsterLevel = 100;

        // The first row whose page ID and sub-ID match gives the monster group and the level used
        // for monsters and their gear.
        for (int i = 0; i < ReadXml.CombatNudeEmenyID.Length; i++)
        {
            if (ReadXml.CombatNudeID[i] == PlayerInfo.NowCombatNudePageID && ReadXml.CombatNudeSonID[i] == BattleID)
            {
                EmenyID = ReadXml.CombatNudeEmenyID[i];
                MonsterLevel = ReadXml.CombatNudeDropLevelExp[i];
                break;
            }

        }
       
        ArrayList MonsterRowList = new ArrayList();
        int MonsterNum = 1;

        // Collects every row of the monster group. The first such row sets how many monsters
        // appear, so a group with no rows fails at the index into MonsterRowList.
        for (int i = 0; i < ReadXml.MonsterGroupID.Length; i++)
        {
            if (ReadXml.MonsterGroupID[i] == EmenyID)
            {
                MonsterRowList.Add(i);
            }
        }
        MonsterNum = ReadXml.MonsterNum[(int)MonsterRowList[0]];
        int[] monsterID = new int[] { -1, -1, -1 };
        int[] monsterRows = new int[] { -1, -1, -1 };
        int MonsterRow = 0;
        // Each monster draws a row from the group on its own, so with several rows one row can be
        // picked more than once. monsterID and monsterRows have three slots, and unused ones stay
        // -1.
        for (int i = 0; i < MonsterNum; i++)
        {
            MonsterRow = (int)MonsterRowList[PlayerInfo.RandomNum.Random(0, MonsterRowList.Count - 1)];
            monsterID[i] = ReadXml.MonsterHeroID[MonsterRow];
            monsterRows[i] = MonsterRow;
            Debug.Log("temp3:" + MonsterRow);
        }

        for (int i = 0; i < monsterID.Length; i++)//怪物武将循环
        {
            if (monsterID[i] != -1)//如果怪物阵上有怪物
            {
                temp = new Hero();
                // Builds the monster at MonsterLevel. Its equipment and skills are then changed
                // before its battle stats are computed.
                temp = temp.CreatHero(2, monsterID[i],0, MonsterLevel, -1, -1);
                int EquipNum=0;
                int EquipQuality = 0;
                // Gear count is the number of LevelList entries at or below MonsterLevel. With
                // LevelList {1,10,20,30} and level 25, the monster gets three items.
                for (int j = 0; j < PlayerInfo.LevelList.Length; j++)
                {
                    if (PlayerInfo.LevelList[j] <= MonsterLevel)
                    {
                        EquipNum++;
                    }
                }
                int EquipType= 1;
                for (int j = 0; j < EquipNum; j++)
                {
                    temp.EquipListBagID[j] = new EquipVaule();
                    // Gear type alternates: even slots get type 1 and odd slots type 2.
                    if(j%2==0)
                    {
                        EquipType = 1;
                    }
                    else
                    {
                        EquipType = 2;
                    }
                    // Quality follows the page: pages below 4 give 0, 4-6 give 1, 7-9 give 2 and
                    // 10-11 give 3. Pages 12 and up match no branch, so quality keeps its initial
                    // 0.
                    if(PlayerInfo.NowCombatNudePageID<4)
                    {
                        EquipQuality = 0;
                    }
                    else if(PlayerInfo.NowCombatNudePageID < 7)
                    {
                        EquipQuality = 1;
                    }
                    else if (PlayerInfo.NowCombatNudePageID < 10)
                    {
                        EquipQuality = 2;
                    }
                    else  if (PlayerInfo.NowCombatNudePageID < 12)
                    {
                        EquipQuality = 3;
                    }
                    
                    temp.EquipListBagID[j] = temp.EquipListBagID[j].CreatEquip(MonsterLevel, EquipType, EquipQuality);
                }

                // With skill-correct type 1, every existing skill slot is cleared to a blank
                // Skill. The four correction columns then fill slots 0-3, skipping any column set
                // to -1, and other types keep the skills CreatHero gave.
                if (ReadXml.MonsterSkillCorrectType[monsterRows[i]] == 1)
                {
                    for (int j = 0; j < temp.SkillList.Length; j++)
                    {
                        temp.SkillList[j] = new Skill();
                    }
                    if (ReadXml.MonsterSkillCorrect1[monsterRows[i]] != -1)
                    {
                        temp.SkillList[0] = temp.SkillList[0].CreatSkill(ReadXml.MonsterSkillCorrect1[monsterRows[i]]);
                    }
                    if (ReadXml.MonsterSkillCorrect2[monsterRows[i]] != -1)
                    {
                        temp.SkillList[1] = temp.SkillList[0].CreatSkill(ReadXml.MonsterSkillCorrect2[monsterRows[i]]);
                    }
                    if (ReadXml.MonsterSkillCorrect3[monsterRows[i]] != -1)
                    {
                        temp.SkillList[2] = temp.SkillList[0].CreatSkill(ReadXml.MonsterSkillCorrect3[monsterRows[i]]);
                    }
                    if (ReadXml.MonsterSkillCorrect4[monsterRows[i]] != -1)
                    {
                        temp.SkillList[3] = temp.SkillList[0].CreatSkill(ReadXml.MonsterSkillCorrect4[monsterRows[i]]);
                    }

                }

                // Stat multipliers are stored per mille, so a table value of 1500 becomes 1.5 and
                // 1000 leaves stats unchanged. They are set before GetBattleHP and GetBattleATK
                // run.
                temp.HeroMonsterATKXIUZHENG = (float)ReadXml.MonsterATKCorrect[monsterRows[i]] / (1000);
                temp.HeroMonsterHPXIUZHENG = (float)ReadXml.MonsterHPCorrect[monsterRows[i]] / (1000);
                ///战斗的血量和攻击力计算
                temp.HeroBattleHP = temp.GetBattleHP(temp);
                temp.HeroBattleNowHP = temp.GetBattleHP(temp);
                temp.HeroBattleATK = temp.GetBattleATK(temp);


                // Monster i goes to battle slot i + 3, and its UI arrays use the same index.
                PlayerInfo.BattleHeroList[i + 3] = temp;

                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i + 3].SetActive(true);//打开战斗场景中的武将模型
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListName[i + 3].text = "(" + temp.GetATKState(temp.HeroATKState) + ")" + temp.HeroName + "Lv." + temp.HeroLevel.ToString();//显示武将攻击状态、武将名字、武将等级
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListHPImage[i + 3].fillAmount = (float)temp.HeroBattleNowHP / (float)temp.HeroHP;//设置血条
                PlayerInfo.BattleHeroList[i + 3].HeroATKCD = 1f;
            }
            else
            {
                // Unused monster slots get a blank Hero and a hidden model, so the slot reads as
                // empty later on.
                PlayerInfo.BattleHeroList[i + 3] = new Hero();
                PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i + 3].SetActive(false);//玩家阵上没有人，关闭战斗场景中的武将模型
            }
        }
        //在战斗场景初始化战斗武将位置、死亡图片、技能攻击CD
        for (int i = 0; i < PlayerInfo.BattleHeroList.Length; i++)
        {
            PlayerInfo.BattleHeroList[i].ResetHeroBattleAttribute();//重置攻击属性
            PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjList[i].transform.localPosition = PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListPoint[i];//模型移动到原来的位置
            PlayerInfo.BattleHeroList[i].State = -1;//设置模型动作没有
            PlayerInfo.BattleHeroList[i].SkillState = -1;//设置技能攻击没有
            PlayerInfo.BattleHeroList[i].HeroATKCD = PlayerInfo.BattleHeroList[i].GetHeroAtkCD(PlayerInfo.BattleHeroList[i], i);
            PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjListState[i].SetInteger("State", 1);//模型动作待机
            // Each death animator gets the same controller from resources, clearing any death
            // display left from the previous fight.
            PlayerInfo.GameUI.BattleUIObj.BattlePlayeObjDeadImage[i].runtimeAnimatorController = Resources.Load("skilleffect/kongjineng/kongskilleffect", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

        }
    }

    //战斗结束视角变化
    public void BattleOver(int OverID)
    {
        // Refreshes every currency display. This runs before the drop loop below adds to
        // PlayerInfo.PubListNum.
        for (int i = 0; i < PlayerInfo.PubVauleList.Length; i++)//遍历货币显示货币
        {
            PlayerInfo.PubNumChange(i, 1);
        }
        PlayerInfo.GameUI.BattleUIObj.BattleResultPanel.SetActive(true);//打开战斗结束界面
        // If no row matches the current page and PlayerInfo.CombatNudeID, MonsterLevel stays 100
        // while CombatNudeRow stays 0. The drop tables and gear level then come from row 0.
        int CombatNudeRow = 0;
        int MonsterLevel = 100;
        for (int i = 0; i < ReadXml.CombatNudeEmenyID.Length; i++)//战斗数据xml循环
        {
            if (ReadXml.CombatNudeID[i] == PlayerInfo.NowCombatNudePageID && ReadXml.CombatNudeSonID[i] == PlayerInfo.CombatNudeID)
            {
                CombatNudeRow = i;
                MonsterLevel = ReadXml.CombatNudeDropLevelExp[i];
                break;
            }
        }


        int DropExp = 0;
        // Experience comes from the level table row whose ID equals MonsterLevel. The last match
        // wins, and with no match it is 0.
        for (int i = 0; i < ReadXml.HeroLevelID.Length; i++)//经验xml循环
        {
            if (MonsterLevel == ReadXml.HeroLevelID[i])
            {
                DropExp = ReadXml.HeroLevelDropExp[i];//取得该关卡掉落的经验
            }
        }
        // OverID 2 halves experience with integer division, so 301 becomes 150. Every other
        // outcome, defeat included, keeps the full amount.
        if(OverID==2)//如果是逃跑
        {
            DropExp = DropExp / 2;//减半
        }
        //给战斗过的武将添加经验
        for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)//遍历玩家阵上武将id
        {
            Debug.Log("阵上的武将：" + PlayerInfo.PlayerTeamList[i]);
            Hero TeamHero = new Hero();
            // Only occupied team slots get a result head and experience. Empty slots have their
            // head hidden.
            if (PlayerInfo.PlayerTeamList[i] != -1)//如果阵上有武将
            {
                for (int j = 0; j < PlayerInfo.PlayerHeroList.Length; j++)//遍历玩家武将
                {
                    if (PlayerInfo.PlayerHeroList[j].HeroUID == PlayerInfo.PlayerTeamList[i])
                    {
                        TeamHero = PlayerInfo.PlayerHeroList[j];//取得阵上的武将数据

                    }
                }
                ///展示战斗结束界面武将头像数据
                PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeorHeadPanel.SetActive(true);//打开战斗结束武将头像UI的面板panel
                // The head and its bar are filled before experience is added, so they show the
                // hero's progress from before the battle.
                PlayerInfo.GameUI.ResetHeroHeadPanel(0, 1, 2, TeamHero, PlayerInfo.PlayerTeamList[i], PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i]);
                //放到武将身上等级经验上升
                PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeroEXPImage.fillAmount = (float)(TeamHero.HeroNowExp) / (float)(TeamHero.HeroExp);
                TeamHero.HeroNowExp = TeamHero.HeroNowExp + DropExp;//加经验
                // Levels up as many times as the gain allows. The loop relies on HeroLevelup
                // changing HeroNowExp or HeroExp until the condition fails.
                while (TeamHero.HeroNowExp >= TeamHero.HeroExp)//当经验够升级的话
                {
                    TeamHero.HeroLevelup(TeamHero);//武将等级上升，循环知道等级上升完
                }
            }
            else//如果阵上没有武将
            {
                PlayerInfo.GameUI.BattleUIObj.BattleResultHerolList[i].HeorHeadPanel.SetActive(false);//关闭战斗界面武将头像的面板
            }
        }
        // The main currency UI is refreshed here as well, and this too runs before the drops below
        // are added.
        MainUI.ReSetMainPubUI();

        // The number of currency rolls is drawn between the row's min and max drop counts. The
        // loop only runs when OverID is 1.
        int DropNum = PlayerInfo.RandomNum.Random(ReadXml.CombatNudeDropPubMinNum[CombatNudeRow], ReadXml.CombatNudeDropPubMaxNum[CombatNudeRow]);
        int RandNum = 0;
        int[] DropPubList = new int[12];
        for (int i = 0; i < DropPubList.Length; i++)
        {
            DropPubList[i] = 0;
        }
        for (int i = 0; OverID == 1 && i < DropNum; i++)//胜利时关卡信息里面掉落几件物品循环
        {
            RandNum = PlayerInfo.RandomNum.Random(0, 100000);
            Debug.Log("掉落的值：" + RandNum);
            //掉落物品
            if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] / 5)
            {
                DropPubList[0]++;
                // The same hit is recorded twice: in DropPubList for the result screen and in
                // PlayerInfo.PubListNum as the player's stock.
                PlayerInfo.PubListNum[0]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] / 5 * 2)
            {
                DropPubList[1]++;
                PlayerInfo.PubListNum[1]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] / 5 * 3)
            {
                DropPubList[2]++;
                PlayerInfo.PubListNum[2]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] / 5 * 4)
            {
                DropPubList[3]++;
                PlayerInfo.PubListNum[3]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] / 5 * 5)
            {
                DropPubList[4]++;
                PlayerInfo.PubListNum[4]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] / 5)
            {
                DropPubList[5]++;
                PlayerInfo.PubListNum[5]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] / 5 * 2)
            {
                DropPubList[6]++;
                PlayerInfo.PubListNum[6]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] / 5 * 3)
            {
                DropPubList[7]++;
                PlayerInfo.PubListNum[7]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] / 5 * 4)
            {
                DropPubList[8]++;
                PlayerInfo.PubListNum[8]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] / 5 * 5)
            {
                DropPubList[9]++;
                PlayerInfo.PubListNum[9]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] + ReadXml.CombatNudePubCL[CombatNudeRow])
            {
                DropPubList[10]++;
                PlayerInfo.PubListNum[10]++;
            }
            else if (RandNum < ReadXml.CombatNudePubL[CombatNudeRow] + ReadXml.CombatNudePubXL[CombatNudeRow] + ReadXml.CombatNudePubCL[CombatNudeRow] + ReadXml.CombatNudePubCXL[CombatNudeRow])
            {
                DropPubList[11]++;
                PlayerInfo.PubListNum[11]++;
            }
        }
        //掉落装备数量
        RandNum = PlayerInfo.RandomNum.Random(0, 100);
        DropNum = 0;
        if (RandNum < 10)
        {
            DropNum = 3;
        }
        else if (RandNum < 40)
        {
            DropNum = 2;
        }
        else if (RandNum < 100)
        {
            DropNum = 1;
        }
        // Slots past DropNum stay as fresh EquipVaule objects. The victory branch shows a slot
        // only when its EquipID is not -1.
        EquipVaule[] DropEquipList = new EquipVaule[3];
        for (int i = 0; i < DropEquipList.Length; i++)
        {
            DropEquipList[i] = new EquipVaule();
        }
        int EquipType = 1;
        int EquipQuality = 1;
        // Gear is rolled whatever the outcome, but only the victory branch grants and shows it.
        // Type is drawn from 1-2. Quality is 3 for a roll below 10, 2 for 10-39, and 1 otherwise.
        for (int i = 0; i < DropNum; i++)
        {
            Debug.Log("掉落装备数量：" + i);
            DropEquipList[i] = new EquipVaule();
            EquipType = PlayerInfo.RandomNum.Random(1, 2);
            RandNum = PlayerInfo.RandomNum.Random(0, 100);
            if (RandNum < 10)
            {
                EquipQuality = 3;
            }
            else if (RandNum < 40)
            {
                EquipQuality = 2;
            }
            else
            {
                EquipQuality = 1;
            }
            // Gear level uses the matched row's drop level, which is the same value as
            // MonsterLevel whenever a row matched.
            DropEquipList[i] = DropEquipList[i].CreatEquip(ReadXml.CombatNudeDropLevelExp[CombatNudeRow], EquipType, EquipQuality);


        }

        // OverID 1 is victory. Any other value, flight included, shows the defeat title and hides
        // every drop cell.
        if (OverID == 1)
        {
            PlayerInfo.GameUI.BattleUIObj.BattleResultText.text = "战斗胜利";
            for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleResultDropList.Length; i++)
            {
                // A currency cell is shown with its count only when at least one unit of that
                // currency dropped.
                if (DropPubList[i] > 0)
                {
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropList[i].PubPanel.SetActive(true);
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropList[i].PubNumText.text = DropPubList[i].ToString();
                }
                else
                {
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropList[i].PubPanel.SetActive(false);
                }
            }
            for (int i = 0; i < DropEquipList.Length; i++)
            {
                if (DropEquipList[i].EquipID != -1)
                {
                    // GetEquip is called for each shown piece before its cell is filled and before
                    // the task check runs.
                    DropEquipList[i].GetEquip(DropEquipList[i]);
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropEquipList[i].EquipItemPanel.SetActive(true);
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropEquipList[i].ResetEquipUI(PlayerInfo.GameUI.BattleUIObj.BattleResultDropEquipList[i], DropEquipList[i]);
                    //任务
                    for (int i2 = 0; i2 < PlayerInfo.TaskList.Count; i2++)//任务获得装备
                    {
                        switch (((TaskVaule)PlayerInfo.TaskList[i2]).TaskNeedType)
                        {
                            case 7://获得装备
                                if (DropEquipList[i].EquipType == ((TaskVaule)PlayerInfo.TaskList[i2]).TaskNeedVaule1)
                                {
                                    Debug.Log("掉落装备数量：" + i);
                                    ((TaskVaule)PlayerInfo.TaskList[i2]).TaskChangeNum(((TaskVaule)PlayerInfo.TaskList[i2]), 1,0);
                                }
                                break;
                        }
                    }
                }
                else
                {
                    PlayerInfo.GameUI.BattleUIObj.BattleResultDropEquipList[i].EquipItemPanel.SetActive(false);
                }
            }

        }
        else
        {
            PlayerInfo.GameUI.BattleUIObj.BattleResultText.text = "战斗失败";
            for (int i = 0; i < PlayerInfo.GameUI.BattleUIObj.BattleResultDropList.Length; i++)
            {
                PlayerInfo.GameUI.BattleUIObj.BattleResultDropList[i].PubPanel.SetActive(false);
            }
            for (int i = 0; i < DropEquipList.Length; i++)
            {
                PlayerInfo.GameUI.BattleUIObj.BattleResultDropEquipList[i].EquipItemPanel.SetActive(false);
            }
        }
        // Sets UIUpData.BattleOverLevelup to 1, then plays sound 3 through PlayerInfo.AotuSound.
        // Both happen for every outcome, after the result panel is filled.
        UIUpData.BattleOverLevelup = 1;
        PlayerInfo.AotuSound.AotuSound(3);

    }
    public GameObject BattleScenePanel
    {
        get
        {
            return _BattleScenePanel;
        }

        set
        {
            _BattleScenePanel = value;
        }
    }

    public GameObject BattleMapListPanel
    {
        get
        {
            return _BattleMapListPanel;
        }

        set
        {
            _BattleMapListPanel = value;
        }
    }

    public GameObject[] BattleMapList
    {
        get
        {
            return _BattleMapList;
        }

        set
        {
            _BattleMapList = value;
        }
    }

    public Image[] BattleMapListImage
    {
        get
        {
            return _BattleMapListImage;
        }

        set
        {
            _BattleMapListImage = value;
        }
    }

    public GameObject[] BattlePlayeObjList
    {
        get
        {
            return _BattlePlayeObjList;
        }

        set
        {
            _BattlePlayeObjList = value;
        }
    }

    public GameObject BattlePlayeObjListPanel
    {
        get
        {
            return _BattlePlayeObjListPanel;
        }

        set
        {
            _BattlePlayeObjListPanel = value;
        }
    }

    public Image[] BattlePlayeObjListHPImage
    {
        get
        {
            return _BattlePlayeObjListHPImage;
        }

        set
        {
            _BattlePlayeObjListHPImage = value;
        }
    }

    public Text[] BattlePlayeObjListName
    {
        get
        {
            return _BattlePlayeObjListName;
        }

        set
        {
            _BattlePlayeObjListName = value;
        }
    }

    public Animator[] BattlePlayeObjListState
    {
        get
        {
            return _BattlePlayeObjListState;
        }

        set
        {
            _BattlePlayeObjListState = value;
        }
    }

    /// <summary>
    /// Saved starting position for each of the six combatant slots, set by CreatBattleUI and read
    /// by LoadMonster to move the models back.
    /// </summary>
    public Vector3[] BattlePlayeObjListPoint
    {
        get
        {
            return _BattlePlayeObjListPoint;
        }

        set
        {
            _BattlePlayeObjListPoint = value;
        }
    }

    public Animator[] BattleCastSkillEffect
    {
        get
        {
            return _BattleCastSkillEffect;
        }

        set
        {
            _BattleCastSkillEffect = value;
        }
    }

    public Animator[] BattleSkillHitEffect
    {
        get
        {
            return _BattleSkillHitEffect;
        }

        set
        {
            _BattleSkillHitEffect = value;
        }
    }

    /// <summary>
    /// Hidden text objects for pending damage numbers. Index-aligned with the other four
    /// damage-number lists.
    /// </summary>
    public ArrayList BattleDamageNumTextObj
    {
        get
        {
            return _BattleDamageNumTextObj;
        }

        set
        {
            _BattleDamageNumTextObj = value;
        }
    }

    /// <summary>
    /// Per-number timer, which CreatDamageText starts at 1 second. Index-aligned with the other
    /// damage-number lists.
    /// </summary>
    public ArrayList BattleDamageNumTime
    {
        get
        {
            return _BattleDamageNumTime;
        }

        set
        {
            _BattleDamageNumTime = value;
        }
    }

    /// <summary>
    /// Per-number delay built by CreatDamageText: the TimeCD passed in plus 0.5, or, for a slot
    /// that already has queued numbers, that slot's last delay plus 0.6.
    /// </summary>
    public ArrayList BattleDamageNumTimeCD
    {
        get
        {
            return _BattleDamageNumTimeCD;
        }

        set
        {
            _BattleDamageNumTimeCD = value;
        }
    }

    public GameObject[] BattlePlayeObjDamageList
    {
        get
        {
            return _BattlePlayeObjDamageList;
        }

        set
        {
            _BattlePlayeObjDamageList = value;
        }
    }

    /// <summary>
    /// The LostCanvas instance that owns each pending number. Index-aligned with
    /// BattleDamageNumTextObj.
    /// </summary>
    public ArrayList BattleDamageNumCanvasTextObj
    {
        get
        {
            return _BattleDamageNumCanvasTextObj;
        }

        set
        {
            _BattleDamageNumCanvasTextObj = value;
        }
    }

    public GameObject[] BattleSkillNamePanel
    {
        get
        {
            return _BattleSkillNamePanel;
        }

        set
        {
            _BattleSkillNamePanel = value;
        }
    }

    public GameObject[] BattleSkillTitleImage
    {
        get
        {
            return _BattleSkillTitleImage;
        }

        set
        {
            _BattleSkillTitleImage = value;
        }
    }

    public GameObject[] BattleSkillNameTextObj
    {
        get
        {
            return _BattleSkillNameTextObj;
        }

        set
        {
            _BattleSkillNameTextObj = value;
        }
    }

    public Text[] BattleSkillNameText
    {
        get
        {
            return _BattleSkillNameText;
        }

        set
        {
            _BattleSkillNameText = value;
        }
    }

    /// <summary>
    /// Per-slot skill-title state, which CreatBattleUI starts at 0 alongside a timer of 0 and a
    /// hidden title image.
    /// </summary>
    public int[] BattleSkillTitleState
    {
        get
        {
            return _BattleSkillTitleState;
        }

        set
        {
            _BattleSkillTitleState = value;
        }
    }

    public float[] BattleSkillTitleTime
    {
        get
        {
            return _BattleSkillTitleTime;
        }

        set
        {
            _BattleSkillTitleTime = value;
        }
    }

    public GameObject BattleSkillPanel
    {
        get
        {
            return _BattleSkillPanel;
        }

        set
        {
            _BattleSkillPanel = value;
        }
    }

    public GameObject[] BattleHeroSkillListPanel
    {
        get
        {
            return _BattleHeroSkillListPanel;
        }

        set
        {
            _BattleHeroSkillListPanel = value;
        }
    }

    public HeroHeadUI[] BattleHeroHeadUIList
    {
        get
        {
            return _BattleHeroHeadUIList;
        }

        set
        {
            _BattleHeroHeadUIList = value;
        }
    }

    /// <summary>
    /// Twelve skill buttons. Button hero*4 + column belongs to player slot hero, and column 0 is
    /// the basic attack.
    /// </summary>
    public SkillUI[] BattleHeroSkillList
    {
        get
        {
            return _BattleHeroSkillList;
        }

        set
        {
            _BattleHeroSkillList = value;
        }
    }

    public GameObject BattleAotuPanel
    {
        get
        {
            return _BattleAotuPanel;
        }

        set
        {
            _BattleAotuPanel = value;
        }
    }

    public Text BattleAotuText
    {
        get
        {
            return _BattleAotuText;
        }

        set
        {
            _BattleAotuText = value;
        }
    }

    public GameObject BattleResultPanel
    {
        get
        {
            return _BattleResultPanel;
        }

        set
        {
            _BattleResultPanel = value;
        }
    }

    public Text BattleResultText
    {
        get
        {
            return _BattleResultText;
        }

        set
        {
            _BattleResultText = value;
        }
    }

    public GameObject BattleResultDropListPanel
    {
        get
        {
            return _BattleResultDropListPanel;
        }

        set
        {
            _BattleResultDropListPanel = value;
        }
    }

    public PubItemUI[] BattleResultDropList
    {
        get
        {
            return _BattleResultDropList;
        }

        set
        {
            _BattleResultDropList = value;
        }
    }

    public GameObject BattleResultHerolListPanel
    {
        get
        {
            return _BattleResultHerolListPanel;
        }

        set
        {
            _BattleResultHerolListPanel = value;
        }
    }

    public HeroHeadUI[] BattleResultHerolList
    {
        get
        {
            return _BattleResultHerolList;
        }

        set
        {
            _BattleResultHerolList = value;
        }
    }

    public EquipUI[] BattleResultDropEquipList
    {
        get
        {
            return _BattleResultDropEquipList;
        }

        set
        {
            _BattleResultDropEquipList = value;
        }
    }

    /// <summary>
    /// Battle slot index of each pending number. CreatDamageText scans it to stagger numbers that
    /// hit the same slot.
    /// </summary>
    public ArrayList BattleDamageHeroID
    {
        get
        {
            return _BattleDamageHeroID;
        }

        set
        {
            _BattleDamageHeroID = value;
        }
    }

    public Text BattleTime
    {
        get
        {
            return _BattleTime;
        }

        set
        {
            _BattleTime = value;
        }
    }

    public Animator[] BattlePlayeObjDeadImage
    {
        get
        {
            return _BattlePlayeObjDeadImage;
        }

        set
        {
            _BattlePlayeObjDeadImage = value;
        }
    }

    public GameObject[] BattleBuffListPanel
    {
        get
        {
            return _BattleBuffListPanel;
        }

        set
        {
            _BattleBuffListPanel = value;
        }
    }

    public GameObject BattleResultCanvas
    {
        get
        {
            return _BattleResultCanvas;
        }

        set
        {
            _BattleResultCanvas = value;
        }
    }
}
