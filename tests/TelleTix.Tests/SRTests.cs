using Resx;
using Xunit;

namespace TelleTix.Tests
{
    public class SRTests
    {
        [Fact]
        public void Texts_come_from_the_embedded_resources_and_templates_take_their_callers_arguments()
        {
            Assert.Equal("Cancel", SR.Alert_Confirm_Cancel);
            // Settings/Parts/Interface builds this key from the theme's name.
            Assert.Equal("Dark", SR.ResourceManager.GetString("Settings_Main_Theme_Dark", SR.Culture));
            // FormalPassport/Passport formats the step label with two numbers.
            Assert.Equal("Step 3 of 3", string.Format(SR.FormalPassport_Index_StepOf, 3, 3));
        }
    }
}
