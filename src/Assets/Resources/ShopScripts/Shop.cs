/*
 * Builds and closes the shop window. CreatShopPanel instantiates the ShopPanel2 prefab under the
 * Canvas, stores its mask panel and item-list child, and returns a new Shop holding these
 * references with the panel hidden. CloseShop plays the button sound and hides the panel stored on
 * PlayerInfo.GameUI.ShopOBJ, not the one on the instance it is called on. The three properties
 * only wrap the private fields.
 */
using UnityEngine;

public class Shop : MonoBehaviour
{//商店
    private GameObject _ShopPanel;//商店主面板
    private GameObject _ShopMaskPanel;//蒙版面板，也是一个用来挂载奖励监听的面板
    private GameObject _ShopTiemListPanel;//物品列表，向左滑动的面板
    public Shop ()//首先创建
    {
    }
    //创建商店容器面板
    public Shop CreatShopPanel()
    {
        // Results go into a fresh object rather than this one, so callers must keep the returned
        // Shop.
        Shop ShopObj = new Shop();//实例化商店
        ShopObj.ShopPanel = Object.Instantiate(Resources.Load("Prefarbs/ShopPanel2", typeof(GameObject)) as GameObject);//加载商店容器面板~
        // Setting transform.parent keeps the world transform, which is why local scale and
        // position are reset on the next two lines.
        ShopObj.ShopPanel.transform.parent = GameObject.Find("Canvas").transform;//加载入画布
        ShopObj.ShopPanel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);//归为
        ShopObj.ShopPanel.transform.localPosition = new Vector3(0, 0, 0);//归为
        ShopObj.ShopMaskPanel = ShopObj.ShopPanel.transform.Find("MaskPanel").gameObject;//获取蒙版面板
        // The path is relative to the new panel, so the list must be a child of MaskPanel in the
        // prefab.
        ShopObj.ShopTiemListPanel = ShopObj.ShopPanel.transform.Find("MaskPanel/ShopItemListPanel").gameObject;//获取物品列表
        // The panel starts hidden and must be activated to be shown.
        ShopObj.ShopPanel.SetActive(false);//关闭商店面板
        return ShopObj;
    }
    //关闭商店界面
    public void CloseShop()
    {
        PlayerInfo.AotuSound.AotuSound(1);//播放音乐
        PlayerInfo.GameUI.ShopOBJ.ShopPanel.SetActive(false);//关闭商店面板而已
    }

    //-----------get set-----------
    public GameObject ShopPanel
    {
        get
        {
          return  _ShopPanel;
        }
        set
        {
            _ShopPanel = value;
        }
    }
    public GameObject ShopMaskPanel
    {
        get
        {
            return _ShopMaskPanel;
        }
        set
        {
            _ShopMaskPanel = value;
        }
    }
    public GameObject ShopTiemListPanel
    {
        get
        {
            return _ShopTiemListPanel;
        }
        set
        {
            _ShopTiemListPanel = value;
        }
    }
}
