/*
 * Role creation over protocol 16. The request sends the role JSON built by
 * LoginNetManager.ConfirmCreatRole, and the response's deserialization performs the follow-up work
 * itself.
 */
using FairyGUI;
using UnityEngine;
namespace ZENDENOR
{
    public class CreatRoleReq:Request
    {

        private string jsonString;

        public CreatRoleReq(string jsonString)
        {
            this.jsonString = jsonString;
        }

        public override int GetProtocol()
        {
            return 16;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteString16(jsonString);
        }
    }
    public class CreatRoleResp:Resp
    {
        public int status;

        public override int GetProtocol()
        {
            return 16;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // Reads status, stores the creation time, writes a log entry, then saves status as the
            // role flag. LoginNetManager.Response afterwards checks that flag for 1.
            status = reader.ReadSInt32();
            RoleData.createTime = reader.ReadSInt64();
            LogRequestManager.GetInstace().CreateRoleLog();
            NetPlayerState.SetIsHasRole(status);
        }
    }
}
