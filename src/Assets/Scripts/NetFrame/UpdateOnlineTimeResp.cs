/*
 * Sends one string for protocol 268435576 and turns the one-integer reply into a success flag.
 */
namespace ZENDENOR
{
    public class UpdateOnlineTimeReq : Request
    {
        private string daily_online_time;

        public UpdateOnlineTimeReq(string daily_online_time)
        {
            this.daily_online_time = daily_online_time;
        }

        public override int GetProtocol()
        {
            return 268435576;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(daily_online_time);
        }
    }
    public class UpdateOnlineTimeResp : Resp
    {
        public bool isSuccessed;

        public override int GetProtocol()
        {
            return 268435576;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // Only 1 becomes true; 0, -1 or any other integer becomes false.
            isSuccessed = reader.ReadSInt32() == 1;
        }
    }
}
