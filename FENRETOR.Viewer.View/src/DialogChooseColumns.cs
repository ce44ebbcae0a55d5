using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Lets the user move column captions between the list of shown and the list of hidden columns.
    /// </summary>
    public class DialogChooseColumns : Form
    {
        private ListBox listBoxShow;
        private ListBox listBoxHide;
        private Button buttonHide;
        private Button buttonShow;
        private Button buttonOk;
        private Button buttonCancel;

        public DialogChooseColumns()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The captions of the shown columns, in list order.
        /// </summary>
        public List<string> ShowList
        {
            get { return GetItems(this.listBoxShow); }
            set { SetItems(this.listBoxShow, value); }
        }

        /// <summary>
        /// The captions of the hidden columns, in list order.
        /// </summary>
        public List<string> HideList
        {
            get { return GetItems(this.listBoxHide); }
            set { SetItems(this.listBoxHide, value); }
        }

        private static List<string> GetItems(ListBox listBox)
        {
            List<string> items = new List<string>();
            foreach (object item in listBox.Items)
            {
                items.Add((string)item);
            }
            return items;
        }

        private static void SetItems(ListBox listBox, List<string> items)
        {
            listBox.Items.Clear();
            foreach (string item in items)
            {
                listBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Moves the selected captions from one list to the end of the other.
        /// </summary>
        private static void MoveSelected(ListBox from, ListBox to)
        {
            List<object> selected = new List<object>();
            foreach (object item in from.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (object item in selected)
            {
                from.Items.Remove(item);
                to.Items.Add(item);
            }
        }

        private void OnButtonHideClicked(object sender, EventArgs e)
        {
            MoveSelected(this.listBoxShow, this.listBoxHide);
        }

        private void OnButtonShowClicked(object sender, EventArgs e)
        {
            MoveSelected(this.listBoxHide, this.listBoxShow);
        }

        private void InitializeComponent()
        {
            this.listBoxShow = new ListBox();
            this.listBoxHide = new ListBox();
            this.buttonHide = new Button();
            this.buttonShow = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.listBoxShow.Location = new Point(12, 12);
            this.listBoxShow.Size = new Size(200, 264);
            this.listBoxShow.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxShow.Name = "listBoxShow";
            this.listBoxShow.DoubleClick += new EventHandler(this.OnButtonHideClicked);

            this.buttonHide.Location = new Point(222, 110);
            this.buttonHide.Size = new Size(40, 25);
            this.buttonHide.Text = ">";
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.Click += new EventHandler(this.OnButtonHideClicked);

            this.buttonShow.Location = new Point(222, 145);
            this.buttonShow.Size = new Size(40, 25);
            this.buttonShow.Text = "<";
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Click += new EventHandler(this.OnButtonShowClicked);

            this.listBoxHide.Location = new Point(272, 12);
            this.listBoxHide.Size = new Size(200, 264);
            this.listBoxHide.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxHide.Name = "listBoxHide";
            this.listBoxHide.DoubleClick += new EventHandler(this.OnButtonShowClicked);

            this.buttonOk.DialogResult = DialogResult.OK;

            this.AcceptButton = this.buttonOk;
            this.Controls.Add(this.listBoxShow);
            this.Controls.Add(this.buttonHide);
            this.Controls.Add(this.buttonShow);
            this.Controls.Add(this.listBoxHide);
            ViewGlobals.LayOutFixedDialog(this, new Size(484, 325), this.buttonOk, this.buttonCancel);
            this.Text = ResourceMenu.SetupColumns;
            this.Name = "DialogChooseColumns";
            this.ResumeLayout(false);
        }
    }
}
