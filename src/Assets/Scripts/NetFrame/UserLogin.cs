using System.Collections.Generic;
using System.Security.Cryptography;
using LitJson;
using UnityEngine;

namespace ZENDENOR
{
    public class UserLogin : MonoBehaviour
    {
        private static UserLogin instance;
        private string url = ConnectConfig.main_server_url;

        public static UserLogin GetInstance()
        {
            return instance;
        }
        private void Awake()
        {
            instance = this;
        }
        /// <summary>
        /// 游客登录
        /// </summary>
        public void TouristLogin()
        {
            string id = null;
#if UNITY_ANDROID
            id = SystemInfo.deviceUniqueIdentifier;
#endif
#if UNITY_IOS&&!UNITY_EDITOR
            id = UnityEngine.iOS.Device.vendorIdentifier;
#endif
            Dictionary<string, string> a = new Dictionary<string, string>();
            a.Add("DeviceID", id);
            HttpConnect.GetInstance().SendHttpResquest("DeviceIDLogin", a,HttpServerSelected.MAIN,true);
        }
        /// <summary>
        /// Google账号登录
        /// </summary>
        /// <param name="token"></param>
        public void GoogleLogin(string token)
        {
            Dictionary<string, string> a = new Dictionary<string, string>();
            a.Add("token", token);
            string id = null;
#if UNITY_ANDROID
            id = SystemInfo.deviceUniqueIdentifier;
#endif
#if UNITY_IOS && !UNITY_EDITOR
            id = UnityEngine.iOS.Device.vendorIdentifier;
#endif
            a.Add("device_id", id);
            HttpConnect.GetInstance().SendHttpResquest("GoogleLogin", a, HttpServerSelected.MAIN,true);
        }
        /// <summary>
        /// Facebook账号登录
        /// </summary>
        /// <param name="token"></param>
        public void FacebookLogin(string token)
        {
            Dictionary<string, string> a = new Dictionary<string, string>();
            a.Add("token", token);
            string id = null;
#if UNITY_ANDROID
            id = SystemInfo.deviceUniqueIdentifier;
#endif
#if UNITY_IOS && !UNITY_EDITOR
            id = UnityEngine.iOS.Device.vendorIdentifier;
#endif
            a.Add("device_id", id);
            HttpConnect.GetInstance().SendHttpResquest("FacebookLogin", a, HttpServerSelected.MAIN,true);
        }
        /// <summary>
        /// 普通登录-账号
        /// </summary>
        /// <param name="username"></param>
        public void UsernameLogin(string username,string password)
        {
            password = ConvertToMD5(password);
            Dictionary<string, string> a = new Dictionary<string, string>();
            a.Add("username", username);
            a.Add("password", password);
            HttpConnect.GetInstance().SendHttpResquest("UsernameLogin", a, HttpServerSelected.MAIN,true);
        }
        /// <summary>
        /// 普通登录-账号注册
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void RegisterUser(string username,string password,string email)
        {
            JsonData a = new JsonData();
            password = ConvertToMD5(password);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("username", username);
            dict.Add("password", password);
            dict.Add("email", email);
            string id = null;
#if UNITY_ANDROID
            id = SystemInfo.deviceUniqueIdentifier;
#endif
#if UNITY_IOS && !UNITY_EDITOR
            id = UnityEngine.iOS.Device.vendorIdentifier;
#endif
            dict.Add("deviceid", id);
            HttpConnect.GetInstance().SendHttpResquest("UserRegister", dict, HttpServerSelected.MAIN,true);
        }

        /// <summary>
        /// 转化为MD5加密的字符串
        /// </summary>
        public string ConvertToMD5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string pwdConvert = System.BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString)),4,8);
            pwdConvert = pwdConvert.Replace("-", "");

            return pwdConvert;
        }
    }
}
