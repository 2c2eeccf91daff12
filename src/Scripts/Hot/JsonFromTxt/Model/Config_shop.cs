   

/// <summary>
/// One row of a shop config table: the goods, price, resource type, once-only key and refresh
/// settings, notice, count and icon.
/// </summary>
public class Config_shop
{			
	public int goods_id;
	
	public string goods_itemid;
	
	public int resourcetype;
	
	public string once_key;
	
	public int once_refreshday;
	
	public int once_refreshshow;
	
	public int shop_type;
	
	public string successed_notice;
	
	public int goods_price;
	
	public string goods_info;
	
	public int goods_num;
	
	public string item_icon; 

}
