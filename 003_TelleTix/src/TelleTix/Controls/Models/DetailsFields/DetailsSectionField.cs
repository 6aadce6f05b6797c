/*
 * A details field model for a section heading; the optional title constructor argument becomes its
 * Label.
 */
namespace TelleTix.Controls.Models.DetailsFields
{
    public class DetailsSectionField : DetailsField
    {
        public DetailsSectionField()
        {
        }

        public DetailsSectionField(string title)
        {
            this.Label = title;
        }
    }
}
