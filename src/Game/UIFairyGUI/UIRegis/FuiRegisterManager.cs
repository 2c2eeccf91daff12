/*
 * Runs the create-character panel. Init builds it, and Init with two callbacks must follow to fill
 * the name, head and flag lists and wire the buttons. A tap on a head or flag stores its id. The
 * create button checks the name, shows the loading panel and asks the server to register;
 * LoginCallBack then closes the panel on success or shows the message. Opening and closing switch
 * the first screen's login button between 0 and 1, and closing runs the return callback when one
 * is set.
 */
using Spy.Z_Denglu;
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// 创建角色界面管理器,直接继承于FuiBaseSingleManager。
/// 
/// 每个界面对应一个界面对象管理器,需要继承于FuiBaseSingleManager。
/// 每个界面对象管理器即逻辑类。
/// 
/// 注意:若预设中的界面名有改动,正确做法是重新导出C#代码。
/// </summary>
public class FuiRegisterManager : FuiBaseSingleManager
{
    /// <summary>
    /// 界面对应脚本
    /// </summary>        
    private SUI_denglu_main m_Main;


    /// <summary>
    /// 回调正确
    /// </summary>
    private FairyGUI.EventCallback0 true_callback;

    /// <summary>
    /// 回调返回
    /// </summary>
    private FairyGUI.EventCallback0 returnback;

    private FairyGUI.GTextInput m_NameUI;

    /// <summary>
    /// 限制字符
    /// </summary>
    private int LimitCount = 20;

    /// <summary>
    /// 选择的头像id
    /// </summary>
    private int m_SelectHead = 1;

    /// <summary>
    /// 选择的国旗
    /// </summary>
    private int m_SelectCountry = 1;

    /// <summary>
    /// 整个界面的初始化工作
    /// </summary>
    public override void Init()
    {
        //界面实例化
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Denglu";
        m_mainView.componentName = "denglu_main";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();

        //设置界面显示优先级、并将本次界面管理器加入管理
        m_mainView.SetSortingOrder(3, true);
        m_Main = (SUI_denglu_main)m_mainView.ui;

        SetRoot();
    }

    /// <summary>
    /// Rebuilds both lists from NetConfigManager's photo and flag data each time Init with
    /// callbacks runs; each list needs at least one entry, since the first item of each is selected
    /// at the end.
    /// </summary>
    private void InitUI(){
        m_NameUI = m_Main.m_denglu_ban_01.m_font_04;
        m_Main.m_denglu_ban_01.m_denglu_button_01.onClick.Add(()=>{
            AudioManager.ButtonClick();
            RandomName();
        });
        RandomName();
        SUI_denglu_ban_02 UI_02 =  m_Main.m_denglu_ban_02;
        SUI_denglu_ban_03 UI_03 = m_Main.m_denglu_ban_03;
        SUI_denglu_ban_04 UI_04 = m_Main.m_denglu_ban_04;
        UI_03.draggable = false;
        m_Main.m_denglu_button_02.onClick.Add(Return_CallBack);
        m_Main.m_denglu_button_03.onClick.Add(LoginSuccess);
        UI_02.m_list_01.RemoveChildrenToPool();
        FairyGUI.GObject[] items_02 = UI_02.m_list_01.GetChildren();
        for (int i = 0; i < NetConfigManager._photoManager.datas.Count; i++){
            // The id is copied into a variable declared inside the loop, so each item's click
            // handler keeps its own id rather than the final loop value.
            int index = NetConfigManager._photoManager.datas[i].photo_id;
            SUI_denglu_tx Item = (SUI_denglu_tx)UI_02.m_list_01.AddItemFromPool("ui://let0ocjli3jf18");
            Item.m_zzq_tx.url = GameStringUrl.HeadByID(index);
            Item.onClick.Add(() =>
            {
                AudioManager.ButtonClick();
                OnChanged_Head(index);
            });
        }
        UI_03.m_list_01.RemoveChildrenToPool();
        for (int i = 0; i < NetConfigManager._flagManager.datas.Count; i++){
            int index = NetConfigManager._flagManager.datas[i].flag_id;
            SUI_denglu_flag Item = (SUI_denglu_flag)UI_03.m_list_01.AddItemFromPool("ui://let0ocjlk8t81e");
            Item.m_zzq_flag.url = GameStringUrl.CountryByID(index);
            Item.onClick.Add(() =>
            {
                AudioManager.ButtonClick();
                OnChanged_Country(index);
            });
        }
        // Selecting the first items only changes their look; it does not call OnChanged_Head or
        // OnChanged_Country, so until a tap the chosen head and flag stay at their default of 1.
        UI_02.m_list_01.GetChildAt(0).asButton.selected = true;
        UI_03.m_list_01.GetChildAt(0).asButton.selected = true;
    }

    /// <summary>
    /// 获取一个随机名字
    /// </summary>
    private void RandomName(){
        c_RandomName[] _EI = c_RandomName.GetList();
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // Length - 1; the list must not be empty.
        m_NameUI.text = _EI[UnityEngine.Random.Range(0,_EI.Length)].cn;
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Register_Name,"0",0,"0");
    }

    /// <summary>
    /// 选择了头像
    /// </summary>
    /// <param name="i"></param>
    private void OnChanged_Head(int i){
        Debug.Log(i);
        m_SelectHead = i;
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Register_Head,"0",0,"0");
    }

    /// <summary>
    /// 选择了国旗
    /// </summary>
    /// <param name="i"></param>
    private void OnChanged_Country(int i){
        Debug.Log(i);
        m_SelectCountry = i;
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Register_Country,"0",0,"0");
    }

    public void Init(FairyGUI.EventCallback0 _true, FairyGUI.EventCallback0 returnback)
    {
        this.true_callback = _true;
        this.returnback = returnback;
        InitUI();
    }

    public override void OnOpenPanel()
    {
        m_Main.m_denglu_button_02.m_font_02.text = GetString("button_2");
        m_Main.m_denglu_button_03.m_font_02.text = GetString("button_1");
        if (FuiFirstScreen.GetInstance() != null)
        {
            // Touched only when the first screen exists; OnClosePanel sets it back to 1.
            FuiFirstScreen.GetInstance().LoginButtonController(0);
        }
        base.OnOpenPanel();
    }
    /// <summary>
    /// 返回主界面
    /// </summary>
    public void Return_CallBack()
    {
        AudioManager.ButtonClick();
        OnClosePanel();
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Register_Return,"0",0,"0");
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public override void OnClosePanel()
    {
        if (FuiFirstScreen.GetInstance() != null)
        {
            FuiFirstScreen.GetInstance().LoginButtonController(1);

        }
        // Runs on every close, including after a successful registration through LoginCallBack,
        // not only on the back button.
        if (this.returnback != null)
            returnback();
        base.OnClosePanel();
    }

    /// <summary>
    /// 进游戏
    /// </summary>
    public void True_CallBack()
    {

    }

    /// <summary>
    /// 创建角色
    /// </summary>
    public void LoginSuccess()
    {
        AudioManager.ButtonClick();
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Register_True,"0",0,"0");
        // Checks run in this order and stop at the first failure: empty name, length, LimitString,
        // then NameShield. The last two share the same tip.
        if(m_NameUI.text == string.Empty || m_NameUI.text == null){
            FuiController.TipsPop("notice_12");
            return;
        }
        if(NameLengthError()){
            FuiController.TipsPop("notice_37");
            return;
        }
        if(NameError()){
            FuiController.TipsPop("notice_208");
            return;
        }
        if(NameShield()){
            FuiController.TipsPop("notice_208");
            return;
        }
        // The loading panel stays up until LoginCallBack closes it when the server answers.
        FuiController.OpenSLoading();
        GameGetDataManager.GetInstance().RegisterRole(m_NameUI.text,m_SelectHead.ToString(),m_SelectCountry.ToString());
    }

    private bool NameError()
    {
        return !GameCommon.LimitString(m_NameUI.text);
    }
    private bool NameLengthError()
    {
        // Counts bytes in Encoding.Default, not characters, against the limit of 20; a name of 21
        // ASCII letters gives 21 bytes and fails.
        if(Encoding.Default.GetByteCount(m_NameUI.text) > LimitCount){
            return true;
        }
        return false;
    }
    private bool NameShield(){
        return GameCommon.NameShield(m_NameUI.text);
    }

    /// <summary>
    /// 创建角色回调
    /// </summary>
    /// <param name="b"></param>
    /// <param name="message"></param>
    public void LoginCallBack(bool b,string message)
    {
        FuiController.CloseSLoading();
        // On failure the panel stays open, with the server message shown as the tip.
        if(b){
            OnClosePanel();
        }else{
            FuiController.TipsPop(message);
        }
    }

    public static bool checkRegistSuccess(string usename, string password, string surePass)
    {
        // Either string being empty shows one tip and returns false; otherwise it returns true
        // without other checks.
        if (usename.Length == 0 || password.Length == 0)
        {
            FuiController.TipsPop("notice_18");
            return false;
        }
        return true;
    }
}
