/*
 * Reads the task data reply as one string after the base fields. The string is not parsed in this
 * class.
 */
namespace ZENDENOR
{
  public class GetPlayerTaskDataResp : Resp
  {
    public string json;

    public GetPlayerTaskDataResp() { }

    public override int GetProtocol()
    {
      return 268435568;
    }

    public override void Deserialize(DataStream reader)
    {
      base.Deserialize(reader);

      json = reader.ReadString16();
    }
  }
}
