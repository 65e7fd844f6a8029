/*
 * Builds a hidden reward popup with twelve item slots and later shows only the slots whose count
 * is positive. CreatRewardUI instantiates the panel under the scene's Canvas and fills slot i with
 * the icon, type and name for item i. ResetRewardUI and CloseRewardUI act on the instance stored
 * at PlayerInfo.GameUI.RewardUIPanel, not on the object they are called on.
 */
using UnityEngine;
using UnityEngine.UI;
public class RewardUI : MonoBehaviour
{
    GameObject _RewardPanel;
    GameObject _ItemListPanel;
    PubItemUI[] _ItemList;

    public RewardUI CreatRewardUI()
    {
        RewardUI RewardUI = new RewardUI();
        RewardUI.RewardPanel = GameObject.Instantiate(Resources.Load("Prefarbs/SellEquipPanel", typeof(GameObject))) as GameObject;
       RewardUI.RewardPanel.transform.parent = GameObject.Find("Canvas").transform;
        RewardUI.RewardPanel.transform.localScale = new Vector3(1, 1, 1);
         RewardUI.RewardPanel.transform.localPosition = new Vector3(0, 0, 0);

        RewardUI.ItemListPanel = RewardUI.RewardPanel.transform.Find("DropListPanel").gameObject;

        // Slot 0 is created first only so CreatPub can be called on it. The loop then replaces it
        // with its own CreatPub result, like every other slot.
        RewardUI.ItemList = new PubItemUI[12];
        RewardUI.ItemList[0] = new PubItemUI();
        for (int i = 0; i < RewardUI.ItemList.Length; i++)
        {
            RewardUI.ItemList[i] = RewardUI.ItemList[0].CreatPub();
            RewardUI.ItemList[i].PubImage.GetComponent<Image>().overrideSprite = Resources.Load("ItemIcon/Pub" + i, typeof(Sprite)) as Sprite;
            RewardUI.ItemList[i].PubNumText.text = "0";
            // GetPubType(i) is used as a pair: element 0 becomes the type text and element 1 the
            // name.
            RewardUI.ItemList[i].PubTypeText.text = UI.GetPubType(i)[0];
            RewardUI.ItemList[i].PubNameText.text = UI.GetPubType(i)[1];
            RewardUI.ItemList[i].PubPanel.transform.parent = RewardUI.ItemListPanel.transform;
            RewardUI.ItemList[i].PubPanel.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
            RewardUI.ItemList[i].PubPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
            RewardUI.ItemList[i].PubPanel.SetActive(false);
        }
        
        
        RewardUI.RewardPanel.SetActive(false);
        return RewardUI;
       
        
    }

    /// <summary>
    /// Index i of RewardList drives slot i, so the list may hold at most twelve counts. For
    /// example, {0, 4} hides slot 0 and shows slot 1 with 4. Slots past the list's length keep
    /// their previous state.
    /// </summary>
    public void ResetRewardUI(int[] RewardList)
    {
        for (int i = 0; i < RewardList.Length; i++)
        { 
                if(RewardList[i] > 0)
            {
                PlayerInfo.GameUI.RewardUIPanel.ItemList[i].PubPanel.SetActive(true);
                PlayerInfo.GameUI.RewardUIPanel.ItemList[i].PubNumText.text = RewardList[i].ToString();
                
            }else
                {
                PlayerInfo.GameUI.RewardUIPanel.ItemList[i].PubPanel.SetActive(false);
            }
        }
       
    }
    public void CloseRewardUI()
    {
        PlayerInfo.AotuSound.AotuSound(1);
        PlayerInfo.GameUI.RewardUIPanel.RewardPanel.SetActive(false);
    }
    public GameObject RewardPanel
    {
        set { _RewardPanel = value; }
        get { return _RewardPanel; }
    }

    public GameObject ItemListPanel
    {
        set { _ItemListPanel = value; }
        get { return _ItemListPanel; }
    }
    public PubItemUI[] ItemList
    {
        set { _ItemList = value; }
        get { return _ItemList; }
    }
}
