/*
 * Base class for outgoing messages: Serialize writes the protocol number as the header, and
 * subclasses can override GetProtocol and add their body after it. Send passes the message to the
 * socket helper.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 请求协议基类：消息头为协议号
    /// </summary>
    public class Request : NetProtocol
    {
        public virtual int GetProtocol()
        {
            return 0;
        }

        public virtual void Serialize(DataStream writer)
        {
            writer.WriteSInt32(GetProtocol());
        }

        public void Send()
        {
            NetFrame.SocketHelper.GetInstance().SendMessage(this);
        }
    }
}
