/*
 * Defines the result type that SendAkt returns, with each property tagged by an XMLName equal to
 * its own name; only ResponeCode and ErrorMessage have public setters, which SendAkt uses for its
 * fallback result.
 */
using System;

namespace WelleNex.ECP
{
    [XMLName("InkassoAktResponse")]
    public class InkassoAktResponse : Base<InkassoAktResponse>
    {
        [XMLName("RechnungNummer")]
        public String RechnungNummer { get; private set; }
        [XMLName("EcpResponseBeschreibung")]
        public String EcpResponseBeschreibung { get; private set; }
        [XMLName("EcpAktNummer")]
        public Int32 EcpAktNummer { get; private set; }
        [XMLName("ResponeCode")]
        public Int32 ResponeCode { get; set; }
        [XMLName("ErrorMessage")]
        public String ErrorMessage { get; set; }
    }
}
