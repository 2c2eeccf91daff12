/*
 * Switches scenes through an intermediate scene named "Loading". ExchangeScene loads that scene
 * and stores the target tag in the shared static m_tag. A script in the Loading scene then calls
 * LoadingScene, which loads the scene whose name is the tag's enum name. It then runs every
 * registered callback with the tag, and opens the progress display when FuiController.Enable is
 * set. Scene names must match the SceneTag member names exactly.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class GameSceneController : BaseGameObject{

	static List<CallBack_1> CallBackList;
	public delegate void CallBack_1(SceneTag tag);

	public enum SceneTag{
		Logo,
		MainScene,
		EditorScene,
		PlayScene,
		UIScene,
		StoryShow,
		Announcement
	}
	static SceneTag m_tag = SceneTag.EditorScene;

	public static void ExchangeScene(SceneTag tag){
		LoadLoadingScene();
		// SceneManager.LoadScene takes effect on a later frame, so setting the tag after the call
		// is still in time for the Loading scene's startup.
		m_tag = tag;
	}
	static void LoadLoadingScene(){
		LoadScene("Loading");
	}
	public static void LoadingScene(){
        Debug.Log("Exchange :" + m_tag);
		LoadScene(m_tag);
		ExChangeSceneCallBack();
	}
	static void LoadSceneAsync(string name){
		SceneManager.LoadSceneAsync(name);
	}
	static void LoadScene(string name){
		SceneManager.LoadScene(name);
	}
	static void LoadScene(SceneTag tag){
		LoadScene(System.Enum.GetName(typeof(SceneTag),tag));
	}
	static void LoadSceneAsync(SceneTag tag){
		LoadSceneAsync(System.Enum.GetName(typeof(SceneTag),tag));
	}

	static void ExChangeSceneCallBack(){
		if(CallBackList==null)
			CallBackList = new List<CallBack_1>();
		for(int i=0; i<CallBackList.Count; i++){
			CallBackList[i](m_tag);
		}
		if(FuiController.Enable)
			FuiController.OpenProgressLoading();
	}

	public static void RegisterCallBack(CallBack_1 callback){
		if(CallBackList==null)
			CallBackList = new List<CallBack_1>();
		CallBackList.Add(callback);
	}
	public static void RemoveCallBack(CallBack_1 callback){
		if(CallBackList==null)
			CallBackList = new List<CallBack_1>();
		CallBackList.Remove(callback);
	}
}
