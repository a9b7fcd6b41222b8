/*
 * Defines the two job levels, numbered from one, so a default zero matches neither.
 */
namespace Valvovo.ReplicationCore.Models
{
    public enum JobLevel
    {
        Publisher = 1,
        Subsecriber = 2
    }
}
