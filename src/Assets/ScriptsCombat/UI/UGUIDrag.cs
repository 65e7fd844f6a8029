/*
 * Moves UI elements under the pointer and applies the drop's effect, with behaviour chosen by
 * ranges of `UID`. `OnBeginDrag` leaves `isDrag` false, so `SetDragObjPostion` records the
 * pointer-to-element offset. Each `OnDrag` then sets `isDrag` and moves the element by that
 * offset. `OnEndDrag` puts elements back in their layout and acts on the global selection fields
 * in `PlayerInfo`: desk/pub, equipment slot, level-up slot and team slot. It then clears
 * `SelectTeamID` and `SelectEquipID`. `SetEquip` and `SetHeroLevel` change the shared hero and
 * equipment lists and refresh the related panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;  //事件系统

public class UGUIDrag:MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// False while a drag begins, so `SetDragObjPostion` captures the offset instead of moving. It
    /// becomes true on the first `OnDrag` and stays true until the next `OnBeginDrag` resets it.
    /// </summary>
    private  bool isDrag = false;
    /// <summary>
    /// Picks the behaviour: 0–99 uses `MyPubMoveImageList[UID]`, 1000–1999 hero heads, 2001–2999
    /// equipment, and 3000–3005 first-hero choices. The default -1 matches no range, so the element
    /// never moves, but `OnEndDrag` still runs its selection switches.
    /// </summary>
    public int UID = -1;
    /// <summary>
    /// Index into `PlayerHeroList` or `PlayerEquipBagList` for the item this element shows; -1
    /// marks an empty slot.
    /// </summary>
    public int BagID = -1;

    /// <summary>
    /// World-space difference between the element and the pointer at drag start; it keeps the
    /// element from jumping so its centre sits on the pointer.
    /// </summary>
    Vector3 offset = Vector3.zero;
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Shows the icon loaded from `"ItemIcon/Pub" + UID` (UID 7 loads `"ItemIcon/Pub7"`) on the
        // matching move image before recording the offset.
        if (UID < 100 && UID >= 0)
        {
            PlayerInfo.GameUI.MyPubMoveImageList[UID].GetComponent <Image>().overrideSprite = Resources.Load("ItemIcon/Pub" + UID, typeof(Sprite)) as Sprite;
            isDrag = false;
            SetDragObjPostion(eventData);
        }
        else if (UID >= 1000 && UID < 3000)
        {
            // This range includes UID 2000 and 3000–3005 is excluded, so first-hero choices never
            // move while dragged.
            isDrag = false;
            SetDragObjPostion(eventData);
        }
        
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Set before positioning so every drag event moves the element rather than re-recording
        // the offset.
        isDrag = true;
        SetDragObjPostion(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (UID < 100 && UID >= 0)
        {
            // Swaps the move image to the `"UI/touming"` sprite and snaps it back to local origin
            // once released.
            PlayerInfo.GameUI.MyPubMoveImageList[UID].GetComponent<Image>().overrideSprite = Resources.Load("UI/touming", typeof(Sprite)) as Sprite;
            SetDragObjPostion(eventData);
            PlayerInfo.GameUI.MyPubMoveImageList[UID].transform.localPosition = new Vector3(0, 0, 0);
            // Acts only when both a desk slot and a pub are selected.
            if (PlayerInfo.SelectDeskPubID != -1 && PlayerInfo.SelectPubID != -1)
            {
                // Amount required depends on `NowPubLevel`: level 1 needs 3, and any other level
                // needs level × 5 (level 4 needs 20).
                int NeedNum = 10000;
                switch (PlayerInfo.NowPubLevel)
                {
                    case 1:
                        NeedNum = 3;
                        break;
                    default:
                        NeedNum = PlayerInfo.NowPubLevel * 5;
                        break;
                }
                // With enough stock the item is placed only if `NowPubLevel` does not exceed
                // `PubLevel`; otherwise nothing happens and no error is shown. Too little stock
                // shows error 3 with the required amount.
                if (PlayerInfo.PubListNum[PlayerInfo.SelectPubID] >= NeedNum)
                {
                    if (PlayerInfo.NowPubLevel <= PlayerInfo.PubLevel)
                    {
                        PlayerInfo.GameUI.SetDeskItem(PlayerInfo.SelectDeskPubID, PlayerInfo.SelectPubID, NeedNum);
                    }
                }
                else
                {
                    TipsButton.OpenError(3, NeedNum,string.Empty);
                }

            }


        }
        // Lays hero heads back out in rows of five, 100 units apart, starting at (-200, 100).
        // Index 7 gives column 2, row 1, so it lands at (0, 0).
        if (UID > 999 && UID < 2000)
        {
            int HeroNumX = 0, HeroNumY = 0;
            for (int i = 0; i < PlayerInfo.GameUI.BagHeroHead.Length; i++)
            {
                PlayerInfo.GameUI.BagHeroHead[i].HeorHeadPanel.transform.localPosition = new Vector3(-200 + 100 * HeroNumX, 100 - HeroNumY * 100, 0);
                HeroNumX++;
                if (HeroNumX == 5)
                {
                    HeroNumY++;
                    HeroNumX = 0;
                }
            }
        }
        if (UID > 2000 )
        {
            if (UID < 3000)
            {
                // Returns each equipment item to the position stored at the same index of
                // `EquipPosList`, which must be at least as long as `EquipList`. UID 2000 matches
                // neither this block nor the hero block, so its layout is not reset.
                int EquipNumX = 0, EquipNumY = 0;
                for (int i = 0; i < PlayerInfo.GameUI.EquipList.Length; i++)
                {
                    PlayerInfo.GameUI.EquipList[i].transform.localPosition = PlayerInfo.GameUI.EquipPosList[i];
                    EquipNumX++;
                    if (EquipNumX == 5)
                    {
                        EquipNumY++;
                        EquipNumX = 0;
                    }
                }
            }
            // Dropping a first-hero choice enables the select button and records the UID itself as
            // the chosen hero.
            if (UID>=3000&&UID<=3005)
            {
                PlayerInfo.GameUI.SlectFristHeroUIObj.SelectButton .interactable = true;
                PlayerInfo.SelectFirstHeroID = UID;
            }
        }
        // 503–511 map to equipment slot 0–8 (value minus 503). 512 maps to the level-up target and
        // 513–516 to material slots 1–4. `GetComponent<UGUIDrag>()` returns this same component,
        // so `BagID` is this element's.
        switch (PlayerInfo.SelectEquipID)
        {
            case 503:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 0);
                break;
            case 504:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 1);
                break;
            case 505:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 2);
                break;
            case 506:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 3);
                break;
            case 507:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 4);
                break;
            case 508:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 5);
                break;
            case 509:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 6);
                break;
            case 510:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 7);
                break;
            case 511:
                SetEquip(GetComponent<UGUIDrag>().BagID, gameObject, 8);
                break;
            case 512:
                SetHeroLevel(GetComponent<UGUIDrag>().BagID, PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel, 0);
                break;
            case 513:
                SetHeroLevel(GetComponent<UGUIDrag>().BagID, PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel, 1);
                break;
            case 514:
                SetHeroLevel(GetComponent<UGUIDrag>().BagID, PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel, 2);
                break;
            case 515:
                SetHeroLevel(GetComponent<UGUIDrag>().BagID, PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel, 3);
                break;
            case 516:
                SetHeroLevel(GetComponent<UGUIDrag>().BagID, PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel, 4);
                break;
        }
        // 500–502 map to team slot 0–2. The hero's UID is first removed from every team slot, so a
        // hero never sits in two slots. It is then placed, its `BagID` is copied to that slot's
        // head panel and the panel is refreshed.
        switch (PlayerInfo.SelectTeamID)
        {
            case 500:
                for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)
                {
                    if (PlayerInfo.PlayerTeamList[i] == PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID)
                    {
                        PlayerInfo.PlayerTeamList[i] = -1;
                    }
                }
                PlayerInfo.PlayerTeamList[0] = PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID;
                PlayerInfo.GameUI.TeamHeroHead[0].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = GetComponent<UGUIDrag>().BagID;

                PlayerInfo.GameUI.ReSetTeamPanel();
                PlayerInfo.SelectTeamID = -1;

                PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(2);
                break;
            case 501:
                for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)
                {
                    if (PlayerInfo.PlayerTeamList[i] == PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID)
                    {
                        PlayerInfo.PlayerTeamList[i] = -1;
                    }
                }
                PlayerInfo.PlayerTeamList[1] = PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID;
                PlayerInfo.GameUI.TeamHeroHead[1].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = GetComponent<UGUIDrag>().BagID;
                PlayerInfo.GameUI.ReSetTeamPanel();
                PlayerInfo.SelectTeamID = -1;

                PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(2);
                break;
            case 502:
                for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)
                {
                    if (PlayerInfo.PlayerTeamList[i] == PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID)
                    {
                        PlayerInfo.PlayerTeamList[i] = -1;
                    }
                }
                PlayerInfo.PlayerTeamList[2] = PlayerInfo.PlayerHeroList[GetComponent<UGUIDrag>().BagID].HeroUID;
                PlayerInfo.GameUI.TeamHeroHead[2].HeorHeadPanel.GetComponent<UGUIDrag>().BagID = GetComponent<UGUIDrag>().BagID;

                PlayerInfo.GameUI.ReSetTeamPanel();
                PlayerInfo.SelectTeamID = -1;

                PlayerInfo.GameUI.NewTalkUIObj.NewTalkState(2);
                break;

        }
        // Clearing both selections after every release means a later drop without a fresh
        // selection does nothing.
        PlayerInfo.SelectTeamID = -1;
        PlayerInfo.SelectEquipID = -1;
    }
    /// <summary>
    /// Places a bag hero into the level-up target slot (`HeroPointID` 0) or a material slot (1–4),
    /// then previews the target's resulting level and experience in `UIUpData`. A target already at
    /// level 100 gets error 5; a material hero that is in the team gets error 6. Either error
    /// leaves all slots unchanged.
    /// </summary>
    public void SetHeroLevel(int HeroBagID,GameObject HeroObj,int HeroPointID)
    {
        if (HeroPointID == 0)
        {
            if (PlayerInfo.PlayerHeroList[HeroBagID].HeroLevel == 100)
            {
                TipsButton.OpenError(5, 0, string.Empty);
                return;
            }
        }
        else 
        {
            for (int i = 0; i < PlayerInfo.PlayerTeamList.Length; i++)
            {
                if (PlayerInfo.PlayerTeamList[i] == PlayerInfo.PlayerHeroList[HeroBagID].HeroUID)
                {
                    TipsButton.OpenError(6, 0, string.Empty);
                    return;
                }
            }
        }
        // Removes the hero from whichever of the five slots holds it, so it occupies at most one.
        // Moving the target into a material slot therefore leaves the target empty.
        if (PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == HeroBagID)
        {
            PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
        }
        if (PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == HeroBagID)
        {
            PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
        }
        if (PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == HeroBagID)
        {
            PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
        }
        if (PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == HeroBagID)
        {
            PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
        }
        if (PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == HeroBagID)
        {
            PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID = -1;
        }
        HeroObj.GetComponent<UGUIDrag>().BagID = HeroBagID;

        // With no target the preview is zeroed; material slots alone produce no preview.
        if (PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID == -1)
        {
            UIUpData.TempLevel = 0;
            UIUpData.TempNowExp = 0;
            UIUpData.TempExp = 0;
        }
        else
        {
            // Starts from the target's level, experience needed and current experience, then adds
            // `MainUI.GetHeroExp(target, material)` for each filled material slot.
            int TempTargetLevel = PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroLevel;
            int TempTargetExp = PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroExp;
            int TempTargetNowExp = PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID].HeroNowExp;
            if (PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
            {
                TempTargetNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI1.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
            }
            if (PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
            {
                TempTargetNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI2.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
            }
            if (PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
            {
                TempTargetNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI3.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
            }
            if (PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID != -1)
            {
                TempTargetNowExp += MainUI.GetHeroExp(PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.TargetHeroHeadUI.HeorHeadPanel.GetComponent<UGUIDrag>().BagID], PlayerInfo.PlayerHeroList[PlayerInfo.GameUI.LostHeroHeadUI4.HeorHeadPanel.GetComponent<UGUIDrag>().BagID]);
            }
            // Levels up while the pooled experience reaches the threshold, carrying the remainder.
            // The next threshold comes from the `ReadXml.HeroLevelID` entry equal to the new
            // level; the loop does not break, so the last match wins. Example: need 100, have 80 +
            // 150 = 230, so the hero goes up a level with 130 left, and stops if the next need is
            // 200. With no matching entry the threshold is 1000000000, which ends the loop.
            while (TempTargetNowExp >= TempTargetExp)
            {

                TempTargetLevel++;
                TempTargetNowExp -= TempTargetExp;
                TempTargetExp = 1000000000;
                for (int i = 0; i < ReadXml.HeroLevelID.Length; i++)
                {
                    if (ReadXml.HeroLevelID[i] == TempTargetLevel)
                    {
                        TempTargetExp = ReadXml.HeroLevelNeedExp[i];
                    }
                }

            }
            UIUpData.TempLevel = TempTargetLevel;
            UIUpData.TempNowExp = TempTargetNowExp;
            UIUpData.TempExp = TempTargetExp;
        }
        // Refreshes the level-up panel from the preview values just written.
        PlayerInfo.GameUI.ResetHeroLevelPanel();
        }
    /// <summary>
    /// Equips bag item `EquipBagID` into slot `EquipPointID` of hero `NowSelectHero`. A negative
    /// bag index only clears the selection.
    /// </summary>
    public void SetEquip(int EquipBagID, GameObject EquipObj, int EquipPointID)
    {
        if (EquipBagID >= 0)
        {
            // Because `&&` binds tighter than `||`, this rejects when the slot state is false, or
            // when the slot type is not 3 and differs from the item's type. A type-3 slot
            // therefore accepts any type.
            if (!PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListState[EquipPointID] || PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[EquipPointID] != 3 && PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListType[EquipPointID] != PlayerInfo.PlayerEquipBagList[EquipBagID].EquipType)
            {
                PlayerInfo.SelectEquipID = -1;
                return;
            }
            // Marks the bag entry of the slot's current occupant, matched by UID, as owned by no
            // hero.
            for (int i = 0; i < PlayerInfo.PlayerEquipBagList.Length; i++)
            {
                if (PlayerInfo.PlayerEquipBagList[i].EquipUID == PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[EquipPointID].EquipUID)
                {
                    PlayerInfo.PlayerEquipBagList[i].EquipHeroID = -1;
                }
            }
            // Empties every slot on every hero with a UID above -1, this hero included, that holds
            // the dragged item, so one item is never equipped twice.
            for (int i = 0; i < PlayerInfo.PlayerHeroList.Length; i++)
            {
                if (PlayerInfo.PlayerHeroList[i].HeroUID > -1)
                {
                    for (int j = 0; j < PlayerInfo.PlayerHeroList[i].EquipListBagID.Length; j++)
                    {
                        Debug.Log("背包的UID：" + PlayerInfo.PlayerHeroList[i].EquipListBagID[j].EquipUID + "||目标装备的UID:" + PlayerInfo.PlayerEquipBagList[EquipBagID].EquipUID);
                        if (PlayerInfo.PlayerHeroList[i].EquipListBagID[j].EquipUID == PlayerInfo.PlayerEquipBagList[EquipBagID].EquipUID)
                        {
                            PlayerInfo.PlayerHeroList[i].EquipListBagID[j].EquipHeroID = -1;
                            PlayerInfo.PlayerHeroList[i].EquipListBagID[j] = new EquipVaule();
                        }
                    }
                }
            }

            // Order matters: the slot and owner are set before stats are recomputed, the panel
            // redrawn and the game saved.
            PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].EquipListBagID[EquipPointID] = PlayerInfo.PlayerEquipBagList[EquipBagID];
            PlayerInfo.PlayerEquipBagList[EquipBagID].EquipHeroID = PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].HeroUID;
            PlayerInfo.PlayerHeroList[PlayerInfo.NowSelectHero].ResetHeroBattleAttribute();
            PlayerInfo.GameUI.ReSetEquipBagePanel();
            PlayerInfo.SaveGame.SaveButton();

        }
        PlayerInfo.SelectEquipID = -1;
    }
    /// <summary>
    /// Both branches behave the same. The pointer is projected onto the element's plane using the
    /// press camera, and if projection fails the element is left unchanged. Example: element at
    /// (5,0,0) and pointer at (3,0,0) give an offset of (2,0,0); a later pointer at (10,0,0) puts
    /// the element at (12,0,0).
    /// </summary>
    void SetDragObjPostion(PointerEventData eventData)
    {
        if (UID < 100 && UID >= 0 )
        {
            RectTransform rectTransform = this.GetComponent<RectTransform>();
            Vector3 globalMousePos2;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out globalMousePos2))
            {
                if (isDrag)
                {
                    rectTransform.position = globalMousePos2 + offset;
                }
                else
                {
                    offset = rectTransform.position - globalMousePos2;
                }
            }
        }
        else if (UID >= 1000 && UID < 3000)
        {   
            RectTransform rectTransform = this.GetComponent<RectTransform>();
            Vector3 globalMousePos2;
            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTransform, eventData.position, eventData.pressEventCamera, out globalMousePos2))
            {
                if (isDrag)
                {
                    rectTransform.position = globalMousePos2 + offset;
                }
                else
                {
                    offset = rectTransform.position - globalMousePos2;
                }
            }
        }
    }
}
