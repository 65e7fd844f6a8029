/*
 * Holds one buff's data and its on-screen icon. CreatBuff builds a new buff by scanning ReadXml's
 * parallel buff arrays for a BuffID. It copies that row's name, description, effect, duration,
 * stack group and conflict group values, then picks an icon and creates and sets up a BuffUI. The
 * other members are plain properties over private fields. CreatBuff does not fill BuffTarget or
 * BuffCast, so callers must set them.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Buff类
/// </summary>
public class buff  {
    private int _BuffID;            //BuffID
    private string _BuffName;       //Buff名称
    private string _BuffString;     //Buff描述
    private string _BuffIcon;       //Buff图标
    private int _BuffEffectiveType;
    private int _BuffEffectiveVaule;

    /// <summary>
    /// CreatBuff sets this equal to BuffMaxTime; it is the only float among the timing fields.
    /// </summary>
    private float _BuffNowTime;     //Buff剩余持续时间
    private int _BuffTypeMaxTime;   //Buff最大持续时间
    private int _BuffMaxTime;       //Buff初始持续时间
    private int _BuffType;          //1增益2减益
    private int _BuffVaule1;        //Buff效果参数1
    private int _BuffVaule2;        //Buff效果参数2
    private int _BuffVaule3;        //Buff效果参数3
    private int _BuffVaule4;        //Buff效果参数4
    private int _BuffVaule5;        //Buff效果参数5
    private int _BuffGroup;         //Buff叠加组DI
    private int _BuffLostGroup;     //Buff互相冲突组ID
    private int _BuffLostGroupNum;  //Buff互相冲突排序
    private BuffUI _BuffUIObj;       //buff图片
    //0敌我2我方3敌方
    private int _BuffTarget;        //Buff目标类型
    //目标1魔法师221牧师321勇士
    private int _BuffCast;          //Buff来源英雄



    /// <summary>
    /// Leaves every field at its default value; CreatBuff is the method that fills a buff from the
    /// tables.
    /// </summary>
    public buff() { }
    /// <summary>
    /// Instance method that ignores its own fields and returns a new buff; SkillObj supplies only
    /// the icon image.
    /// </summary>
    public buff CreatBuff(Skill SkillObj, int BuffID)
    {
        buff buffobj = new buff();
        // Scanning continues after a match, so if several rows share the BuffID the last one wins.
        // With no match, the buff keeps default values but still gets a UI object.
        for(int i=0;i< ReadXml.BuffID.Length; i++)
        {
            if (ReadXml.BuffID[i] == BuffID)
            {
                buffobj.BuffID = BuffID;
                buffobj.BuffName = ReadXml.BuffName[i];
                buffobj.BuffString = ReadXml.BuffString[i];
                // When the row's description is "-1", the icon is set to that same "-1" string;
                // otherwise the skill's image is used.
                if (ReadXml.BuffString[i] == "-1")
                {
                    buffobj.BuffIcon = ReadXml.BuffString[i];
                }
                else
                {
                    buffobj.BuffIcon = SkillObj.SkillImage;
                }
                buffobj.BuffEffectiveType = ReadXml.BuffEffectiveType[i];
                buffobj.BuffEffectiveVaule = ReadXml.BuffEffectiveVaule[i];
                buffobj.BuffTypeMaxTime = ReadXml.BuffTypeMaxTime[i];
                buffobj.BuffMaxTime = ReadXml.BuffMaxTime[i];
                // A new buff starts with its full initial duration remaining.
                buffobj.BuffNowTime = ReadXml.BuffMaxTime[i];
                buffobj.BuffType = ReadXml.BuffType[i];
                buffobj.BuffVaule1 = ReadXml.BuffVaule1[i];
                buffobj.BuffVaule2 = ReadXml.BuffVaule2[i];
                buffobj.BuffVaule3 = ReadXml.BuffVaule3[i];
                buffobj.BuffVaule4 = ReadXml.BuffVaule4[i];
                buffobj.BuffVaule5 = ReadXml.BuffVaule5[i];
                buffobj.BuffGroup = ReadXml.BuffGroup[i];
                buffobj.BuffLostGroup = ReadXml.BuffLostGroup[i];
                buffobj.BuffLostGroupNum = ReadXml.BuffLostGroupNum[i];
            }
        }
        // The BuffUI made by new is replaced by the object CreatBuffUI returns, and that returned
        // object is then set up with the chosen icon.
        buffobj.BuffUIObj = new BuffUI();
        buffobj.BuffUIObj= buffobj.BuffUIObj.CreatBuffUI();
        buffobj.BuffUIObj.ResetBuffUI(buffobj.BuffUIObj,buffobj.BuffIcon);
        return buffobj;
    }

    public int BuffID
    {
        get { return _BuffID; }
        set { _BuffID = value; }
    }
    public string BuffName
    {
        get { return _BuffName; }
        set { _BuffName = value; }
    }
    public string BuffString
    {
        get { return _BuffString; }
        set { _BuffString = value; }
    }
    public string BuffIcon
    {
        get { return _BuffIcon; }
        set { _BuffIcon = value; }
    }

    public int BuffType
    {
        get { return _BuffType; }
        set { _BuffType = value; }
    }
    public int BuffEffectiveType
    {
        get { return _BuffEffectiveType; }
        set { _BuffEffectiveType = value; }
    }
    public int BuffEffectiveVaule
    {
        get { return _BuffEffectiveVaule; }
        set { _BuffEffectiveVaule = value; }
    }
    public int BuffVaule1
    {
        get { return _BuffVaule1; }
        set { _BuffVaule1 = value; }
    }
    public int BuffVaule2
    {
        get { return _BuffVaule2; }
        set { _BuffVaule2 = value; }
    }
    public int BuffVaule3
    {
        get { return _BuffVaule3; }
        set { _BuffVaule3 = value; }
    }
    public int BuffVaule4
    {
        get { return _BuffVaule4; }
        set { _BuffVaule4 = value; }
    }
    public int BuffVaule5
    {
        get { return _BuffVaule5; }
        set { _BuffVaule5 = value; }
    }
    public float BuffNowTime
    {
        get { return _BuffNowTime; }
        set { _BuffNowTime = value; }
    }
    public int BuffMaxTime
    {
        get { return _BuffMaxTime; }
        set { _BuffMaxTime = value; }
    }
    public int BuffGroup
    {
        get { return _BuffGroup; }
        set { _BuffGroup = value; }
    }
    public int BuffLostGroup
    {
        get { return _BuffLostGroup; }
        set { _BuffLostGroup = value; }
    }
    public int BuffTypeMaxTime
    {
        get { return _BuffTypeMaxTime; }
        set { _BuffTypeMaxTime = value; }
    }
    public int BuffLostGroupNum
    {
        get { return _BuffLostGroupNum; }
        set { _BuffLostGroupNum = value; }
    }
    public BuffUI BuffUIObj
    {
        get { return _BuffUIObj; }
        set { _BuffUIObj = value; }
    }
    /// <summary>
    /// CreatBuff does not set this, so it stays 0 unless a caller assigns it.
    /// </summary>
    public int BuffTarget
    {
        get { return _BuffTarget; }
        set { _BuffTarget = value; }
    }
    /// <summary>
    /// Also left at 0 by CreatBuff.
    /// </summary>
    public int BuffCast
    {
        get { return _BuffCast; }
        set { _BuffCast = value; }
    }

}
