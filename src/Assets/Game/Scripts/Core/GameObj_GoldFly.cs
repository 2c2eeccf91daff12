/*
 * Animates a collected item flying to a fixed point in front of the game camera, then updates the
 * item count, plays an effect and destroys itself. Create loads the prefab, starts the flight and
 * increments the static Index, which counts flights since Reset and is passed to the UI when each
 * flight lands. Ghost_Ready builds a pool of ten trail objects; Ghost takes objects from the pool
 * and OnGhostOver returns them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameObj_GoldFly : MonoBehaviour {
    /// <summary>
    /// Counts flights created since Reset. It is read when a flight lands, so it gives the number
    /// of flights started so far, not the order of this flight.
    /// </summary>
    static int Index = 0;
    Vector2 pos;
    float ttime = 0.0f;

    int countint = 0;
    int Itemindex = 0;
    public static List<GameObj_GoldFly_Ghost> GhostList;
    public static List<GameObj_GoldFly_Ghost> GhostList_Use;
    public static GameObj_GoldFly Create(int index)
    {
        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/SpeObj/GameObj_Fly"));
        GameObj_GoldFly gm = go.GetComponent<GameObj_GoldFly>();
        gm.StartFly(index);
        Index++;
       

        return gm;
    }
    public static void Reset() {
        Index = 0;
    }

    public static CallBack_0 OnOverCallBack { get; set; }

    public void StartFly(int itemindex)
    {
        Itemindex = itemindex;
        // Item index 1 shows child 2; any other value shows child 1.
        if (Itemindex == 1)
        {
            transform.GetChild(2).gameObject.SetActive(true);
        }else{
            transform.GetChild(1).gameObject.SetActive(true);
        }
        this.transform.SetParent(GamePlayManager.GetInstance().m_cameraManager.gameCamera.transform, false);
        // Local z of 10 places it in front of the camera it is parented to.
        transform.transform.localPosition = new Vector3(transform.transform.localPosition.x, transform.transform.localPosition.y,10);
        StartCoroutine(OnUpdate());
    }

    IEnumerator OnUpdate()
    {
        float x = 0;
        float y = 5.5f;


        Vector3 myt = transform.localPosition;
        // ttime grows by 0.06 every 0.02 s, which takes about 17 steps; Lerp clamps the final
        // value of about 1.02 to the end point (0, 5.5, 10).
        while (ttime < 1)
        {
            ttime += 0.06f;

            transform.localPosition = Vector3.Lerp(myt, new Vector3(x, y, 10), ttime);
            countint++;
            yield return new WaitForSeconds(0.02f);
        }
        if (OnOverCallBack != null) OnOverCallBack();
        CallBack();
        GameEffectSingleManager effect = GameEffectController.CreateEffectById(GameEffectController.Tag.effect_cipan);
        effect.transform.position = this.transform.position;
        effect.DestoryDelay(1);
        GamePlayManager.GetInstance().m_UIWorld.mainUI.SetModel(Index, effect.gameObject);
        GameObject.Destroy(gameObject);

    }
    public void CallBack()
    {

        // Only item 0 updates the Prop_022 count, and it passes Index as the count.
        if (Itemindex == 0)
        {
            GamePlayManager.GetInstance().m_UIWorld.SetItemCount("Prop_022", Index);
        }



    }
   

    public static void Ghost_Ready()
    {
        GhostList = new List<GameObj_GoldFly_Ghost>();
        GhostList_Use = new List<GameObj_GoldFly_Ghost>();
        GameObject prefab = Resources.Load<GameObject>("Prefabs/SpeObj/GameObj_Ghost");
        Transform par = GamePlayManager.GetInstance().m_cameraManager.gameCamera.transform;
        for (int i = 0; i < 10; i++)
        {
            GameObj_GoldFly_Ghost gm = GameObject.Instantiate(prefab).GetComponent<GameObj_GoldFly_Ghost>();
            gm.transform.SetParent(par, false);
            gm.transform.localPosition = new Vector3(0, 0, -1);
            GhostList.Add(gm);
        }

    }
    void Ghost()
    {
        // When the pool is empty, no trail is drawn.
        if (GhostList.Count == 0) return;
        GameObj_GoldFly_Ghost gm = GhostList[0];
        GhostList.RemoveAt(0);
        GhostList_Use.Add(gm);

        gm.transform.localPosition = this.transform.localPosition;
        gm.Init(0.2f, OnGhostOver,Itemindex);
    }
    void OnGhostOver(GameObj_GoldFly_Ghost g)
    {
        GhostList_Use.Remove(g);
        GhostList.Add(g);
        // Returned objects go back to the same parked local position that Ghost_Ready gave them.
        g.transform.localPosition = new Vector3(0, 0, -1);
    }
    public delegate void GhostCallBack(GameObj_GoldFly_Ghost g);
}
