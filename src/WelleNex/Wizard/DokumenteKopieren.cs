/*
 * Copies a source document into a new document of the type picked by CopyTargetType, using the
 * generic DokumentCopy for the matching document class. The caller may replace Details before
 * calling ExecuteCopy, and the same description and source are passed to every branch.
 */
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using System;

namespace WelleNex.Wizard
{
    public class DokumenteKopieren
    {
        private readonly Dokument _source;
        private readonly CopyTargetType _type;
        /// <summary>
        /// Starts as a fresh description, so ExecuteCopy works even if Details is never set.
        /// </summary>
        private DokumentCopyDescription _details = new DokumentCopyDescription();


        public DokumenteKopieren(CopyTargetType type, Dokument source)
        {
            _type = type;
            _source = source;
        }

        public Dokument Source
        {
            get { return _source; }
        }

        public DokumentCopyDescription Details
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <exception cref="ArgumentException"></exception>
        public Dokument ExecuteCopy()
        {
            switch (_type)
            {
                case CopyTargetType.Angebot:
                    return DokumentCopy<DokumentAngebot>.Copy(_details, _source);

                case CopyTargetType.Auftrag:
                    return DokumentCopy<DokumentAuftrag>.Copy(_details, _source);

                case CopyTargetType.Bestellung:
                    return DokumentCopy<DokumentBestellung>.Copy(_details, _source);

                case CopyTargetType.Gutschrift:
                    return DokumentCopy<DokumentGutschrift>.Copy(_details, _source);

                case CopyTargetType.Lieferschein:
                    return DokumentCopy<DokumentLieferschein>.Copy(_details, _source);

                case CopyTargetType.Rechnung:
                    return DokumentCopy<DokumentRechnung>.Copy(_details, _source);

                // Any value without its own case, including a number cast to the enum, ends here
                // instead of returning a document.
                default:
                    throw new ArgumentException("CopyTargetType");
            }
        }
    }
}
