using UnityEngine;
using UnityEngine.SceneManagement;

public class GameSceneLoading : BaseUnityObject{

	// Use this for initialization
	void Start () {
		// Moves on to the scene tag stored by GameSceneController.ExchangeScene.
		GameSceneController.LoadingScene();
	}
}
