/*
 * Maps a VAT rate to its KKM tax id, preloaded with rates 0, 10 and 18 and VatBezNds as ids 1 to
 * 4. Vat20 is not preloaded, and any rate not in the map throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace kkm.plugin.Abstract
{
	public class VatClass
	{
		private readonly Dictionary<decimal, int> _vat;

		public VatClass()
		{
			_vat = new Dictionary<decimal, int>
			{
				{ (int) VatEnum.Vat0, 1 },
				{ (int) VatEnum.Vat10, 2 },
				{ (int) VatEnum.Vat18, 3 },
				{ (int) VatEnum.VatBezNds, 4 }
			};
		}

		public void Clear()
		{
			_vat.Clear();
		}

		/// <summary>
		/// Adding a rate that is already mapped throws ArgumentException.
		/// </summary>
		public void Add(decimal valueVat, int id)
		{
			_vat.Add(valueVat, id);
		}

		public void Add(VatEnum valueVat, int id)
		{
			Add((int) valueVat, id);
		}
		
		public int GetVatId(decimal valueVat)
		{
			return _vat[valueVat];
		}
		/// <summary>
		/// With isVmn set the rate is ignored and the VatBezNds id is returned.
		/// </summary>
		public int GetVatId(decimal valueVat, bool isVmn) => isVmn ? GetBezNdsId() : GetVatId(valueVat);
		public int GetBezNdsId() => _vat[(int) VatEnum.VatBezNds];
	}
}
