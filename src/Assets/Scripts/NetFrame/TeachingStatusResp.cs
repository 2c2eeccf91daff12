/*
 * Protocol 268435561 pair. The request writes teach_content as a length-prefixed UTF-8 string and
 * then the 32-bit teaching_id, and a null teach_content is sent as an empty string. The reply
 * reads one 32-bit step after the header.
 */
namespace ZENDENOR
{
    public class TeachingStatusReq : Request
    {
        private string teach_content;
        private int teaching_id;

        public TeachingStatusReq(string teach_content, int teaching_id)
        {
            this.teach_content = teach_content;
            this.teaching_id = teaching_id;
        }

        public override int GetProtocol()
        {
            return 268435561;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(teach_content);
            writer.WriteSInt32(teaching_id);
        }
    }
    public class TeachingStatusResp : Resp
    {
        public int step;

        public override int GetProtocol()
        {
            return 268435561;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            step = reader.ReadSInt32();
        }
    }
}
