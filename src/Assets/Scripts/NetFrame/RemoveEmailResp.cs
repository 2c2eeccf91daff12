/*
 * Request and response pair for protocol 19. The request writes the mail id after the base header.
 * The response reads nothing beyond the base header, so its arrival is the only result.
 */
using FairyGUI;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class RemoveEmailReq:Request
    {
        private long emailid;

        public RemoveEmailReq(long emailid)
        {
            this.emailid = emailid;
        }

        public override int GetProtocol()
        {
            return 19;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(emailid);
        }
    }
    public class RemoveEmailResp : Resp
    {
        public override int GetProtocol()
        {
            return 19;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
        }
    }
}
