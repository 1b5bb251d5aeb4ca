namespace Prüfsystem
{
    internal partial class Pruefablauf_mvk
    {
        internal bool pruefgruppe_hochlauf() { return false; }
        internal bool pruefgruppe_programmierung(bool ignore) { return false; }
        internal bool pruefgruppeAnalog(bool ignore) { return false; }
        internal bool pruefgruppeSoftware(bool ignore) { return false; }
        internal bool pruefgruppeDI() { return false; }
        internal bool pruefgruppeDO(bool ignore) { return false; }
        internal bool pruefgruppe_only_testmodus(bool ignore) { return false; }
    }
}
