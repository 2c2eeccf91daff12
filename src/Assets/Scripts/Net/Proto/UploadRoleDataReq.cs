/*
 * Uploads role data as a string followed by a load type written as a signed 32-bit integer.
 */
namespace ZENDENOR
{
    public class UploadRoleDataReq : Request
    {
        public int lrdt;
        public string roleDataString;
        public UploadRoleDataReq(string roleDataString, LoadRoleDataType lrdt)
        {
            this.roleDataString = roleDataString;
            // The enum is stored as its integer value, so Serialize writes it directly after the
            // string.
            this.lrdt = (int)lrdt;
        }
        public override int GetProtocol()
        {
            return 268435477;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(roleDataString);
            writer.WriteSInt32(lrdt);
        }
    }
}
