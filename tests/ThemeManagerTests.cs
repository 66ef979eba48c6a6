/*
 * Tests that ThemeManager, used through its interface, reports exactly one theme named default.
 */
using Xunit;
using Zensaro.AnalysisApplication.Infrastructure;

namespace Zensaro.AnalysisApplication.Themes.Tests
{
    public class ThemeManagerTests
    {
        [Fact]
        public void GetThemesListsTheShippedTheme()
        {
            IThemeManager themes = new ThemeManager();

            // Assert.Equal compares the sequences item by item, so any added theme fails this.
            Assert.Equal(new[] { "default" }, themes.GetThemes());
        }
    }
}
