/*
 * Contract for setting tax system, item parameters and cashier Inn, closing a check, and
 * CheckMinVerDriver.
 */
using kkm.plugin.Bills;

namespace kkm.plugin.Abstract
{
	public interface IKkmFfd
	{
		void SetTaxSystem(int taxSysId);

		void CloseCheck(CloseCheckParams param);

		void SetItemParams(BillItemParams param);

		void SetCasierInn(string inn);

		void CheckMinVerDriver();
	}
}
