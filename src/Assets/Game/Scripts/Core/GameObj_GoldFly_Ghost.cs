/*
 * A pooled trail piece that shows one of three child visuals and, after a delay, hands itself back
 * through OnOverCallBack.
 */
using UnityEngine;

public class GameObj_GoldFly_Ghost : MonoBehaviour
{
    public GameObj_GoldFly.GhostCallBack OnOverCallBack;//回调
    public void Init(float delay, GameObj_GoldFly.GhostCallBack cb,int item)
    {
      
        OnOverCallBack = cb;
        // Item 1 picks child 2, story mode picks child 1 and anything else picks child 0. The
        // other two children are hidden, so an object reused from the pool shows nothing from its
        // last use.
        if (item == 1)
        {
            transform.GetChild(2).gameObject.SetActive(true);
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(false);
        }
        else if(GamePlayManager.playMode == enPlayMode.story)
        {
            transform.GetChild(1).gameObject.SetActive(true);
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(2).gameObject.SetActive(false);
        }

        // Invoke finds OnOver by its name, so renaming the method stops the callback.
        Invoke("OnOver", delay);
    }
    public void OnOver()
    {
        if (OnOverCallBack != null)
            OnOverCallBack(this);
    }
}
