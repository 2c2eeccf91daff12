/*
 * Maps a protocol number to a reply factory and to a multicast handler. SocketHelper passes each
 * framed message to TryDeserialize, which peeks at the header to pick a factory, and then on the
 * main thread to Dispatch. A message with no registered factory is dropped.
 */
using System;
using System.Collections.Generic;

namespace ZENDENOR
{
    /// <summary>
    /// 协议管理：按协议号创建响应并分发给注册的代理
    /// </summary>
    public class ProtoManager
    {
        public delegate void responseDelegate(Resp resp);

        private static ProtoManager instance = new ProtoManager();
        private Dictionary<int, Func<Resp>> protocols = new Dictionary<int, Func<Resp>>();
        private Dictionary<int, responseDelegate> delegates = new Dictionary<int, responseDelegate>();

        public static ProtoManager Instance
        {
            get { return instance; }
        }

        public void AddProtocol<T>(int protocol) where T : Resp, new()
        {
            // Registering the same number again replaces the earlier factory.
            protocols[protocol] = delegate () { return new T(); };
        }

        public void AddRespDelegate(int protocol, responseDelegate d)
        {
            responseDelegate old;
            delegates.TryGetValue(protocol, out old);
            // A missing entry gives a null old, and null + d is just d. Adding the same handler
            // twice makes it run twice per reply.
            delegates[protocol] = old + d;
        }

        public void DelRespDelegate(int protocol, responseDelegate d)
        {
            responseDelegate old;
            if (delegates.TryGetValue(protocol, out old))
                delegates[protocol] = old - d;
        }

        /// <summary>
        /// 解析一条消息（消息头为协议号），未注册的协议返回 null
        /// </summary>
        public Resp TryDeserialize(byte[] buffer)
        {
            // The header is peeked through its own stream, and the reply then reads the buffer
            // from offset 0 so Resp.Deserialize consumes the header itself. A buffer shorter than
            // 4 bytes throws EndOfStreamException here.
            int protocol = new DataStream(buffer, true).ReadSInt32();
            Func<Resp> create;
            if (!protocols.TryGetValue(protocol, out create))
                return null;
            Resp resp = create();
            resp.Deserialize(new DataStream(buffer, true));
            return resp;
        }

        public void Dispatch(Resp resp)
        {
            responseDelegate d;
            // Keyed on the protocol read from the wire, not on GetProtocol.
            if (delegates.TryGetValue(resp.protocol, out d) && d != null)
                d(resp);
        }
    }
}
