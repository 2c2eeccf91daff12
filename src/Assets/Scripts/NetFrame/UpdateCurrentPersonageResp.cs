/*
 * Protocol 268435540 pair. The request sends one 32-bit chapter_id after the base fields, and the
 * reply reads one 32-bit chapter_id back after the header.
 */
namespace ZENDENOR
{
    public class UpdateCurrentPersonageReq : Request
    {
        private int chapter_id;

        public UpdateCurrentPersonageReq(int chapter_id)
        {
            this.chapter_id = chapter_id;
        }

        public override int GetProtocol()
        {
            return 268435540;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(chapter_id);
        }
    }
    public class UpdateCurrentPersonageResp : Resp
    {
        public int chapter_id;

        public override int GetProtocol()
        {
            return 268435540;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // This value is whatever the reply carries and is not copied from the request.
            chapter_id = reader.ReadSInt32();
        }
    }
}
