/*
 * Gives access to the MT8852B instrument object an implementer holds.
 */
namespace MT8852BPlugIn.TaskFactories
{
    internal interface IMT8852BInstrument
    {
        MT8852B MT8852BInstrument
        {
            get;
        }
    }
}
