/*
 * Renders a CompositeFormPart by creating one child view for each contained form part. Each view
 * is chosen through InputViewTypeAttribite based on the part's runtime type, and it is bound to
 * that part. The whole layout is rebuilt from scratch when the binding context changes and
 * whenever the Fields collection raises CollectionChanged, rather than updating individual
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using TelleTix.Controls.Models;
using TelleTix.Core.Attributes;
using static TelleTix.GuiHelper;
using TelleTix.Controls.Models.DetailsFields;
using Xamarin.Forms;

namespace TelleTix.Controls.Views
{
    public class CompositeFormPartView : FieldViewBase
    {
        StackLayout formLayout;

        public CompositeFormPartView()
        {
            // Padding is bound to the context's Padding property rather than being set to a fixed
            // value.
            this.SetBinding(PaddingProperty, "Padding");
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Skipping a null context keeps the ViewModel getter from throwing while the view has
            // no context.
            if (BindingContext == null)
                return;

            UpdateFormFields();
            ViewModel.Fields.CollectionChanged += Fields_CollectionChanged;
        }
        

        void UpdateFormFields()
        {
            // Removing the previous layout first means only one set of field views stays on screen
            // after a rebuild.
            if (formLayout != null)
            {
                Children.Remove(formLayout);
            }
            formLayout = new StackLayout();
            formLayout.Spacing = Styling.FormFieldSpacing;
            CompositeFormPart cmpPart = ViewModel;
            List<View> viewsTocreate = new List<View>();
            foreach (FormPart field in cmpPart.Fields)
            {
                // The view type comes from the attribute lookup on the part's runtime type, so
                // each new kind of form part needs its own attribute.
                View v = InputViewTypeAttribite.CreateViewForField(field.GetType());

                v.BindingContext = field;
                viewsTocreate.Add(v);
            }
            foreach (View v in viewsTocreate)
            {
                formLayout.Children.Add(v);
            }
            Children.Add(formLayout);
        }

        void Fields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateFormFields();
        }

        CompositeFormPart ViewModel
        {
            get
            {
                var model = BindingContext as CompositeFormPart;
                if (model == null)
                {
                    // Any context that is not a CompositeFormPart fails here as soon as a rebuild
                    // or a subscription reads ViewModel.
                    throw new InvalidOperationException("BindingContext must be CompositeFormPart");
                }
                return model;
            }
        }
    }

}
