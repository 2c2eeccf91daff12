/*
 * Scar effect that shows one randomly chosen child sprite instead of playing particles; the
 * inherited Play and Stop overloads are replaced with empty bodies.
 */
using UnityEngine;

public class GameEffectScarSingleManager : GameEffectSingleManager
{
    private SpriteRenderer my;

    protected override void Init()
    {
        base.Init();
    }

    public void Play(int i)
    {
        if (i > 10) i = 1;
        // Children form groups of three, one group per level: i=2 picks child 3, 4 or 5, and
        // values above 10 use group 1.
        my = transform.GetChild((i - 1) * 3 + Random.Range(0, 3)).GetComponent<SpriteRenderer>(); ;
        my.gameObject.SetActive(true);
    }

    public override void Play()
    {

    }

    public override void Play(float delaytime)
    {

    }

    protected override void Stop()
    {

    }

    /// <summary>
    /// 刷新层级
    /// </summary>
    /// <param name="go"></param>
    public override void SetOrder(int order)
    {
        // Sorting is only applied once Play(int) has picked a sprite.
        if (my != null)
            SetChirdrenOrder(gameObject, order);
    }

    protected override void SetChirdrenOrder(GameObject go, int order)
    {
        my.sortingOrder = order + 2;
    }
}
