/*
 * Builds a tab strip from plain Buttons along the top of the panel. Each title sits at the same
 * index in tabs as its page does in pages. AddTabPage adds both as child controls, hides the page
 * at Top 30 and lays out the titles again. No page shows until SetActiveTab runs, called either by
 * the caller or by a title's click. Each title's intended visibility is also copied into its Tag,
 * and LayoutTabs reads that copy.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DELStyles
{
    /// <summary>
    /// 选项卡容器：顶部为选项卡标题，下方为页面（页面距顶部30像素）
    /// </summary>
    public class DELTabControl : Panel
    {
        private ArrayList tabs = new ArrayList();//标题集合
        private ArrayList pages = new ArrayList();//页面集合

        /// <summary>
        /// 添加选项卡
        /// </summary>
        /// <param name="key">标识</param>
        /// <param name="text">标题</param>
        /// <param name="page">页面</param>
        /// <param name="isVisible">标题是否可见</param>
        /// <param name="isEnabled">标题是否可用</param>
        public void AddTabPage(string key, string text, Control page, bool isVisible, bool isEnabled)
        {
            Button tab = new Button();
            tab.Name = key;
            tab.Text = text;
            tab.FlatStyle = FlatStyle.Flat;
            tab.FlatAppearance.BorderColor = Color.FromArgb(183, 183, 183);
            tab.BackColor = Color.WhiteSmoke;
            tab.Size = new Size(70, 25);
            tab.TabStop = false;
            tab.Visible = isVisible;
            // LayoutTabs reads Tag rather than Visible, because Visible reads false for every
            // child while the panel itself is not shown.
            tab.Tag = isVisible;
            tab.Enabled = isEnabled;
            tab.Click += new EventHandler(tab_Click);
            tabs.Add(tab);
            pages.Add(page);
            page.Visible = false;
            page.Top = 30;
            this.Controls.Add(tab);
            this.Controls.Add(page);
            LayoutTabs();
        }

        /// <summary>
        /// 显示第index页
        /// </summary>
        public void SetActiveTab(int index)
        {
            // An index outside 0..Count-1 leaves the loop with nothing highlighted and then throws
            // at pages[index].
            for (int i = 0; i < tabs.Count; i++)
            {
                ((Button)tabs[i]).BackColor = i == index ? Color.White : Color.WhiteSmoke;
                ((Control)pages[i]).Visible = i == index;
            }
            ((Control)pages[index]).BringToFront();
        }

        /// <summary>
        /// 设置第index页标题是否可见
        /// </summary>
        public void SetTabPageVisible(bool visible, int index)
        {
            ((Button)tabs[index]).Visible = visible;
            ((Button)tabs[index]).Tag = visible;
            LayoutTabs();
        }

        private void tab_Click(object sender, EventArgs e)
        {
            SetActiveTab(tabs.IndexOf(sender));
        }

        //可见的标题从左到右排列
        private void LayoutTabs()
        {
            // Hidden titles are placed at the current position but don't advance it. With 70-wide
            // titles and the second one hidden, the first sits at 3 and both the second and third
            // sit at 75.
            int left = 3;
            foreach (Button tab in tabs)
            {
                tab.Location = new Point(left, 3);
                if ((bool)tab.Tag)
                    left += tab.Width + 2;
            }
        }
    }
}
