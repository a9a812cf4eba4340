/*
 * Contract for a setup component whose only operation shows its view.
 */
namespace kkm.plugin.Abstract
{
	public interface ISetupController
	{
		void ShowView();
	}
}
