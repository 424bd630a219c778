/*
 * Classifies an ERPConnect exception by its ABAP exception name into the matching SapException
 * subtype. The original is kept as the inner exception, so AbapException is filled from it.
 */
using fentaVel.SapConnection.Exceptions;
using ERPConnect;
using System;

namespace fentaVel.SapConnection.Helper
{
    public static class ErpExceptionToSapExceptionConverter
    {
        private const string RpyTableReadNotFound = "NOT_FOUND";
        private const string RfcFunctionTableReadNotFound = "TABLE_NOT_AVAILABLE";
        private const string RfcFunctionNotFound = "FU_NOT_FOUND";

        public static SapException Convert(ERPException erpException)
        {
            if (erpException == null)
            {
                throw new ArgumentException(nameof(erpException));
            }

            // Comparisons are exact and case-sensitive, and a null ABAPException matches none of
            // them and yields a plain SapException. FU_NOT_FOUND is checked first, and NOT_FOUND
            // and TABLE_NOT_AVAILABLE both mean a missing table.
            if (RfcFunctionNotFound.Equals(erpException.ABAPException))
            {
                return new SapRfcFunctionNotFoundException(erpException.Message, erpException);
            }

            if (RpyTableReadNotFound.Equals(erpException.ABAPException)
                || RfcFunctionTableReadNotFound.Equals(erpException.ABAPException))
            {
                return new SapTableNotFoundException(erpException.Message, erpException);
            }

            return new SapException(erpException.Message, erpException);
        }
    }
}
