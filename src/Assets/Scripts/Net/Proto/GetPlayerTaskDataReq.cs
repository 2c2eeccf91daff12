/*
 * Requests player task data with no payload beyond the base Request header.
 */
namespace ZENDENOR
{
  public class GetPlayerTaskDataReq : Request
  {
    public GetPlayerTaskDataReq() { }
    public override int GetProtocol()
    {
      return 268435568;
    }
    public override void Serialize(DataStream writer)
    {
      base.Serialize(writer);
    }
  }
}
