/*
 * Request and response pair for protocol 268435493. The request carries the uid of the friend to
 * remove, and the response returns a status code plus a uid.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ZENDENOR
{
    public class DeleteFriendReq : Request
    {
        private long target_uid;

        public DeleteFriendReq(long target_uid)
        {
            this.target_uid = target_uid;
        }

        public override int GetProtocol()
        {
            return 268435493;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(target_uid);
        }
    }
    public class DeleteFriendResp : Resp
    {
        public int status;
        public long target_uid;

        public override int GetProtocol()
        {
            return 268435493;
        }

        /// <summary>
        /// Reads status before target_uid. This order must match what the server writes, or both
        /// fields are misread.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            target_uid = reader.ReadSInt64();
        }
    }
}
