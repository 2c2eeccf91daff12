/*
 * Sends a feedback string for protocol 268435569 and turns the one-integer reply into a bool.
 */
namespace ZENDENOR
{
    public class WriteFeedbackReq : Request
    {
        private string content;

        public WriteFeedbackReq(string content)
        {
            this.content = content;
        }

        public override int GetProtocol()
        {
            return 268435569;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(content);
        }
    }
    public class WriteFeedbackResp : Resp
    {
        public bool status;

        public override int GetProtocol()
        {
            return 268435569;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // Only 1 counts as success; any other integer sets status to false.
            status = reader.ReadSInt32() == 1;
        }
    }
}
