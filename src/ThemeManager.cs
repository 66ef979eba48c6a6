/*
 * Lists theme names found in the assembly's compiled WPF resources and applies a chosen theme's
 * ResourceDictionary to an application or a control. Both ApplyTheme overloads load the dictionary
 * through the shared helper and replace every merged dictionary with it; when nothing loads, the
 * existing resources are left untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using Zensaro.AnalysisApplication.Infrastructure;

namespace Zensaro.AnalysisApplication.Themes
{
    public class ThemeManager : IThemeManager
    {
        #region Implementation of IThemeManager

        public IList<string> GetThemes()
        {
            // Each folder's Theme.xaml is compiled into "Themes.g.resources" as "{folder}/theme.baml".
            const string suffix = "/theme.baml";
            string[] themes;
            using (ResourceSet resources = new ResourceSet(
                       typeof(ThemeManager).Assembly.GetManifestResourceStream("Themes.g.resources")))
            {
                // Keys ending in the suffix have it stripped, so "dark/theme.baml" yields "dark",
                // and other keys are dropped; ToArray runs inside the using block, before the
                // ResourceSet is disposed.
                themes = resources.Cast<DictionaryEntry>()
                                  .Select(entry => (string)entry.Key)
                                  .Where(key => key.EndsWith(suffix))
                                  .Select(key => key.Substring(0, key.Length - suffix.Length))
                                  .ToArray();
            }
            return themes.ToList();
        }

        public void ApplyTheme(Application app, string theme)
        {
            ResourceDictionary resource = GetThemeResourceDictionary(theme);

            if (resource == null) return;

            // Clearing first leaves only the new theme merged, so any other merged dictionaries
            // are removed as well.
            app.Resources.MergedDictionaries.Clear();
            app.Resources.MergedDictionaries.Add(resource);
        }

        public void ApplyTheme(ContentControl control, string theme)
        {
            ResourceDictionary resource = GetThemeResourceDictionary(theme);

            if (resource == null) return;

            control.Resources.MergedDictionaries.Clear();
            control.Resources.MergedDictionaries.Add(resource);
        }

        #endregion Implementation of IThemeManager

        #region Helpers

        private ResourceDictionary GetThemeResourceDictionary(string theme)
        {
            // A null theme returns null without loading anything. A loaded component that is not a
            // ResourceDictionary also yields null through the as cast.
            return theme == null
                ? null
                : Application.LoadComponent(
                          new Uri(String.Format("/Themes;component/{0}/Theme.xaml", theme), UriKind.Relative)) as
                  ResourceDictionary;
        }

        #endregion Helpers
    }
}
