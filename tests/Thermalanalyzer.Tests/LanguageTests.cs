using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Thermalanalyzer.Tests.FormHarness;

namespace Thermalanalyzer.Tests
{
    /// <summary>
    /// The language setting, chosen in the settings dialog, with the chart window open.
    /// </summary>
    [Collection("Form")]
    public class LanguageTests
    {
        /// <summary>
        /// Depth-first: the item itself, then each child in order; null when nothing in the subtree
        /// has the label.
        /// </summary>
        private static GridItem Find(GridItem item, string label)
        {
            return item.Label == label ? item : item.GridItems.Cast<GridItem>().Select(i => Find(i, label)).FirstOrDefault(i => i != null);
        }

        [Fact]
        public void Dialog_OffersTheFourLanguagesOnly()
        {
            Run(f =>
            {
                TypeConverter converter = null;
                Settings(f, grid =>
                {
                    GridItem root = grid.SelectedGridItem;
                    // Climb to the root so Find searches every category, not only the one holding
                    // the selected item.
                    while (root.Parent != null)
                    {
                        root = root.Parent;
                    }
                    converter = Find(root, "Language1").PropertyDescriptor.Converter;
                    return false;
                });
                // Order is checked too, since Assert.Equal compares the sequences item by item.
                Assert.Equal(new[] { "zh", "en", "zh-Hant", "es" }, converter.GetStandardValues().Cast<string>());
                Assert.True(converter.GetStandardValuesExclusive());
            });
        }

        [Fact]
        public void ChoosingALanguage_RelabelsBothWindows()
        {
            Run(f =>
            {
                PlanChartForm c = PlanChartTests.Open(f);
                try
                {
                    // English comes last, so the windows end in English even before the finally
                    // block runs.
                    foreach (string[] lang in new[]
                    {
                        new[] { "es", "Fuga de corriente alta", "Analizador térmico", "Ajustes", "Gráfico de temperatura" },
                        new[] { "zh", "大电流漏电", "热分析仪", "设置", "温度图表" },
                        new[] { "zh-Hant", "大電流漏電", "熱分析儀", "設定", "溫度圖表" },
                        new[] { "en", "Large Current Leakage", "Thermal Analyzer", "Settings", "Temperature Chart" },
                    })
                    {
                        Settings(f, grid =>
                        {
                            ((SettingObject)grid.SelectedObject).Language1 = lang[0];
                            return true;
                        });
                        Assert.Equal(lang.Skip(1), new[] { Get<Label>(f, "label_medium").Text, f.Text, Get<Label>(c, "label_but_sett").Text, c.Text });
                    }
                }
                finally
                {
                    // Puts English back for later tests in the collection even when an assertion
                    // fails.
                    Apply(f, s => s.Language1 = "en");
                }
            });
        }
    }
}
