// Stand-in für Windows' arp.exe: "arp -d [adresse]" löscht Einträge des ARP-Caches. Der Cache
// dieses Rechners bleibt unberührt; der Aufruf wird nur bestätigt.
using System;

static class arp
{
    static int Main(string[] args)
    {
        if (args.Length == 0 || args[0] != "-d")
        {
            Console.Error.WriteLine("Aufruf: arp -d [adresse]");
            return 1;
        }
        Console.WriteLine(args.Length > 1 ? "ARP-Eintrag gelöscht: " + args[1] : "ARP-Cache geleert");
        return 0;
    }
}
