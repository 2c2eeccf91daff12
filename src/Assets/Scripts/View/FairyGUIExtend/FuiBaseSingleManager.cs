/*
 * Base for a FairyGUI panel that lives on its own GameObject. CreatePanel makes a GameObject with
 * the given name, adds the subclass component, and calls Init, which must create m_mainView.
 * Opening and closing toggle the component and the UIPanel instead of destroying them, so a panel
 * is built once and then reused. CanDestory removes the whole GameObject.
 */
using FairyGUI;
using UnityEngine;

/// <summary>
/// 界面管理器基类：每个界面挂在一个同名的物体上
/// </summary>
public class FuiBaseSingleManager : MonoBehaviour
{
    public UIPanel m_mainView;

    /// <summary>
    /// The returned panel has already run Init, so m_mainView is ready unless the subclass's Init
    /// left it unset.
    /// </summary>
    public static T CreatePanel<T>(string name) where T : FuiBaseSingleManager
    {
        T panel = new GameObject(name).AddComponent<T>();
        panel.Init();
        return panel;
    }
    public void InitOrder(int order)
    {
        // Sets the sorting order on the UIPanel; the second argument is passed through to
        // FairyGUI's SetSortingOrder.
        m_mainView.SetSortingOrder(order, true);
    }
    public void SetRoot(Transform root)
    {
        transform.SetParent(root, false);
    }
    public void SetRoot()
    {
        // Parents the panel under FuiController.Static. Passing false to SetParent keeps local
        // position values rather than world ones.
        SetRoot(FuiController.Static);
    }
    public virtual void Init()
    {
    }
    public virtual void OnOpenPanel()
    {
        enabled = true;
        // m_mainView must have been set by Init; otherwise opening or closing throws a
        // NullReferenceException.
        m_mainView.enabled = true;
        FlushString();
    }
    public virtual void OnClosePanel()
    {
        enabled = false;
        m_mainView.enabled = false;
    }
    public virtual void FlushString()
    {
    }
    public virtual void CanDestory()
    {
        Destroy(gameObject);
    }
    public string GetString(string key)
    {
        return GameStringManager.GetString(key);
    }
}
