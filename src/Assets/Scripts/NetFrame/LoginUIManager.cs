/*
 * Login screen controller built on Unity UI panels. Awake caches the login, register and
 * create-role panels and their input fields, and the button handlers show or hide panels and pass
 * checked input on. Login and registration go to UserLogin, which hashes the password and sends an
 * HTTP request; role creation goes to LoginNetManager.ConfirmCreatRole. A static instance is set
 * in Awake and returned by GetInstance.
 */
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;
namespace ZENDENOR
{
    public class LoginUIManager : MonoBehaviour
    {
        private static LoginUIManager instance;
        private Transform loginPanel;
        private InputField loginUsernameInput;
        private InputField loginPasswordInput;
        private Transform registerPanel;
        private InputField registerUsernameInput;
        private InputField registerPasswordInput;
        private InputField registerNotarizePasswordInput;
        private InputField registerEmailInput;
        private Transform creatRolePanel;
        private InputField creatNameInput;
        
        
        public static LoginUIManager GetInstance()
        {
            return instance;
        }

        private void Awake()
        {
            instance = this;
            InitLoginScene();
        }
        /// <summary>
        /// 初始化首次登录界面
        /// </summary>
        private void InitLoginScene()
        {
            // The child paths must exist exactly as written. If Find returns null, the chained
            // Find or GetComponent call throws, and the remaining fields stay unset.
            loginPanel = this.transform.Find("LoginPanel");
            loginUsernameInput = loginPanel.Find("BG/UsernameInput").GetComponent<InputField>();
            loginPasswordInput = loginPanel.Find("BG/PasswordInput").GetComponent<InputField>();
            
            registerPanel = this.transform.Find("RegisterPanel");
            registerUsernameInput = registerPanel.Find("BG/UsernameInput").GetComponent<InputField>();
            registerPasswordInput = registerPanel.Find("BG/PasswordInput").GetComponent<InputField>();
            registerNotarizePasswordInput = registerPanel.Find("BG/NotarizePasswordInput").GetComponent<InputField>();
            registerEmailInput = registerPanel.Find("BG/EmailInput").GetComponent<InputField>();

            creatRolePanel = this.transform.Find("CreatRolePanel");
            creatNameInput = creatRolePanel.Find("BG/NicknameInput").GetComponent<InputField>();
        }

        /// <summary>
        /// 按钮：游客登录
        /// </summary>
        public void OnTouristLoginButtonClick()
        {
            UserLogin.GetInstance().TouristLogin();
        }
        /// <summary>
        /// 按钮：打开创建角色
        /// </summary>
        public void OpenCreateRolePanel()
        {
            // Showing the create-role panel also hides the login panel.
            creatRolePanel.gameObject.SetActive(true);
            loginPanel.gameObject.SetActive(false);
        }
        
        #region 账户登录
        public void OnUsernameLoginButtonClick()
        {
            loginPanel.gameObject.SetActive(true);
        }

        public void OnLoginButtonClick()
        {
            // Both fields need at least six characters, and shorter input is ignored with no
            // message. For example, username "player" (6 characters) with password "abc123" (6)
            // passes, while "abcde" (5) does not.
            if (loginUsernameInput.text.Length > 5 && loginPasswordInput.text.Length > 5)
            {
                UserLogin.GetInstance().UsernameLogin(loginUsernameInput.text, loginPasswordInput.text);

            }
        }


        #endregion

        #region 账户注册
        public void OnRegisterButtonClick()
        {
            registerPanel.gameObject.SetActive(true);
        }
        public void OnCloseLoginPanelButtonClick()
        {
            loginPanel.gameObject.SetActive(false);
        }
        public void OnRegisterAndLoginButtonClick()
        {
            // Checks run in order: username length, then password length, then whether the
            // confirmation matches through CompareTo. Example: username "player1" with password
            // "abc" logs the short-password message even if the confirmation also differs. The
            // email field is not checked.
            if (registerUsernameInput.text.Length > 5 && registerPasswordInput.text.Length > 5 && registerPasswordInput.text.CompareTo(registerNotarizePasswordInput.text) == 0)
            {
                UserLogin.GetInstance().RegisterUser(registerUsernameInput.text, registerPasswordInput.text, registerEmailInput.text);
              
            }
            else if(registerUsernameInput.text.Length <= 5)
            {
                Debug.Log("您输入的账号太短！");
            }
            else if (registerPasswordInput.text.Length <= 5)
            {
                Debug.Log("您输入的密码太短！");
            }
            else
            {
                Debug.Log("您输入的密码不一致！");
            }
        }
        public void OnCloseRegisterPanelButtonClick()
        {
            registerPanel.gameObject.SetActive(false);
        }
        #endregion

        #region 创建角色

        public void OnConfirmCreatRoleButtonClick()
        {
            string nickname = creatNameInput.text;
            // Only the nickname comes from the player, and an empty one sends nothing. Head and
            // country are fixed values.
            if (nickname != null && nickname != string.Empty)
            {
                LoginNetManager.GetInstance().ConfirmCreatRole(nickname, "ui://", "china");
            }
        }
        #endregion
    }
}
