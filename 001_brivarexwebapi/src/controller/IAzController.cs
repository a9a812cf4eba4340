/*
 * Defines a dual COM interface, reachable by late binding and through its vtable, that takes
 * configuration, bill and purchase-confirmation objects and returns discount results as an
 * IBillResponse; its Guid and member order fix its binary identity for COM clients.
 */
using System;
using brivarex.webapi.model;
using System.Runtime.InteropServices;

namespace brivarex.webapi.controller
{
    [ComVisible(true)]
    [Guid("8C209F4C-4946-4330-865D-827D553BE2BA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAzController
    {
        void Init(IConfiguration configuration);

        void Final();

        /// <summary>
        /// Регистрация карты и/или обращения по карте
        /// </summary>
        void Register();

        IBillResponse GetDiscount(IBill bill);

        void ConfirmPurchase(IConfirmPurchase confirm);

        bool ShowConfig(IConfiguration configuration);

    }
}
