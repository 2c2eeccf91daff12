/*
 * Loads effect prefabs from Resources and instantiates them, returning their
 * GameEffectSingleManager component. A Tag value's ToString gives the prefab name, so enum member
 * names must match prefab names under the resource path. The overload taking a map object moves
 * the effect onto that object and lifts every renderer in the effect one sorting order above the
 * object's Model sprite. It then detaches the effect again. SetChirdrenOrder walks the hierarchy
 * recursively and gives each node the same order.
 */
using UnityEngine;
using System.IO;

public class GameEffectController
{
    

    public static string Path = "Prefabs/Effect/";//资源路径
    /// <summary>
    /// 创建特效
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public static GameEffectSingleManager CreateEffectById(Tag tag)
    {
        // The prefab path is the folder plus the enum member name, e.g. Tag.effect_Fire loads
        // Prefabs/Effect/effect_Fire.
        GameObject temp = Resources.Load<GameObject>(Path + tag.ToString());
        GameObject ins = GameObject.Instantiate(temp);
        return ins.GetComponent<GameEffectSingleManager>();
    }
    /// <summary>
    /// 创建特效
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public static GameEffectSingleManager CreateEffectById(BaseMapObject obj, string tag)
    {
        GameObject temp = Resources.Load<GameObject>(Path + tag);
        GameObject ins = GameObject.Instantiate(temp);
        // Parenting and zeroing the local position moves the effect onto the object; the later
        // SetParent(null) keeps that world position, so the effect does not follow the object
        // afterwards.
        ins.transform.SetParent(obj.transform);
        ins.transform.localPosition = Vector3.zero;
        // Requires a child named Model with a SpriteRenderer; if Model sits at order 5, every
        // effect renderer gets 6.
        SetChirdrenOrder(ins, obj.transform.Find("Model").GetComponent<SpriteRenderer>().sortingOrder + 1);
        ins.transform.SetParent(null);
        return ins.GetComponent<GameEffectSingleManager>();
    }
    /// <summary>
    /// 创建特效
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public static GameEffectSingleManager CreateEffectById(BaseMapObject obj, Tag tag)
    {
        return CreateEffectById(obj, tag.ToString());
    }
    /// <summary>
    /// 刷新层级
    /// </summary>
    /// <param name="go"></param>
    public static void SetChirdrenOrder(GameObject go, int order)
    {
        // Each node, including the root, must carry a Renderer, because the result is used without
        // a null check.
        go.transform.GetComponent<Renderer>().sortingOrder = order;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetChirdrenOrder(go.transform.GetChild(i).gameObject, order);
        }
    }

    #region Tag
    public enum Tag
    {
        effect_Blood,
        effect_bomb,
        effect_bomb_01,
        effect_Buff,
        effect_Bullet,
        effect_bullet_01,
        effect_Chip,
        effect_dust,
        effect_Fire,
        effect_Fire_01,
        effect_Hit_02,
        effect_Poison,
        effect_Thorn,
        effect_Wormhole,
        effect_Win,
        effect_Box,
        effect_DianJuZhuan,
        effect_die_,
        effect_Time,
        effect_water_in,
        effect_water_on,
        WaterAniEffect,
        ScarEffect,
        effect_smoke,
        Effect_mutou,
        Effect_tree,
        Effect_tree_1,
        effect_cipan
    }
    #endregion
}
