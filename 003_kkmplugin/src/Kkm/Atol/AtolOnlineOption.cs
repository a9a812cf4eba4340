/*
 * Reads Atol printer settings through the driver owned by the AtolOnline model: the receipt line
 * width in characters, the device identity and version data, and the VAT rate mapping. A failed
 * register read becomes an exception carrying the driver's description and result code.
 */
using System;
using kkm.plugin.Abstract;
using kkm.plugin.Controller;
using FprnM1C;

namespace kkm.plugin.Kkm.Atol
{
    public class AtolOnlineOption : KkmOption
    {
        /// <summary>
        /// Драйвер
        /// </summary>
        private IFprnM45 Driver { get { return ((AtolOnline)Model).Driver; } }

        /// <summary>
        /// Сообщение об ошибке при работе с драйвером ККМ
        /// </summary>
        private string ErrorMessage { get { return string.Format("{0} ({1})", Driver.ResultDescription, Driver.ResultCode); } }

        /// <summary>
        /// Получить ширину чековой ленты
        /// </summary>
        /// <returns></returns>
        private int GetFontWidth()
        {
            // Register 24 is selected before GetRegister; a nonzero result throws, otherwise the
            // width is taken from RcpCharLineLength.
            Driver.RegisterNumber = 24;
            if (Driver.GetRegister() != 0) throw new Exception(ErrorMessage);
            return Driver.RcpCharLineLength;
        }

        protected override IKkmParams GetKkmParams()
        {
 
            // Both queries run before any property below is read, so the parameters come from the
            // device's current metrics and status.
            Driver.GetDeviceMetrics();
            Driver.GetStatus();
            
            return new KkmParams
            {
                IaModel = (int) KkmTypesEnum.Atol,
                DriverVersion = Driver.Version,
                Model = Driver.UModel,
                SerialNumber = Driver.SerialNumber,
                ModelName = Driver.UDescription,
                FrBuild = Driver.UBuild.ToString(),
                FrVersion = string.Format("{0}.{1}", Driver.UMajorVersion, Driver.UMinorVersion),
                IsFiskMode = Driver.Fiscal
            };
        }
        /// <summary>
        /// Since 1 January 2019 registers charge 20% in the tax register that charged 18%.
        /// </summary>
        protected override void LoadNds()
        {
            // Vat20 gets the driver tax id already held for Vat18, not an id of its own.
            Vat.Add(VatEnum.Vat20, Vat.GetVatId((int) VatEnum.Vat18));
        }

        public override void ReadDataFromPrinter()
        {
            WidthInChar = GetFontWidth();
            SetKkmParams();
        }

        private void SetKkmParams()
        {
        }
        public AtolOnlineOption(KkmModel model) : base(model)
        {

        }
    }
}
