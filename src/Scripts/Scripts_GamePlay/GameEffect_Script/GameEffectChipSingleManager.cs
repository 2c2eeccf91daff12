/*
 * Once Play is called, repeats the base effect with a delay of 2 every 5 seconds until Enable is
 * set false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameEffectChipSingleManager : GameEffectSingleManager {

	public bool Enable = false;

	public GameEffectChipSingleManager(){
	}

	public override void Play(){
		Enable = true;
		StartCoroutine(StartPlay());
	}
	IEnumerator StartPlay(){
		while(Enable){
			fp(2);
			yield return new WaitForSeconds(5f);
		}
	}
	void fp(float delaytime){
		base.Play(delaytime);
	}
}
