/*
 * Label field whose text is a FormattedString and which carries a tap command plus text and
 * horizontal alignment. Both alignments start at Start, after the label defaults inherited from
 * LabelField.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(TappableLabelFieldView))]
    public class TappableLabelField : LabelField
    {
        public TappableLabelField ()
        {
            // Start alignment is applied after LabelField's constructor, so it is the default a
            // caller sees and can still change.
            TextAlignment = TextAlignment.Start;
            HorizontalAlignment = LayoutOptions.Start;
        }

        ICommand tapCommand;

        public ICommand TapCommand
        {
            get { return tapCommand; }
            set { SetProperty (ref tapCommand, value); }
        }

        /// <summary>
        /// This Value is a FormattedString, unlike the string Value of the input fields, so a view
        /// binds it as formatted text.
        /// </summary>
        protected FormattedString val;
        public FormattedString Value
        {
            get { return val; }
            set { SetProperty (ref val, value); }
        }

        protected TextAlignment ta;
        public TextAlignment TextAlignment
        {
            get { return ta; }
            set { SetProperty (ref ta, value); }
        }

        protected LayoutOptions ha;
        public LayoutOptions HorizontalAlignment
        {
            get { return ha; }
            set { SetProperty (ref ha, value); }
        }
    }
}
