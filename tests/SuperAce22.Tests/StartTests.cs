using System.Collections.Generic;
using Common;
using Licensing;
using QlmLicenseLib;
using Xunit;

namespace SuperAce22.Tests
{
    public class StartTests
    {
        [Fact]
        public void AnUnlicensedStartIsRefusedWithTheServersMessage()
        {
            var told = new List<string>();
            var globals = new AppGlobals();
            var lm = new LicensingModel();
            var lic = new QlmLicense();

            Assert.False(MainForm.CheckLicence(lm, lic, () => "ABCD-1234", told.Add, globals));
            Assert.Equal(new[] { QlmLicense.RefusedMessage }, told);
            Assert.False(lm.WasActivated(lic));
            Assert.False(globals.HasLicenseForGrowth);
        }

        [Fact]
        public void AnEmptyKeyEndsTheStartWithoutTryingActivation()
        {
            var told = new List<string>();
            Assert.False(MainForm.CheckLicence(new LicensingModel(), new QlmLicense(), () => "", told.Add, new AppGlobals()));
            Assert.Empty(told);
        }
    }
}
