/*
 * Fills the shift state by switching the driver to mode 1, then querying status, the cash sum and,
 * for an open shift, register 11.
 */
using kkm.plugin.Abstract;
using FprnM1C;

namespace kkm.plugin.Kkm.Atol
{
    public class AtolOnlineState : KkmState
    {
        IFprnM45 Driver { get { return ((AtolOnline)Model).Driver; } }
        public AtolOnlineState(KkmModel model): base(model){}

        public override void ReadKkmState()
        {
            Driver.Mode = 1;
            Driver.SetMode();
            Driver.GetStatus();
            IsSmenaOpen = Driver.SessionOpened;
            TotalSmena = Driver.Session;
            CheckNumber = Driver.CheckNumber;
            Driver.GetSumm();
            // Summ is copied here first because the register read below overwrites the same Summ;
            // SumItog stays 0 when no shift is open.
            SumKassa = Driver.Summ;
            SumItog = 0;
            if (IsSmenaOpen == true)
            {
                Driver.TypeClose = 0;
                Driver.RegisterNumber = 11;
                Driver.GetRegister();
                SumItog = Driver.Summ;
            }
        }
    }
}
