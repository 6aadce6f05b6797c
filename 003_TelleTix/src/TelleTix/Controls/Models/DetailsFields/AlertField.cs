/*
 * A details field model whose optional constructor argument becomes its Label.
 */
namespace TelleTix.Controls.Models.DetailsFields
{
    public class AlertField : DetailsField
    {
        public AlertField()
        {
        }

        public AlertField(string title)
        {
            this.Label = title;
        }
    }
}
