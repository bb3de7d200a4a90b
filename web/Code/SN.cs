using System;
using System.Web.UI;

namespace MyControl
{
    /// <summary>
    /// 验证码控件: Create() makes a new code and keeps it in the session; the control shows it.
    /// </summary>
    public class SN : Control
    {
        private static readonly Random random = new Random();

        private string Key
        {
            get { return "MyControl.SN." + ID; }
        }

        public void Create()
        {
            lock (random)
            {
                Page.Session[Key] = random.Next(1000, 10000).ToString();
            }
        }

        public bool CheckSN(string text)
        {
            object code = Page.Session[Key];
            return code != null && code.ToString() == text.Trim();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<span id=\"" + ClientID + "\">" + Page.Session[Key] + "</span>");
        }
    }
}
