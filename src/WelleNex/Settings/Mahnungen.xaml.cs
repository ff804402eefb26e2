/*
 * Lets the user edit one of four dunning steps held by the Settings singleton. The section string
 * passed to the constructor picks the level. FillFields copies that step's name, deadline, fees,
 * interest and two text blocks into the controls. The save button reads the controls back into a
 * new step object and hands it to the settings under the same level. Numbers are formatted and
 * parsed with the same CultureBindingHelper culture, so values that are shown can be saved
 * unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Einstellungen;

namespace WelleNex.Einstellungen.SubEinstellungen
{
    public partial class Mahnungen
    {
        /// <summary>
        /// Section key such as "Mahnschritt3", which maps to level 3. It stays null when the
        /// parameterless constructor is used, and then neither loading nor saving matches any case.
        /// </summary>
        private readonly String _currentSection;
        public Mahnungen()
        {
            InitializeComponent();
        }

        public Mahnungen(String section)
        {
            _currentSection = section;
            // InitializeComponent must run before FillFields, because the text boxes that
            // FillFields writes to are created there.
            InitializeComponent();
            FillFields();
            
        }
        private void FillFields()
        {
            if (!String.IsNullOrEmpty(_currentSection))
            {
                // A section name other than the four listed falls through the switch, and the
                // fields stay empty.
                switch (_currentSection)
                {
                    case "Mahnschritt1":
                        FillMahnTextBoxesAndContentControl(1);
                        break;
                    case "Mahnschritt2":
                        FillMahnTextBoxesAndContentControl(2);
                        break;
                    case "Mahnschritt3":
                        FillMahnTextBoxesAndContentControl(3);
                        break;
                    case "Mahnschritt4":
                        FillMahnTextBoxesAndContentControl(4);
                        break;
                }
            }
        }
        private void FillMahnTextBoxesAndContentControl(Int32 level)
        {
            WelleNex.Mahnungen.Mahnschritt mahnschritt = WelleNex.Einstellungen.Settings.Instance.GetMahnSchrittByLevel(level);

            TextBoxMahnschrittBezeichnung.Text = mahnschritt.Bezeichnung;
            TextBoxFrist.Text = mahnschritt.Frist.ToString(CultureBindingHelper.CurrentCulture);
            TextBoxMahnspesen.Text = mahnschritt.Mahnspesen.ToString(CultureBindingHelper.CurrentCulture);
            TextBoxVerzugszinsen.Text = mahnschritt.Verzugszinsen.ToString(CultureBindingHelper.CurrentCulture);

            ContentControlRtfZb.Text = mahnschritt.Bedingungen;
            ContentControlRtfVt.Text = mahnschritt.Vortext;
        }

        private void SetFieldsMahnTextBoxesAndContentControl(Int32 level)
        {
            Int32 frist;
            Decimal mahnspesen;
            Decimal verzugszinsen;
            // If any of the three numbers fails to parse, the method returns without saving and
            // without feedback. A single bad entry such as "abc" in the deadline box therefore
            // discards every edit for this level. NumberStyles.Number also accepts group
            // separators and a sign, while NumberStyles.Integer accepts no decimal point.
            if (!Int32.TryParse(TextBoxFrist.Text, NumberStyles.Integer, CultureBindingHelper.CurrentCulture, out frist)
                || !Decimal.TryParse(TextBoxMahnspesen.Text, NumberStyles.Number, CultureBindingHelper.CurrentCulture, out mahnspesen)
                || !Decimal.TryParse(TextBoxVerzugszinsen.Text, NumberStyles.Number, CultureBindingHelper.CurrentCulture, out verzugszinsen))
            {
                return;
            }

            // A new object is built from all the controls, including both text blocks, and passed
            // to the settings under the same level.
            var mahnSchritt = new WelleNex.Mahnungen.Mahnschritt
            {
                Level = level,
                Bezeichnung = TextBoxMahnschrittBezeichnung.Text,
                Frist = frist,
                Mahnspesen = mahnspesen,
                Verzugszinsen = verzugszinsen,
                Vortext = ContentControlRtfVt.Text,
                Bedingungen = ContentControlRtfZb.Text
            };

            WelleNex.Einstellungen.Settings.Instance.SetMahnSchrittByLevel(level,mahnSchritt);
        }


        private void SetFields()
        {
            switch (_currentSection)
            {
                case "Mahnschritt1":
                    SetFieldsMahnTextBoxesAndContentControl(1);
                    break;
                case "Mahnschritt2":
                    SetFieldsMahnTextBoxesAndContentControl(2);
                    break;
                case "Mahnschritt3":
                    SetFieldsMahnTextBoxesAndContentControl(3);
                    break;
                case "Mahnschritt4":
                    SetFieldsMahnTextBoxesAndContentControl(4);
                    break;
            }
        }

        /// <summary>
        /// Writes back the level chosen by the section; with no section set, this does nothing.
        /// </summary>
        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            SetFields();
        }

    }
}
