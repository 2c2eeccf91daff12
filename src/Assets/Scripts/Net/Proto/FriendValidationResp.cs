/*
 * Reads the reply to a friend validation: the base fields, then a status and the target uid.
 */
using UnityEngine;

namespace ZENDENOR
{
	public class FriendValidationResp : Resp 
	{
        public int status;
        public long targetuid;
        public string friend;
        public FriendValidationResp() { }
        public override int GetProtocol()
        {
            return protocol_friendvalidation;
        }
        public override void Deserialize(NetFrame.DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt32();
            targetuid = reader.ReadSInt64();
            // Only a status of 1 is followed by a friend string. For any other status nothing more
            // is read, and friend stays null.
            if (status == 1)
            {
                friend = reader.ReadString16();
            }
        }

    }
}
