/// <summary>
/// Store entry that is immutable after construction. TextPrice is read at levels 0 to 2, while
/// Icons and Descriptions are read at levels 0 to 3, so those arrays need four entries.
/// </summary>
public class StoreItem
{
	public StoreItem(string name, int textPack, Enums.StoreItemType type, string[] icons, string[] descriptions, int[] textPrice, Enums.StoreItems item)
	{
		Name = name;
		TextPack = textPack;
		Type = type;
		Icons = icons;
		Descriptions = descriptions;
		TextPrice = textPrice;
		Item = item;
	}

	public string Name {get;private set;}
	public int TextPack {get;private set;}
	public Enums.StoreItemType Type {get;private set;}
	public string[] Icons {get;private set;}
	public string[] Descriptions {get;private set;}
	public int[] TextPrice {get;private set;}
	public Enums.StoreItems Item {get;private set;}
}
