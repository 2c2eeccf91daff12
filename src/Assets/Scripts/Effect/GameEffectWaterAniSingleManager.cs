/*
 * Water effect driving two child sprites, Down and Ground, through Animator triggers instead of
 * particles. Init caches both renderers and their Animators, and Play and SetOrder call it
 * whenever those references are still null. The delayed Play overload plays at once, because Stop
 * here is empty.
 */
using UnityEngine;

public class GameEffectWaterAniSingleManager : GameEffectSingleManager
{
    private SpriteRenderer Down;
    private SpriteRenderer Ground;
    private Animator Ani_Down;
    private Animator Ani_Ground;

    protected override void Init()
    {
        // Requires children named Down and Ground, each with a SpriteRenderer and an Animator.
        Down = transform.Find("Down").GetComponent<SpriteRenderer>();
        Ground = transform.Find("Ground").GetComponent<SpriteRenderer>();
        Ani_Down = Down.GetComponent<Animator>();
        Ani_Ground = Ground.GetComponent<Animator>();
    }

    public override void Play()
    {
        if (Ani_Down == null) Init();
        Ani_Down.SetTrigger("Down");
        Ani_Ground.SetTrigger("Ground");
    }

    public override void Play(float delaytime)
    {
        Play();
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
        if (Down == null) Init();
        SetChirdrenOrder(gameObject, order);
    }

    /// <summary>
    /// 刷新层级
    /// </summary>
    /// <param name="go"></param>
    protected override void SetChirdrenOrder(GameObject go, int order)
    {
        // Down goes one above the given order and Ground one below, e.g. order 10 gives 11 and 9.
        Down.sortingOrder = order + 1;
        Ground.sortingOrder = order - 1;
    }
}
