/*
 * Lists the application's views by name; Home comes first, so it is value 0 and the default.
 */
namespace Pegasus.Client.Core.Infrastructure.Events
{
    public enum ApplicationViewName
    {
        Home,
        None,
        UvVis,
        Chemometric,
        Custom,
        Protein280,
        Protein205,
        NucleicAcid,
        DsDNA,
        SsDNA,
        RNA,
        oDNA,
        oRNA,
        CustomNucleic,
        MicroArray,
        Kinetics,
        ProteinsLabels,
        Colorimetrics,
        ProteinBCA, 
        ProteinLowry,
        ProteinBradford,
        ProteinPierce660nm
    }
}
