/*
 * Asks for the server configuration. No fields follow what the base Serialize writes.
 */
namespace ZENDENOR
{
	public class QueryServerConfigReq : Request 
	{
        public QueryServerConfigReq() 
        {
        }
        public override int GetProtocol()
        {
            return protocol_queryserverconfig;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
