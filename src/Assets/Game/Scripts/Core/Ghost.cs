/*
 * Spawns a fading afterimage of a map object's current sprite, which destroys itself after a set
 * time.
 */
using UnityEngine;

public class Ghost : MonoBehaviour {
    SpriteRenderer sprite;
    float time;
    float timeCount;

    public void Init(BaseMapObject bmo,float time){
        this.time = time;
        sprite = transform.GetComponent<SpriteRenderer>();
        sprite.sprite = bmo.sprite.sprite;
        sprite.flipX = bmo.sprite.flipX;
        // One sorting order lower draws the copy behind the object it copies.
        sprite.sortingOrder = bmo.sprite.sortingOrder - 1;

        transform.position = bmo.transform.position + new Vector3(0,0.4f);
    }

    void Update(){
        timeCount += Time.deltaTime;
        if(timeCount >= time){
            Destroy(gameObject);
            return;
        }
        // Alpha falls linearly: with a time of 0.5, alpha is 0.5 at 0.25 s. The object is
        // destroyed once timeCount reaches time.
        sprite.material.color = new Color(1,1,1,1-timeCount/time);
    }

    /// <summary>
    /// 制造残影
    /// </summary>
    public static GameObject CreateGhost(BaseMapObject bmo, float durationTime){
        GameObject prefab = Resources.Load("Prefabs/MapObj/GhostModel") as GameObject;
        GameObject go = GameObject.Instantiate<GameObject>(prefab);
        Ghost gm = go.gameObject.AddComponent<Ghost>();
        gm.Init(bmo,durationTime);
        return go;
    }
}
