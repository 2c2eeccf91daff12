/*
 * Replies to a friend application. After the base header it writes the mail id as a signed 64-bit
 * value, the target uid through WriteString16, and the validation state as a signed 32-bit value.
 */
using UnityEngine;

namespace ZENDENOR
{
	public class FriendValidationReq : Request 
	{
        private long emailid;
        private long targetid;
        private int validationState;
        public FriendValidationReq(long emailid,long targetid,int validationState)
        {
            this.emailid = emailid;
            this.targetid = targetid;
            this.validationState = validationState;
        }
        public override int GetProtocol()
        {
            return protocol_friendvalidation;
        }
        public override void Serialize(NetFrame.DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt64(emailid);
            // The target uid goes out as decimal text, so 1200000000001 becomes "1200000000001",
            // while the mail id stays numeric.
            writer.WriteString16(targetid.ToString());
            writer.WriteSInt32(validationState);
        }
    }
}
