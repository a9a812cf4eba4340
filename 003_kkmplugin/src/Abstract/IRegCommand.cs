/*
 * Single-method contract for an object that carries out its command when invoked.
 */
using kkm.plugin.Bills;

namespace kkm.plugin.Abstract
{
	public interface IRegCommand
	{
		void HandleCommand();
	}
}
