/*
 * Reads the finish-task reply. It holds only a signed 32-bit task group id after the base fields,
 * with no separate status.
 */
namespace ZENDENOR
{
    public class FinishGameTaskResp : Resp
    {
        public int task_groupid;
        public FinishGameTaskResp() { }

        public override int GetProtocol()
        {
            return 268435556;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            task_groupid = reader.ReadSInt32();
        }
    }
}
