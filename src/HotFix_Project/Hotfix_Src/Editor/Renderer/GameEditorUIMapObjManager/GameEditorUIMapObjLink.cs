/*
 * Holds a GameEditorUIMapObjLink reference; its CreateArea has an empty body.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEditorUIMapObjSpeLink
{
    public GameEditorUIMapObjLink m_Manager;

    private void CreateArea()
    {
    }
}
