/*
 * Groups child form parts so the group acts as one part. Enabling, validating, focusing and the
 * appearing, disappearing and detached calls are passed down to the children in list order.
 * Children are meant to be added with AddField, which gives each one a return command. That
 * command moves focus to the next empty child after it, or hands on to the group's own
 * ReturnCommand when none is left. The group's IsValid is refreshed only by Validate.
 */
using System.Collections.ObjectModel;
using System.Linq;
using TelleTix.Controls.Views;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models
{
    [InputViewTypeAttribite(typeof(CompositeFormPartView))]
    public class CompositeFormPart : FormPart
    {
        public ObservableCollection<FormPart> Fields { get; }

        private Thickness padding;
        private bool enabled;

        public Thickness Padding
        {
            get => padding;
            set => SetProperty(ref padding, value);
        }
        public override bool Enabled
        {
            get => enabled;
            set
            {
                // The null check is needed because the base constructor sets ReadOnly, which
                // reaches this setter before Fields has been created.
                if (Fields != null)
                {
                    foreach (FormPart f in Fields)
                    {
                        f.Enabled = value;
                    }
                }
                SetProperty(ref enabled, value);
            }
        }

        public CompositeFormPart()
        {
            Fields = new ObservableCollection<FormPart>();
        }

        public void AddField(FormPart f)
        {
            // On return, an invalid child keeps focus. A valid child passes focus forward, and the
            // group's own return command runs only when no later field takes focus.
            f.ReturnCommand = new Command(() =>
                                          {
                                              f.Validate();
                                              if (f.IsValid)
                                              {
                                                  if (!FocusFirstEmptyField(f))
                                                  {
                                                      ReturnCommand?.Execute(null);
                                                  }
                                              }
                                              else
                                              {
                                                  f.Focus();
                                              }
                                          });
            Fields.Add(f);
        }

        /// <summary>
        /// Only fields after f are tried, in list order. It returns false when f isn't in the list
        /// or when no later field takes focus.
        /// </summary>
        private bool FocusFirstEmptyField(FormPart f)
        {
            bool find = false;
            foreach (FormPart field in Fields)
            {
                if (f == field)
                {
                    find = true;
                    continue;
                }
                if (find)

                {
                    if (field.FocusIfEmpty())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        public override void Validate()
        {
            // Every child is validated, not only those up to the first failure, so each child's
            // IsValid is current before the group's value is computed.
            foreach (FormPart component in Fields)
            {
                component.Validate();
            }
            IsValid = Fields.All(it => it.IsValid);
        }

        public override bool FocusIfInvalid()
        {
            // Any stops at the first child that takes focus, so only the first invalid child gets
            // focus.
            return Fields.Any(field => field.FocusIfInvalid());
        }

        public override bool FocusIfEmpty()
        {
            // A hidden group never takes focus as an empty field.
            if (Visible)
            {
                return Fields.Any(field => field.FocusIfEmpty());
            }
            return false;
        }

        public override bool Focus()
        {
            return Fields.Any(field => field.Focus());
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            // ToList works on a copy, so a child changing Fields during the call doesn't break the
            // loop.
            Fields.ToList().ForEach(it =>it.OnAppearing());
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            Fields.ToList().ForEach(it =>it.OnDisappearing());
        }
        
        public override void OnDetached()
        {
            base.OnDisappearing();
            Fields.ToList().ForEach(it =>it.OnDetached());
        }
    }
}
