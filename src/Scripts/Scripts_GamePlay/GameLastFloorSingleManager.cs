/*
 * Drives looping electric and water effects on a floor object. Init finds the four effect_Electric
 * and four effect_water children, sorts the electric effects below the water effects and hides the
 * water objects. An owner must call Logic_Update each frame. That method does nothing unless the
 * object is visible to a camera and GamePlayManager.isInGame is set, so both timers only advance
 * while the effects can be seen. The Unity visibility callbacks switch the electric effect objects
 * on and off.
 */
using UnityEngine;


public class GameLastFloorSingleManager : MonoBehaviour{
	
	public bool IsVisible = false;
	private GameObject Effect_1;
	private GameObject Effect_2;
	private GameObject Effect_3;
	private GameObject Effect_4;

	private GameEffectSingleManager m_water_1;
	private GameEffectSingleManager m_water_2;
	private GameEffectSingleManager m_water_3;
	private GameEffectSingleManager m_water_4;
	
	private bool isPlay_1 = false;
	private bool isPlay_2 = false;
	private bool isPlay_3 = false;
	private bool isPlay_4 = false;

	private bool isPlayw_1 = false;
	private bool isPlayw_2 = false;
	private bool isPlayw_3 = false;
	private bool isPlayw_4 = false;

	private float m_Time = 0;
	private float m_Timew = 0;

	public BoxCollider2D bc2d;

	public GameLastFloorSingleManager(){
	}
	
	public GameLastFloorSingleManager Init(){
		bc2d = GetComponent<BoxCollider2D>();

		Effect_1 = transform.Find("effect_Electric_1").gameObject;
		Effect_2 = transform.Find("effect_Electric_2").gameObject;
		Effect_3 = transform.Find("effect_Electric_3").gameObject; 
		Effect_4 = transform.Find("effect_Electric_4").gameObject;

		m_water_1 = transform.Find("effect_water_1").GetComponent<GameEffectSingleManager>();
		m_water_2 = transform.Find("effect_water_2").GetComponent<GameEffectSingleManager>();
		m_water_3 = transform.Find("effect_water_3").GetComponent<GameEffectSingleManager>(); 
		m_water_4 = transform.Find("effect_water_4").GetComponent<GameEffectSingleManager>();

		Effect_1.GetComponent<Renderer>().sortingOrder = -4001;
		Effect_2.GetComponent<Renderer>().sortingOrder = -4001;
		Effect_3.GetComponent<Renderer>().sortingOrder = -4001;
		Effect_4.GetComponent<Renderer>().sortingOrder = -4001;

		m_water_1.SetOrder(-3999);
		m_water_2.SetOrder(-3999);
		m_water_3.SetOrder(-3999);
		m_water_4.SetOrder(-3999);

		m_water_1.gameObject.SetActive(false);
		m_water_2.gameObject.SetActive(false);
		m_water_3.gameObject.SetActive(false);
		m_water_4.gameObject.SetActive(false);

		isPlay_1 = false;
		isPlay_2 = false;
		isPlay_3 = false;
		isPlay_4 = false;

		isPlayw_1 = false;
		isPlayw_2 = false;
		isPlayw_3 = false;
		isPlayw_4 = false;

		return this;
	}

	public void Logic_Update(){
		if(!IsVisible)
			return;
		if(!GamePlayManager.isInGame)
			return;

		// The else-if chain does at most one thing per call. Electric effects start in order after
		// 0, 0.7, 1.4 and 2.1 seconds, and the timer resets only once all four have started and
		// 2.8 seconds have passed. At exactly 0 nothing fires, so the first effect waits for one
		// frame's time to accumulate.
		if(m_Time > 0.0f && !isPlay_1){
			Effect_1.GetComponent<ParticleSystem>().Play();
			isPlay_1 = true;
		}else if(m_Time > 0.7f && !isPlay_2){
			Effect_2.GetComponent<ParticleSystem>().Play();
			isPlay_2 = true;
		}else if(m_Time > 1.4f && !isPlay_3){
			Effect_3.GetComponent<ParticleSystem>().Play();
			isPlay_3 = true;
		}else if(m_Time > 2.1f && !isPlay_4){
			Effect_4.GetComponent<ParticleSystem>().Play();
			isPlay_4 = true;
		}else if(m_Time > 2.8f){
			m_Time = 0;
			isPlay_1 = false;
			isPlay_2 = false;
			isPlay_3 = false;
			isPlay_4 = false;
		}

		// Water effects use independent checks and fire in the order 1, 3, 2, 4 at 1.5, 2.3, 3 and
		// 3.3 seconds, each at a random local position within x -4..4 and y -7..7.
		if(m_Timew > 1.5f && !isPlayw_1){
			float t_x_1 = Random.Range(-4f, 4f);
			float t_y_1 = Random.Range(-7f, 7f);
			m_water_1.transform.localPosition = new Vector3(t_x_1, t_y_1,0);
			m_water_1.Play();
			isPlayw_1 = true;
		}
		if(m_Timew > 3f && !isPlayw_2){
			float t_x_1 = Random.Range(-4f, 4f);
			float t_y_1 = Random.Range(-7f, 7f);
			m_water_2.transform.localPosition = new Vector3(t_x_1, t_y_1, 0);
			m_water_2.Play();
			isPlayw_2 = true;
		}
		if(m_Timew > 2.3f && !isPlayw_3){
			float t_x_1 = Random.Range(-4f, 4f);
			float t_y_1 = Random.Range(-7f, 7f);
			m_water_3.transform.localPosition = new Vector3(t_x_1, t_y_1, 0);
			m_water_3.Play();
			isPlayw_3 = true;
		}
		if(m_Timew > 3.3f && !isPlayw_4){
			float t_x_1 = Random.Range(-4f, 4f);
			float t_y_1 = Random.Range(-7f, 7f);
			m_water_4.transform.localPosition = new Vector3(t_x_1, t_y_1, 0);
			m_water_4.Play();
			isPlayw_4 = true;
		}

		// Uses the same threshold as water effect 4, so the cycle resets in the very call that
		// plays it.
		if(m_Timew > 3.3f){
			m_Timew = 0;
			isPlayw_1 = false;
			isPlayw_2 = false;
			isPlayw_3 = false;
			isPlayw_4 = false;
		}

		// Time is added after the checks, so each call acts on the time accumulated up to the
		// previous call.
		m_Timew += Time.deltaTime;
		m_Time += Time.deltaTime;
	}
	
	void OnBecameVisible() {
		if(!IsVisible){
			Effect_1.SetActive(true);
			Effect_2.SetActive(true);
			Effect_3.SetActive(true);
			Effect_4.SetActive(true);
			IsVisible = true;
		}
	}
	
	void OnBecameInvisible() {
		if(IsVisible){
			Effect_1.SetActive(false);
			Effect_2.SetActive(false);
			Effect_3.SetActive(false);
			Effect_4.SetActive(false);
			IsVisible = false;
		}
	}
}
