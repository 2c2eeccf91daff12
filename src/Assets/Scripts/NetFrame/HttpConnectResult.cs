namespace ZENDENOR.NetFrame
{
    public partial class HttpConnect
    {
        partial void HttpResult(string apiName, string text)
        {
            switch (apiName)
            {
                case "DeviceIDLogin":
                case "GoogleLogin":
                case "FacebookLogin":
                case "UsernameLogin":
                    LoginNetManager.GetInstance().EntryLogic(text);
                    break;
                case "UserRegister":
                    LoginNetManager.GetInstance().RegisterLoginLogic(text);
                    break;
                case "GetServerStatus":
                    GameAnnouncement.GetInstance().GetServerStaticCB(text);
                    break;
                case "SaveLevel":
                    int level_id;
                    int.TryParse(text, out level_id);
                    GameSceneNetManager.GetInstance().SaveLevelHttpCallback(level_id);
                    break;
            }
        }
    }
}
