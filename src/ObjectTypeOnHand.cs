/*
 * Declares an empty abstract class that can only serve as a base within this assembly.
 */
namespace DestinyScript1
{
    internal abstract class ObjectTypeOnHand
    {
    }
}
