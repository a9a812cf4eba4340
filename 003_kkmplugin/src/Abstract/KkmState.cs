/*
 * The device's state as last read. Each model's ReadKkmState fills the properties, and the public
 * setters allow that. Every value stays as it was until the next read.
 */
using System;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// The device's state as last read by ReadKkmState.
	/// </summary>
	public abstract class KkmState : IKkmState
	{
		/// <summary>
		/// The model this state is read from, fixed when the state is created.
		/// </summary>
		public KkmModel Model { get; }

		protected KkmState(KkmModel model)
		{
			Model = model;
		}

		public abstract void ReadKkmState();

		public bool IsKkmHasState { get; set; }
		public int CheckNumber { get; set; }
		public bool IsSmenaOpen { get; set; }
		public double SumItog { get; set; }
		public double SumKassa { get; set; }
		public int TotalSmena { get; set; }
		public int LastBillNum { get; set; }
		public string FiscalSign { get; set; }
		public DateTime LastBillDate { get; set; }
		public double LastBillSum { get; set; }
	}
}
