using System;
using kkm.plugin.Abstract;
using kkm.plugin.Kkm.Atol;

namespace kkm.plugin.Tools
{
	/// <summary>
	/// The model for a device code (KkmTypesEnum).
	/// </summary>
	public static class KkmModelFactory
	{
		/// <summary>
		/// The codes that have a model.
		/// </summary>
		public static readonly KkmTypesEnum[] Codes = { KkmTypesEnum.Atol };

		public static KkmModel Create(int code)
		{
			if (code == (int) KkmTypesEnum.Atol)
				return new AtolOnline();
			throw new ArgumentException($"Нет модели ККМ с кодом {code}");
		}
	}
}
