/*
 * Asks to open a level by its local id, written as a signed 32-bit value after the base fields.
 */
namespace ZENDENOR
{
	public class OpenTheLevelReq : Request 
	{
        private int local_id;
        public OpenTheLevelReq(int local_id)
        {
            this.local_id = local_id;
        }
        public override int GetProtocol()
        {
            return protocol_openthelevel;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(local_id);
        }
    }
}
