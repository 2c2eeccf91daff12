using UnityEngine;
using System.Collections;

public class GameMainLogo : MonoBehaviour
{
    void Start()
    {
        Animator LogoAni = transform.Find("logo").GetComponent<Animator>();
        LogoAni.Play("Logo");
        StartCoroutine(StartGame());
    }

    IEnumerator StartGame()
    {
        // Gives the logo animation three seconds. GameAnnouncement.Start later closes the progress
        // loading opened here.
        yield return new WaitForSeconds(3f);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.Announcement);
        FuiController.OpenProgressLoading();
    }
}
