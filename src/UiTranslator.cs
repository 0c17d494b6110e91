using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Loads a language XML file into maps from name to text, keyed in lower case. It then applies
/// those texts to Windows Forms controls and menus.
/// </summary>
public sealed class UiTranslator
{
    private static Dictionary<string, int> controlKinds;

    private Dictionary<string, string> properties = new Dictionary<string, string>();
    private Dictionary<string, string> formTexts = new Dictionary<string, string>();
    private Dictionary<string, string> controlTexts = new Dictionary<string, string>();

    public UiTranslator(string fileName)
    {
        if (!File.Exists(fileName))
        {
            throw new FileNotFoundException(StringResolver.LookupString(1337856675));
        }
        FileInfo info = new FileInfo(fileName);
        // Both the extension and a pattern over the file name must match before the file is
        // parsed.
        if (info.Extension != StringResolver.LookupString(1337853424) || !new Regex(StringResolver.LookupString(1337856729)).IsMatch(info.Name))
        {
            throw new NotSupportedException(StringResolver.LookupString(1337856570));
        }
        XmlDocument document = new XmlDocument();
        // A null resolver stops the document from fetching external DTDs or entities while
        // loading.
        document.XmlResolver = null;
        document.Load(info.FullName);
        this.LoadDocument(document);
    }

    public string GetFormText(string name)
    {
        // The name is lower-cased to match the keys stored by LoadDocument. A null, empty or
        // unknown name yields an empty string.
        if (!string.IsNullOrEmpty(name) && this.formTexts.ContainsKey(name.ToLower()))
        {
            return this.formTexts[name.ToLower()];
        }
        return string.Empty;
    }

    public string GetControlText(string name)
    {
        if (!string.IsNullOrEmpty(name) && this.controlTexts.ContainsKey(name.ToLower()))
        {
            return this.controlTexts[name.ToLower()];
        }
        return string.Empty;
    }

    /// <summary>
    /// Controls are dispatched by their exact full type name. Derived control types are not
    /// matched, so they and their children are skipped.
    /// </summary>
    public void TranslateControls(Control.ControlCollection controls)
    {
        string str = string.Empty;
        foreach (Control control in controls)
        {
            string key;
            if ((key = control.GetType().ToString()) != null)
            {
                int num;
                // The type-name table is built once and shared by all instances.
                if (controlKinds == null)
                {
                    Dictionary<string, int> dictionary2 = new Dictionary<string, int>(11);
                    dictionary2.Add(StringResolver.LookupString(1337856534), 0);
                    dictionary2.Add(StringResolver.LookupString(1337856629), 1);
                    dictionary2.Add(StringResolver.LookupString(1337856594), 2);
                    dictionary2.Add(StringResolver.LookupString(1337863614), 3);
                    dictionary2.Add(StringResolver.LookupString(1337863580), 4);
                    dictionary2.Add(StringResolver.LookupString(1337863672), 5);
                    dictionary2.Add(StringResolver.LookupString(1337863458), 6);
                    dictionary2.Add(StringResolver.LookupString(1337863439), 7);
                    dictionary2.Add(StringResolver.LookupString(1337863539), 8);
                    dictionary2.Add(StringResolver.LookupString(1337863518), 9);
                    dictionary2.Add(StringResolver.LookupString(1337863303), 10);
                    controlKinds = dictionary2;
                }
                if (controlKinds.TryGetValue(key, out num))
                {
                    switch (num)
                    {
                        case 0:
                            str = this.GetControlText(control.Name);
                            // An empty or missing translation keeps the text set in the designer.
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            break;

                        case 1:
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            break;

                        case 2:
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            // This kind both takes a text and recurses into its child controls.
                            this.TranslateControls(control.Controls);
                            break;

                        case 3:
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            break;

                        case 4:
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            break;

                        case 5:
                            this.TranslateControls(control.Controls);
                            break;

                        case 6:
                        {
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            this.TranslateControls(control.Controls);
                            break;
                        }
                        case 7:
                            this.TranslateControls(control.Controls);
                            break;

                        case 8:
                        {
                            // A menu strip holds items rather than child controls, so it goes
                            // through TranslateMenuItems.
                            MenuStrip strip = (MenuStrip) control;
                            this.TranslateMenuItems(strip.Items);
                            break;
                        }
                        case 9:
                            str = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(str) ? control.Text : str;
                            break;

                        case 10:
                            this.TranslateControls(control.Controls);
                            break;
                    }
                }
            }
        }
    }

    private void TranslateMenuItems(ToolStripItemCollection items)
    {
        string str = string.Empty;
        foreach (ToolStripItem entry in items)
        {
            // Separators and other non-menu items are skipped together with any sub-items.
            ToolStripMenuItem item = entry as ToolStripMenuItem;
            if (item == null)
            {
                continue;
            }
            str = this.GetControlText(item.Name);
            item.Text = string.IsNullOrEmpty(str) ? item.Text : str;
            this.TranslateMenuItems(item.DropDownItems);
        }
    }

    private void LoadDocument(XmlDocument document)
    {
        // Only direct children of the root are read. One element kind fills properties from its
        // attributes. Two others fill form and control texts keyed by a lower-cased attribute.
        foreach (XmlNode node in document.DocumentElement.ChildNodes)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                string str;
                if ((str = node.Name) == null)
                {
                    continue;
                }
                if (!(str == StringResolver.LookupString(1337863398)))
                {
                    if (str == StringResolver.LookupString(1337863400))
                    {
                        // A duplicate name throws ArgumentException and a missing attribute throws
                        // NullReferenceException. Either one aborts the constructor.
                        this.formTexts.Add(node.Attributes[StringResolver.LookupString(1337863373)].Value.ToLower(), node.InnerText);
                        continue;
                    }
                    if (str == StringResolver.LookupString(1337863419))
                    {
                        this.controlTexts.Add(node.Attributes[StringResolver.LookupString(1337863380)].Value.ToLower(), node.InnerText);
                    }
                    continue;
                }
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    this.properties.Add(attribute.Name.ToLower(), attribute.Value);
                }
            }
        }
    }
}
