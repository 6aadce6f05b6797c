/*
 * A numeric slider field that snaps Value on each Changed event: within half a unit of Minimum or
 * Maximum it becomes that bound, otherwise the fractional part is cut off.
 */
using System;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(SliderFieldView))]
    public class SliderField : FormInputField<double>
    {
        private double minimum;
        private double maximum;
        public SliderField()
        {
            Changed += (object sender, System.EventArgs args) =>
            {
                var v = GetSliderValue();
                // Writing only when the snapped value differs means an already snapped value is
                // never reassigned.
                if (v != Value)
                {
                    Value = v;
                }
            };
        }

        public bool PlusMinusVisible { get; set; }

        double GetSliderValue()
        {
            var value = this.Value;

            if (value < this.Minimum + .5)
            {
                return this.Minimum;
            }

            if (value > this.Maximum - .5)
            {
                return this.Maximum;
            }

            // Example: with Minimum 0 and Maximum 10, 0.4 gives 0, 9.6 gives 10 and 3.7 gives 3,
            // since the cast truncates toward zero.
            return (int)value;
        }

        public double Minimum
        {
            get { return minimum; }
            set { SetProperty(ref minimum, value); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { SetProperty(ref maximum, value); }
        }

        private string _vt;
        public string ValueText
        {
            get { return _vt; }
            set { SetProperty(ref _vt, value); }
        }
    }
}
