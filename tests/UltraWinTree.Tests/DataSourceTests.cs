using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace UltraWinTree.Tests
{
    /// <summary>The data table's virtual data source (Infragistics.Win.UltraWinDataSource) as DataTableView sets it up, read through standard data binding.</summary>
    [Collection("Forms")]
    public class DataSourceTests
    {
        private readonly UltraDataSource source = new UltraDataSource();
        private readonly List<string> requested = new List<string>();

        public DataSourceTests()
        {
            this.source.Band.Columns.Clear();
            this.source.Band.Columns.Add("Time", typeof(DateTime));
            this.source.Band.Columns.Add("Sensor1", typeof(string));
            this.source.Band.Columns.Add("Sensor2", typeof(string));
            this.source.Rows.SetCount(100000);
        }

        private void AnswerRequests(bool cache)
        {
            this.source.CellDataRequested += (sender, e) =>
            {
                this.requested.Add(e.Row.Index + "/" + e.Column.Key);
                e.Data = e.Column.Index == 0 ? (object)new DateTime(2020, 1, 1).AddMinutes(e.Row.Index) : e.Column.Key + "=" + e.Row.Index;
                e.CacheData = cache;
            };
        }

        private object Read(int row, int column)
        {
            IList list = ListBindingHelper.GetList(this.source) as IList;
            PropertyDescriptorCollection properties = ((ITypedList)list).GetItemProperties(null);
            return properties[column].GetValue(list[row]);
        }

        [Fact]
        public void OnlyTheCellsReadAreRequestedAndCachedCellsAreNotAskedAgain()
        {
            this.AnswerRequests(true);
            IList list = ListBindingHelper.GetList(this.source) as IList;
            Assert.Equal(100000, list.Count);
            Assert.Equal(new[] { "Time", "Sensor1", "Sensor2" }, NamesOf(((ITypedList)list).GetItemProperties(null)));
            Assert.Equal("Sensor2=99999", this.Read(99999, 2));
            Assert.Equal(new DateTime(2020, 1, 1, 0, 5, 0), this.Read(5, 0));
            Assert.Equal(new[] { "99999/Sensor2", "5/Time" }, this.requested);
            this.Read(99999, 2);
            Assert.Equal(2, this.requested.Count);
        }

        [Fact]
        public void UncachedCellsAreAskedAgainAndUnansweredCellsGiveTheDefault()
        {
            this.AnswerRequests(false);
            this.Read(1, 1);
            this.Read(1, 1);
            Assert.Equal(new[] { "1/Sensor1", "1/Sensor1" }, this.requested);
            UltraDataSource silent = new UltraDataSource();
            silent.Band.Columns.Add("Value", typeof(string)).DefaultValue = "-";
            silent.Rows.SetCount(1);
            Assert.Equal("-", silent.Rows[0].GetCellValue(0, true));
        }

        [Fact]
        public void SettingTheCountResetsTheBoundList()
        {
            List<ListChangedType> changes = new List<ListChangedType>();
            ((IBindingList)ListBindingHelper.GetList(this.source)).ListChanged += (sender, e) => changes.Add(e.ListChangedType);
            this.source.Rows.SetCount(10);
            Assert.Equal(10, this.source.Rows.Count);
            Assert.Equal(new[] { ListChangedType.Reset }, changes.ToArray());
        }

        [Fact]
        public void AGridBoundToTheSourceAsksOnlyForTheCellsItShows()
        {
            this.AnswerRequests(true);
            using (Form form = new Form { Width = 400, Height = 300 })
            {
                UltraGrid grid = new UltraGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.DataSource = this.source;
                grid.DataBind();
                Application.DoEvents();
                grid.Refresh();
                Application.DoEvents();
                Assert.Equal(100000, grid.Rows.Count);
                int shown = this.requested.Count;
                Assert.True(shown >= 3 && shown % 3 == 0 && shown < 3 * 100, "requests: " + shown);
                Assert.Contains("0/Sensor1", this.requested);
                grid.Refresh();
                Application.DoEvents();
                Assert.Equal(shown, this.requested.Count);
            }
        }

        private static string[] NamesOf(PropertyDescriptorCollection properties)
        {
            string[] names = new string[properties.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = properties[i].Name;
            return names;
        }
    }
}
