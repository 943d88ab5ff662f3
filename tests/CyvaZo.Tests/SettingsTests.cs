using System;
using CyvaZo.Properties;
using Xunit;

namespace CyvaZo.Tests
{
    /// <summary>
    /// A new Settings instance reads what is stored for the user, as the next run of the program does.
    /// Each test starts with nothing stored, whatever an earlier run saved.
    /// </summary>
    public class SettingsTests
    {
        public SettingsTests()
        {
            // Mono's provider resets only the values it has loaded, so load them before Reset.
            Assert.NotNull(Settings.Default.name);
            Settings.Default.Reset();
        }

        [Fact]
        public void Defaults_are_empty_text_and_0()
        {
            Settings next = new Settings();
            Assert.Equal("", next.logoFileName);
            Assert.Equal("", next.saveReportFileName);
            Assert.Equal("", next.saveLogFileName);
            Assert.Equal("", next.name);
            Assert.Equal("", next.address);
            Assert.Equal("", next.SaveTestsDirectory);
            Assert.Equal("", next.ReportDirectory);
            Assert.Equal("", next.logoDirectory);
            Assert.Equal(0, next.fixedPeriod);
        }

        [Fact]
        public void A_value_lasts_to_the_next_run_only_after_Save()
        {
            string company = "Company " + Guid.NewGuid();
            Settings.Default.name = company;
            Settings.Default.fixedPeriod = 7;
            Assert.Equal("", new Settings().name);

            Settings.Default.Save();
            Settings next = new Settings();
            Assert.Equal(company, next.name);
            Assert.Equal(7, next.fixedPeriod);
        }
    }
}
