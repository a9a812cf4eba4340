/*
 * Outcome of a state step; the values are implicitly 0, 1 and 2, so reordering them changes their
 * numbers.
 */
namespace brivarex.webapi.model
{
    public enum StateResultEnum
    {
        Ok, Cancel, Error
    }
}
