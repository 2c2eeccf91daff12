/*
 * Fetches role data over protocol 268435476, either for the local player or for another uid. The
 * response returns the data as JSON plus a flag saying whether it was the player's own.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class DownloadRoleDataReq : Request
    {
        private int isSelf;
        private long targetUID;

        /// <summary>
        /// Stores the bool as 1 or 0 for the wire format. targetUID is kept in both cases, but
        /// Serialize sends it only when the flag is 0.
        /// </summary>
        public DownloadRoleDataReq(bool isSelf, long targetUID)
        {
            if (isSelf == true)
            {
                this.isSelf = 1;
                this.targetUID = targetUID;
            }
            else
            {
                this.isSelf = 0;
                this.targetUID = targetUID;
            }
            
        }

        
        
        public override int GetProtocol()
        {
            return 268435476;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(isSelf);
            // Example: new DownloadRoleDataReq(true, 42) writes only the flag 1, while (false, 42)
            // writes 0 followed by 42.
            if (isSelf != 1)
            {
                writer.WriteSInt64(targetUID);
            }
           
        }
    }
    public class DownloadRoleDataResp : Resp
    {
        public string jsonString;
        public bool isSelf;
        public override int GetProtocol()
        {
            return 268435476;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            jsonString = reader.ReadString16();
            // Only the value 1 maps to true; 0 or any other number maps to false.
            isSelf = reader.ReadSInt32()==1?true:false;
         
        } 
    }
}
