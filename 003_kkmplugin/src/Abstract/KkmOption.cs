using kkm.plugin.Controller;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// The device's details, receipt width and VAT map, read through the model.
	/// </summary>
	public abstract class KkmOption
	{
		public KkmModel Model { get; }
		public int WidthInChar { get; set; }
		public VatClass Vat { get; } = new VatClass();

		protected KkmOption(KkmModel model)
		{
			Model = model;
		}

		public IKkmParams KkmParams => GetKkmParams();

		/// <summary>
		/// Reads the width from the printer, then the VAT map.
		/// </summary>
		public void Read()
		{
			ReadDataFromPrinter();
			LoadNds();
		}

		protected abstract IKkmParams GetKkmParams();
		protected abstract void LoadNds();
		public abstract void ReadDataFromPrinter();
	}
}
