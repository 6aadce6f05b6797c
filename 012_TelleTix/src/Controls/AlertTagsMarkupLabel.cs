namespace TelleTix.Controls
{
    /// <summary>
    /// An alert's text whose alert tags the platform's renderer parses (AlertTagsMarkupLabelRenderer).
    /// </summary>
    public class AlertTagsMarkupLabel : ParseableTextLabel
    {
    }
}
