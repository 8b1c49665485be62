using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using ZalviTra.WinForm.Ucontrol;

namespace ZalviTra.Tests
{
    public class ListTests
    {
        /// <summary>A left click on the middle of a row's cell, as the list receives it.</summary>
        static void Click(ucListViewPlus lv, int row, int column)
        {
            // Aim at the cell centre so the hit test lands in that column.
            Rectangle cell = lv.Items[row].SubItems[column].Bounds;
            var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // OnMouseClick is protected, so it is invoked by reflection to reach the list's own
            // handling as a real click would.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { e });
        }

        [Fact]
        public void RowsFinishThroughTheConverterAndDeleteKeepsTheOthersNumbered()
        {
            Ui.Run(() =>
            {
                var frm = Ui.StartMain();
                string dir = Path.Combine(Path.GetTempPath(), "ListTests");
                Directory.CreateDirectory(dir);
                try
                {
                    ucListViewPlus lv = frm.lviewFile;
                    var rows = new List<ItemInfomation>();
                    foreach (string name in new[] { "a.pdf", "b.pdf", "c.pdf" })
                    {
                        string file = Path.Combine(dir, name);
                        File.WriteAllText(file, "");
                        rows.Add(new ItemInfomation(file));
                        // The range column takes this text when the row is added, so it is set
                        // before AddFile.
                        lv.ConversionPageDefaultText = "all";
                        lv.AddFile(rows.Last());
                        // Finishing or deleting a row removes its key here, which the asserts
                        // below check.
                        frm.diclst.Add(file, false);
                    }
                    string pages = ZalviTra.bllBase.GetINI.Language_Load(ZalviTra.bllSkinForm.SkinWin7.LanguageGet(), "ListViewPlus.cs", "MSG_01");
                    Assert.Equal(new[] { "2", "b.pdf", pages, "all" }, Enumerable.Range(0, 4).Select(i => lv.Items[1].SubItems[i].Text));
                    Assert.Same(rows[1], lv.Items[1].Tag);
                    Assert.True(lv.IsAllFinished && lv.IsNoneConversion && !lv.IsHasListStart);

                    // b runs, c is paused: b keeps the list busy, c alone keeps it unfinished.
                    rows[1].Status = StatusType.Start;
                    rows[2].Status = StatusType.Pause;
                    lv.SetStausPV(1, 50);
                    Assert.Equal(50, rows[1].PersentValue);
                    Assert.Equal(1, lv.convertNum);
                    Assert.False(lv.IsAllFinished || lv.IsNoneConversion);

                    // At 100 the window shows the value and the converter finalises the row.
                    var conv = (ZalviTra.WinForm.Convert)FormatterServices.GetUninitializedObject(typeof(ZalviTra.WinForm.Convert));
                    lv.SetStausPV(1, 100);
                    conv.UpdateLstState(lv.Items[1], frm);
                    Assert.Equal(StatusType.Done, rows[1].Status);
                    Assert.False(frm.diclst.ContainsKey(rows[1].FileFullPath));
                    Assert.True(lv.IsNoneConversion);
                    // c is still paused, so the list is idle but not finished.
                    Assert.False(lv.IsAllFinished);

                    // With HasError set, reaching 100 ends in Error instead of Done. The pump lets
                    // the update land.
                    rows[2].HasError = true;
                    rows[2].Status = StatusType.Start;
                    conv.UpdateProcess(frm, lv.Items[2], 100);
                    Ui.Pump(300);
                    Assert.Equal(StatusType.Error, rows[2].Status);
                    Assert.True(lv.IsAllFinished);

                    // The delete button of the first row goes through the window's handler.
                    Click(lv, 0, 7);
                    Ui.Pump(200);
                    // The remaining rows are renumbered from 1.
                    Assert.Equal(new[] { "1", "2" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(new[] { rows[1], rows[2] }, lv.Items.Cast<ListViewItem>().Select(i => i.Tag));
                    Assert.False(frm.diclst.ContainsKey(rows[0].FileFullPath));
                }
                finally
                {
                    frm.Dispose();
                    Directory.Delete(dir, true);
                }
            });
        }

        [Fact]
        public void ClickOnStatusButtonRaisesStatusEventWithRowState()
        {
            Ui.Run(() =>
            {
                using (var form = new Form { Size = new Size(900, 300) })
                {
                    var lv = new ucListViewPlus { Dock = DockStyle.Fill, StatusWidth = 150 };
                    form.Controls.Add(lv);
                    lv.AddFile(new ItemInfomation(Path.Combine(Path.GetTempPath(), "a.pdf")));
                    lv.AddFile(new ItemInfomation(Path.Combine(Path.GetTempPath(), "b.pdf")));
                    ((ItemInfomation)lv.Items[1].Tag).Status = StatusType.Start;
                    form.Show();
                    // The pump lets handles and layout exist before cell bounds are read.
                    Ui.Pump(200);
                    var got = new List<string>();
                    lv.OnStatusButtonClicked += (i, s, f) => got.Add(i + " " + s + " " + f);
                    Click(lv, 0, 4);
                    Click(lv, 1, 4);
                    // The third argument is empty for both of these rows.
                    Assert.Equal(new[] { "0 Ready ", "1 Start " }, got);
                }
            });
        }
    }
}
