/*
 * Declares a public class with no fields, properties or methods.
 */
using System;

namespace WelleNex.Common
{
    public class StatusUndKommentare
    {
    }
}
