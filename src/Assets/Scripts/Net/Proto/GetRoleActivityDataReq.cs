/*
 * Defines DiskStatus, a copyable name and status pair, and the role activity request, which has no
 * payload beyond the base header.
 */
using System;

namespace ZENDENOR
{
    /// <summary>
    /// MemberwiseClone copies both fields. The copy shares a string, which cannot be changed in
    /// place, and holds its own int.
    /// </summary>
    public class DiskStatus : System.ICloneable
    {
        public string name;
        public int status;
        public DiskStatus() { }
        public DiskStatus(string name, int status)
        {
            this.name = name;
            this.status = status;
        }
        //必须实现IColnable接口
        public object Clone()
        {
            return this.MemberwiseClone();//创建的是浅表副本，如果需要深度复制，则需要另外开发代码
        }
    }
    public class GetRoleActivityDataReq : Request
    {
        public GetRoleActivityDataReq()
        {
        }

        public override int GetProtocol()
        {
            return 268435524;
        }
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
        }
    }
}
