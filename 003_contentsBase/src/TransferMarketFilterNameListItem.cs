/*
 * One autocomplete name row: clicking a non-empty label sends that name to NameFilter's
 * SetAutoCompleteName.
 */
using UnityEngine;

public class TransferMarketFilterNameListItem : MonoBehaviour
{
	public UILabel ItemNameLabel;
	
	public TransferMarketFilterName NameFilter;
	
	public void SetData(string Name)
	{
		ItemNameLabel.text = Name;
	}
	
	void OnClick()
	{
		if(ItemNameLabel.text.Length <= 0)
			return;
		
		NameFilter.SendMessage("SetAutoCompleteName", ItemNameLabel.text);
	}
}
