/*
 * Turns a merchant payment detail item into a read-only form field, chosen by its Type string.
 */
using System;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;

namespace TelleTix.Extensions
{
    public static class WmMerchantPaymentExtensions
    {
        public static TextDisplayField GetField(this TalvoTorWebModelsWmMerchantPaymentDetailsItemModel item)
        {
            switch (item.Type)
            {
                case "WMID":
                    // A WMID shows its value next to an icon that ImageExtensions.GetCorrIcon
                    // derives from that value.
                    return new ImageReadonlyTextField
                    {
                        Label = item.Name,
                        Source = ImageExtensions.GetCorrIcon(item.Value),
                        Value = item.Value
                    };

                // Amount and fee both use the negative-amount text color.
                case "amount":
                case "fee":
                    return new TextDisplayField
                    {
                        Label = item.Name,
                        TextColor = GuiHelper.Colors.NegativeAmountColor,
                        Value = $"{item.Value} {item.Suffix}".Trim()
                    };

                // Unknown or null types get a plain field. Trim drops the trailing space when
                // Suffix is null or empty, so a value of 5 with no suffix shows as "5".
                default:
                    return new TextDisplayField
                    {
                        Label = item.Name,
                        Value = $"{item.Value} {item.Suffix}".Trim()
                    };
            }
        }
    }
}
