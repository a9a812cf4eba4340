/*
 * Sale variant of the Atol registrator: each bill item is committed with the driver's Registration
 * command.
 */
using FprnM1C;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;

namespace kkm.plugin.Kkm.Atol
{
    public class AtolSaleRegistrator: AtolRegistrator
    {
        public AtolSaleRegistrator(KkmModel model, SaleBill bill): base(model, bill) { }

        protected override void RegCommand()
        {
            Driver.Registration();
        }
    }
}
