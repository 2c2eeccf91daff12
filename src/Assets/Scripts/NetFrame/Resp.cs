/*
 * Base reply whose Deserialize stores the 32-bit header in protocol. Subclasses call it first,
 * then read their own fields in wire order.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 响应协议基类：消息头为协议号
    /// </summary>
    public class Resp : NetProtocol
    {
        public int protocol;

        public virtual int GetProtocol()
        {
            return protocol;
        }

        public virtual void Deserialize(DataStream reader)
        {
            protocol = reader.ReadSInt32();
        }
    }
}
