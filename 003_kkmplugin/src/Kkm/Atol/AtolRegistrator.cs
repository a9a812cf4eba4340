/*
 * Registers a bill on the Atol driver: a new document is opened, each item is loaded into driver
 * properties and committed by the subclass's RegCommand, then the check is closed. The driver
 * result is checked after every item and after closing.
 */
using System;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;
using kkm.plugin.Tools;
using FprnM1C;
using kkm.plugin.Controller;

namespace kkm.plugin.Kkm.Atol
{
    public abstract class AtolRegistrator : KkmRegistrator
    {
        protected abstract void RegCommand();

        protected IFprnM45 Driver {get { return ((AtolOnline)Model).Driver; }}

        protected AtolRegistrator(KkmModel model, SaleBill bill) : base(model, bill){}

        /// <summary>
        /// Upper bound on the department sent to the driver: a bill DepId of 20 is sent as 16, a
        /// DepId of 5 as 5.
        /// </summary>
        int MaxDepatmentKod = 16;

        protected override void AfterRegistration()
        {
            
        }

        protected override void BeforeRegistration()
        {
            
        }
 
        protected override void HandleRegistration()
        {
 
            Model.NewDocument();
 
            foreach (var item in Bill.Items)
            {
                Driver.Department = Bill.DepId > MaxDepatmentKod ? MaxDepatmentKod : Bill.DepId;
                Driver.Quantity = Convert.ToDouble(item.QttyRow);
                Driver.Price = item.EPrice;
                Driver.TextWrap = 2;
                Driver.Name = item.MedName;
                // Discount is reset for every item so an earlier item's discount is not carried
                // into the next one.
                Driver.DiscountType = 0; // Тип
                Driver.DiscountValue = 0; // Сумма
                if (item.DiscSum > 0)
                {
                    Driver.DiscountType = 0; // Тип Скидка
                    Driver.DiscountValue = item.DiscSum;// Сумма
                }
 
                Driver.TaxTypeNumber = Model.Option.Vat.GetVatId((decimal)item.Nds, Bill.IsVmn);
                RegCommand(); // Выполнить продажу
                Model.CheckResult(); // Проверить правильно ли все выполнилось
            }
            Driver.CloseCheck();
            Model.CheckResult();
        }
    }
}
