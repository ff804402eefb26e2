// Stand-in for the ER>B e-invoice service, started by hand:
// dotnet run --project stubs/ERechnungService -- [Port] [Benutzer] [Passwort]
using System;

namespace ERechnungService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            using (var dienst = new ERechnungDienst(args.Length > 1 ? args[1] : "test", args.Length > 2 ? args[2] : "test", port))
            {
                Console.WriteLine("eRechnung-Dienst (Stand-in) unter " + dienst.Adresse + ", Ende mit Enter");
                Console.ReadLine();
            }
        }
    }
}
