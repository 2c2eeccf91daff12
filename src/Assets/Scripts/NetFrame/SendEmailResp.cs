/*
 * Sends a mail over protocol 17. The request writes a JSON body, the target uid and a type code,
 * in that order. The response returns a result code, the mail type and the target uid.
 */
using FairyGUI;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class SendEmailReq:Request
    {
        private string jsonData;
        private long target;
        private int type;

        public SendEmailReq(string jsonData, long target, int type)
        {
            this.jsonData = jsonData;
            this.target = target;
            this.type = type;
        }
        
        public override int GetProtocol()
        {
            return 17;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(jsonData);
            writer.WriteSInt64(target);
            writer.WriteSInt32(type);
        }
    }
    public class SendEmailResp : Resp
    {
        public EmailReturn status;
        public EmailType type;
        public long targetUID;

        public override int GetProtocol()
        {
            return 17;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // The ints are cast to EmailReturn and EmailType without any check, so an unknown
            // number from the server becomes an undefined enum value rather than an error. The
            // three reads must keep this order.
            status = (EmailReturn)reader.ReadSInt32();
            type = (EmailType)reader.ReadSInt32();
            targetUID = reader.ReadSInt64();
        }
    }
}
