namespace kkm.plugin.Kkm.Aura3.Models
{
	/// <summary>
	/// Bases of the Aura3 requests and replies and their date and time fields; no Aura3 device is
	/// driven yet.
	/// </summary>
	public class BaseRequest
	{
	}

	public class BaseResponse
	{
	}

	public class DateBase
	{
	}

	public class TimeBase
	{
	}
}
