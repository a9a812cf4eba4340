/*
 * COM-visible data for a put-sum or get-sum operation: amount, document date and user name.
 */
using System;
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("ED10CF68-8E86-45A8-867B-AB2C5DEF0D23")]
	public interface IGetPutSum
	{
		double Sum { get; set; }
		DateTime DateDoc { get; set; }
		string UserName { get; set; }
	}
}
