/*
 * Casting a member to int gives 1, 2, 5 or 10.
 */
namespace Pegasus.Client.Core.Infrastructure
{
    public enum PathlengthEnum
    {
        One   = 1,
        Two   = 2,
        Five  = 5,
        Ten   = 10,
    }
}
