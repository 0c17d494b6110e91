/*
 * Loads UI text from an XML file and applies it by control name to Windows Forms controls. The
 * constructor checks that the file exists and that its extension and name match expected values.
 * It then loads the file without a resolver and sorts the root's child elements into three tables
 * keyed in lowercase: property attributes, form texts and control texts. TranslateControls maps
 * each control's runtime type name to a kind. Depending on the kind, it replaces the control's
 * text, recurses into child controls, or passes a menu's items to TranslateMenuItems.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

public sealed class UiTranslator
{
    /// <summary>
    /// Shared by all instances and filled once, on the first TranslateControls call, with eleven
    /// full type names.
    /// </summary>
    private static Dictionary<string, int> controlKinds;

    /// <summary>
    /// Filled from the attributes of one element kind; a repeated attribute name makes Add throw.
    /// </summary>
    private Dictionary<string, string> properties = new Dictionary<string, string>();
    private Dictionary<string, string> formTexts = new Dictionary<string, string>();
    private Dictionary<string, string> controlTexts = new Dictionary<string, string>();

    /// <summary>
    /// Throws FileNotFoundException for a missing file and NotSupportedException when the extension
    /// differs exactly (case-sensitively) or the name fails the pattern.
    /// </summary>
    public UiTranslator(string fileName)
    {
        if (!File.Exists(fileName))
        {
            throw new FileNotFoundException(StringResolver.LookupString(1337856675));
        }
        FileInfo info = new FileInfo(fileName);
        if (info.Extension != StringResolver.LookupString(1337853424) || !new Regex(StringResolver.LookupString(1337856729)).IsMatch(info.Name))
        {
            throw new NotSupportedException(StringResolver.LookupString(1337856570));
        }
        XmlDocument document = new XmlDocument();
        // With no resolver, external entities and DTDs referenced by the file are not fetched.
        document.XmlResolver = null;
        document.Load(info.FullName);
        this.LoadDocument(document);
    }

    /// <summary>
    /// Keys were lowercased on load, so lookup lowercases too; null, empty or unknown names give an
    /// empty string.
    /// </summary>
    public string GetFormText(string name)
    {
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
    /// Only controls whose type is in the table are handled; others are skipped along with all
    /// their children.
    /// </summary>
    public void TranslateControls(Control.ControlCollection controls)
    {
        string text = string.Empty;
        foreach (Control control in controls)
        {
            string typeName;
            // Type.ToString gives the namespace-qualified name, so table entries must be full
            // names.
            if ((typeName = control.GetType().ToString()) != null)
            {
                int kind;
                if (controlKinds == null)
                {
                    Dictionary<string, int> kinds = new Dictionary<string, int>(11);
                    kinds.Add(StringResolver.LookupString(1337856534), 0);
                    kinds.Add(StringResolver.LookupString(1337856629), 1);
                    kinds.Add(StringResolver.LookupString(1337856594), 2);
                    kinds.Add(StringResolver.LookupString(1337863614), 3);
                    kinds.Add(StringResolver.LookupString(1337863580), 4);
                    kinds.Add(StringResolver.LookupString(1337863672), 5);
                    kinds.Add(StringResolver.LookupString(1337863458), 6);
                    kinds.Add(StringResolver.LookupString(1337863439), 7);
                    kinds.Add(StringResolver.LookupString(1337863539), 8);
                    kinds.Add(StringResolver.LookupString(1337863518), 9);
                    kinds.Add(StringResolver.LookupString(1337863303), 10);
                    controlKinds = kinds;
                }
                if (controlKinds.TryGetValue(typeName, out kind))
                {
                    switch (kind)
                    {
                        case 0:
                            text = this.GetControlText(control.Name);
                            // An empty or missing translation keeps the existing text, so the file
                            // cannot blank a control.
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            break;

                        case 1:
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            break;

                        case 2:
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            // This kind and kind 6 set the control's own text and then recurse;
                            // kinds 5, 7 and 10 only recurse.
                            this.TranslateControls(control.Controls);
                            break;

                        case 3:
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            break;

                        case 4:
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            break;

                        case 5:
                            this.TranslateControls(control.Controls);
                            break;

                        case 6:
                        {
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            this.TranslateControls(control.Controls);
                            break;
                        }
                        case 7:
                            this.TranslateControls(control.Controls);
                            break;

                        case 8:
                        {
                            // Menu items are not child controls, so this kind is cast to MenuStrip
                            // and its Items are walked instead.
                            MenuStrip strip = (MenuStrip) control;
                            this.TranslateMenuItems(strip.Items);
                            break;
                        }
                        case 9:
                            text = this.GetControlText(control.Name);
                            control.Text = string.IsNullOrEmpty(text) ? control.Text : text;
                            break;

                        case 10:
                            this.TranslateControls(control.Controls);
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only ToolStripMenuItem entries are translated; other items, such as separators, are skipped
    /// along with any children.
    /// </summary>
    private void TranslateMenuItems(ToolStripItemCollection items)
    {
        string text = string.Empty;
        foreach (ToolStripItem entry in items)
        {
            ToolStripMenuItem item = entry as ToolStripMenuItem;
            if (item == null)
            {
                continue;
            }
            text = this.GetControlText(item.Name);
            item.Text = string.IsNullOrEmpty(text) ? item.Text : text;
            // Recursion follows drop-down submenus to any depth.
            this.TranslateMenuItems(item.DropDownItems);
        }
    }

    /// <summary>
    /// Reads only element nodes directly under the root and ignores other element names. Form and
    /// control entries must carry the keyed attribute, and a key repeated after lowercasing makes
    /// Add throw.
    /// </summary>
    private void LoadDocument(XmlDocument document)
    {
        foreach (XmlNode node in document.DocumentElement.ChildNodes)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                string name;
                if ((name = node.Name) == null)
                {
                    continue;
                }
                if (!(name == StringResolver.LookupString(1337863398)))
                {
                    if (name == StringResolver.LookupString(1337863400))
                    {
                        this.formTexts.Add(node.Attributes[StringResolver.LookupString(1337863373)].Value.ToLower(), node.InnerText);
                        continue;
                    }
                    if (name == StringResolver.LookupString(1337863419))
                    {
                        this.controlTexts.Add(node.Attributes[StringResolver.LookupString(1337863380)].Value.ToLower(), node.InnerText);
                    }
                    continue;
                }
                // Every attribute of this element is stored under its lowercased name, so several
                // such elements with a shared name collide.
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    this.properties.Add(attribute.Name.ToLower(), attribute.Value);
                }
            }
        }
    }
}
