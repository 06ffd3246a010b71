// Stand-in for the host platform: the MDI main window whose menu opens the plug-in's screens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using LANDANEX.Framework.ApplicationContext;
using Npgsql;

namespace LANDANEX.Shell
{
    /// <summary>One row of t_pubmenu.</summary>
    internal class MenuEntry
    {
        public int MenuID;
        public string Caption, FormClass, UicClass, Para1, Para2;
        public bool IsMdi;

        public static List<MenuEntry> Load(NpgsqlConnection conn)
        {
            List<MenuEntry> list = new List<MenuEntry>();
            DataTable dt = Program.Select(conn, "select * from t_pubmenu order by orderno, menuid", null);
            foreach (DataRow r in dt.Rows)
            {
                list.Add(new MenuEntry
                {
                    MenuID = Convert.ToInt32(r["menuid"]),
                    Caption = r["caption"].ToString(),
                    FormClass = r["formclass"].ToString(),
                    UicClass = r.IsNull("uicclass") ? null : r["uicclass"].ToString(),
                    Para1 = r.IsNull("para1") ? null : r["para1"].ToString(),
                    Para2 = r.IsNull("para2") ? null : r["para2"].ToString(),
                    IsMdi = Convert.ToInt32(r["ismdi"]) != 0
                });
            }
            return list;
        }
    }

    internal class MainForm : Form
    {
        private readonly Dictionary<int, MenuEntry> entries = new Dictionary<int, MenuEntry>();

        // The areas of the 功能 menu: t_pubmenu numbers its rows by area, and a screen goes under the
        // last area that starts at or below its menu id (one submenu each, so the menu fits the screen).
        private static readonly int[] areaStarts = { 0, 10, 20, 30, 40, 50, 60, 70, 90, 100 };
        private static readonly string[] areaNames = { "基础设置", "账套", "科目", "凭证", "报表", "银行", "往来资金", "账簿", "支付数据", "年终" };

        public MainForm(List<MenuEntry> menus)
        {
            Text = "LANDANEX - " + BusinessParameters.AcctName;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 720);
            WindowState = FormWindowState.Maximized;

            MenuStrip bar = new MenuStrip();
            ToolStripMenuItem screens = new ToolStripMenuItem("功能(&F)");
            ToolStripMenuItem[] areas = new ToolStripMenuItem[areaStarts.Length];
            foreach (MenuEntry m in menus)
            {
                MenuEntry entry = m;
                entries[m.MenuID] = m;
                int a = areaStarts.Length - 1;
                while (a > 0 && areaStarts[a] > m.MenuID) a--;
                if (areas[a] == null) screens.DropDownItems.Add(areas[a] = new ToolStripMenuItem(areaNames[a]));
                areas[a].DropDownItems.Add(m.Caption, null, (s, e) => OpenScreen(entry));
            }
            screens.DropDownItems.Add(new ToolStripSeparator());
            screens.DropDownItems.Add("退出(&X)", null, (s, e) => Close());
            ToolStripMenuItem windows = new ToolStripMenuItem("窗口(&W)");
            bar.Items.Add(screens);
            bar.Items.Add(windows);
            bar.MdiWindowListItem = windows;
            MainMenuStrip = bar;

            StatusStrip status = new StatusStrip();
            status.Items.Add(string.Format("账套：{0}  用户：{1}  日期：{2:yyyy-MM-dd}",
                BusinessParameters.AcctName, BusinessParameters.UserName, BusinessParameters.UserLoginTime));
            Controls.Add(status);
            Controls.Add(bar);
        }

        public void OpenScreen(int menuId)
        {
            MenuEntry m;
            if (entries.TryGetValue(menuId, out m))
            {
                OpenScreen(m);
            }
            else
            {
                Program.ShowError(this, new ArgumentException("No menu " + menuId + " in t_pubmenu."));
            }
        }

        /// <summary>
        /// Creates the form, sets MdiParent (MDI rows), MenuID, Para1/Para2 when given (a controller may read
        /// them when Para4 builds it), Para4 = controller class, FormIdentity (MENU<id>) where the form has it,
        /// then calls its ShowForm hook.
        /// </summary>
        private void OpenScreen(MenuEntry m)
        {
            try
            {
                Type type = Program.PlugIn.GetType(m.FormClass, true);
                Form form = (Form)Activator.CreateInstance(type);
                if (m.IsMdi)
                {
                    form.MdiParent = this;
                }
                SetProperty(form, "MenuID", m.MenuID);
                if (m.Para1 != null)
                {
                    SetProperty(form, "Para1", m.Para1);
                }
                if (m.Para2 != null)
                {
                    SetProperty(form, "Para2", m.Para2);
                }
                if (m.UicClass != null)
                {
                    SetProperty(form, "Para4", m.UicClass);
                }
                PropertyInfo identity = type.GetProperty("FormIdentity");
                if (identity != null && identity.CanWrite)
                {
                    identity.SetValue(form, "MENU" + m.MenuID, null);
                }
                MethodInfo show = type.GetMethod("ShowForm", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
                if (show != null)
                {
                    show.Invoke(form, null);
                }
                else
                {
                    form.Show();
                }
            }
            catch (Exception ex)
            {
                Program.ShowError(this, ex);
            }
        }

        private static void SetProperty(object target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(target, value, null);
                    return;
                }
            }
            throw new MissingMemberException(target.GetType().FullName, name);
        }
    }
}
