/*
 * Lets an ERPException be turned into a SapException with method syntax, erpException.Convert(),
 * by handing it to ErpExceptionToSapExceptionConverter.Convert.
 */
using fentaVel.SapConnection.Exceptions;
using ERPConnect;

namespace fentaVel.SapConnection.Helper
{
    public static class ErpExceptionToSapExceptionConverterExtension
    {
        public static SapException Convert(this ERPException erpException)
        {
            return ErpExceptionToSapExceptionConverter.Convert(erpException);
        }
    }
}
