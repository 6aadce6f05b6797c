/*
 * Builds one form field for each detail row the server sends with an app sign-in request, choosing
 * the control by the row's Type string. Identifier, amount, warning and alert rows each get their
 * own presentation, and any other type becomes plain accent-coloured text. After the switch,
 * fields that are label fields all get one enlarged text size.
 */
using global::IO.Swagger.Model;
using global::App.Core.Extensions;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using static TelleTix.GuiHelper;

namespace TelleTix.Extensions
{
    public static class AppAuthExtensions
    {
        public static FormFieldPart GetField(
            this TalvoTorWebModelsAppAuthAuthDetailsItemModel item)
        {
            // 10% above the form label size; for example, a label size of 14 gives 15.4. It is
            // used for the warning font and for every LabelField below.
            var size = Styling.FormLabelFontSize * 1.1;
            FormFieldPart f = null;
            switch (item.Type)
            {
                case "WMID":
                    {
                        f = new ImageReadonlyTextField
                        {
                            Label = item.Name,
                            Source = ImageExtensions.GetCorrIcon(item.Value),
                            Value = item.Value,
                            TextColor = Colors.Accent
                        };
                        break;
                    }
                case "amount":
                    {
                        // Value and Suffix are joined by a space and trimmed, so a row without a
                        // suffix leaves no trailing space.
                        f = new TextDisplayField
                        {
                            Label = item.Name,
                            TextColor = Colors.NegativeAmountColor,
                            Value = $"{item.Value} {item.Suffix}".Trim()
                        };
                        break;
                    }
                case "warning":
                    {
                        var color = Colors.NegativeAmountColor.ToHexNoAlpha();
                        // A non-empty name becomes a bold HTML heading in the negative-amount
                        // colour (hex without alpha), followed by two breaks. An empty name gives
                        // null, which interpolates as nothing, so only Value is shown.
                        var nameColor = string.IsNullOrEmpty(item.Name)
                            ? null
                            : $"<span style='color:{color}'><b>{item.Name}</b></span><br/><br/>";
                        f = new AlertHtmlTextOnlyField()
                        {
                            FontFamily = Styling.FontFamily,
                            TextColor = Colors.TextColor,
                            FontSize = size,
                            Label = $"{nameColor}{item.Value}"
                        };
                        break;
                    }
                
                case "alert":
                    {
                        // Name and value are separated by a blank line, and Trim removes that gap
                        // when one of them is empty.
                        f = new AlertTappableField
                        {
                            Value = $"{item.Name}\n\n{item.Value}".Trim()
                        };
                        break;
                    }
                default:
                {
                    f = new TextDisplayField
                    {
                        Label = item.Name,
                        Value = $"{item.Value} {item.Suffix}".Trim(),
                        TextColor = Colors.Accent
                    };
                }
                    break;
            }


            // Applies to whichever of the created fields derive from LabelField.
            if (f is LabelField l)
            {
                l.TextSize = size;
            }

            return f;
        }
    }
}
