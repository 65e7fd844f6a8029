/// <summary>
/// 装备数据结构，英雄与背包共用同一件装备
/// </summary>
public class EquipVaule
{
    /// <summary>
    /// -1 marks an empty bag slot; GetEquip looks for it.
    /// </summary>
    private int _EquipID = -1;//装备ID，-1为空
    private int _EquipUID = -1;//背包唯一ID
    private int _EquipType;//1攻击，2生命
    private int _EquipLevel;//附加属性条数，决定颜色
    private int _EquipAttributeVaule;//主属性数值
    private int _EquipHeroID = -1;//穿戴英雄的UID
    private int _EquipSellType;//回收状态，1为选中
    private int _EquipTypeMaxType;
    private int[] _EquipOtheAttributeType = new int[3];//附加属性ID
    private int[] _EquipOtheAttributeVaule = new int[3];//附加属性数值
    private string[] _EquipTipsString = new string[3];//附加属性名字

    /// <summary>
    /// 生成一件装备：Level 装备等级（攻击表或生命表ID），Type 1攻击 2生命，Quality 附加属性条数
    /// </summary>
    public EquipVaule CreatEquip(int Level, int Type, int Quality)
    {
        // Builds and returns a new object; the one it is called on is left unchanged.
        EquipVaule Equip = new EquipVaule();
        int[] EquipID = Type == 1 ? ReadXml.EquipATKID : ReadXml.EquipHPID;
        int[] EquipMinVaule = Type == 1 ? ReadXml.EquipATKMinVaule : ReadXml.EquipHPMinVaule;
        int[] EquipMAXVaule = Type == 1 ? ReadXml.EquipATKMAXVaule : ReadXml.EquipHPMAXVaule;
        // EquipID takes the Level itself, which is the ID searched for in the attack or health
        // table.
        Equip.EquipID = Level;
        Equip.EquipType = Type;
        Equip.EquipLevel = Quality;
        for (int i = 0; i < EquipID.Length; i++)
        {
            // The main value is drawn from the row whose ID equals Level; with no such row it
            // stays 0, and with several the last one wins.
            if (EquipID[i] == Level)
            {
                Equip.EquipAttributeVaule = PlayerInfo.RandomNum.Random(EquipMinVaule[i], EquipMAXVaule[i]);
            }
        }
        //随机附加属性
        for (int i = 0; i < Quality; i++)
        {
            // Draws are independent, so one attribute can fill more than one slot; Quality above 3
            // overruns the three-slot arrays.
            int j = PlayerInfo.RandomNum.Random(0, ReadXml.EquipOtheAttributeVauleID.Length - 1);
            Equip.EquipOtheAttributeType[i] = ReadXml.EquipOtheAttributeVauleID[j];
            Equip.EquipOtheAttributeVaule[i] = PlayerInfo.RandomNum.Random(ReadXml.EquipOtheAttributeVauleMinVaule[j], ReadXml.EquipOtheAttributeVauleMAXVaule[j]);
            Equip.EquipTipsString[i] = ReadXml.EquipOtheAttributeVauleName[j];
        }
        return Equip;
    }

    /// <summary>
    /// 装备放入背包第一个空位
    /// </summary>
    public void GetEquip(EquipVaule Equip)
    {
        // Each slot must hold an object, since an empty one is marked by EquipID -1 rather than
        // null; with no empty slot the item is not stored.
        for (int i = 0; i < PlayerInfo.PlayerEquipBagList.Length; i++)
        {
            if (PlayerInfo.PlayerEquipBagList[i].EquipID == -1)
            {
                // The slot now holds the caller's object itself, so the UID set next also shows on
                // that object.
                PlayerInfo.PlayerEquipBagList[i] = Equip;
                // The UID comes from the shared counter PlayerInfo.HeroSumNum, advanced after each
                // use, so every stored item gets a new number from it.
                PlayerInfo.PlayerEquipBagList[i].EquipUID = PlayerInfo.HeroSumNum;
                PlayerInfo.HeroSumNum++;
                break;
            }
        }
    }

    public string GetEquipString(int Type)
    {
        // 1 gives 攻击 and any other type gives 生命.
        if (Type == 1)
        { return "攻击"; }
        else
        {
            return "生命";
        }
    }

    public int EquipID { get { return _EquipID; } set { _EquipID = value; } }
    public int EquipUID { get { return _EquipUID; } set { _EquipUID = value; } }
    public int EquipType { get { return _EquipType; } set { _EquipType = value; } }
    public int EquipLevel { get { return _EquipLevel; } set { _EquipLevel = value; } }
    public int EquipAttributeVaule { get { return _EquipAttributeVaule; } set { _EquipAttributeVaule = value; } }
    public int EquipHeroID { get { return _EquipHeroID; } set { _EquipHeroID = value; } }
    public int EquipSellType { get { return _EquipSellType; } set { _EquipSellType = value; } }
    public int EquipTypeMaxType { get { return _EquipTypeMaxType; } set { _EquipTypeMaxType = value; } }
    public int[] EquipOtheAttributeType { get { return _EquipOtheAttributeType; } set { _EquipOtheAttributeType = value; } }
    public int[] EquipOtheAttributeVaule { get { return _EquipOtheAttributeVaule; } set { _EquipOtheAttributeVaule = value; } }
    public string[] EquipTipsString { get { return _EquipTipsString; } set { _EquipTipsString = value; } }
}
