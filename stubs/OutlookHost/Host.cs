// Stand-in for Outlook, the program that loads the add-in: it does the part of Outlook and of the
// VSTO loader (start the add-in, render its ribbon XML, explorer and inspector windows) and no more.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Tools.Outlook;
using OutlookFiler;

namespace OutlookHost
{
    /// <summary>Outlook's Application, the service provider handed to the add-in, and its IRibbonUI.</summary>
    public class Host : IServiceProvider
    {
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();
        private readonly object application;
        private object ribbon;
        private XElement customUI;

        private Host(string mailbox)
        {
            var session = new Session(mailbox);
            application = Interop.As("Application", this);
            Session = Interop.As("NameSpace", session);
            Explorer = new ExplorerWindow(this, session.Mails);
            ActiveWindowObject = Explorer;
        }

        public ThisAddIn AddIn { get; private set; }

        public ExplorerWindow Explorer { get; }

        /// <summary>The Explorer or the Inspector activated last.</summary>
        public object ActiveWindowObject { get; set; }

        public object Session { get; }

        public object ActiveExplorer() => Interop.As("Explorer", Explorer);

        public object ActiveWindow() => Interop.As(ActiveWindowObject is ExplorerWindow ? "Explorer" : "Inspector", ActiveWindowObject);

        public object GetService(Type serviceType) => serviceType == Interop.Interface("Application") ? application : null;

        /// <summary>Loads the add-in as Outlook does: start it, take its ribbon XML and hand it the ribbon.</summary>
        public static Host Start(string mailbox)
        {
            var host = new Host(mailbox);
            host.AddIn = new ThisAddIn(new OutlookFactory(), host);
            host.ribbon = host.AddIn.Connect(Interop.Interface("IRibbonExtensibility").GUID);
            // Outlook calls GetCustomUI once for each ribbon ID it shows, inspectors included;
            // this stub asks only for the explorer's XML and reuses it for inspectors.
            host.customUI = XElement.Parse((string)host.Call("GetCustomUI", "Microsoft.Outlook.Explorer"));
            host.Explorer.Controls.Add(host.NewGroup("TabMail"));
            host.Call((string)host.customUI.Attribute("onLoad"), Interop.As("IRibbonUI", host));
            return host;
        }

        public InspectorWindow OpenInspector(Mail mail)
        {
            var inspector = new InspectorWindow(this, mail);
            inspector.Controls.Add(NewGroup("TabReadMessage"));
            inspector.FormClosed += (s, e) =>
            {
                groups.RemoveAll(g => g.Parent == inspector);
                if (ActiveWindowObject == inspector) ActiveWindowObject = Explorer;
            };
            ActiveWindowObject = inspector;
            inspector.Show();
            return inspector;
        }

        public void InvalidateControl(string ControlID)
        {
            // Office re-reads an invalidated control's callbacks only when it next shows it; this
            // stub renders it at once and offers no Invalidate.
            foreach (var group in groups) group.Render(ControlID);
        }

        /// <summary>Calls a callback of the ribbon XML by its name, as Office does by late binding.</summary>
        public object Call(string callback, object argument)
        {
            return ribbon.GetType().GetMethod(callback).Invoke(ribbon, new[] { argument });
        }

        private RibbonGroup NewGroup(string tab)
        {
            XNamespace ns = customUI.Name.Namespace;
            // Only the first group of the tab is rendered, where Office shows every group.
            var group = new RibbonGroup(this, customUI.Descendants(ns + "tab").First(t => (string)t.Attribute("idMso") == tab).Element(ns + "group"));
            groups.Add(group);
            return group;
        }
    }

    /// <summary>The buttons of one ribbon group, rendered from the XML.</summary>
    public class RibbonGroup : FlowLayoutPanel
    {
        private readonly Host host;

        public RibbonGroup(Host host, XElement group)
        {
            this.host = host;
            Dock = DockStyle.Top;
            Height = 70;
            // Only button elements are rendered here; Office renders every control type.
            foreach (var element in group.Elements(group.Name.Namespace + "button"))
            {
                var button = new Button { Name = (string)element.Attribute("id"), Tag = element, Size = new Size(150, 60), TextImageRelation = TextImageRelation.ImageAboveText };
                button.Click += (s, e) =>
                {
                    // A click on a window's ribbon activates that window first.
                    host.ActiveWindowObject = FindForm();
                    host.Call((string)element.Attribute("onAction"), Interop.As("IRibbonControl", button.Name));
                    host.Explorer.ShowMails();
                };
                Controls.Add(button);
                Render(button.Name);
            }
        }

        /// <summary>Reads a control's label, visibility and image again.</summary>
        public void Render(string id)
        {
            var button = Controls[id] as Button;
            if (button == null) return;
            var element = (XElement)button.Tag;
            button.Text = (string)Get(element, "getLabel") ?? (string)element.Attribute("label");
            button.Visible = (bool?)Get(element, "getVisible") ?? true;
            button.Image = Get(element, "getImage") as Image;
        }

        private object Get(XElement element, string callback)
        {
            var name = (string)element.Attribute(callback);
            return name == null ? null : host.Call(name, Interop.As("IRibbonControl", (string)element.Attribute("id")));
        }
    }

    public class ExplorerWindow : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private Delegate selectionChange;

        public ExplorerWindow(Host host, IEnumerable<Mail> mails)
        {
            Text = "Outlook (Stand-in) - Posteingang";
            Size = new Size(900, 500);
            list.Columns.Add("Ordner", 300);
            list.Columns.Add("Absender", 200);
            list.Columns.Add("Datei", 300);
            foreach (var mail in mails) list.Items.Add(new ListViewItem(new string[3]) { Tag = mail });
            ShowMails();
            list.SelectedIndexChanged += (s, e) => selectionChange?.DynamicInvoke();
            list.DoubleClick += (s, e) => host.OpenInspector((Mail)list.SelectedItems[0].Tag);
            Activated += (s, e) => host.ActiveWindowObject = this;
            Controls.Add(list);
        }

        public ListView Mails => list;

        public object Selection => Interop.As("Selection", list.SelectedItems.Cast<ListViewItem>().Select(i => Interop.As("MailItem", i.Tag)).ToArray());

        public void add_SelectionChange(Delegate handler) => selectionChange = Delegate.Combine(selectionChange, handler);

        public void remove_SelectionChange(Delegate handler) => selectionChange = Delegate.Remove(selectionChange, handler);

        /// <summary>Shows where each mail is now; a mail whose file is gone leaves the list.</summary>
        public void ShowMails()
        {
            foreach (ListViewItem item in list.Items.Cast<ListViewItem>().ToList())
            {
                var mail = (Mail)item.Tag;
                if (!File.Exists(mail.File))
                {
                    item.Remove();
                    continue;
                }
                item.SubItems[0].Text = mail.FolderPath;
                item.SubItems[1].Text = mail.SenderEmailAddress;
                item.SubItems[2].Text = Path.GetFileName(mail.File);
            }
        }
    }

    public class InspectorWindow : Form
    {
        public InspectorWindow(Host host, Mail mail)
        {
            CurrentItem = Interop.As("MailItem", mail);
            Text = Path.GetFileName(mail.File) + " - Nachricht";
            Size = new Size(500, 300);
            Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = File.ReadAllText(mail.File) });
            Activated += (s, e) => host.ActiveWindowObject = this;
        }

        public object CurrentItem { get; }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(Host.Start(args[0]).Explorer);
        }
    }
}
