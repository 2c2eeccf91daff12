/*
 * Sends the id of one task as a signed 32-bit integer. The reply carries a task group id, not the
 * task id itself.
 */
namespace ZENDENOR
{
    public class FinishGameTaskReq : Request
    {
        private int task_id;
        public FinishGameTaskReq(int task_id)
        {
            this.task_id = task_id;
        }

        public override int GetProtocol()
        {
            return 268435556;
        }

        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(task_id);
        }
    }
}
