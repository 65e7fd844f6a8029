/*
 * Holds skill data copied from ReadXml's parallel arrays. CreatSkill scans ReadXml.SkillID for the
 * requested ID and copies the entry at the same index from each table into a new Skill.
 * GetSkillUseType maps 1 to the active label and any other value to the passive label.
 * GetSkillVaule dispatches on SkillEffectID: effect 1 yields SkillVaule1 divided by 1000 through
 * skill1, and every other effect yields 0. The properties are plain wrappers over the private
 * fields.
 */
using UnityEngine;


/*
* 技能类，从ReadXml读取对应参数
* 技能类型分为:主动技能 被动技能
*/
public class Skill  {

    private int _SkillID;//技能ID
    private string _SkillName;//关联技能名称
    private string _SkillString;//技能描叙
    private string _SkillImage;//技能图片保存位置
    private string _SkillEffect;//技能特效
    private float _SkillCD;//CD
    private int _SkillPower;//倍率
    private int _SkillATKType;//攻击类型 1物理,2魔法,3真实
    private int _SkillUseType;//类型 1主动 2被动
    private int _SkillEffectID;//效果
    private int _SkillVaule1;//关联效果数值，除1000即放大1000倍的数值
    private int _SkillVaule2;//关联效果数值
    private int _SkillVaule3;//关联效果数值
    private int _SkillVaule4;//关联效果数值
    private int _SkillVaule5;//关联效果数值
    private int _SkillTarget;//目标
    private int _SkillBuff1;//添加buff
    private int _SkillBuffTarget1;//添加buffTarget
    private int _SkillBuff2;//添加buff
    private int _SkillBuffTarget2;//添加buffTarget
    /// <summary>
    /// Fields keep their defaults of 0 and null until CreatSkill fills them.
    /// </summary>
    public Skill () { }
	//创建一个技能
	public Skill CreatSkill(int SkillID)
    {
        // A new object is returned even when no ID matches, so an unknown ID gives a Skill with ID
        // 0 and null strings.
        Skill CreatSkillObj = new Skill();//实例化对象
        // Index i in ReadXml.SkillID is assumed to describe the same skill as index i of every
        // other Skill table, so each of those tables must be at least as long as SkillID.
        for (int i = 0; i < ReadXml.SkillID.Length; i++)//每个元素逐个查找
        {
            // Only the first matching row is used, because break stops the scan.
            if (SkillID == ReadXml.SkillID[i] )//如果找到
            {
                CreatSkillObj.SkillID = SkillID;//传输ID
                CreatSkillObj.SkillName = ReadXml.SkillName[i];//常量技能名字
                CreatSkillObj.SkillString = ReadXml.SkillString[i];//技能字符串

                CreatSkillObj.SkillImage = ReadXml.SkillIcon[i];//图标
                CreatSkillObj.SkillEffect = ReadXml.SkillEffect[i];//特效

                CreatSkillObj.SkillCD = ReadXml.SkillCD[i];//读取常量CD
                CreatSkillObj.SkillPower = ReadXml.SkillPower[i];//倍率
                CreatSkillObj.SkillATKType = ReadXml.SkillATKType[i];//类型
                CreatSkillObj.SkillUseType = ReadXml.SkillUseType[i];//类型

                CreatSkillObj.SkillEffectID = ReadXml.SkillEffectType[i];//效果
                CreatSkillObj.SkillVaule1 = ReadXml.SkillEffectVaule1[i];//数值1
                CreatSkillObj.SkillVaule2 = ReadXml.SkillEffectVaule2[i];//数值2
                CreatSkillObj.SkillVaule3 = ReadXml.SkillEffectVaule3[i];//数值3
                CreatSkillObj.SkillVaule4 = ReadXml.SkillEffectVaule4[i];//数值4
                CreatSkillObj.SkillVaule5 = ReadXml.SkillEffectVaule5[i];//数值5
                CreatSkillObj.SkillTarget = ReadXml.SkillTargetType[i];//技能目标
                CreatSkillObj.SkillBuff1 = ReadXml.SkillBuff1[i];//添加buff
                CreatSkillObj.SkillBuffTarget1 = ReadXml.SkillBuffTarget1[i];//目标
                CreatSkillObj.SkillBuff2 = ReadXml.SkillBuff2[i];//添加buff
                CreatSkillObj.SkillBuffTarget2 = ReadXml.SkillBuffTarget2[i];//目标
                break;
            }
        }
        // For an unfound skill SkillEffectID stays 0, so GetSkillVaule returns 0 for it.
        return CreatSkillObj;
    }

    //返回技能类型
    public string GetSkillUseType(int UseType)
    {
        string SkillType = string.Empty;
        // Only 1 counts as active. Values such as 0 or 2 both get the passive label.
        if (UseType == 1)
        {
            SkillType = "主动";//主动
        }
        else
        {
            SkillType = "被动";//被动
        }
        return SkillType;
    }
    //对每个技能进行加成
    public float GetSkillVaule(Skill SkillObj)
    {
        // The starting 1.0 is always overwritten, because both switch branches assign a value.
        float SkillVaule = 1.0f;
        switch (SkillObj.SkillEffectID)//保存对应数据处理
        {
            case 1://直接配值项
             SkillVaule = skill1(SkillObj);
                break;
            // Unknown effect IDs give 0, so a caller that multiplies by this result gets zero.
            default://不匹配
                SkillVaule = 0.0f;
                break;
        }
        return SkillVaule;
    }
    /// <summary>
    /// This works on the skill passed in, not on this instance, and reads only SkillVaule1.
    /// </summary>
    public float skill1(Skill SkillObj)
    {
        float Power = 1.0f;//倍率
        // The 1000.0f literal makes this a float division. For example, 1500 becomes 1.5 and 250
        // becomes 0.25, where integer division would have given 1 and 0.
        Power = SkillObj.SkillVaule1 /1000.0f;
        return Power;
    }



    //-------封装参数-------------
    public int SkillID
    {
        get
        {
            return _SkillID;
        }

        set
        {
            _SkillID = value;
        }
    }

    public string SkillName
    {
        get
        {
            return _SkillName;
        }

        set
        {
            _SkillName = value;
        }
    }

    public string SkillString
    {
        get
        {
            return _SkillString;
        }

        set
        {
            _SkillString = value;
        }
    }

    public string SkillImage
    {
        get
        {
            return _SkillImage;
        }

        set
        {
            _SkillImage = value;
        }
    }



    public float SkillCD
    {
        get
        {
            return _SkillCD;
        }

        set
        {
            _SkillCD = value;
        }
    }

    public int SkillPower
    {
        get
        {
            return _SkillPower;
        }

        set
        {
            _SkillPower = value;
        }
    }

    public int SkillATKType
    {
        get
        {
            return _SkillATKType;
        }

        set
        {
            _SkillATKType = value;
        }
    }

    public int SkillUseType
    {
        get
        {
            return _SkillUseType;
        }

        set
        {
            _SkillUseType = value;
        }
    }

    /// <summary>
    /// This ID selects the branch in GetSkillVaule and is separate from the string SkillEffect.
    /// </summary>
    public int SkillEffectID
    {
        get
        {
            return _SkillEffectID;
        }

        set
        {
            _SkillEffectID = value;
        }
    }

    /// <summary>
    /// This is the only value skill1 reads, and it is stored scaled up by 1000.
    /// </summary>
    public int SkillVaule1
    {
        get
        {
            return _SkillVaule1;
        }

        set
        {
            _SkillVaule1 = value;
        }
    }

    public int SkillVaule2
    {
        get
        {
            return _SkillVaule2;
        }

        set
        {
            _SkillVaule2 = value;
        }
    }

    public int SkillVaule3
    {
        get
        {
            return _SkillVaule3;
        }

        set
        {
            _SkillVaule3 = value;
        }
    }
    public int SkillVaule4
    {
        get
        {
            return _SkillVaule4;
        }

        set
        {
            _SkillVaule4 = value;
        }
    }
    public int SkillVaule5
    {
        get
        {
            return _SkillVaule5;
        }

        set
        {
            _SkillVaule5 = value;
        }
    }

    public int SkillTarget
    {
        get
        {
            return _SkillTarget;
        }

        set
        {
            _SkillTarget = value;
        }
    }

    public int SkillBuff1
    {
        get
        {
            return _SkillBuff1;
        }

        set
        {
            _SkillBuff1 = value;
        }
    }

    public int SkillBuffTarget1
    {
        get
        {
            return _SkillBuffTarget1;
        }

        set
        {
            _SkillBuffTarget1 = value;
        }
    }

    public int SkillBuff2
    {
        get
        {
            return _SkillBuff2;
        }

        set
        {
            _SkillBuff2 = value;
        }
    }

    public int SkillBuffTarget2
    {
        get
        {
            return _SkillBuffTarget2;
        }

        set
        {
            _SkillBuffTarget2 = value;
        }
    }

    /// <summary>
    /// This string comes from ReadXml.SkillEffect and plays no part in GetSkillVaule, which uses
    /// SkillEffectID instead.
    /// </summary>
    public string SkillEffect
    {
        get
        {
            return _SkillEffect;
        }

        set
        {
            _SkillEffect = value;
        }
    }
}
