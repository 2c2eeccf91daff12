namespace ZENDENOR.NetFrame
{
    public partial class SocketHelper
    {
        partial void RegisterProtocols()
        {
            RegisterResp.RegisterAll();
        }
    }
}
