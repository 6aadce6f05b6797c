/*
 * Computes the total to repay on a debt tender or credit line: the principal plus interest scaled
 * by rate and duration, with the interest rounded up to the cent.
 */
using IO.Swagger.Model;
using System;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsWmDebtDebtOfferExtensions
    {
        public static decimal GetAmountToReturn(this TalvoTorWebModelsWmDebtDebtTender item, decimal amount, int duration)
        {
            // Example: amount 33.333, Percent 10 and duration 30 give 33.333 × 3 = 99.999.
            // Math.Ceiling lifts that to 100.00, so 133.333 is returned, because the principal
            // itself is never rounded.
            decimal returnAmount = amount * (item.Percent * duration / 100);
            returnAmount = Math.Ceiling(returnAmount * 100) / 100;
            return amount + returnAmount;
        }

        public static decimal GetAmountToReturn(this TalvoTorWebModelsWmDebtCreditLine item, decimal amount, int duration)
        {
            decimal returnAmount = amount * (item.ReturnPercent * duration / 100);
            returnAmount = Math.Ceiling(returnAmount * 100) / 100;
            return amount + returnAmount;
        }
    }
}
