/*
 * Wraps one shared Translator in static methods. Load stores a file name and a language and loads
 * that file; the translate and Text calls then use the stored language. RefreshLanguage reloads
 * the same file and raises UpdateLanguage so that subscribers can translate their controls again.
 * langFile and langLang stay null until Load runs.
 */
using System;
using System.Windows.Forms;
using TranslatorLib;

namespace RFID_Demo
{
    // Static class 
    static class Lang
    {
        static public event EventHandler UpdateLanguage;

        static Translator tr = new Translator();

        static string langFile;
        static string langLang;
        
        
        static public void Load(string file, string lang)
        {
            langFile = file;
            langLang = lang;
            tr.Load(langFile);
        }
        
        static public void SetUpdateEvent(EventHandler updater)
        {
            // The handler is added to a multicast delegate, so adding the same handler twice makes
            // it run twice per refresh.
            UpdateLanguage += updater;
        }

        static public void TranslateForm(Form form)
        {
            tr.TranslateForm(form, langLang);
        }
        
        static public void TranslateContainer(Control ctl)
        {
            tr.TranslateContainer(ctl, langLang);
        }

        static public string Text(string containerName, string trName)
        {
            return tr.TranslateString(containerName, trName, langLang).Text;
        }

        static public void RefreshLanguage()
        {
            tr.Load(langFile);
            // The event is null until a handler is added, so the check avoids a
            // NullReferenceException. Sender and arguments are both null, so handlers must not
            // rely on them.
            if (UpdateLanguage != null)
                UpdateLanguage(null, null);
        }
    }
}
