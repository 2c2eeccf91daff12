/*
 * Request and response for protocol 268435586. The request sends two strings and two single bytes.
 * The response reads back one integer status after the base fields.
 */
namespace ZENDENOR
{
    public class UpdateLogoutDataReq : Request
    {
        private string uuid;
        private byte register_type;
        private byte platform;
        private string device_id;

        public UpdateLogoutDataReq(string uuid, byte register_type, byte platform, string device_id)
        {
            this.uuid = uuid;
            this.register_type = register_type;
            this.platform = platform;
            this.device_id = device_id;
        }

        public override int GetProtocol()
        {
            return 268435586;
        }

        /// <summary>
        /// Fields go out in the order string, byte, byte, string, after the base header. The bytes
        /// each take exactly one byte on the wire.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(uuid);
            writer.WriteByte(register_type);
            writer.WriteByte(platform);
            writer.WriteString16(device_id);
        }
    }
    public class UpdateLogoutDataResp : Resp
    {
        public int status;

        public override int GetProtocol()
        {
            return 268435586;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // Status is read as a raw signed integer and is not mapped to any enum here.
            status = reader.ReadSInt32();
        }
    }
}
