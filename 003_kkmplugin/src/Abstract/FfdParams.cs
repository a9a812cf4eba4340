namespace kkm.plugin.Abstract
{
	/// <summary>
	/// Parameters of IKkmFfd.CloseCheck; nothing calls IKkmFfd yet.
	/// </summary>
	public class CloseCheckParams
	{
	}

	/// <summary>
	/// Parameters of IKkmFfd.SetItemParams; nothing calls IKkmFfd yet.
	/// </summary>
	public class BillItemParams
	{
	}
}
