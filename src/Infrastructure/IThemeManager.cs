/*
 * Contract for listing theme names and applying one by name to a whole application or a single
 * content control.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Zensaro.AnalysisApplication.Infrastructure
{
    public interface IThemeManager
    {
        IList<string> GetThemes();

        void ApplyTheme(Application app, string theme);

        void ApplyTheme(ContentControl control, string theme);
    }
}
