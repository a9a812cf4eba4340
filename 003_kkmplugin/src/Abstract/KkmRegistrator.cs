/*
 * Subclasses supply the three registration steps for the model and bill given at construction, and
 * HandleCommand always runs them in order: before, main, then after.
 */
using kkm.plugin.Bills;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// Registers one bill on the device in three steps.
	/// </summary>
	public abstract class KkmRegistrator : IRegCommand
	{
		public KkmModel Model { get; }
		public SaleBill Bill { get; }

		protected KkmRegistrator(KkmModel model, SaleBill bill)
		{
			Model = model;
			Bill = bill;
		}

		protected abstract void BeforeRegistration();
		protected abstract void HandleRegistration();
		protected abstract void AfterRegistration();

		/// <summary>
		/// An exception from any step is not caught here, so the steps after it do not run.
		/// </summary>
		public void HandleCommand()
		{
			BeforeRegistration();
			HandleRegistration();
			AfterRegistration();
		}
	}
}
