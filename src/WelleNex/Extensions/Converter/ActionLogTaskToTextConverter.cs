using System;
using System.Globalization;
using System.Windows.Data;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Extensions.Converter
{
    /// <summary>
    /// Converter für Log Dokumente
    /// </summary>
    public class ActionLogTaskToTextConverter : IValueConverter
    {
        /// <summary>
         /// Konvertiert die Tasks eines Eintrages in Text.
        /// </summary>
        /// <param name="value">Eingabestatus. Bspw. 1</param>
        /// <param name="targetType">Typzielbindung</param>
        /// <param name="parameter">Verwendungsbestimmender Parameter</param>
        /// <param name="cultureBindingHelper">Culture Bindung</param>
        /// <returns>Gibt den Text des Vorgangs zurück, sonst den unveränderten Wert.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            try
            {
                switch ((int)value)
                {
                    case (int)ActionLogTaskType.NoTask:
                        return "Nicht definierter Vorgang.";
                    case (int)ActionLogTaskType.Print:
                        return "Das Dokument wurde gedruckt.";
                    case (int)ActionLogTaskType.CopyDocument:
                        return "Das Dokument wurde kopiert.";
                }
            }
            catch (Exception ex)
            {
                Logger.Warning(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Converter zurück.
        /// </summary>
        /// <param name="value">Eingabetyp</param>
        /// <param name="targetType">Konvertertyp</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="cultureBindingHelper">Culture Bindung</param>
        /// <returns>Gibt das unbehandelte Objekt zurück.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureBindingHelper)
        {
            return value;
        }
    }
}
