/*
 * Base for the get-discount states: it captures the response message and title, and Handle
 * rewrites Message through ResponseMessageCreate. Subclasses therefore set their start text in the
 * constructor and call base.Handle before showing it.
 */
using brivarex.webapi.model;
using ia.interfaces.logger;

namespace brivarex.webapi.controller {
    public abstract class GetDiscountStateBase : ResponseState {
        protected GetDiscountController Context;

        protected GetDiscountStateBase(GetDiscountController context) :
            base(context.Response.message, context.Title) {
            Context = context;
        }

        public override void Handle() {
            Message = Context.ResponseMessageCreate(Message);
        }
    }
}
