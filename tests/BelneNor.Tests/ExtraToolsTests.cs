/*
 * One test turns on several extra tools on the Extra Tools tab, purges sample.dwg into another
 * folder and checks each effect in the saved file's text and in the side files. Applying extras is
 * switched off again in finally even if the run throws.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Models;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    public class ExtraToolsTests : BatchWindow
    {
        [Fact]
        public void BatchPurgeAppliesTheChosenExtraTools()
        {
            string dir = TestEnvironment.Drawings("sample.dwg", "site.dwg");
            string drawing = Path.Combine(dir, "sample.dwg");
            // The current layer is changed in the file text, so CLAYER=#10 in the saved copy shows
            // that the Layer 0 tool set it back.
            File.WriteAllText(drawing, File.ReadAllText(drawing).Replace("CLAYER=#10", "CLAYER=#11"));
            // Only .bak and .err are ticked in the delete list below, so sample.dwl must survive.
            foreach (string side in new[] { "sample.bak", "acad.err", "sample.dwl" })
                File.WriteAllText(Path.Combine(dir, side), "");
            string other = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            settingsTab.getRdSaveFldr().Checked = true;
            settingsTab.getTxtBoxSaveFldr().Text = other;

            tabExtraTools tools = main.getChildView<tabExtraTools>(enumTabNames.tabExtraTools);
            tools.getchkApplyExtra().Checked = true;
            try
            {
                tools.getchkUnits().Checked = true;
                // Meters shows up in the saved copy as INSUNITS=6.
                tools.getcmbDwgUnits().SelectedIndex = (int)UnitsValue.Meters;
                tools.getchkLayer0().Checked = true;
                tools.getchkChangeSpace().Checked = true;
                // Index 1 of the space list gives TILEMODE=0 in the saved copy.
                tools.getcmbChangeSpace().SelectedIndex = 1;
                tools.getchkZoom().Checked = true;
                tools.getchkSysVar().Checked = true;
                // Ticking LTSCALE leads to LTSCALE=10 in the saved copy.
                tools.getlstboxSysVar().Items.Cast<ListViewItem>().First(i => i.Text == "LTSCALE").Checked = true;
                tools.getchkDeleteFiles().Checked = true;
                for (int i = 0; i < tools.getchklstboxDeleteFiles().Items.Count; i++)
                    tools.getchklstboxDeleteFiles().SetItemChecked(i, i == (int)enumDeleteFiles.chkFileBak || i == (int)enumDeleteFiles.chkFileErr);

                Purge(drawing);
            }
            finally
            {
                tools.getchkApplyExtra().Checked = false;
            }

            string saved = File.ReadAllText(Path.Combine(other, "sample.dwg"));
            Assert.Contains("INSUNITS=6", saved);
            Assert.Contains("CLAYER=#10", saved);
            Assert.Contains("TILEMODE=0", saved);
            Assert.Contains("LTSCALE=10", saved);
            Assert.Contains("width=420; height=297; center=210,148.5", saved);
            Assert.False(File.Exists(Path.Combine(dir, "sample.bak")));
            Assert.False(File.Exists(Path.Combine(dir, "acad.err")));
            Assert.True(File.Exists(Path.Combine(dir, "sample.dwl")));
        }
    }
}
