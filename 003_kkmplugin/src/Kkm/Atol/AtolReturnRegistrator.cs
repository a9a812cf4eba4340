/*
 * Return variant of the Atol registrator: each bill item is committed with the driver's Return
 * command.
 */
using FprnM1C;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;

namespace kkm.plugin.Kkm.Atol
{
    public class AtolReturnRegistrator: AtolRegistrator
    {
        public AtolReturnRegistrator(KkmModel model, SaleBill bill): base(model, bill) { }

        protected override void RegCommand()
        {
            Driver.Return();
        }
    }
}
