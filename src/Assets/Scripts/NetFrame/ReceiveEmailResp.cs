/*
 * Request and response pair for protocol 18. The request has only the base header, and the
 * response carries the mail as a JSON string.
 */
using FairyGUI;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class ReceiveEmailReq:Request
    {
        public override int GetProtocol()
        {
            return 18;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
    public class ReceiveEmailResp : Resp
    {
        public string jsonString;

        public override int GetProtocol()
        {
            return 18;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // A failed read is logged and then swallowed, and jsonString keeps whatever value it
            // had.
            try
            {
                jsonString = reader.ReadString16();
                
            }
            catch(System.Exception e)
            {
                Debug.Log(e);
            }
        }
    }
}
