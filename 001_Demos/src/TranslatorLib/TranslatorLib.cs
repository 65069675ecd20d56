/*
 * Loads a nested translation table from an XML file and applies it to Windows Forms control trees
 * by matching control names. Load fills the language list, the default language, the fallback text
 * and the per-container entries, and must run before translating; calling it again replaces
 * everything. TranslateContainer finds the container's entries, suspends drawing and walks the
 * control tree recursively, choosing the requested language, then the default language, then the
 * fallback entry. An empty text hides a control and records it in a shared set, and a later
 * non-empty text shows it again.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TranslatorLib
{
    public class Translator
    {
        /// <summary>
        /// One language's data for one control; a null Text leaves the control's text and
        /// visibility unchanged, and Tooltip is passed to the shared tooltip as it is, null
        /// included.
        /// </summary>
        public class TranslationEntry
        {
            public string Text = null;
            public string Tooltip = null;

            public TranslationEntry()
            {
            }

            public TranslationEntry(string text)
            {
                Text = text;
            }
        };

        // Container name => ( element name => ( language => text ) )
        private Dictionary<string, Dictionary<string, Dictionary<string, TranslationEntry>>> tranlations = new Dictionary<string, Dictionary<string, Dictionary<string, TranslationEntry>>>();
        /// <summary>
        /// Maps the name attribute of each Language tag to its inner text; during Load it also
        /// decides which Text and Tooltip languages are kept.
        /// </summary>
        private Dictionary<string, string> languages = new Dictionary<string, string>();
        /// <summary>
        /// Used by the overloads that take no language; Load changes it only when a DefaultLanguage
        /// tag is present.
        /// </summary>
        private string currentLang = "EN";
        public string defaultLang = "EN";
        /// <summary>
        /// A single shared instance that TranslateString hands out; Load rewrites its Text in
        /// place, so callers holding it see the new value, and an empty Text stops it from being
        /// applied to controls.
        /// </summary>
        public TranslationEntry defaultString = new TranslationEntry("NOTR");
        /// <summary>
        /// One ToolTip component serves every translated control.
        /// </summary>
        private ToolTip trToolTip = new ToolTip();
        // Controls hidden by an empty text, shown again when a text is given
        private HashSet<Control> hiddenControls = new HashSet<Control>();

        //--------------------------------------------------------------------

        //
        // Returns dictionary of languages and popup texts:
        //    KeyValue pair: abbreviated: long name
        //
        public Dictionary<string, string> GetLanguages()
        {
            return languages;
        }

        //
        // Gets or sets the current language
        //
        public string SetLanguage
        {
            get
            {
                return currentLang;
            }
            set
            {
                currentLang = value;
            }
        }

        //
        // Loads text from XML-file.
        //
        public void Load(string file)
        {
            // State is reset before parsing, so a file that cannot be read leaves the table empty;
            // xml.Load sits outside the try, so such errors propagate without the wrapping below.
            tranlations.Clear();
            languages.Clear();
            defaultLang = "EN";
            defaultString.Text = "NOTR";

            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xml.XmlResolver = null;

            xml.Load(file);

            try
            {
                // Read languages
                XmlNode xmlLangs = xml.GetElementsByTagName("Languages")[0];
                // The indexer yields null when the document has no Languages element, which is
                // turned into an error here.
                if (xmlLangs == null)
                    throw new Exception("Languages tag missing");

                // Child nodes with other names, including comments and whitespace, are skipped.
                foreach (XmlNode l in xmlLangs)
                {
                    if (l.Name == "Language")
                    {
                        if (l.Attributes["name"] == null)
                            throw new Exception("Invalid Language tag attributes");

                        // Language name
                        var name = l.Attributes["name"].Value;

                        // Language texts
                        var text = l.InnerText;

                        // A repeated language name keeps the last text read.
                        languages[name] = text;
                    }
                    else if (l.Name == "DefaultLanguage")
                    {
                        if (l.Attributes["name"] == null)
                            throw new Exception("Invalid DefaultLanguage tag attributes");

                        defaultLang = l.Attributes["name"].Value;
                        // The current language follows the file's default, and the name is not
                        // checked against the declared languages.
                        currentLang = defaultLang;
                    }
                    else if (l.Name == "NoTrString")
                    {
                        // An empty NoTrString means controls without any match keep their existing
                        // text.
                        defaultString.Text = l.InnerText;
                    }
                }

                XmlNode xmlTranslation = xml.GetElementsByTagName("Translation")[0];
                if (xmlTranslation == null)
                    throw new Exception("Translation tag missing");

                foreach (XmlNode container in xmlTranslation)
                {
                    if (container.Name == "Container")
                    {
                        if (container.Attributes["name"] == null)
                            throw new Exception("Invalid Container tag attributes");

                        // Container Name
                        var containerName = container.Attributes["name"].Value;

                        // ( element name => ( language => text ) )
                        Dictionary<string, Dictionary<string, TranslationEntry>> containerControls = new Dictionary<string, Dictionary<string, TranslationEntry>>();

                        foreach (XmlNode ctrl in container.ChildNodes)
                        {
                            if (ctrl.Name == "Control")
                            {
                                if (ctrl.Attributes["name"] == null)
                                    throw new Exception("Invalid Control tag attributes");

                                // Control name
                                var ctrlName = ctrl.Attributes["name"].Value;

                                // Translations
                                Dictionary<string, TranslationEntry> ctrlLangs = new Dictionary<string, TranslationEntry>();
                                foreach (XmlNode tr in ctrl.ChildNodes) 
                                {
                                    if (tr.Name == "Text" || tr.Name == "Tooltip")
                                    {
                                        if (tr.Attributes["lang"] == null)
                                            throw new Exception("Invalid Text/Tooltip tag attributes");

                                        var langName = tr.Attributes["lang"].Value;
                                        
                                        // Languages are read completely before this loop, so the
                                        // order of the two sections in the file does not matter;
                                        // entries for undeclared languages are dropped without
                                        // error.
                                        if (languages.ContainsKey(langName)) // Only accept languages defined at <Languages>
                                        {
                                            // Text and Tooltip for the same language merge into
                                            // one entry, e.g. a Text and a Tooltip both with lang
                                            // DE give one entry holding both.
                                            if (!ctrlLangs.ContainsKey(langName))
                                                ctrlLangs[langName] = new TranslationEntry();

                                            if (tr.Name == "Text")
                                                ctrlLangs[langName].Text = tr.InnerText;
                                            else if (tr.Name == "Tooltip")
                                                ctrlLangs[langName].Tooltip = tr.InnerText;
                                        }
                                    }
                                }
                                // A repeated control name in the same container replaces the
                                // earlier one, as a repeated container name does below.
                                containerControls[ctrlName] = ctrlLangs; 
                            }
                        }
                        tranlations[containerName] = containerControls;
                    }
                }
            }
            catch (Exception ex)
            {
                // Invalid XML file
                tranlations.Clear();
                languages.Clear();
                // defaultLang, currentLang and defaultString keep whatever was read before the
                // error.
                throw new Exception("Invalid XML file: " + ex.ToString());
            }
        }

        //
        // Translates all controls in the container using the current language
        //
        public void TranslateContainer(Control ctl)
        {
            // The control's Name is used as the container key.
            TranslateContainer(ctl.Name, ctl, currentLang);
        }

        //
        // Translates all controls in the container using the given language
        //
        public void TranslateContainer(Control ctl, string lang)
        {
            TranslateContainer(ctl.Name, ctl, lang);
        }

        //
        // Translates all controls in the named container using the given language
        //
        public void TranslateContainer(string containerName, Control ctl, string lang)
        {
            bool redraw = false;

            // An unknown container is ignored without error and without touching drawing.
            if (!tranlations.ContainsKey(containerName))
                return;

            // Reading Handle on a control without one makes WinForms create it.
            if (ctl.Handle != IntPtr.Zero)
            {
                redraw = true;
                DrawingControl.SuspendDrawing(ctl);
            }

            Dictionary<string, Dictionary<string, TranslationEntry>> containerControls = tranlations[containerName];

            // The whole subtree is updated while drawing is suspended, so it is repainted once on
            // resume.
            InternalTranslateControl(containerControls, ctl, lang);

            if (redraw)
                DrawingControl.ResumeDrawing(ctl);
        }

        //
        // Translates form controls with the given language
        //
        public void TranslateForm(Form form, string lang)
        {
            TranslateContainer(form.Name, form, lang);
        }

        //
        // Returns string, will use current language and default translation is necessary
        //
        public TranslationEntry TranslateString(string containerName, string trName)
        {
            // Falls back through the same chain as below, using the current language.
            return TranslateString(containerName, trName, currentLang);
        }

        //
        // Returns string, will use defined language and default translation if the required one is not found
        //
        public TranslationEntry TranslateString(string containerName, string trName, string lang)
        {
            // Fallback order: requested language, then default language, then defaultString; e.g.
            // with default EN, asking FR for an entry holding only EN returns the EN entry.
            if (!tranlations.ContainsKey(containerName))
                return defaultString;

            Dictionary<string, Dictionary<string, TranslationEntry>> containerControls = tranlations[containerName];

            if (containerControls.ContainsKey(trName))
            {
                Dictionary<string, TranslationEntry> trls = containerControls[trName];

                // The stored entry itself is returned, so changing its fields changes the loaded
                // table.
                if (trls.ContainsKey(lang))
                    return trls[lang];

                if (trls.ContainsKey(defaultLang))
                    return trls[defaultLang];
            }

            return defaultString;
        }

        //
        // Translates single control according to its name & container.
        //
        private void InternalTranslateControl(Dictionary<string, Dictionary<string, TranslationEntry>> containerControls, Control ctl, string lang)
        {
            try
            {
                // Names are matched anywhere in the subtree, so nested controls with the same name
                // all get the same entry.
                if (containerControls.ContainsKey(ctl.Name))
                {
                    Dictionary<string, TranslationEntry> activeLangs = containerControls[ctl.Name];

                    if (activeLangs.ContainsKey(lang))
                        SetControlText(ctl, activeLangs[lang]);
                    else if (activeLangs.ContainsKey(defaultLang))
                        SetControlText(ctl, activeLangs[defaultLang]);
                    else if (defaultString.Text != string.Empty)
                        SetControlText(ctl, defaultString);
                }

                // Children are visited even when their parent has no entry.
                foreach (Control subctl in ctl.Controls)
                    InternalTranslateControl(containerControls, subctl, lang);
            }
            catch
            {
            }
        }

        protected void SetControlText(Control ctl, TranslationEntry tr)
        {
            if (tr.Text != null)
            {
                // An empty text hides the control and records it, rather than showing a blank
                // label.
                if (tr.Text.Length == 0)
                {
                    ctl.Visible = false;
                    hiddenControls.Add(ctl);
                }
                else
                {
                    ctl.Text = tr.Text;
                    // Only controls this class hid are shown again; controls hidden elsewhere stay
                    // hidden.
                    if (hiddenControls.Remove(ctl))
                        ctl.Visible = true;
                }
            }
            // The tooltip is set on every call, even when Text is null.
            trToolTip.SetToolTip(ctl, tr.Tooltip);
        }
    }
}
