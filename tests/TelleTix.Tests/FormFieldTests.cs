using System.Globalization;
using TelleTix.Controls.Models;
using TelleTix.Converters;
using TelleTix.Core.Attributes;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
	public class FormFieldTests
	{
		[InputViewTypeAttribite(typeof(Label))]
		private class LabelField : FormPart
		{
		}

		private class DerivedLabelField : LabelField
		{
		}

		private class OverriddenField : LabelField
		{
		}

		[Fact]
		public void A_field_gets_the_view_its_type_or_nearest_base_names_unless_overridden()
		{
			Assert.Equal(typeof(Label), InputViewTypeAttribite.GetViewType(typeof(DerivedLabelField)));

			InputViewTypeAttribite.AddOverride(typeof(OverriddenField), typeof(Entry));
			Assert.Equal(typeof(Entry), InputViewTypeAttribite.GetViewType(typeof(OverriddenField)));
			Assert.Equal(typeof(Label), InputViewTypeAttribite.GetViewType(typeof(LabelField)));
		}

		[Fact]
		public void Empty_labels_and_rows_of_a_form_collapse()
		{
			var notEmpty = InstancedValueConverter<NotEmptyConverter>.Instance;
			Assert.False((bool)notEmpty.Convert("", typeof(bool), null, CultureInfo.InvariantCulture));
			Assert.False((bool)notEmpty.Convert(null, typeof(bool), null, CultureInfo.InvariantCulture));
			Assert.True((bool)notEmpty.Convert("Amount", typeof(bool), null, CultureInfo.InvariantCulture));

			var row = InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance;
			Assert.Equal(0, ((GridLength)row.Convert("", typeof(GridLength), null, CultureInfo.InvariantCulture)).Value);
			Assert.True(((GridLength)row.Convert("Fee", typeof(GridLength), null, CultureInfo.InvariantCulture)).IsAuto);
		}
	}
}
