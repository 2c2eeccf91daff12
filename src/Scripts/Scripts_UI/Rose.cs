/*
 * Static helpers for pointer hits on UI and for angles. Angles are degrees measured
 * counter-clockwise from the +y axis: (0,1) is 0, (-1,0) is 90, (0,-1) is 180 and (1,0) is 270.
 * Rose_Atan turns a point into such an angle, and Rose_Lerp turns an angle and a speed back into a
 * vector. Remainder wraps angles into range.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Rose{
    /// <summary>
    /// Raycasts through the raycasters of the current EventSystem at the given screen point and
    /// reports whether anything was hit; without an EventSystem it returns false.
    /// </summary>
    public static bool IsPointerOverGameObject(  Vector2 screenPosition){
        //实例化点击事件    
        if (EventSystem.current == null)
            return false;
        PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        //将点击位置的屏幕坐标赋值给点击事件    
        eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);

        List<RaycastResult> results = new List<RaycastResult>();
        //向点击处发射射线    
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results.Count > 0;
    }
	/// <summary>
	/// Same raycast, but returns true only if some hit object's tag equals tag.
	/// </summary>
	public static bool IsPointerOverGameObject( Vector2 screenPosition , string tag){
		//实例化点击事件    
		if (EventSystem.current == null)
			return false;
		PointerEventData eventDataCurrentPosition = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
		//将点击位置的屏幕坐标赋值给点击事件    
		eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);
		
		List<RaycastResult> results = new List<RaycastResult>();
		//向点击处发射射线    
		EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

		bool istag = false;
		for(int i = 0 ; i < results.Count ; i++){
			if(results[i].gameObject.tag == tag)
				istag = true;
			
		}

		return istag;
	}
	/// <summary>
	/// 求角度 火箭
	/// </summary>
	/// <param name="angle"></param>
	/// <param name="speed"></param>
	/// <returns></returns>
	public static Vector2 Rose_Lerp(float angle ,float speed){

		// Approximates the angle in radians; the x and y lengths come from sin and cos squared.
		// For angle 30 and speed 10 this gives about (5, 8.66) before signs, and since 30 is below
		// 90 x is negated, giving (-5, 8.66).
		float hudu      = 3.14f / (180 / angle);
		float sinAngle  = Mathf.Sin(hudu);
		float cosAngle  = Mathf.Cos(hudu);
		float cos_p     = Mathf.Pow(sinAngle,2)/( Mathf.Pow(sinAngle,2) + Mathf.Pow(cosAngle,2));
		float sin_p     = Mathf.Pow(cosAngle,2)/( Mathf.Pow(sinAngle,2) + Mathf.Pow(cosAngle,2));
		float xx        = Mathf.Sqrt(Mathf.Pow(speed,2) * cos_p);
		float yy        = Mathf.Sqrt(Mathf.Pow(speed,2) * sin_p);
		
		// Wrapping happens after the trigonometry, so only the sign choice uses the wrapped value;
		// a negative angle such as -90 becomes 270.
		angle           = Remainder(angle,360);
		
		if(angle < 90){
			xx = -xx;
		}else if(angle < 180){
			xx = -xx;
			yy = -yy;
		}else if(angle < 270){
			yy = -yy;
		}else if(angle <= 360){
		}
		return new Vector3(xx,yy);
	}
	/// <summary>
	/// 求对值
	/// </summary>
	/// <param name="t"></param>
	/// <param name="o"></param>
	/// <returns></returns>
	public static float Remainder(float t , float o ){
		float result = 0;
		if(t >= 0){
			result =  t % o;
		}else if(t < 0 ){
			result = t;
			int l = 0;
			while (t < 0) {
				t = t + o;
				l++;
			}
			result = t;
		}
		return result;
	}
	/// <summary>
	/// 求2个角度的正切
	/// </summary>
	/// <param name="c"></param>
	/// <param name="p"></param>
	/// <returns></returns>
	public static float Rose_Atan(Vector2 c, Vector2 p){							//c 是中心点 p 为另外一点
		Vector2 pc = p - c;
		float angle = 0;
		float x = pc.x;
		float y = pc.y;

		angle = Mathf.Rad2Deg * Mathf.Atan(x/y);
		if (x == 0)
		{
			if (y == 0)
				return 0;
			
			if (y > 0)
				return 0;

			if(y<0)
				return 180;
		}else if (y == 0){
			if (x == 0)
				return 0;
			
			if (x<0)
				return 90;
			if (x>0)
				return 270;
		}


		if(x < 0 && y > 0){
			angle = Mathf.Abs(angle);
		}else if(x < 0 && y < 0){
			angle = 180  -  Mathf.Abs(angle);
		}else if(x > 0 && y < 0){
			angle = 180  +  Mathf.Abs(angle);
		}else if(x > 0 && y > 0){
			angle = 360  -  Mathf.Abs(angle);
		}
		return angle;
	}
}
