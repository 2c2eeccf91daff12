/*
 * Builds a fan-shaped light cone texture at runtime and shows it as a sprite on a parent object,
 * drawn with a custom shader.
 */
using UnityEngine;

public class ScanSprite : MonoBehaviour
{

    SpriteRenderer sr;

    public float size = 100;
    public float range = 60;
    Color lightColor = Color.white;

    public static ScanSprite Create(GameObject obj)
    {
        // Default cone: 200 pixels square, 40 degrees wide, white.
        return Create(obj, 200, 40, Color.white);
    }

    /// <summary>
    /// size 大小
    /// range 在多少范围内
    /// </summary>
    public static ScanSprite Create(GameObject parentObj, float size, float range, Color c)
    {
        GameObject go = new GameObject("scan");
        ScanSprite ss = go.AddComponent<ScanSprite>();
        ss.size = size;
        ss.range = range;
        ss.lightColor = c;
        ss.Init(parentObj);
        return ss;
    }

    
    public void Init(GameObject obj)
    {
        sr = gameObject.AddComponent<SpriteRenderer>();
        // Starts with a high sorting order, which SetOrder can change later.
        sr.sortingOrder = 999;
        transform.parent = obj.transform;
        transform.localPosition = Vector3.zero;

        GenerateSprite();
        
        Material m = new Material(Shader.Find("Custom/ScanShader"));
        sr.material = m;
    }

    void GenerateSprite()
    {
        float halfSize = size/2;
        Texture2D t = new Texture2D((int)size, (int)size);

        // The apex is the bottom-middle pixel, and angles come from GameCommon.GetAngle with 90 as
        // the axis of the cone.
        Vector2 startPos = new Vector2(halfSize,0);

        for (int i = 0; i < size; i++)
        {
            for (int j = 0; j < size; j++)
            {
                Vector2 curVec = new Vector2(i,j) - startPos;
                float _l = 0;
                float c = GameCommon.GetAngle(Vector2.zero, curVec);
                float d = Vector2.Distance(curVec, Vector2.zero);
                // Pixels within range/2 of 90 and more than 20 pixels from the apex are lit; all
                // other pixels are transparent.
                if (c > 90-range/2 && c < 90+range/2 && d > 20)
                {

                    float _m = d/size;
                    // Brightness falls with the cube of distance: with size 200 and d 100 it is
                    // 0.8 - 0.125 = 0.675, then 0.54 after the 0.8 factor; pixels within 1 degree
                    // of an edge gain 0.5.
                    _l = Mathf.Min(0.8f - _m * _m*_m, 1);
                    if(Mathf.Abs(c - (90-range/2) )< 1 || Mathf.Abs(c- (90+range/2) ) < 1){
                        _l += 0.5f;
                    }

                    // Multiplying a Color also scales its alpha, so dimmer pixels are also more
                    // transparent.
                    Color _c = lightColor * _l *0.8f;
                    t.SetPixel(i,j,_c);

                }
                else
                {
                    t.SetPixel(i, j, new Color(0, 0, 0, 0));
                }
            }
        }
        t.Apply();

        // A pivot y of -0.2 places the apex 0.2 of the sprite's height above the parent's origin.
        Sprite s = Sprite.Create(t, new Rect(0, 0, size, size), new Vector2(0.5f, -0.2f));
        sr.sprite = s;
    }

    public void SetOrder(int order)
    {
        sr.sortingOrder = order;
    }

}
