using UnityEngine;

public class GameMainStoryShowManager : MonoBehaviour {

	/// <summary>
	/// The story show opens as soon as this scene starts.
	/// </summary>
	void Start () {
        FuiController.OpenStoryShowS1();
    }
}
