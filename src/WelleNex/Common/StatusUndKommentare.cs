using System;
using SolvoZo.Plugins;
using Action = SolvoZo.Plugins.Action;

namespace WelleNex.Common
{
    public class StatusUndKommentare
    {
    }
}
