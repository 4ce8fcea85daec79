// Stand-in for the maker's help panel control (namespace SysTools.Gadgets): it shows the text of
// the XML file that ContentsXMLPath names, one paragraph per element.
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SysTools.Gadgets
{
    public class CheatSheetHelp : UserControl
    {
        private readonly Label m_contents = new Label();
        private string m_contentsXMLPath;

        public CheatSheetHelp()
        {
            m_contents.Dock = DockStyle.Fill;
            m_contents.Padding = new Padding(6);
            m_contents.Font = new Font("Verdana", 8F);
            Controls.Add(m_contents);
        }

        public string ContentsXMLPath
        {
            get { return m_contentsXMLPath; }
            set
            {
                m_contentsXMLPath = value;
                using (FileStream stream = new FileStream(value, FileMode.Open, FileAccess.Read))
                {
                    XDocument document = XDocument.Load(stream);
                    m_contents.Text = string.Join("\n\n", document.Descendants()
                        .Select(e => string.Concat(e.Nodes().OfType<XText>().Select(t => t.Value)).Trim())
                        .Where(text => text.Length > 0));
                }
            }
        }
    }
}
