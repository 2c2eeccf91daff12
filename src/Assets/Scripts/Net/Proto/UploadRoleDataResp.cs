/*
 * Reads the upload reply as two signed 32-bit integers after the base fields, type then status.
 * Reordering the reads would swap them.
 */
namespace ZENDENOR
{
    public class UploadRoleDataResp : Resp
    {
        public int type;
        public int status;
        public UploadRoleDataResp() { }

        public override int GetProtocol()
        {
            return 268435477;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            type = reader.ReadSInt32();
            status = reader.ReadSInt32();  
        }
    }
}
