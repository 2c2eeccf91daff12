   

/// <summary>
/// An empty RedeemType, plus the redeem row that Config_redeemManager keys by redeem_id.
/// </summary>
public class RedeemType
{
}

public class Config_redeem
{			
	public int redeem_id;
	
	public string redeem_info;
	
	public int start_time;
	
	public int end_time;
	
	public string redeem_award; 

	public int redeem_public; 

}
