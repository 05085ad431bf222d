/*
 * Defines three card categories numbered one to three; none uses zero.
 */
using HidSharp;

namespace SolbeNor
{
    /// <summary>
    /// default(Cardclass) is 0, which matches no named member.
    /// </summary>
    public enum Cardclass
    {
        evvoto = 1,
        etc = 2,
        trip = 3
    }
}
