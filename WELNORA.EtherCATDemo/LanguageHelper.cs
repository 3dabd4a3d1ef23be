/*
 * Translates the texts of a Windows Forms form from a SQLite table whose rows are keyed by dotted
 * control paths, and can also collect the texts it has no key for. ForeachAllControls loads that
 * table into static fields, sets the form title and then walks the control tree recursively. On
 * each level, GetSetSubControls picks a helper by the control's type for containers, grids, tree
 * views, combo boxes, menus and status strips. Each helper builds a key, queues the text through
 * UpdateDataTable and replaces the text when the column named by the language setting holds a
 * non-empty value. All state is static, so GetLanguageText returns an empty string until a walk
 * has loaded the table, and a later walk replaces what an earlier one loaded.
 */
using System;
using System.Windows.Forms;
using WELNORA.Controls;
using System.Data;
using WELNORA.Common;
using System.Linq;
using WELNORA.EtherCATDemo.Properties;

namespace WELNORA.EtherCATDemo
{
    public class LanguageHelper
    {
        /// <summary>
        /// Name of the form being walked; UpdateDataTable copies it into the form column of each
        /// queued row.
        /// </summary>
        static string formname = "";
        /// <summary>
        /// SQLite table that is read at the start of each walk and, when collecting is on, written
        /// back at the end.
        /// </summary>
        static string tablename = "LanguageTable";
        static bool UpdateEnable = false;//是否启用更新语言翻译表功能

        /// <summary>
        /// Receives the rows that UpdateDataTable queues during one walk; it gets its columns from
        /// the SQLite table and starts each walk empty.
        /// </summary>
        static DataTable dataTable = new DataTable();//更新客户自定义语言翻译表

        /// <summary>
        /// Full translation table, searched by its name column; each language is read from the
        /// column named by LanguageText.
        /// </summary>
        static DataTable LanguageTable = new DataTable();
        /// <summary>
        /// Replaced by Settings.Default.Language on each walk; the value must name a column of the
        /// table, or reading a found row throws.
        /// </summary>
        static string LanguageText = "textcn";//翻译当前所选列

        public static void ForeachAllControls(Form form)
        {

            LanguageText = Settings.Default.Language;
            formname = form.Name;
            // The table is read twice on purpose: this copy serves the lookups, and the next copy
            // is cleared to keep only its columns. Clearing this one would leave every lookup
            // without a match.
            LanguageTable = SqliteHelper.GetTableData(tablename);
            
            dataTable = SqliteHelper.GetTableData(tablename);
            dataTable.Clear();

            // The form's own key is its bare Name, such as "MainDialog"; children extend it, such
            // as "MainDialog.panel1.label1". Without a row for the form, the method returns before
            // any control is visited or anything is written back.
            string FindText = string.Format("name='{0}'", form.Name);//构建查询语句，获取当前窗体
            DataRow dataRow = LanguageTable.Select(FindText).FirstOrDefault();
            if(dataRow == null)
                return;

            
            if (form.Tag != null)
            {
                form.Text = dataRow[LanguageText].ToString();
            }
            else
            {
                form.Text = dataRow[LanguageText].ToString();
            }
            // The form's name becomes the prefix of every key below.
            GetSetSubControls(form.Controls, form.Name);

            // Stores only the rows queued during this walk, because dataTable was cleared above.
            if(UpdateEnable)
                SqliteHelper.ReplaceTableData("LanguageTable", dataTable);
        }

        /// <summary>
        /// This queues a row for a key that LanguageTable lacks, with the current text as textcn
        /// and an empty texten. It does nothing when collecting is off or the text is empty. The
        /// form column takes formname, the name of the form being walked.
        /// </summary>
        static void UpdateDataTable(string name, string text, Type type)
        {
            if (!UpdateEnable)
                return ;
            if (text == "")
                return; 
            // Only LanguageTable is searched, not dataTable, so a missing key met twice in one
            // walk is queued twice.
            string FindText = string.Format("name='{0}'", name);//构建查询语句
            DataRow row = LanguageTable.Select(FindText).FirstOrDefault();
            if (row == null)
            {
                row = dataTable.NewRow();
                row["name"] = name;
                row["textcn"] = text;
                row["texten"] = "";
                row["form"] = formname;
                // Type.ToString gives the full type name, for example
                // "System.Windows.Forms.Label".
                row["type"] = type.ToString();
                dataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// name is the dotted key of the parent, and each child's key adds its own Name. For
        /// example, "MainDialog.panel1" and "button1" give "MainDialog.panel1.button1".
        /// </summary>
        static void GetSetSubControls(Control.ControlCollection controls,string name)
        {
            try
            {
                foreach (Control sub1 in controls)
                {
                    string FindName = name + "." + sub1.Name;

                    // A ComboBox, or a type whose direct base is ComboBox, skips this text step;
                    // its item list is handled further down.
                    if (sub1.Text != "" && sub1.GetType() != typeof(ComboBox)&& sub1.GetType().BaseType != typeof(ComboBox))
                    {
                        UpdateDataTable(FindName, sub1.Text, sub1.GetType());
                        string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                        DataRow dataRow = LanguageTable.Select(FindText).FirstOrDefault();
                        // A missing or empty translation keeps the current text; the container
                        // recursion below still visits the children.
                        if (dataRow!=null && dataRow[LanguageText].ToString()!="")
                            sub1.Text = dataRow[LanguageText].ToString();
                    }

                    // Only the first matching branch runs. Most tests are exact type matches, so a
                    // subclass of Panel, GroupBox or TabControl is walked only when its direct
                    // base is UserControl, GroupBase or ControlBase.
                    if (sub1.GetType() == typeof(Panel))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(GroupBox))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(TabControl))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(TabPage))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(TableLayoutPanel))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(DataGridView))
                    {
                        // A plain DataGridView gets its headers and first-column cells translated
                        // in place.
                        GetSetHeaderCell1((DataGridView)sub1, FindName);
                    }
                    else if (sub1.GetType() == typeof(WELNORA.Controls.DataGridViewEx))
                    {
                        // A DataGridViewEx goes to GetSetHeaderCell, which writes into cells named
                        // ParamName and Option, so the grid needs those columns.
                        GetSetHeaderCell((DataGridView)sub1, FindName);
                    }
                    else if (sub1.GetType().BaseType == typeof(UserControl))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType().BaseType == typeof(GroupBase))
                    {
                        // Only StateGroup and StateGroup2 have their FlowLayout children walked.
                        GetSetGroupBaseControls((GroupBase)sub1, FindName);
                    }
                    else if (sub1.GetType().BaseType == typeof(ControlBase))
                    {
                        GetSetSubControls(sub1.Controls, FindName);
                    }
                    else if (sub1.GetType() == typeof(TreeView))
                    {
                        // Tree node keys are built from the EtherCATParam index in each node's
                        // Tag, not from the node names.
                        GetSetSubTreeViewControls((sub1 as TreeView).Nodes, FindName);
                    }
                    else if (sub1.GetType() == typeof(ComboBox))
                    {
                        GetSetComboBoxItems((ComboBox)sub1, FindName);
                    }
                    else if (sub1.GetType() == typeof(ComboBoxEx))
                    {
                        GetSetComboBoxExItems((ComboBoxEx)sub1, FindName);
                    }
                    else if (sub1.GetType() == typeof(MenuStrip))
                    {
                        GetSetSubMenuStripItem((MenuStrip)sub1, FindName);
                    }
                    else if (sub1.GetType() == typeof(StatusStrip))
                    {
                        GetSetSubToolStripItem((sub1 as StatusStrip).Items, FindName);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the walk of this collection only; a nested call catches its
                // own errors, so the enclosing level keeps going.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Visits two levels only: the root nodes and their direct children. A child is reached
        /// only when its parent has a row in the table.
        /// </summary>
        static void GetSetSubTreeViewControls(TreeNodeCollection TreeNodes, string name)
        {
            foreach (object subnode in TreeNodes)
            {
                TreeNode node = subnode as TreeNode;
                EtherCATParam entry = node.Tag as EtherCATParam;
                // A node without an EtherCATParam tag is skipped.
                if (entry == null)
                    continue;
                if (node.Text == "")
                    continue;
                // The index is written as four uppercase hex digits, and the trailing space is
                // part of the key. For example, Index 24640 gives name + ".(0x6040) ".
                string FindName = name + ".(0x" + entry.Index.ToString("X4") + ") ";
                UpdateDataTable(FindName, node.Text, node.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow row = LanguageTable.Select(FindText).FirstOrDefault();
                if (row != null)
                {
                    if (row[LanguageText].ToString() != "") node.Text = row[LanguageText].ToString();
                    foreach (TreeNode node1 in node.Nodes)
                    {
                        EtherCATParam entry1 = node1.Tag as EtherCATParam;
                        if (entry1 == null)
                            continue;
                        if (node1.Text == "")
                            continue;
                        // A child key extends the parent key, for example "X.(0x6040) .(0x0001) ".
                        string FindName1 = FindName + ".(0x" + entry1.Index.ToString("X4") + ") ";
                        UpdateDataTable(FindName1, node1.Text, node1.GetType());
                        string FindText1 = string.Format("name='{0}'", FindName1);//构建查询语句
                        DataRow row1 = LanguageTable.Select(FindText1).FirstOrDefault();
                        if (row1 != null && row1[LanguageText].ToString() != "")
                        {
                            node1.Text = row1[LanguageText].ToString();
                        }
                    }
                }
            }
        }

        static void GetSetGroupBaseControls(GroupBase groupBase, string name)
        {
            // Both matching types pass the group's own key on, so children are keyed under the
            // group's path.
            if (groupBase as WELNORA.Controls.StateGroup != null)
                GetSetSubControls(groupBase.FlowLayout.Controls, name);
            if (groupBase as WELNORA.Controls.StateGroup2 != null)
                GetSetSubControls(groupBase.FlowLayout.Controls, name);
        }

        /// <summary>
        /// All items are joined with '|' into one entry, so "Off" and "On" give "Off|On". The
        /// translation is split on '|' and set as DataSource, so it decides the number and order of
        /// items. An empty list joins to "", which UpdateDataTable ignores.
        /// </summary>
        static void GetSetComboBoxItems(ComboBox control, string name)
        {
            string[] strs = new string[control.Items.Count];
            for (int i = 0; i < control.Items.Count; i++)
            {
                strs[i] = control.Items[i].ToString();
            }
            UpdateDataTable(name, string.Join("|", strs), control.GetType());

            string FindText = string.Format("name='{0}'", name);//构建查询语句
            DataRow dataRow = LanguageTable.Select(FindText).FirstOrDefault();
            if (dataRow == null)
                return;
            string str = dataRow[LanguageText].ToString();
            if (str == "")
                return;
            string[] items = str.Split('|');
            control.DataSource = items;
        }

        /// <summary>
        /// Works the same way as GetSetComboBoxItems, joining the items with '|' and splitting the
        /// translation.
        /// </summary>
        static void GetSetComboBoxExItems(ComboBoxEx control, string name)
        {
            string[] strs = new string[control.Items.Count];
            for (int i = 0; i < control.Items.Count; i++)
            {
                strs[i] = control.Items[i].ToString();
            }
            UpdateDataTable(name, string.Join("|", strs), control.GetType());

            string FindText = string.Format("name='{0}'", name);//构建查询语句
            DataRow dataRow = LanguageTable.Select(FindText).FirstOrDefault();
            if (dataRow == null)
                return;
            string str = dataRow[LanguageText].ToString();
            if (str == "")
                return;
            string[] items = str.Split('|');

            // Modified is raised only while DataSource is assigned and lowered right after.
            control.Modified = true;
            control.DataSource = items;
            control.Modified = false;
        }

        /// <summary>
        /// Visits three menu levels, and a deeper level is reached only when its parent item has a
        /// row. Below the top level, empty texts are not skipped here, but UpdateDataTable still
        /// ignores them.
        /// </summary>
        static void GetSetSubMenuStripItem(MenuStrip menuItem, string name)
        {
            // Items that are not a ToolStripMenuItem, such as separators, are skipped at every level.
            foreach (ToolStripMenuItem item in menuItem.Items.OfType<ToolStripMenuItem>())
            {
                if (item.Text == "")
                { continue; }

                string FindName = name + "." + item.Name;
                UpdateDataTable(FindName, item.Text, item.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow != null)
                {
                    if (datarow[LanguageText].ToString() != "") item.Text = datarow[LanguageText].ToString();

                    foreach (object subitem1 in item.DropDownItems)
                    {
                        ToolStripMenuItem item1 = subitem1 as ToolStripMenuItem;
                        if (item1 == null)
                        { continue; }

                        // Keys chain the item names, for example
                        // "MainDialog.menuStrip1.File.Open".
                        string FindName1 = FindName + "." + item1.Name;
                        UpdateDataTable(FindName1, item1.Text, item1.GetType());
                        string FindText1 = string.Format("name='{0}'", FindName1);//构建查询语句
                        DataRow datarow1 = LanguageTable.Select(FindText1).FirstOrDefault();
                        if (datarow1 != null)
                        {
                            if (datarow1[LanguageText].ToString() != "") item1.Text = datarow1[LanguageText].ToString();

                            foreach (object subitem2 in item1.DropDownItems)
                            {
                                ToolStripMenuItem item2 = subitem2 as ToolStripMenuItem;
                                if (item2 == null)
                                { continue; }

                                string FindName2 = FindName1 + "." + item2.Name;
                                UpdateDataTable(FindName2, item2.Text, item2.GetType());
                                string FindText2 = string.Format("name='{0}'", FindName2);//构建查询语句
                                DataRow datarow2 = LanguageTable.Select(FindText2).FirstOrDefault();
                                if (datarow2 != null && datarow2[LanguageText].ToString() != "")
                                {
                                    item2.Text = datarow2[LanguageText].ToString();
                                }
                            }
                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Walks one level of any ToolStripItem type, so drop-downs under a status strip item are
        /// not visited.
        /// </summary>
        static void GetSetSubToolStripItem(ToolStripItemCollection Items, string name)
        {
            foreach (ToolStripItem item in Items)
            {
                if (item.Text == "")
                { continue; }

                string FindName = name + "." + item.Name;
                UpdateDataTable(FindName, item.Text, item.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow != null && datarow[LanguageText].ToString() != "")
                {
                    item.Text = datarow[LanguageText].ToString();
                }

            }
            return;
        }

        /// <summary>
        /// 修改DataGridView及其芯片DataGridViev1表头
        /// </summary>
        static void GetSetHeaderCell(DataGridView dataGridView, string name)
        {
            // Columns are keyed by their Name, such as "Form.grid.colValue". A column with an
            // empty Name is skipped even if its header has text.
            foreach (DataGridViewColumn item in dataGridView.Columns)
            {
                if (item.Name == "")
                    continue;
                string FindName = name+"."+ item.Name;
                // The visible HeaderText is queued as the source text.
                UpdateDataTable(FindName, item.HeaderText, item.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow!=null && datarow[LanguageText].ToString()!="")
                {
                    item.HeaderText = datarow[LanguageText].ToString();
                }
            }

            // Rows are keyed by their index, so row 3 gives "Form.grid.3". Cell 0 supplies the
            // source text, but the translation goes into the ParamName cell.
            foreach (DataGridViewRow item in dataGridView.Rows)
            {
                if (item.Cells[0].Value == null || item.Cells[0].Value.ToString() == "")
                    continue;
                string FindName = name + "."+ item.Index;
                UpdateDataTable(FindName, item.Cells[0].Value.ToString(), item.GetType());
                string FindText = string.Format("name='{0}'", FindName);
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow != null)
                {
                    if (datarow[LanguageText].ToString() != "") item.Cells["ParamName"].Value = datarow[LanguageText].ToString();

                    if (item.Cells["Option"].Value != null && item.Cells["Option"].Value.ToString() != "")
                    {
                        // The Option cell has its own key, such as "Form.grid.Options.3". It is
                        // checked only when the row's own key has a row in the table.
                        string FindName1 = name + ".Options." + item.Index;
                        UpdateDataTable(FindName1, item.Cells["Option"].Value.ToString(), item.GetType());
                        string FindText1 = string.Format("name='{0}'", FindName1);//构建查询语句
                        DataRow datarow1 = LanguageTable.Select(FindText1).FirstOrDefault();
                        if (datarow1 != null && datarow1[LanguageText].ToString() != "")
                        {
                            item.Cells["Option"].Value = datarow1[LanguageText].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 修改DataGridView芯片第一列
        /// </summary>
        static void GetSetHeaderCell1(DataGridView dataGridView, string name)
        {
            // Columns are handled the same way as in GetSetHeaderCell.
            foreach (DataGridViewColumn item in dataGridView.Columns)
            {
                if (item.Name == "")
                    continue;
                string FindName = name + "." +item.Name;
                UpdateDataTable(FindName, item.HeaderText, item.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow != null && datarow[LanguageText].ToString() != "")
                {
                    item.HeaderText = datarow[LanguageText].ToString();
                }
            }

            // Here the translation goes back into cell 0, the same cell that supplied the source
            // text.
            foreach (DataGridViewRow item in dataGridView.Rows)
            {
                if (item.Cells[0].Value == null || item.Cells[0].Value.ToString() == "")
                    continue;
                string FindName =  name +"." +item.Index;
                UpdateDataTable(FindName, item.Cells[0].Value.ToString(), item.GetType());
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                if (datarow != null && datarow[LanguageText].ToString() != "")
                {
                    item.Cells[0].Value = datarow[LanguageText].ToString();
                }
            }
        }

        /// <summary>
        /// Looks up "MainDialog.label." plus name, so "Connect" gives "MainDialog.label.Connect".
        /// The column comes straight from Settings.Default.Language.
        /// </summary>
        public static string GetLanguageText(string name)
        {
            try
            {
                string FindName = "MainDialog.label."+name;
                string FindText = string.Format("name='{0}'", FindName);//构建查询语句
                DataRow datarow = LanguageTable.Select(FindText).FirstOrDefault();
                // There is no fallback to another language; a missing row gives "", and so does a
                // found row whose column is empty.
                if (datarow == null)
                    return "";
                return datarow[Settings.Default.Language].ToString();
            }
            catch (Exception)
            {

                // A failed lookup, for example before any table has loaded or with an unknown
                // column, also gives "".
                return "";
            }
            

        }
    }
}
